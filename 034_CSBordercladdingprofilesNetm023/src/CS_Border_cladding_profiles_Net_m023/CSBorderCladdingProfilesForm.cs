/*
 * Declares the controls of a Tekla Structures plugin dialog, built on PluginFormBase, and builds
 * them in its constructor. The controls are two tab controls with seven tab pages, many paired
 * check boxes and text boxes, labels, picture boxes, material catalog pickers, image-list combo
 * boxes, a timer, and Tekla's save/load and command-button bars. The constructor runs in a fixed
 * order: it creates the controls, then sets up the combo boxes, then passes the form to a
 * positioning helper, and last writes text into two labels. Each later step reads fields that only
 * the earlier steps assign.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;

namespace CS_Border_cladding_profiles_Net_m023
{
	public partial class CSBorderCladdingProfilesForm : PluginFormBase
	{
		/// <summary>
		/// First of eleven ImageListComboBox fields, cq through da. Unlike the plain ComboBox pl
		/// further down, these are Tekla dialog controls that show a picture with each entry. The
		/// constructor body assigns none of them, so they rely on the two initialisation calls
		/// having run.
		/// </summary>
		private Tekla.Structures.Dialog.UIControls.ImageListComboBox cq;

		private Tekla.Structures.Dialog.UIControls.ImageListComboBox cr;

		private Tekla.Structures.Dialog.UIControls.ImageListComboBox cs;

		private Tekla.Structures.Dialog.UIControls.ImageListComboBox ct;

		private Tekla.Structures.Dialog.UIControls.ImageListComboBox cu;

		private Tekla.Structures.Dialog.UIControls.ImageListComboBox cv;

		private Tekla.Structures.Dialog.UIControls.ImageListComboBox cw;

		private Tekla.Structures.Dialog.UIControls.ImageListComboBox cx;

		private Tekla.Structures.Dialog.UIControls.ImageListComboBox cy;

		private Tekla.Structures.Dialog.UIControls.ImageListComboBox cz;

		private Tekla.Structures.Dialog.UIControls.ImageListComboBox da;

		/// <summary>
		/// Nothing in the constructor body assigns this container, so any value it holds comes from
		/// the initialisation methods.
		/// </summary>
		private IContainer db;

		private TableLayoutPanel dc;

		/// <summary>
		/// Tekla's save/load control, used for storing and reloading named sets of dialog values.
		/// </summary>
		private Tekla.Structures.Dialog.UIControls.SaveLoad dd;

		private TableLayoutPanel de;

		private TabControl df;

		private TabPage dg;

		private TabPage dh;

		/// <summary>
		/// Tekla's command-button row, covering OK, Apply, Modify, Get, the on/off toggle and
		/// Cancel.
		/// </summary>
		private Tekla.Structures.Dialog.UIControls.OkApplyModifyGetOnOffCancel di;

		private HelpProvider dj;

		/// <summary>
		/// One of three ImageList fields, with kk and kq. Which controls draw their pictures from
		/// which list is set outside the constructor body.
		/// </summary>
		private ImageList dk;

		private TabControl dl;

		private TabPage dm;

		private TabPage dn;

		private TabPage dp;

		private TabPage dq;

		private PictureBox dr;

		private Label ds;

		private Label dt;

		private Label du;

		private Label dv;

		private TextBox dw;

		private TextBox dx;

		private Label dy;

		private Label dz;

		private CheckBox ea;

		private CheckBox eb;

		private CheckBox ec;

		private CheckBox ed;

		private CheckBox ee;

		private CheckBox ef;

		private TextBox eg;

		private TextBox eh;

		private Label ei;

		private Label ej;

		private TextBox ek;

		private TextBox el;

		private Label em;

		private Label en;

		private TextBox eo;

		private TextBox ep;

		private CheckBox eq;

		private CheckBox er;

		private Label es;

		private Label et;

		private Label eu;

		private Label ev;

		private CheckBox ew;

		private CheckBox ey;

		private CheckBox ez;

		private CheckBox fa;

		private CheckBox fb;

		private TextBox fc;

		private TextBox fd;

		private TextBox fe;

		private TextBox ff;

		private Label fg;

		private Label fh;

		private Label fi;

		private TextBox fj;

		private TextBox fk;

		private CheckBox fl;

		private TextBox fm;

		private CheckBox fn;

		private Label fo;

		private Label fp;

		private Label fq;

		private Label fr;

		private Label fs;

		private TextBox ft;

		private CheckBox fu;

		private TextBox fv;

		private CheckBox fw;

		private TextBox fx;

		private CheckBox fy;

		/// <summary>
		/// First of six MaterialCatalog pickers: fz, hk, il, jh, kb and qb. Each is paired in
		/// declaration order with nearby text box and check box fields. How those fields are linked
		/// is not visible here.
		/// </summary>
		private MaterialCatalog fz;

		private TextBox ga;

		private CheckBox gb;

		private TextBox gc;

		private TextBox gd;

		private TextBox ge;

		private TextBox gf;

		private CheckBox gg;

		private CheckBox gh;

		private Label gi;

		private TextBox gj;

		private TextBox gk;

		private TextBox gl;

		private TextBox gm;

		private TextBox gn;

		private CheckBox go;

		private CheckBox gp;

		private CheckBox gq;

		private CheckBox gr;

		private CheckBox gs;

		private Label gt;

		private Label gu;

		private Label gv;

		private Label gw;

		private Label gx;

		private PictureBox gy;

		private PictureBox gz;

		private TextBox ha;

		private CheckBox hb;

		private TextBox hc;

		private CheckBox hd;

		private TextBox he;

		private CheckBox hf;

		private TextBox hg;

		private CheckBox hh;

		private TextBox hi;

		private CheckBox hj;

		private MaterialCatalog hk;

		private TextBox hl;

		private CheckBox hm;

		private TextBox hn;

		private TextBox ho;

		private TextBox hp;

		private TextBox hq;

		private CheckBox hr;

		private CheckBox hs;

		private TextBox ht;

		private CheckBox hu;

		private TextBox hv;

		private CheckBox hw;

		private TextBox hx;

		private CheckBox hy;

		private PictureBox hz;

		private PictureBox ia;

		private TextBox ib;

		private CheckBox ic;

		private TextBox id;

		private CheckBox ie;

		private TextBox ig;

		private CheckBox ih;

		private TextBox ii;

		private CheckBox ij;

		private CheckBox ik;

		private MaterialCatalog il;

		private TextBox im;

		private CheckBox io;

		private TextBox ip;

		private TextBox iq;

		private TextBox ir;

		private TextBox it;

		private CheckBox iu;

		private CheckBox iv;

		private PictureBox iw;

		private TextBox ix;

		private CheckBox iy;

		private TextBox iz;

		private CheckBox ja;

		private TextBox jb;

		private CheckBox jc;

		private TextBox jd;

		private CheckBox je;

		private TextBox jf;

		private CheckBox jg;

		private MaterialCatalog jh;

		private TextBox ji;

		private CheckBox jj;

		private TextBox jk;

		private TextBox jl;

		private TextBox jm;

		private TextBox jn;

		private CheckBox jo;

		private CheckBox jp;

		private PictureBox jq;

		private TextBox jr;

		private CheckBox js;

		private TextBox jt;

		private CheckBox ju;

		private TextBox jv;

		private CheckBox jw;

		private TextBox jx;

		private CheckBox jy;

		private TextBox jz;

		private CheckBox ka;

		private MaterialCatalog kb;

		private TextBox kc;

		private CheckBox kd;

		private TextBox ke;

		private TextBox kf;

		private TextBox kg;

		private TextBox kh;

		private CheckBox ki;

		private CheckBox kj;

		private ImageList kk;

		private Label kl;

		private Label km;

		private Label kn;

		private Label ko;

		private Label kp;

		private ImageList kq;

		private TextBox kr;

		private CheckBox ks;

		private CheckBox kt;

		private CheckBox ku;

		private TextBox kv;

		private CheckBox kw;

		private CheckBox kx;

		private CheckBox ky;

		private TextBox kz;

		private TextBox la;

		private CheckBox lb;

		private CheckBox lc;

		private CheckBox ld;

		private TextBox le;

		private TextBox lf;

		private CheckBox lg;

		private CheckBox lh;

		private CheckBox li;

		private TextBox lj;

		private TextBox lk;

		private CheckBox ll;

		private CheckBox lm;

		private CheckBox ln;

		private TextBox lo;

		private TextBox lp;

		private Label lq;

		private Label lr;

		private TextBox ls;

		private CheckBox lt;

		private TextBox lu;

		private CheckBox lv;

		private TextBox lw;

		private TextBox lx;

		private CheckBox ly;

		private CheckBox lz;

		private TextBox ma;

		private TextBox mb;

		private CheckBox mc;

		private CheckBox md;

		private TextBox me;

		private CheckBox mf;

		private TextBox mg;

		private CheckBox mh;

		private TextBox mi;

		private CheckBox mj;

		private TextBox mk;

		private CheckBox ml;

		private TextBox mm;

		private TextBox mn;

		private TextBox mo;

		private TextBox mp;

		private TextBox mq;

		private TextBox mr;

		private TextBox ms;

		private TextBox mt;

		private CheckBox mu;

		private CheckBox mv;

		private CheckBox mw;

		private CheckBox mx;

		private CheckBox my;

		private CheckBox mz;

		private CheckBox na;

		private CheckBox nb;

		/// <summary>
		/// A Windows Forms Timer raises Tick on the UI thread, so a handler can update these
		/// controls directly. It ticks only while Enabled is true.
		/// </summary>
		private Timer nc;

		private Label nd;

		private CheckBox ne;

		private TextBox nf;

		private CheckBox ng;

		private CheckBox nh;

		private CheckBox ni;

		private CheckBox nj;

		private CheckBox nk;

		private TextBox nl;

		private CheckBox nm;

		private TextBox nn;

		private CheckBox no;

		private TextBox np;

		private CheckBox nq;

		private CheckBox nr;

		private TextBox ns;

		private TextBox nt;

		private PictureBox nu;

		private TextBox nv;

		private CheckBox nw;

		private TextBox nx;

		private CheckBox ny;

		private TextBox nz;

		private CheckBox oa;

		private TextBox ob;

		private CheckBox oc;

		private TextBox od;

		private CheckBox oe;

		private Label of;

		private TextBox og;

		private CheckBox oh;

		private TextBox oi;

		private CheckBox oj;

		private TextBox ok;

		private CheckBox ol;

		private TextBox om;

		private CheckBox oo;

		private TextBox op;

		private CheckBox oq;

		private TextBox os;

		private TabPage ot;

		private CheckBox ou;

		private CheckBox ov;

		private TextBox ow;

		private Label ox;

		private CheckBox oy;

		private TextBox oz;

		private Label pa;

		private CheckBox pb;

		private TextBox pc;

		private Label pd;

		private CheckBox pe;

		private TextBox pf;

		private Label pg;

		private PictureBox ph;

		private TextBox pi;

		private Label pj;

		private CheckBox pk;

		/// <summary>
		/// The only plain Windows Forms ComboBox here. Any entries it has are not images, unlike
		/// the ImageListComboBox fields.
		/// </summary>
		private ComboBox pl;

		private Label pm;

		private CheckBox pn;

		private Label po;

		private TextBox pp;

		private Label pq;

		private Label pr;

		private Label ps;

		private Label pt;

		private Label pu;

		private TextBox pv;

		private CheckBox pw;

		private TextBox px;

		private CheckBox py;

		private TextBox pz;

		private CheckBox qa;

		private MaterialCatalog qb;

		private TextBox qc;

		private CheckBox qd;

		private TextBox qe;

		private TextBox qf;

		private TextBox qg;

		private TextBox qh;

		private CheckBox qi;

		private CheckBox qj;

		private Label qk;

		private TextBox ql;

		private CheckBox qm;

		private Label qn;

		private Label qo;

		/// <summary>
		/// Builds the dialog. The order of the calls below matters because each step reads controls
		/// that an earlier step creates.
		/// </summary>
		public CSBorderCladdingProfilesForm()
		{
			// Runs first because du and ds are dereferenced a few lines down, and the constructor
			// itself never assigns them. If this call moved below those lines, they would throw a
			// NullReferenceException.
			this.InitializeComponent();
			// Runs after InitializeComponent so that any combo box field it touches already holds
			// a control instance.
			this.InitializeComboBoxes();
			// Hands the fully built form to UIPosition. The result is kept only in a local that is
			// never read again, so whatever this step does happens inside the UIPosition
			// constructor.
			pelnovel.UIPosition position = new pelnovel.UIPosition(this);
			// Writes the string returned by GetTSVersion into label du. This reads du, so it must
			// stay after InitializeComponent.
			this.du.Text = pelnovel.Constants.GetTSVersion();
			// Fills label ds with a string that ResourceDecoder resolves from a numeric id. Like
			// the previous line, it needs ds to exist already.
			this.ds.Text = ResourceDecoder.ResolveString(25384);
		}
	}
}
