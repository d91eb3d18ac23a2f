/*
 * Sets up a Tekla Structures plugin dialog derived from PluginFormBase and declares the state and
 * controls it works with. Construction runs in a fixed order: the first-show flag is raised,
 * InitializeComponent and then InitializeControls run, the form is handed to a new UIPosition
 * object, and two labels get their text, one from Constants.GetTSVersion and one from
 * ResourceStrings.bfh. The rest is six bool flags, two double constants and a long run of control
 * fields. Every one of these fields is private, so only members of ElmeVoForm can assign or read
 * them. Because the class is declared partial, those members need not sit beside these
 * declarations.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Tekla.Structures;
using Tekla.Structures.Model;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Filtering;
using Tekla.Structures.Filtering.Categories;
using Tekla.Structures.Datatype;
using Tekla.Structures.Dialog;
using TSM = Tekla.Structures.Model;
using TSD = Tekla.Structures.Dialog;
using TSG = Tekla.Structures.Geometry3d;
using StructuresUI = Tekla.Structures.Dialog;
using TSMUI = Tekla.Structures.Model.UI;
using Tekla.Structures.Dialog.UIControls;
using Connection = Tekla.Structures.Model.Connection;
using T3D = Tekla.Structures.Geometry3d;
using pelnovel;
namespace ElmeVo
{
    public partial class ElmeVoForm : PluginFormBase
    {
        /// <summary>
        /// Of the six flags, only haveToResize has an initializer and only isFirstShow is set in the constructor. The
        /// other four start as false.
        /// </summary>
        private bool enabledLageCte;
        /// <summary>
        /// Each flag is a plain field with no property around it. Assigning one raises no event and
        /// changes no control on its own, so any control that is meant to reflect a flag has to be
        /// updated by the same code that assigns the flag.
        /// </summary>
        private bool enabledLageSteel;
        private bool enabledNumberOfBarsSpecific;
        private bool enabledLengthAdjustment;
        /// <summary>
        /// This initializer runs before the PluginFormBase constructor, so haveToResize already reads true
        /// while the base class is being built. isFirstShow, by contrast, stays false until the first
        /// statement of this class's constructor. Moving either value between an initializer and
        /// the constructor changes what base-class code and early event handlers see.
        /// </summary>
        private bool haveToResize = true;
        private bool isFirstShow;
        /// <summary>
        /// fq and fr are const, which makes them implicitly static. Their value 1 is copied into
        /// every expression that uses them when the class is compiled, so they cannot change at run
        /// time or differ between instances, and changing the literal needs a rebuild. With the
        /// value 1, an expression such as 250.0 * fq or 250.0 / fr still yields 250.0.
        /// </summary>
        private const double fq = 1;
        private const double fr = 1;
        /// <summary>
        /// PluginFormBase's constructor finishes before the first statement here runs. Nothing in
        /// the base constructor can therefore reach the controls this constructor arranges, and at
        /// that point every control field below is still null.
        /// </summary>
        public ElmeVoForm()
        {
            // isFirstShow is set before InitializeComponent and InitializeControls, so any handler raised
            // while the controls are created and filled already sees it as true. Setting it after
            // those calls would let those handlers run while it is still false.
            isFirstShow = true;
            // Every control field starts as null and has no initializer. No statement that reads a
            // control field may be moved above this call or the next one.
            InitializeComponent();
            // InitializeControls runs only after InitializeComponent has returned, so it works on
            // whatever that call has already built. Swapping the two calls would make it run
            // against fields that are still null, unless it assigns them itself.
            InitializeControls();
            // The new UIPosition is not kept in any field, so the form holds no reference to it.
            // It stays reachable only if it registers itself somewhere while it is being
            // constructed. It is created after both initialization calls, so it receives a form
            // whose controls already exist.
            new UIPosition(this);
            // The label text is read once, at construction. If the string from
            // Constants.GetTSVersion could differ later, ho would keep the first value until some
            // code assigns Text again. This line must stay below the initialization calls, because
            // ho is null until one of them assigns it.
            ho.Text = Constants.GetTSVersion();
            // The integer argument is passed unchanged to ResourceStrings.bfh, and hm shows
            // whatever string that call returns. Like ho, the text is fixed at construction and
            // needs hm to exist already.
            hm.Text = ResourceStrings.bfh(35626);
        }

        /// <summary>
        /// Thirty-one ImageListComboBox fields run from ga to he, and eight more are declared
        /// further down, aci to acl and acz to adc, for 39 in all. ImageListComboBox comes from
        /// Tekla.Structures.Dialog.UIControls. Each field starts as null and puts nothing on screen
        /// until it is assigned and added to a parent's Controls collection.
        /// </summary>
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox ga;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox gb;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox gc;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox gd;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox ge;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox gf;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox gg;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox gh;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox gi;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox gj;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox gk;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox gl;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox gm;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox gn;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox go;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox gp;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox gq;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox gr;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox gs;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox gt;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox gu;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox gv;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox gw;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox gx;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox gy;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox gz;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox ha;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox hb;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox hc;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox hd;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox he;
        /// <summary>
        /// components holds the parts that are not controls, such as the image lists and the help
        /// provider. These never join the form's Controls collection, so they need a container of
        /// their own.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// hg and hi are TableLayoutPanels. A child's place in them comes from the row and column
        /// it is given, not from the order of these declarations, so moving a field up or down here
        /// does not move anything on the form.
        /// </summary>
        private TableLayoutPanel hg;
        /// <summary>
        /// hh and hj are typed with Tekla dialog controls, SaveLoad and
        /// OkApplyModifyGetOnOffCancel, instead of WinForms types. What they do comes from that
        /// library, together with any handlers attached to them, not from these declarations.
        /// </summary>
        private SaveLoad hh;
        private TableLayoutPanel hi;
        private OkApplyModifyGetOnOffCancel hj;
        /// <summary>
        /// Five TabPage fields are declared: hl, hx, ic, jh and kn. A page shows in hk only once it
        /// is in hk.TabPages, and the tabs appear in the order of that collection. Reordering these
        /// declarations does not reorder the tabs.
        /// </summary>
        private TabControl hk;
        private TabPage hl;
        private Label hm;
        private Label hn;
        private Label ho;
        private Label hp;
        private PictureBox hq;
        /// <summary>
        /// A HelpProvider shows help only for controls registered with it, through calls such as
        /// SetHelpString, SetHelpKeyword or SetShowHelp. The field alone attaches help to nothing.
        /// </summary>
        private HelpProvider hr;
        /// <summary>
        /// These are the first of 20 ImageList fields spread through the declarations: hs to hw,
        /// jl, jm, kk to km, pl to pn, pv, pw, qj, qk, qp, we and za. An ImageList hands out images
        /// by index or key, so anything that picks an image by index depends on the order the
        /// images were added. Inserting one image at position 2 moves the former index 2 to 3 and
        /// shifts every later index by one.
        /// </summary>
        private System.Windows.Forms.ImageList hs;
        private System.Windows.Forms.ImageList ht;
        private System.Windows.Forms.ImageList hu;
        private System.Windows.Forms.ImageList hv;
        private System.Windows.Forms.ImageList hw;
        private TabPage hx;
        private Label hy;
        private Label hz;
        private Label ia;
        /// <summary>
        /// ib is a plain WinForms ComboBox, not the Tekla ImageListComboBox used above. Unless its
        /// DropDownStyle is changed from the default DropDown, the user can type text that matches
        /// no item. In that case Text may hold a value that is not in Items and SelectedIndex can
        /// be -1.
        /// </summary>
        private System.Windows.Forms.ComboBox ib;
        private TabPage ic;
        private System.Windows.Forms.GroupBox id;
        private System.Windows.Forms.GroupBox ie;
        private System.Windows.Forms.GroupBox ig;
        private System.Windows.Forms.GroupBox ih;
        private System.Windows.Forms.GroupBox ii;
        private System.Windows.Forms.GroupBox ij;
        private System.Windows.Forms.GroupBox ik;
        private System.Windows.Forms.PictureBox il;
        private System.Windows.Forms.PictureBox im;
        private System.Windows.Forms.PictureBox io;
        private System.Windows.Forms.PictureBox ip;
        private System.Windows.Forms.PictureBox iq;
        private System.Windows.Forms.PictureBox ir;
        private System.Windows.Forms.PictureBox it;
        private System.Windows.Forms.GroupBox iu;
        private System.Windows.Forms.GroupBox iv;
        private System.Windows.Forms.PictureBox iw;
        private System.Windows.Forms.GroupBox ix;
        private System.Windows.Forms.GroupBox iy;
        /// <summary>
        /// A CheckBox starts unchecked unless something sets it. When ThreeState is on, Checked
        /// reads true for both Checked and Indeterminate, so code that must tell those apart has to
        /// read CheckState instead.
        /// </summary>
        private System.Windows.Forms.CheckBox iz;
        private System.Windows.Forms.Label ja;
        private System.Windows.Forms.Label jb;
        private System.Windows.Forms.CheckBox jc;
        private System.Windows.Forms.GroupBox jd;
        private System.Windows.Forms.CheckBox je;
        private System.Windows.Forms.Label jf;
        private System.Windows.Forms.Label jg;
        private TabPage jh;
        private System.Windows.Forms.CheckBox ji;
        private System.Windows.Forms.PictureBox jj;
        private System.Windows.Forms.CheckBox jk;
        private System.Windows.Forms.ImageList jl;
        private System.Windows.Forms.ImageList jm;
        /// <summary>
        /// Control.Text never returns null, because assigning null gives back an empty string. Code
        /// that reads these boxes must therefore treat "" as a real case and parse numbers itself.
        /// Parsing depends on the current culture: under a culture that uses a dot as decimal sign,
        /// double.Parse reads "12,5" with the comma as a group separator and returns 125, not 12.5.
        /// </summary>
        private System.Windows.Forms.TextBox jn;
        /// <summary>
        /// From here on, most TextBox fields are declared right next to a CheckBox: jn with jo, jp
        /// with jq, and so on. The pairing exists only in the declaration order. Any link between a
        /// box and its neighbour is made by code that uses them.
        /// </summary>
        private System.Windows.Forms.CheckBox jo;
        private System.Windows.Forms.TextBox jp;
        private System.Windows.Forms.CheckBox jq;
        private System.Windows.Forms.TextBox jr;
        private System.Windows.Forms.CheckBox js;
        private System.Windows.Forms.TextBox jt;
        private System.Windows.Forms.CheckBox ju;
        private System.Windows.Forms.Label jv;
        private System.Windows.Forms.GroupBox jw;
        private System.Windows.Forms.Label jx;
        private System.Windows.Forms.Label jy;
        private System.Windows.Forms.TextBox jz;
        private System.Windows.Forms.CheckBox ka;
        private System.Windows.Forms.TextBox kb;
        private System.Windows.Forms.CheckBox kc;
        private System.Windows.Forms.Label kd;
        private System.Windows.Forms.Label ke;
        private System.Windows.Forms.CheckBox kf;
        private System.Windows.Forms.TextBox kg;
        private System.Windows.Forms.Label kh;
        private System.Windows.Forms.CheckBox ki;
        private System.Windows.Forms.TextBox kj;
        private System.Windows.Forms.ImageList kk;
        private System.Windows.Forms.ImageList kl;
        private System.Windows.Forms.ImageList km;
        private TabPage kn;
        private System.Windows.Forms.PictureBox ko;
        private System.Windows.Forms.PictureBox kp;
        private System.Windows.Forms.TextBox kq;
        private System.Windows.Forms.CheckBox kr;
        private System.Windows.Forms.TextBox ks;
        private System.Windows.Forms.CheckBox kt;
        private System.Windows.Forms.TextBox ku;
        private System.Windows.Forms.CheckBox kv;
        private System.Windows.Forms.TextBox kw;
        private System.Windows.Forms.CheckBox kx;
        private System.Windows.Forms.TextBox ky;
        private System.Windows.Forms.CheckBox kz;
        private System.Windows.Forms.TextBox la;
        private System.Windows.Forms.CheckBox lb;
        private System.Windows.Forms.ComboBox lc;
        private System.Windows.Forms.ComboBox ld;
        private System.Windows.Forms.Label le;
        private System.Windows.Forms.TextBox lf;
        private System.Windows.Forms.CheckBox lg;
        private System.Windows.Forms.TextBox lh;
        private System.Windows.Forms.CheckBox li;
        private System.Windows.Forms.Label lj;
        private System.Windows.Forms.Label lk;
        private System.Windows.Forms.TextBox ll;
        private System.Windows.Forms.CheckBox lm;
        private System.Windows.Forms.TextBox ln;
        private System.Windows.Forms.CheckBox lo;
        private System.Windows.Forms.TextBox lp;
        private System.Windows.Forms.CheckBox lq;
        private System.Windows.Forms.TextBox lr;
        private System.Windows.Forms.CheckBox ls;
        private System.Windows.Forms.TextBox lt;
        private System.Windows.Forms.CheckBox lu;
        private System.Windows.Forms.TextBox lv;
        private System.Windows.Forms.CheckBox lw;
        private System.Windows.Forms.CheckBox lx;
        private System.Windows.Forms.CheckBox ly;
        /// <summary>
        /// Disabling a GroupBox makes every control inside it report Enabled as false and stop
        /// taking input, even if that child's own Enabled was set to true. Enabling the box again
        /// restores them. Visible cascades the same way.
        /// </summary>
        private System.Windows.Forms.GroupBox lz;
        /// <summary>
        /// A PictureBox left at the default SizeMode of Normal draws its image at full size from
        /// the top-left corner and clips whatever does not fit. A larger image assigned to it is
        /// cropped unless SizeMode is changed.
        /// </summary>
        private System.Windows.Forms.PictureBox ma;
        private System.Windows.Forms.GroupBox mb;
        private System.Windows.Forms.PictureBox mc;
        private System.Windows.Forms.GroupBox md;
        private System.Windows.Forms.PictureBox me;
        private System.Windows.Forms.Label mf;
        private System.Windows.Forms.Label mg;
        private System.Windows.Forms.Label mh;
        private System.Windows.Forms.Label mi;
        private System.Windows.Forms.Label mj;
        private System.Windows.Forms.Label mk;
        private System.Windows.Forms.Label ml;
        private System.Windows.Forms.Label mm;
        private System.Windows.Forms.TextBox mn;
        private System.Windows.Forms.CheckBox mo;
        private System.Windows.Forms.TextBox mp;
        private System.Windows.Forms.CheckBox mq;
        private System.Windows.Forms.TextBox mr;
        private System.Windows.Forms.CheckBox ms;
        private System.Windows.Forms.TextBox mt;
        private System.Windows.Forms.CheckBox mu;
        private System.Windows.Forms.TextBox mv;
        private System.Windows.Forms.CheckBox mw;
        private System.Windows.Forms.TextBox mx;
        private System.Windows.Forms.CheckBox my;
        private System.Windows.Forms.Label mz;
        private System.Windows.Forms.TextBox na;
        private System.Windows.Forms.CheckBox nb;
        private System.Windows.Forms.TextBox nc;
        private System.Windows.Forms.CheckBox nd;
        private System.Windows.Forms.TextBox ne;
        private System.Windows.Forms.CheckBox nf;
        private System.Windows.Forms.TextBox ng;
        private System.Windows.Forms.CheckBox nh;
        private System.Windows.Forms.TextBox ni;
        private System.Windows.Forms.CheckBox nj;
        private System.Windows.Forms.TextBox nk;
        private System.Windows.Forms.CheckBox nl;
        private System.Windows.Forms.Label nm;
        private System.Windows.Forms.TextBox nn;
        private System.Windows.Forms.CheckBox no;
        private System.Windows.Forms.TextBox np;
        private System.Windows.Forms.CheckBox nq;
        private System.Windows.Forms.TextBox nr;
        private System.Windows.Forms.CheckBox ns;
        private System.Windows.Forms.TextBox nt;
        private System.Windows.Forms.CheckBox nu;
        private System.Windows.Forms.TextBox nv;
        private System.Windows.Forms.CheckBox nw;
        private System.Windows.Forms.TextBox nx;
        private System.Windows.Forms.CheckBox ny;
        private System.Windows.Forms.Label nz;
        private System.Windows.Forms.TextBox oa;
        private System.Windows.Forms.CheckBox ob;
        private System.Windows.Forms.TextBox oc;
        private System.Windows.Forms.CheckBox od;
        private System.Windows.Forms.TextBox oe;
        private System.Windows.Forms.CheckBox of;
        private System.Windows.Forms.TextBox og;
        private System.Windows.Forms.CheckBox oh;
        private System.Windows.Forms.TextBox oi;
        private System.Windows.Forms.CheckBox oj;
        private System.Windows.Forms.TextBox ok;
        private System.Windows.Forms.CheckBox ol;
        private System.Windows.Forms.Label om;
        private System.Windows.Forms.TextBox oo;
        private System.Windows.Forms.CheckBox op;
        private System.Windows.Forms.TextBox oq;
        private System.Windows.Forms.CheckBox os;
        private System.Windows.Forms.TextBox ot;
        private System.Windows.Forms.CheckBox ou;
        private System.Windows.Forms.TextBox ov;
        private System.Windows.Forms.CheckBox ow;
        private System.Windows.Forms.TextBox ox;
        private System.Windows.Forms.CheckBox oy;
        private System.Windows.Forms.TextBox oz;
        private System.Windows.Forms.CheckBox pa;
        private System.Windows.Forms.TextBox pb;
        private System.Windows.Forms.CheckBox pc;
        private System.Windows.Forms.TextBox pd;
        private System.Windows.Forms.CheckBox pe;
        private System.Windows.Forms.TextBox pf;
        private System.Windows.Forms.CheckBox pg;
        private System.Windows.Forms.TextBox ph;
        private System.Windows.Forms.CheckBox pi;
        private System.Windows.Forms.Label pj;
        private System.Windows.Forms.Label pk;
        private System.Windows.Forms.ImageList pl;
        private System.Windows.Forms.ImageList pm;
        private System.Windows.Forms.ImageList pn;
        private System.Windows.Forms.Label po;
        private System.Windows.Forms.Label pp;
        private System.Windows.Forms.Label pq;
        private System.Windows.Forms.TextBox pr;
        private System.Windows.Forms.CheckBox ps;
        private System.Windows.Forms.TextBox pt;
        private System.Windows.Forms.CheckBox pu;
        private System.Windows.Forms.ImageList pv;
        private System.Windows.Forms.ImageList pw;
        private GroupBox px;
        private System.Windows.Forms.CheckBox py;
        private GroupBox pz;
        private System.Windows.Forms.CheckBox qa;
        private System.Windows.Forms.CheckBox qb;
        private System.Windows.Forms.CheckBox qc;
        private System.Windows.Forms.CheckBox qd;
        private System.Windows.Forms.CheckBox qe;
        private System.Windows.Forms.CheckBox qf;
        private System.Windows.Forms.CheckBox qg;
        private System.Windows.Forms.Label qh;
        private System.Windows.Forms.GroupBox qi;
        private System.Windows.Forms.ImageList qj;
        private System.Windows.Forms.ImageList qk;
        private System.Windows.Forms.CheckBox ql;
        private System.Windows.Forms.CheckBox qm;
        private System.Windows.Forms.CheckBox qn;
        private System.Windows.Forms.CheckBox qo;
        private System.Windows.Forms.ImageList qp;
        private System.Windows.Forms.Label qq;
        private System.Windows.Forms.CheckBox qr;
        private System.Windows.Forms.CheckBox qs;
        private System.Windows.Forms.Label qt;
        private System.Windows.Forms.CheckBox qu;
        private System.Windows.Forms.Label qv;
        private System.Windows.Forms.TextBox qw;
        private System.Windows.Forms.CheckBox qx;
        private System.Windows.Forms.Label qy;
        private System.Windows.Forms.TextBox qz;
        private System.Windows.Forms.CheckBox ra;
        private System.Windows.Forms.GroupBox rb;
        private System.Windows.Forms.PictureBox rc;
        private System.Windows.Forms.TextBox rd;
        private System.Windows.Forms.CheckBox re;
        private System.Windows.Forms.TextBox rf;
        private System.Windows.Forms.CheckBox rg;
        private System.Windows.Forms.CheckBox rh;
        private System.Windows.Forms.Label ri;
        private System.Windows.Forms.ComboBox rj;
        private System.Windows.Forms.CheckBox rk;
        private System.Windows.Forms.ComboBox rl;
        private System.Windows.Forms.Label rm;
        private System.Windows.Forms.GroupBox rn;
        private System.Windows.Forms.TextBox ro;
        private System.Windows.Forms.TextBox rp;
        private System.Windows.Forms.TextBox rq;
        private System.Windows.Forms.TextBox rr;
        private System.Windows.Forms.CheckBox rs;
        private System.Windows.Forms.CheckBox rt;
        private System.Windows.Forms.CheckBox ru;
        private System.Windows.Forms.CheckBox rv;
        private System.Windows.Forms.TextBox rw;
        private System.Windows.Forms.TextBox rx;
        private System.Windows.Forms.TextBox ry;
        private System.Windows.Forms.TextBox rz;
        private System.Windows.Forms.CheckBox sa;
        private System.Windows.Forms.CheckBox sb;
        private System.Windows.Forms.CheckBox sc;
        private System.Windows.Forms.CheckBox sd;
        private System.Windows.Forms.TextBox se;
        private System.Windows.Forms.TextBox sf;
        private System.Windows.Forms.TextBox sg;
        private System.Windows.Forms.TextBox sh;
        private System.Windows.Forms.CheckBox si;
        private System.Windows.Forms.CheckBox sj;
        private System.Windows.Forms.CheckBox sk;
        private System.Windows.Forms.CheckBox sl;
        private System.Windows.Forms.TextBox sm;
        private System.Windows.Forms.TextBox sn;
        private System.Windows.Forms.TextBox so;
        private System.Windows.Forms.TextBox sp;
        private System.Windows.Forms.CheckBox sq;
        private System.Windows.Forms.CheckBox sr;
        private System.Windows.Forms.CheckBox ss;
        private System.Windows.Forms.CheckBox st;
        private System.Windows.Forms.TextBox su;
        private System.Windows.Forms.TextBox sv;
        private System.Windows.Forms.TextBox sw;
        private System.Windows.Forms.TextBox sx;
        private System.Windows.Forms.CheckBox sy;
        private System.Windows.Forms.CheckBox sz;
        private System.Windows.Forms.CheckBox ta;
        private System.Windows.Forms.CheckBox tb;
        private System.Windows.Forms.PictureBox tc;
        private System.Windows.Forms.PictureBox td;
        private System.Windows.Forms.TextBox te;
        private System.Windows.Forms.TextBox tf;
        private System.Windows.Forms.TextBox tg;
        private System.Windows.Forms.TextBox th;
        private System.Windows.Forms.CheckBox ti;
        private System.Windows.Forms.CheckBox tj;
        private System.Windows.Forms.CheckBox tk;
        private System.Windows.Forms.CheckBox tl;
        private System.Windows.Forms.TextBox tm;
        private System.Windows.Forms.TextBox tn;
        private System.Windows.Forms.TextBox to;
        private System.Windows.Forms.TextBox tp;
        private System.Windows.Forms.CheckBox tq;
        private System.Windows.Forms.CheckBox tr;
        private System.Windows.Forms.CheckBox ts;
        private System.Windows.Forms.CheckBox tt;
        private System.Windows.Forms.TextBox tu;
        private System.Windows.Forms.TextBox tv;
        private System.Windows.Forms.TextBox tw;
        private System.Windows.Forms.TextBox tx;
        private System.Windows.Forms.CheckBox ty;
        private System.Windows.Forms.CheckBox tz;
        private System.Windows.Forms.CheckBox ua;
        private System.Windows.Forms.CheckBox ub;
        private System.Windows.Forms.TextBox uc;
        private System.Windows.Forms.TextBox ud;
        private System.Windows.Forms.TextBox ue;
        private System.Windows.Forms.TextBox uf;
        private System.Windows.Forms.CheckBox ug;
        private System.Windows.Forms.CheckBox uh;
        private System.Windows.Forms.CheckBox ui;
        private System.Windows.Forms.CheckBox uj;
        private System.Windows.Forms.TextBox uk;
        private System.Windows.Forms.TextBox ul;
        private System.Windows.Forms.TextBox um;
        private System.Windows.Forms.TextBox un;
        private System.Windows.Forms.PictureBox uo;
        private System.Windows.Forms.PictureBox up;
        private System.Windows.Forms.PictureBox uq;
        private System.Windows.Forms.PictureBox ur;
        private System.Windows.Forms.PictureBox us;
        private System.Windows.Forms.PictureBox ut;
        private System.Windows.Forms.PictureBox uu;
        private System.Windows.Forms.PictureBox uv;
        private System.Windows.Forms.Label uw;
        private System.Windows.Forms.Label ux;
        private System.Windows.Forms.CheckBox uy;
        private System.Windows.Forms.CheckBox uz;
        private System.Windows.Forms.CheckBox va;
        private System.Windows.Forms.Label vb;
        private System.Windows.Forms.CheckBox vc;
        private System.Windows.Forms.TextBox vd;
        private System.Windows.Forms.CheckBox ve;
        private System.Windows.Forms.Label vf;
        private System.Windows.Forms.Label vg;
        private System.Windows.Forms.GroupBox vh;
        private System.Windows.Forms.CheckBox vi;
        private System.Windows.Forms.TextBox vj;
        private System.Windows.Forms.CheckBox vk;
        private System.Windows.Forms.TextBox vl;
        private System.Windows.Forms.CheckBox vm;
        private System.Windows.Forms.TextBox vn;
        private System.Windows.Forms.CheckBox vo;
        private System.Windows.Forms.TextBox vp;
        private System.Windows.Forms.CheckBox vq;
        private System.Windows.Forms.TextBox vr;
        private System.Windows.Forms.CheckBox vs;
        private System.Windows.Forms.TextBox vt;
        private System.Windows.Forms.TextBox vu;
        private System.Windows.Forms.CheckBox vv;
        private System.Windows.Forms.TextBox vw;
        private System.Windows.Forms.CheckBox vx;
        private System.Windows.Forms.TextBox vy;
        private System.Windows.Forms.CheckBox vz;
        private System.Windows.Forms.TextBox wa;
        private System.Windows.Forms.CheckBox wb;
        private System.Windows.Forms.CheckBox wc;
        private System.Windows.Forms.Label wd;
        private System.Windows.Forms.ImageList we;
        private System.Windows.Forms.PictureBox wf;
        private System.Windows.Forms.GroupBox wg;
        private System.Windows.Forms.Label wh;
        private System.Windows.Forms.TextBox wi;
        private System.Windows.Forms.Label wj;
        private System.Windows.Forms.CheckBox wk;
        private System.Windows.Forms.CheckBox wl;
        private System.Windows.Forms.Label wm;
        private System.Windows.Forms.ComboBox wn;
        private System.Windows.Forms.Label wo;
        private System.Windows.Forms.Label wp;
        private System.Windows.Forms.TextBox wq;
        private System.Windows.Forms.CheckBox wr;
        private System.Windows.Forms.TextBox ws;
        private System.Windows.Forms.CheckBox wt;
        private System.Windows.Forms.TextBox wu;
        private System.Windows.Forms.CheckBox wv;
        private System.Windows.Forms.Label ww;
        private System.Windows.Forms.Label wx;
        private System.Windows.Forms.CheckBox wy;
        private System.Windows.Forms.Label wz;
        private System.Windows.Forms.ComboBox xa;
        private System.Windows.Forms.Label xb;
        private System.Windows.Forms.Label xc;
        private System.Windows.Forms.TextBox xd;
        private System.Windows.Forms.CheckBox xe;
        private System.Windows.Forms.TextBox xf;
        private System.Windows.Forms.CheckBox xg;
        private System.Windows.Forms.TextBox xh;
        private System.Windows.Forms.CheckBox xi;
        private System.Windows.Forms.Label xj;
        private System.Windows.Forms.Label xk;
        private System.Windows.Forms.CheckBox xl;
        private System.Windows.Forms.Label xm;
        private System.Windows.Forms.ComboBox xn;
        private System.Windows.Forms.Label xo;
        private System.Windows.Forms.Label xp;
        private System.Windows.Forms.TextBox xq;
        private System.Windows.Forms.CheckBox xr;
        private System.Windows.Forms.TextBox xs;
        private System.Windows.Forms.CheckBox xt;
        private System.Windows.Forms.TextBox xu;
        private System.Windows.Forms.CheckBox xv;
        private System.Windows.Forms.Label xw;
        private System.Windows.Forms.Label xx;
        private System.Windows.Forms.CheckBox xy;
        private System.Windows.Forms.Label xz;
        private System.Windows.Forms.ComboBox ya;
        private System.Windows.Forms.Label yb;
        private System.Windows.Forms.Label yc;
        private System.Windows.Forms.TextBox yd;
        private System.Windows.Forms.CheckBox ye;
        private System.Windows.Forms.TextBox yf;
        private System.Windows.Forms.CheckBox yg;
        private System.Windows.Forms.TextBox yh;
        private System.Windows.Forms.CheckBox yi;
        private System.Windows.Forms.Label yj;
        private System.Windows.Forms.TextBox yk;
        private System.Windows.Forms.CheckBox yl;
        private System.Windows.Forms.TextBox ym;
        private System.Windows.Forms.CheckBox yn;
        private System.Windows.Forms.TextBox yo;
        private System.Windows.Forms.CheckBox yp;
        private System.Windows.Forms.TextBox yq;
        private System.Windows.Forms.CheckBox yr;
        private System.Windows.Forms.TextBox ys;
        private System.Windows.Forms.CheckBox yt;
        private System.Windows.Forms.TextBox yu;
        private System.Windows.Forms.CheckBox yv;
        private System.Windows.Forms.TextBox yw;
        private System.Windows.Forms.CheckBox yx;
        private System.Windows.Forms.TextBox yy;
        private System.Windows.Forms.CheckBox yz;
        private System.Windows.Forms.ImageList za;
        private System.Windows.Forms.CheckBox zb;
        private System.Windows.Forms.ComboBox zc;
        private System.Windows.Forms.GroupBox zd;
        private System.Windows.Forms.CheckBox ze;
        private System.Windows.Forms.ComboBox zf;
        /// <summary>
        /// zg is the only System.Windows.Forms.Button field here. A Button does nothing when
        /// pressed until a Click handler is attached to it.
        /// </summary>
        private System.Windows.Forms.Button zg;
        private System.Windows.Forms.TextBox zh;
        private System.Windows.Forms.Label zi;
        private System.Windows.Forms.CheckBox zj;
        private System.Windows.Forms.TextBox zk;
        private System.Windows.Forms.CheckBox zl;
        private System.Windows.Forms.TextBox zm;
        private System.Windows.Forms.CheckBox zn;
        private System.Windows.Forms.TextBox zo;
        private System.Windows.Forms.CheckBox zp;
        private System.Windows.Forms.TextBox zq;
        private System.Windows.Forms.CheckBox zr;
        private System.Windows.Forms.TextBox zs;
        private System.Windows.Forms.CheckBox zt;
        private System.Windows.Forms.TextBox zu;
        private System.Windows.Forms.CheckBox zv;
        private System.Windows.Forms.TextBox zw;
        private System.Windows.Forms.CheckBox zx;
        private System.Windows.Forms.TextBox zy;
        private System.Windows.Forms.CheckBox zz;
        private System.Windows.Forms.TextBox aaa;
        private System.Windows.Forms.CheckBox aab;
        private System.Windows.Forms.TextBox aac;
        private System.Windows.Forms.CheckBox aad;
        private System.Windows.Forms.TextBox aae;
        private System.Windows.Forms.CheckBox aaf;
        private System.Windows.Forms.TextBox aag;
        private System.Windows.Forms.CheckBox aah;
        private System.Windows.Forms.TextBox aai;
        private System.Windows.Forms.CheckBox aaj;
        private System.Windows.Forms.TextBox aak;
        private System.Windows.Forms.CheckBox aal;
        private System.Windows.Forms.TextBox aam;
        private System.Windows.Forms.CheckBox aan;
        private System.Windows.Forms.TextBox aao;
        private System.Windows.Forms.CheckBox aap;
        private System.Windows.Forms.TextBox aaq;
        private System.Windows.Forms.CheckBox aar;
        private System.Windows.Forms.TextBox aas;
        private System.Windows.Forms.CheckBox aat;
        private System.Windows.Forms.TextBox aau;
        private System.Windows.Forms.CheckBox aav;
        private System.Windows.Forms.TextBox aaw;
        private System.Windows.Forms.CheckBox aax;
        private System.Windows.Forms.TextBox aay;
        private System.Windows.Forms.CheckBox aaz;
        private System.Windows.Forms.TextBox aba;
        private System.Windows.Forms.CheckBox abb;
        private System.Windows.Forms.TextBox abc;
        private System.Windows.Forms.CheckBox abd;
        private System.Windows.Forms.TextBox abe;
        private System.Windows.Forms.CheckBox abf;
        private System.Windows.Forms.TextBox abg;
        /// <summary>
        /// abg to abu are 15 TextBox fields declared in a row with no CheckBox between them, unlike
        /// the paired fields above. Code that walks the fields in pairs would not match these.
        /// </summary>
        private System.Windows.Forms.TextBox abh;
        private System.Windows.Forms.TextBox abi;
        private System.Windows.Forms.TextBox abj;
        private System.Windows.Forms.TextBox abk;
        private System.Windows.Forms.TextBox abl;
        private System.Windows.Forms.TextBox abm;
        private System.Windows.Forms.TextBox abn;
        private System.Windows.Forms.TextBox abo;
        private System.Windows.Forms.TextBox abp;
        private System.Windows.Forms.TextBox abq;
        private System.Windows.Forms.TextBox abr;
        private System.Windows.Forms.TextBox abs;
        private System.Windows.Forms.TextBox abt;
        private System.Windows.Forms.TextBox abu;
        private GroupBox abv;
        private System.Windows.Forms.PictureBox abw;
        private System.Windows.Forms.Label abx;
        private System.Windows.Forms.CheckBox aby;
        private System.Windows.Forms.CheckBox abz;
        private System.Windows.Forms.CheckBox aca;
        private System.Windows.Forms.CheckBox acb;
        private System.Windows.Forms.Label acc;
        private System.Windows.Forms.CheckBox acd;
        private System.Windows.Forms.TextBox ace;
        private System.Windows.Forms.CheckBox acf;
        private System.Windows.Forms.Label acg;
        private System.Windows.Forms.TextBox ach;
        /// <summary>
        /// aci to acl are four more ImageListComboBox fields. Like ga to he, each stays null until
        /// assigned and added to a parent.
        /// </summary>
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox aci;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox acj;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox ack;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox acl;
        private GroupBox acm;
        private System.Windows.Forms.PictureBox acn;
        private System.Windows.Forms.TextBox aco;
        private System.Windows.Forms.CheckBox acp;
        private System.Windows.Forms.CheckBox acq;
        private System.Windows.Forms.CheckBox acr;
        private System.Windows.Forms.Label acs;
        private System.Windows.Forms.CheckBox act;
        private System.Windows.Forms.Label acu;
        private System.Windows.Forms.CheckBox acv;
        private System.Windows.Forms.TextBox acw;
        private System.Windows.Forms.Label acx;
        private System.Windows.Forms.CheckBox acy;
        /// <summary>
        /// acz to adc are the last four ImageListComboBox fields of the 39. The same
        /// null-until-assigned rule holds for them.
        /// </summary>
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox acz;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox ada;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox adb;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox adc;
        /// <summary>
        /// ade, like every field above, only refers to a control. The label appears only after it
        /// has been added to a Controls collection. Removing this field breaks compilation wherever
        /// it is still assigned or read.
        /// </summary>
        private System.Windows.Forms.Label ade;
    }
}
