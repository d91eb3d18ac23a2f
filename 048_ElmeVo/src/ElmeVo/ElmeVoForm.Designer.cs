// The dialog's Designer half, written anew (the original was not in the repository): the
// controls that the other halves name, in the tabs and groups they are declared next to, laid out
// in rows; each field bound to its plug-in attribute with its on/off box in front, which shows the
// attribute's name. The second half binds its picture drop-downs under hidden names.
// The handler half reads the controls under names of its own; they are joined below to the
// declared fields: by the handler names where these tell (OnGbSelectionChanged reads gb), the others
// to the fields of the group each handler works on, in the order they are declared. The drop-downs'
// pictures are blank images.
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Tekla.Structures.Dialog.UIControls;

namespace ElmeVo
{
    partial class ElmeVoForm
    {
        internal static double BaseResolution = 96;
        internal static int MinimumPadding = 5;

        private TabControl tabControl { get { return hk; } }
        private HelpProvider helpControl { get { return hr; } }
        // The controls of the handler half.
        private ComboBox rad_GeometricVariationRuleType { get { return ga; } }
        private ComboBox rad_CteGrade { get { return gb; } }
        private ComboBox rad_SteelGrade { get { return gc; } }
        private ComboBox rad_GeometricVariationRule { get { return gd; } }
        private ComboBox rad_LengthAdjustment { get { return ge; } }
        private ComboBox rad_SpecificInformation { get { return gf; } }
        private ComboBox rad_SpecificCountingMarks { get { return gg; } }
        private ComboBox rad_Distribution { get { return gl; } }
        private ComboBox rad_RebarMark { get { return gm; } }
        private ComboBox rad_ApplyRebarBolckOffcut { get { return gn; } }
        private ComboBox rad_FinalRebarsTags { get { return go; } }
        private ComboBox rad_StandardRebarsAreaFormulaOne { get { return gp; } }
        private ComboBox rad_PeelOff { get { return gw; } }
        private ComboBox rad_Optimization { get { return he; } }
        private Control ctl_MainOptionL6 { get { return hm; } }
        private Control ctl_MainOptionL7 { get { return hn; } }
        private Control ctl_MainOptionL8 { get { return ho; } }
        private Control lblElmeVoVersion { get { return hp; } }
        private Control ctl_MainOptionL9 { get { return hq; } }
        private Control ctl_MainOptionL10 { get { return hy; } }
        private Control ctl_MainOptionL11 { get { return hz; } }
        private Control ctl_MainOptionL12 { get { return ia; } }
        private ComboBox rad_MainOptions { get { return ib; } }
        private Control ctl_MainOptionL13 { get { return il; } }
        private Control lb_Rebar_Mark { get { return im; } }
        private Control lb_DeformedRebar { get { return io; } }
        private Control lb_SuperiorSteelRebar { get { return ip; } }
        private Control lb_GeometricVariationRule { get { return iq; } }
        private Control annotate9 { get { return ix; } }
        private Control annotate7 { get { return iy; } }
        private CheckBox cb_ApplyRebarBolckOffcut { get { return iz; } }
        private Control ctl_CommercialLength { get { return ja; } }
        private Control lb_AnAnEndSlab { get { return jb; } }
        private CheckBox cb_Distribution { get { return jc; } }
        private Control annotate10 { get { return jd; } }
        private CheckBox cb_RebarMark { get { return je; } }
        private Control lb_AnAnEndWall { get { return jf; } }
        private Control lb_AnAnOpeningSlab { get { return jg; } }
        private Control annotate13 { get { return jh; } }
        private CheckBox cb_FinalRebarsTags { get { return ji; } }
        private Control swaLb_ExampleSpecificMarks { get { return jj; } }
        private TextBox tb_SpecificBars { get { return jn; } }
        private CheckBox cb_SpecificBars { get { return jo; } }
        private TextBox tb_SpecificMarks { get { return jp; } }
        private CheckBox cb_SpecificMarks { get { return jq; } }
        private TextBox txt_Message { get { return jr; } }
        private Label lbl_ExampleSpecificBars { get { return jv; } }
        private Label lbl_ExampleCommentsSpecificBars { get { return jx; } }
        private Control swaLb_ExampleSpecificBars { get { return jy; } }
        private Control swaLb_ExampleCommentsSpecificBars { get { return kd; } }
        private Label lbl_ExampleSpecificMarks { get { return ke; } }
        private Label lbl_ExampleCommentsSpecificMarks { get { return kh; } }
        private Control swaLb_ExampleCommentsSpecificMarks { get { return kp; } }
        private Control lb_AnAnStartSlab { get { return le; } }
        private Control lb_AnAnStartWall { get { return lj; } }
        private Control lb_DeliveredAs { get { return lk; } }
        private Control lb_Diameters { get { return mf; } }
        private Control lb_Diameters1 { get { return mg; } }
        private Control lb_Diameters2 { get { return mh; } }
        private Control lb_Distances1 { get { return mi; } }
        private Control lb_EndSlab { get { return mj; } }
        private Control lb_Force1 { get { return mk; } }
        private Control lb_Force2 { get { return ml; } }
        private Control lb_Lengths1 { get { return mm; } }
        private Control lb_Lengths2 { get { return mz; } }
        private Control lb_Lengths3 { get { return nm; } }
        private Control lb_MemberSpecificCover { get { return nz; } }
        private Control lb_Opening { get { return om; } }
        private Control lb_PeelOff { get { return pj; } }
        private Control lb_RebarDimensions { get { return pk; } }
        private Control lb_RecallOneByOne { get { return po; } }
        private Control lb_SteelGrade { get { return pp; } }
        private Label lbl_CommercialLength { get { return pq; } }
        private TextBox txt_StandardRebarsAreaFormulaOne { get { return pr; } }
        private Control panelIndividualRebarsAreaFormulaOne { get { return pz; } }
        private Control annotate2 { get { return qi; } }
        private TextBox txt_PeelOff { get { return qw; } }
        private Label lbl_LageCte { get { return uw; } }
        private Label lbl_LageSteel { get { return ux; } }
        private CheckBox cb_LageCte { get { return uy; } }
        private CheckBox cb_LageSteel { get { return uz; } }
        private CheckBox cb_LengthAdjustment { get { return va; } }
        private Label lbl_LengthAdjustment { get { return vb; } }
        private CheckBox cb_MainOptions { get { return vc; } }
        private Control ctl_MainOptionA1 { get { return vd; } }
        private Control ctl_MainOptionA2 { get { return ve; } }
        private Control label_GeometricVariationRuleType { get { return vf; } }
        private Control ctl_MainOptionB1 { get { return vg; } }
        private Control panelMainOptions { get { return vh; } }
        private Control ctl_MainOptionB2 { get { return vi; } }
        private Control ctl_MainOptionC1 { get { return vj; } }
        private Control ctl_MainOptionC2 { get { return vk; } }
        private Control ctl_MainOptionD1 { get { return vl; } }
        private Control ctl_MainOptionD2 { get { return vm; } }
        private Control ctl_MainOptionE1 { get { return vn; } }
        private Control ctl_MainOptionE2 { get { return vo; } }
        private Control ctl_MainOptionF1 { get { return vp; } }
        private Control ctl_MainOptionF2 { get { return vq; } }
        private Control ctl_MainOptionG1 { get { return vr; } }
        private Control ctl_MainOptionG2 { get { return vs; } }
        private Control ctl_MainOptionH1 { get { return vt; } }
        private Control ctl_MainOptionH2 { get { return vu; } }
        private Control ctl_MainOptionI1 { get { return vv; } }
        private Control ctl_MainOptionI2 { get { return vw; } }
        private Control ctl_MainOptionJ1 { get { return vx; } }
        private Control ctl_MainOptionJ2 { get { return vy; } }
        private Control ctl_MainOptionK { get { return vz; } }
        private Control ctl_MainOptionL1 { get { return wa; } }
        private Control ctl_MainOptionL2 { get { return wb; } }
        private Control ctl_MainOptionL3 { get { return wc; } }
        private Control ctl_MainOptionL4 { get { return wd; } }
        private Control ctl_MainOptionL5 { get { return wf; } }
        private ComboBox cmb_Distances1 { get { return wn; } }
        private Control ctl_Distances1Default1 { get { return wq; } }
        private Control ctl_Distances1Default2 { get { return wr; } }
        private Control ctl_Distances1Preset1 { get { return ws; } }
        private Control ctl_Distances1Preset2 { get { return wt; } }
        private TextBox txt_Distances1 { get { return wu; } }
        private CheckBox cb_Distances1 { get { return wv; } }
        private ComboBox cmb_Distances2 { get { return xa; } }
        private Control ctl_Distances2Default1 { get { return xd; } }
        private Control ctl_Distances2Default2 { get { return xe; } }
        private Control ctl_Distances2Preset1 { get { return xf; } }
        private Control ctl_Distances2Preset2 { get { return xg; } }
        private TextBox txt_Distances2 { get { return xh; } }
        private CheckBox cb_Distances2 { get { return xi; } }
        private ComboBox cmb_Diameters1 { get { return xn; } }
        private Control ctl_Diameters1Default1 { get { return xq; } }
        private Control ctl_Diameters1Default2 { get { return xr; } }
        private Control ctl_Diameters1Preset1 { get { return xs; } }
        private Control ctl_Diameters1Preset2 { get { return xt; } }
        private TextBox txt_Diameters1 { get { return xu; } }
        private CheckBox cb_Diameters1 { get { return xv; } }
        private ComboBox cmb_Diameters2 { get { return ya; } }
        private Control ctl_Diameters2Default1 { get { return yd; } }
        private Control ctl_Diameters2Default2 { get { return ye; } }
        private Control ctl_Diameters2Preset1 { get { return yf; } }
        private Control ctl_Diameters2Preset2 { get { return yg; } }
        private TextBox txt_Diameters2 { get { return yh; } }
        private CheckBox cb_Diameters2 { get { return yi; } }
        private TextBox txt_FileNamePart1 { get { return abg; } }
        private TextBox txt_FileNamePart2 { get { return abh; } }
        private TextBox txt_FileNamePart3 { get { return abi; } }
        private TextBox txt_FileNamePart4 { get { return abj; } }
        private TextBox txt_FileNamePart5 { get { return abk; } }
        private TextBox txt_FileNamePart6 { get { return abl; } }
        private TextBox txt_FileNamePart7 { get { return abm; } }
        private TextBox txt_FileNamePart8 { get { return abn; } }
        private TextBox txt_FileNamePart9 { get { return abo; } }
        private TextBox txt_FileNamePart10 { get { return abp; } }
        private TextBox txt_FileNamePart11 { get { return abq; } }
        private TextBox txt_FileNamePart12 { get { return abr; } }
        private TextBox txt_FileNamePart13 { get { return abs; } }
        private TextBox txt_FileNamePart14 { get { return abt; } }
        private TextBox txt_FileNamePart15 { get { return abu; } }
        private TextBox txt_CSVFile { get { return ach; } }
        private ComboBox rad_BlackDot { get { return acz; } }
        private ComboBox rad_Message { get { return ada; } }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.hg = new TableLayoutPanel();
            this.hh = new SaveLoad();
            this.hi = new TableLayoutPanel();
            this.hj = new OkApplyModifyGetOnOffCancel();
            this.hk = new TabControl();
            this.hl = new TabPage();
            this.hm = new Label();
            this.hn = new Label();
            this.ho = new Label();
            this.hp = new Label();
            this.hq = new PictureBox();
            this.hr = new HelpProvider();
            this.hs = new ImageList(this.components);
            this.ht = new ImageList(this.components);
            this.hu = new ImageList(this.components);
            this.hv = new ImageList(this.components);
            this.hw = new ImageList(this.components);
            this.hx = new TabPage();
            this.hy = new Label();
            this.hz = new Label();
            this.ia = new Label();
            this.ib = new ComboBox();
            this.ic = new TabPage();
            this.id = new GroupBox();
            this.ie = new GroupBox();
            this.ig = new GroupBox();
            this.ih = new GroupBox();
            this.ii = new GroupBox();
            this.ij = new GroupBox();
            this.ik = new GroupBox();
            this.il = new PictureBox();
            this.im = new PictureBox();
            this.io = new PictureBox();
            this.ip = new PictureBox();
            this.iq = new PictureBox();
            this.ir = new PictureBox();
            this.it = new PictureBox();
            this.iu = new GroupBox();
            this.iv = new GroupBox();
            this.iw = new PictureBox();
            this.ix = new GroupBox();
            this.iy = new GroupBox();
            this.iz = new CheckBox();
            this.ja = new Label();
            this.jb = new Label();
            this.jc = new CheckBox();
            this.jd = new GroupBox();
            this.je = new CheckBox();
            this.jf = new Label();
            this.jg = new Label();
            this.jh = new TabPage();
            this.ji = new CheckBox();
            this.jj = new PictureBox();
            this.jk = new CheckBox();
            this.jl = new ImageList(this.components);
            this.jm = new ImageList(this.components);
            this.jn = new TextBox();
            this.jo = new CheckBox();
            this.jp = new TextBox();
            this.jq = new CheckBox();
            this.jr = new TextBox();
            this.js = new CheckBox();
            this.jt = new TextBox();
            this.ju = new CheckBox();
            this.jv = new Label();
            this.jw = new GroupBox();
            this.jx = new Label();
            this.jy = new Label();
            this.jz = new TextBox();
            this.ka = new CheckBox();
            this.kb = new TextBox();
            this.kc = new CheckBox();
            this.kd = new Label();
            this.ke = new Label();
            this.kf = new CheckBox();
            this.kg = new TextBox();
            this.kh = new Label();
            this.ki = new CheckBox();
            this.kj = new TextBox();
            this.kk = new ImageList(this.components);
            this.kl = new ImageList(this.components);
            this.km = new ImageList(this.components);
            this.kn = new TabPage();
            this.ko = new PictureBox();
            this.kp = new PictureBox();
            this.kq = new TextBox();
            this.kr = new CheckBox();
            this.ks = new TextBox();
            this.kt = new CheckBox();
            this.ku = new TextBox();
            this.kv = new CheckBox();
            this.kw = new TextBox();
            this.kx = new CheckBox();
            this.ky = new TextBox();
            this.kz = new CheckBox();
            this.la = new TextBox();
            this.lb = new CheckBox();
            this.lc = new ComboBox();
            this.ld = new ComboBox();
            this.le = new Label();
            this.lf = new TextBox();
            this.lg = new CheckBox();
            this.lh = new TextBox();
            this.li = new CheckBox();
            this.lj = new Label();
            this.lk = new Label();
            this.ll = new TextBox();
            this.lm = new CheckBox();
            this.ln = new TextBox();
            this.lo = new CheckBox();
            this.lp = new TextBox();
            this.lq = new CheckBox();
            this.lr = new TextBox();
            this.ls = new CheckBox();
            this.lt = new TextBox();
            this.lu = new CheckBox();
            this.lv = new TextBox();
            this.lw = new CheckBox();
            this.lx = new CheckBox();
            this.ly = new CheckBox();
            this.lz = new GroupBox();
            this.ma = new PictureBox();
            this.mb = new GroupBox();
            this.mc = new PictureBox();
            this.md = new GroupBox();
            this.me = new PictureBox();
            this.mf = new Label();
            this.mg = new Label();
            this.mh = new Label();
            this.mi = new Label();
            this.mj = new Label();
            this.mk = new Label();
            this.ml = new Label();
            this.mm = new Label();
            this.mn = new TextBox();
            this.mo = new CheckBox();
            this.mp = new TextBox();
            this.mq = new CheckBox();
            this.mr = new TextBox();
            this.ms = new CheckBox();
            this.mt = new TextBox();
            this.mu = new CheckBox();
            this.mv = new TextBox();
            this.mw = new CheckBox();
            this.mx = new TextBox();
            this.my = new CheckBox();
            this.mz = new Label();
            this.na = new TextBox();
            this.nb = new CheckBox();
            this.nc = new TextBox();
            this.nd = new CheckBox();
            this.ne = new TextBox();
            this.nf = new CheckBox();
            this.ng = new TextBox();
            this.nh = new CheckBox();
            this.ni = new TextBox();
            this.nj = new CheckBox();
            this.nk = new TextBox();
            this.nl = new CheckBox();
            this.nm = new Label();
            this.nn = new TextBox();
            this.no = new CheckBox();
            this.np = new TextBox();
            this.nq = new CheckBox();
            this.nr = new TextBox();
            this.ns = new CheckBox();
            this.nt = new TextBox();
            this.nu = new CheckBox();
            this.nv = new TextBox();
            this.nw = new CheckBox();
            this.nx = new TextBox();
            this.ny = new CheckBox();
            this.nz = new Label();
            this.oa = new TextBox();
            this.ob = new CheckBox();
            this.oc = new TextBox();
            this.od = new CheckBox();
            this.oe = new TextBox();
            this.of = new CheckBox();
            this.og = new TextBox();
            this.oh = new CheckBox();
            this.oi = new TextBox();
            this.oj = new CheckBox();
            this.ok = new TextBox();
            this.ol = new CheckBox();
            this.om = new Label();
            this.oo = new TextBox();
            this.op = new CheckBox();
            this.oq = new TextBox();
            this.os = new CheckBox();
            this.ot = new TextBox();
            this.ou = new CheckBox();
            this.ov = new TextBox();
            this.ow = new CheckBox();
            this.ox = new TextBox();
            this.oy = new CheckBox();
            this.oz = new TextBox();
            this.pa = new CheckBox();
            this.pb = new TextBox();
            this.pc = new CheckBox();
            this.pd = new TextBox();
            this.pe = new CheckBox();
            this.pf = new TextBox();
            this.pg = new CheckBox();
            this.ph = new TextBox();
            this.pi = new CheckBox();
            this.pj = new Label();
            this.pk = new Label();
            this.pl = new ImageList(this.components);
            this.pm = new ImageList(this.components);
            this.pn = new ImageList(this.components);
            this.po = new Label();
            this.pp = new Label();
            this.pq = new Label();
            this.pr = new TextBox();
            this.ps = new CheckBox();
            this.pt = new TextBox();
            this.pu = new CheckBox();
            this.pv = new ImageList(this.components);
            this.pw = new ImageList(this.components);
            this.px = new GroupBox();
            this.py = new CheckBox();
            this.pz = new GroupBox();
            this.qa = new CheckBox();
            this.qb = new CheckBox();
            this.qc = new CheckBox();
            this.qd = new CheckBox();
            this.qe = new CheckBox();
            this.qf = new CheckBox();
            this.qg = new CheckBox();
            this.qh = new Label();
            this.qi = new GroupBox();
            this.qj = new ImageList(this.components);
            this.qk = new ImageList(this.components);
            this.ql = new CheckBox();
            this.qm = new CheckBox();
            this.qn = new CheckBox();
            this.qo = new CheckBox();
            this.qp = new ImageList(this.components);
            this.qq = new Label();
            this.qr = new CheckBox();
            this.qs = new CheckBox();
            this.qt = new Label();
            this.qu = new CheckBox();
            this.qv = new Label();
            this.qw = new TextBox();
            this.qx = new CheckBox();
            this.qy = new Label();
            this.qz = new TextBox();
            this.ra = new CheckBox();
            this.rb = new GroupBox();
            this.rc = new PictureBox();
            this.rd = new TextBox();
            this.re = new CheckBox();
            this.rf = new TextBox();
            this.rg = new CheckBox();
            this.rh = new CheckBox();
            this.ri = new Label();
            this.rj = new ComboBox();
            this.rk = new CheckBox();
            this.rl = new ComboBox();
            this.rm = new Label();
            this.rn = new GroupBox();
            this.ro = new TextBox();
            this.rp = new TextBox();
            this.rq = new TextBox();
            this.rr = new TextBox();
            this.rs = new CheckBox();
            this.rt = new CheckBox();
            this.ru = new CheckBox();
            this.rv = new CheckBox();
            this.rw = new TextBox();
            this.rx = new TextBox();
            this.ry = new TextBox();
            this.rz = new TextBox();
            this.sa = new CheckBox();
            this.sb = new CheckBox();
            this.sc = new CheckBox();
            this.sd = new CheckBox();
            this.se = new TextBox();
            this.sf = new TextBox();
            this.sg = new TextBox();
            this.sh = new TextBox();
            this.si = new CheckBox();
            this.sj = new CheckBox();
            this.sk = new CheckBox();
            this.sl = new CheckBox();
            this.sm = new TextBox();
            this.sn = new TextBox();
            this.so = new TextBox();
            this.sp = new TextBox();
            this.sq = new CheckBox();
            this.sr = new CheckBox();
            this.ss = new CheckBox();
            this.st = new CheckBox();
            this.su = new TextBox();
            this.sv = new TextBox();
            this.sw = new TextBox();
            this.sx = new TextBox();
            this.sy = new CheckBox();
            this.sz = new CheckBox();
            this.ta = new CheckBox();
            this.tb = new CheckBox();
            this.tc = new PictureBox();
            this.td = new PictureBox();
            this.te = new TextBox();
            this.tf = new TextBox();
            this.tg = new TextBox();
            this.th = new TextBox();
            this.ti = new CheckBox();
            this.tj = new CheckBox();
            this.tk = new CheckBox();
            this.tl = new CheckBox();
            this.tm = new TextBox();
            this.tn = new TextBox();
            this.to = new TextBox();
            this.tp = new TextBox();
            this.tq = new CheckBox();
            this.tr = new CheckBox();
            this.ts = new CheckBox();
            this.tt = new CheckBox();
            this.tu = new TextBox();
            this.tv = new TextBox();
            this.tw = new TextBox();
            this.tx = new TextBox();
            this.ty = new CheckBox();
            this.tz = new CheckBox();
            this.ua = new CheckBox();
            this.ub = new CheckBox();
            this.uc = new TextBox();
            this.ud = new TextBox();
            this.ue = new TextBox();
            this.uf = new TextBox();
            this.ug = new CheckBox();
            this.uh = new CheckBox();
            this.ui = new CheckBox();
            this.uj = new CheckBox();
            this.uk = new TextBox();
            this.ul = new TextBox();
            this.um = new TextBox();
            this.un = new TextBox();
            this.uo = new PictureBox();
            this.up = new PictureBox();
            this.uq = new PictureBox();
            this.ur = new PictureBox();
            this.us = new PictureBox();
            this.ut = new PictureBox();
            this.uu = new PictureBox();
            this.uv = new PictureBox();
            this.uw = new Label();
            this.ux = new Label();
            this.uy = new CheckBox();
            this.uz = new CheckBox();
            this.va = new CheckBox();
            this.vb = new Label();
            this.vc = new CheckBox();
            this.vd = new TextBox();
            this.ve = new CheckBox();
            this.vf = new Label();
            this.vg = new Label();
            this.vh = new GroupBox();
            this.vi = new CheckBox();
            this.vj = new TextBox();
            this.vk = new CheckBox();
            this.vl = new TextBox();
            this.vm = new CheckBox();
            this.vn = new TextBox();
            this.vo = new CheckBox();
            this.vp = new TextBox();
            this.vq = new CheckBox();
            this.vr = new TextBox();
            this.vs = new CheckBox();
            this.vt = new TextBox();
            this.vu = new TextBox();
            this.vv = new CheckBox();
            this.vw = new TextBox();
            this.vx = new CheckBox();
            this.vy = new TextBox();
            this.vz = new CheckBox();
            this.wa = new TextBox();
            this.wb = new CheckBox();
            this.wc = new CheckBox();
            this.wd = new Label();
            this.we = new ImageList(this.components);
            this.wf = new PictureBox();
            this.wg = new GroupBox();
            this.wh = new Label();
            this.wi = new TextBox();
            this.wj = new Label();
            this.wk = new CheckBox();
            this.wl = new CheckBox();
            this.wm = new Label();
            this.wn = new ComboBox();
            this.wo = new Label();
            this.wp = new Label();
            this.wq = new TextBox();
            this.wr = new CheckBox();
            this.ws = new TextBox();
            this.wt = new CheckBox();
            this.wu = new TextBox();
            this.wv = new CheckBox();
            this.ww = new Label();
            this.wx = new Label();
            this.wy = new CheckBox();
            this.wz = new Label();
            this.xa = new ComboBox();
            this.xb = new Label();
            this.xc = new Label();
            this.xd = new TextBox();
            this.xe = new CheckBox();
            this.xf = new TextBox();
            this.xg = new CheckBox();
            this.xh = new TextBox();
            this.xi = new CheckBox();
            this.xj = new Label();
            this.xk = new Label();
            this.xl = new CheckBox();
            this.xm = new Label();
            this.xn = new ComboBox();
            this.xo = new Label();
            this.xp = new Label();
            this.xq = new TextBox();
            this.xr = new CheckBox();
            this.xs = new TextBox();
            this.xt = new CheckBox();
            this.xu = new TextBox();
            this.xv = new CheckBox();
            this.xw = new Label();
            this.xx = new Label();
            this.xy = new CheckBox();
            this.xz = new Label();
            this.ya = new ComboBox();
            this.yb = new Label();
            this.yc = new Label();
            this.yd = new TextBox();
            this.ye = new CheckBox();
            this.yf = new TextBox();
            this.yg = new CheckBox();
            this.yh = new TextBox();
            this.yi = new CheckBox();
            this.yj = new Label();
            this.yk = new TextBox();
            this.yl = new CheckBox();
            this.ym = new TextBox();
            this.yn = new CheckBox();
            this.yo = new TextBox();
            this.yp = new CheckBox();
            this.yq = new TextBox();
            this.yr = new CheckBox();
            this.ys = new TextBox();
            this.yt = new CheckBox();
            this.yu = new TextBox();
            this.yv = new CheckBox();
            this.yw = new TextBox();
            this.yx = new CheckBox();
            this.yy = new TextBox();
            this.yz = new CheckBox();
            this.za = new ImageList(this.components);
            this.zb = new CheckBox();
            this.zc = new ComboBox();
            this.zd = new GroupBox();
            this.ze = new CheckBox();
            this.zf = new ComboBox();
            this.zg = new Button();
            this.zh = new TextBox();
            this.zi = new Label();
            this.zj = new CheckBox();
            this.zk = new TextBox();
            this.zl = new CheckBox();
            this.zm = new TextBox();
            this.zn = new CheckBox();
            this.zo = new TextBox();
            this.zp = new CheckBox();
            this.zq = new TextBox();
            this.zr = new CheckBox();
            this.zs = new TextBox();
            this.zt = new CheckBox();
            this.zu = new TextBox();
            this.zv = new CheckBox();
            this.zw = new TextBox();
            this.zx = new CheckBox();
            this.zy = new TextBox();
            this.zz = new CheckBox();
            this.aaa = new TextBox();
            this.aab = new CheckBox();
            this.aac = new TextBox();
            this.aad = new CheckBox();
            this.aae = new TextBox();
            this.aaf = new CheckBox();
            this.aag = new TextBox();
            this.aah = new CheckBox();
            this.aai = new TextBox();
            this.aaj = new CheckBox();
            this.aak = new TextBox();
            this.aal = new CheckBox();
            this.aam = new TextBox();
            this.aan = new CheckBox();
            this.aao = new TextBox();
            this.aap = new CheckBox();
            this.aaq = new TextBox();
            this.aar = new CheckBox();
            this.aas = new TextBox();
            this.aat = new CheckBox();
            this.aau = new TextBox();
            this.aav = new CheckBox();
            this.aaw = new TextBox();
            this.aax = new CheckBox();
            this.aay = new TextBox();
            this.aaz = new CheckBox();
            this.aba = new TextBox();
            this.abb = new CheckBox();
            this.abc = new TextBox();
            this.abd = new CheckBox();
            this.abe = new TextBox();
            this.abf = new CheckBox();
            this.abg = new TextBox();
            this.abh = new TextBox();
            this.abi = new TextBox();
            this.abj = new TextBox();
            this.abk = new TextBox();
            this.abl = new TextBox();
            this.abm = new TextBox();
            this.abn = new TextBox();
            this.abo = new TextBox();
            this.abp = new TextBox();
            this.abq = new TextBox();
            this.abr = new TextBox();
            this.abs = new TextBox();
            this.abt = new TextBox();
            this.abu = new TextBox();
            this.abv = new GroupBox();
            this.abw = new PictureBox();
            this.abx = new Label();
            this.aby = new CheckBox();
            this.abz = new CheckBox();
            this.aca = new CheckBox();
            this.acb = new CheckBox();
            this.acc = new Label();
            this.acd = new CheckBox();
            this.ace = new TextBox();
            this.acf = new CheckBox();
            this.acg = new Label();
            this.ach = new TextBox();
            this.aci = new ImageListComboBox();
            this.acj = new ImageListComboBox();
            this.ack = new ImageListComboBox();
            this.acl = new ImageListComboBox();
            this.acm = new GroupBox();
            this.acn = new PictureBox();
            this.aco = new TextBox();
            this.acp = new CheckBox();
            this.acq = new CheckBox();
            this.acr = new CheckBox();
            this.acs = new Label();
            this.act = new CheckBox();
            this.acu = new Label();
            this.acv = new CheckBox();
            this.acw = new TextBox();
            this.acx = new Label();
            this.acy = new CheckBox();
            this.acz = new ImageListComboBox();
            this.ada = new ImageListComboBox();
            this.adb = new ImageListComboBox();
            this.adc = new ImageListComboBox();
            this.ade = new Label();
            this.SuspendLayout();
            // Every control is named after its field, as the handlers find them by name.
            foreach (FieldInfo field in typeof(ElmeVoForm).GetFields(BindingFlags.NonPublic | BindingFlags.Instance))
            {
                Control control = field.GetValue(this) as Control;
                if (control != null)
                    control.Name = field.Name;
            }
            // The pictures of the drop-downs: the spacing modes (pm), the others the end types and choices.
            foreach (ImageList images in new[] { this.hs, this.ht, this.hu, this.hv, this.hw, this.jl, this.jm, this.kk, this.kl, this.km, this.pl, this.pm, this.pn, this.pv, this.pw, this.qj, this.qk, this.qp, this.we, this.za })
                this.AddBlankImages(images, images == this.pm ? 6 : 4);
            this.aci.ImageList = this.qj;
            this.acj.ImageList = this.qk;
            this.ack.ImageList = this.qj;
            this.acl.ImageList = this.qk;
            this.acz.ImageList = this.pm;
            this.ada.ImageList = this.pm;
            this.adb.ImageList = this.pm;
            this.adc.ImageList = this.pm;
            // The fields and their attributes: the field, its attribute, the attribute type, its on/off box and its label.
            this.AddChoices(this.ib, 2);
            this.Bind(this.ib, "CreateHorizontal", "Integer", null, null);
            this.Bind(this.jn, "TopAbovType", "String", this.jo, null);
            this.Bind(this.jp, "TopAbovDia", "String", this.jq, null);
            this.Bind(this.jr, "TopAbovSpa", "String", this.js, null);
            this.Bind(this.jt, "RestAbovType", "String", this.ju, null);
            this.Bind(this.jz, "RestAbovDia", "String", this.ka, null);
            this.Bind(this.kb, "BotAbovType", "String", this.kc, null);
            this.Bind(this.kg, "BotAbovDia", "String", this.kf, null);
            this.Bind(this.kj, "BotAbovSpa", "String", this.ki, null);
            this.Bind(this.kq, "TopMainType", "String", this.kr, null);
            this.Bind(this.ks, "TopMainDia", "String", this.kt, null);
            this.Bind(this.ku, "TopMainSpa", "String", this.kv, null);
            this.Bind(this.kw, "RestMainType", "String", this.kx, null);
            this.Bind(this.ky, "RestMainDia", "String", this.kz, null);
            this.Bind(this.la, "BotMainType", "String", this.lb, null);
            this.AddChoices(this.lc, 2);
            this.Bind(this.lc, "CB8", "Integer", null, null);
            this.AddChoices(this.ld, 2);
            this.Bind(this.ld, "CB9", "Integer", null, null);
            this.Bind(this.lf, "BotMainDia", "String", this.lg, null);
            this.Bind(this.lh, "BotMainSpa", "String", this.li, null);
            this.Bind(this.ll, "TopBelowType", "String", this.lm, null);
            this.Bind(this.ln, "TopBelowDia", "String", this.lo, null);
            this.Bind(this.lp, "TopBelowSpa", "String", this.lq, null);
            this.Bind(this.lr, "RestBelowType", "String", this.ls, null);
            this.Bind(this.lt, "RestBelowDia", "String", this.lu, null);
            this.Bind(this.lv, "BotBelowType", "String", this.lw, null);
            this.Bind(this.mn, "BotBelowDia", "String", this.mo, null);
            this.Bind(this.mp, "BotBelowSpa", "String", this.mq, null);
            this.Bind(this.mr, "GradeHorizontal", "String", this.ms, null);
            this.Bind(this.mt, "CB2AboveDistance2", "Distance", this.mu, null);
            this.Bind(this.mv, "CB3AboveDistance2", "Distance", this.mw, null);
            this.Bind(this.mx, "CB4BelowDistance2", "Distance", this.my, null);
            this.Bind(this.na, "CB5BelowDistance2", "Distance", this.nb, null);
            this.Bind(this.nc, "AboveStartOffset", "Distance", this.nd, null);
            this.Bind(this.ne, "AboveEndOffset", "Distance", this.nf, null);
            this.Bind(this.ng, "MainStartOffset", "Distance", this.nh, null);
            this.Bind(this.ni, "MainEndOffset", "Distance", this.nj, null);
            this.Bind(this.nk, "BelowStartOffset", "Distance", this.nl, null);
            this.Bind(this.nn, "BelowEndOffset", "Distance", this.no, null);
            this.Bind(this.np, "StartOffset", "Distance", this.nq, null);
            this.Bind(this.nr, "EndOffset", "Distance", this.ns, null);
            this.Bind(this.nt, "CoverThicknesA", "Distance", this.nu, null);
            this.Bind(this.nv, "CoverThicknesB", "Distance", this.nw, null);
            this.Bind(this.nx, "CoverThicknesC", "Distance", this.ny, null);
            this.Bind(this.oa, "CoverThicknesD", "Distance", this.ob, null);
            this.Bind(this.oc, "CoverThicknesDH", "Distance", this.od, null);
            this.Bind(this.oe, "FrontOffset", "Distance", this.of, null);
            this.Bind(this.og, "BackOffset", "Distance", this.oh, null);
            this.Bind(this.oi, "StartOffsetVer", "Distance", this.oj, null);
            this.Bind(this.ok, "EndOffsetVer", "Distance", this.ol, null);
            this.Bind(this.oo, "CountAbove", "Integer", this.op, null);
            this.Bind(this.oq, "CountBelow", "Integer", this.os, null);
            this.Bind(this.ot, "CountTopH", "Integer", this.ou, null);
            this.Bind(this.ov, "CountBottomH", "Integer", this.ow, null);
            this.Bind(this.ox, "TopVertType", "String", this.oy, null);
            this.Bind(this.oz, "TopVertDia", "String", this.pa, null);
            this.Bind(this.pb, "TopVertSpa", "String", this.pc, null);
            this.Bind(this.pd, "RestVertType", "String", this.pe, null);
            this.Bind(this.pf, "RestVertDia", "String", this.pg, null);
            this.Bind(this.ph, "BotVertType", "String", this.pi, null);
            this.Bind(this.pr, "BotVertDia", "String", this.ps, null);
            this.Bind(this.pt, "BotVertSpa", "String", this.pu, null);
            this.Bind(this.qw, "GradeVertical", "String", this.qx, null);
            this.Bind(this.qz, "CB6StartDistance1", "Distance", this.ra, null);
            this.Bind(this.rd, "CB6StartDistance2", "Distance", this.re, null);
            this.Bind(this.rf, "CB6StartDistance3", "Distance", this.rg, null);
            this.AddChoices(this.rj, 2);
            this.Bind(this.rj, "CB10", "Integer", this.rk, null);
            this.AddChoices(this.rl, 2);
            this.Bind(this.rl, "CB11Direction", "Integer", null, null);
            this.Bind(this.ro, "StirrupTypeA06", "Distance", this.rs, null);
            this.Bind(this.rp, "StirrupTypeB06", "Distance", this.rt, null);
            this.Bind(this.rq, "StirrupTypeC06", "Distance", this.ru, null);
            this.Bind(this.rr, "BendingRadius06", "Distance", this.rv, null);
            this.Bind(this.rw, "StirrupTypeA08", "Distance", this.sa, null);
            this.Bind(this.rx, "StirrupTypeB08", "Distance", this.sb, null);
            this.Bind(this.ry, "StirrupTypeC08", "Distance", this.sc, null);
            this.Bind(this.rz, "BendingRadius08", "Distance", this.sd, null);
            this.Bind(this.se, "StirrupTypeA10", "Distance", this.si, null);
            this.Bind(this.sf, "StirrupTypeB10", "Distance", this.sj, null);
            this.Bind(this.sg, "StirrupTypeC10", "Distance", this.sk, null);
            this.Bind(this.sh, "BendingRadius10", "Distance", this.sl, null);
            this.Bind(this.sm, "StirrupTypeA12", "Distance", this.sq, null);
            this.Bind(this.sn, "StirrupTypeB12", "Distance", this.sr, null);
            this.Bind(this.so, "StirrupTypeC12", "Distance", this.ss, null);
            this.Bind(this.sp, "BendingRadius12", "Distance", this.st, null);
            this.Bind(this.su, "StirrupTypeA14", "Distance", this.sy, null);
            this.Bind(this.sv, "StirrupTypeB14", "Distance", this.sz, null);
            this.Bind(this.sw, "StirrupTypeC14", "Distance", this.ta, null);
            this.Bind(this.sx, "BendingRadius14", "Distance", this.tb, null);
            this.Bind(this.te, "StirrupTypeA16", "Distance", this.ti, null);
            this.Bind(this.tf, "StirrupTypeB16", "Distance", this.tj, null);
            this.Bind(this.tg, "StirrupTypeC16", "Distance", this.tk, null);
            this.Bind(this.th, "BendingRadius16", "Distance", this.tl, null);
            this.Bind(this.tm, "StirrupTypeA20", "Distance", this.tq, null);
            this.Bind(this.tn, "StirrupTypeB20", "Distance", this.tr, null);
            this.Bind(this.to, "StirrupTypeC20", "Distance", this.ts, null);
            this.Bind(this.tp, "BendingRadius20", "Distance", this.tt, null);
            this.Bind(this.tu, "StirrupTypeA25", "Distance", this.ty, null);
            this.Bind(this.tv, "StirrupTypeB25", "Distance", this.tz, null);
            this.Bind(this.tw, "StirrupTypeC25", "Distance", this.ua, null);
            this.Bind(this.tx, "BendingRadius25", "Distance", this.ub, null);
            this.Bind(this.uc, "StirrupTypeA32", "Distance", this.ug, null);
            this.Bind(this.ud, "StirrupTypeB32", "Distance", this.uh, null);
            this.Bind(this.ue, "StirrupTypeC32", "Distance", this.ui, null);
            this.Bind(this.uf, "BendingRadius32", "Distance", this.uj, null);
            this.Bind(this.uk, "StirrupTypeA40", "Distance", this.uj, null);
            this.Bind(this.ul, "StirrupTypeB40", "Distance", null, null);
            this.Bind(this.um, "StirrupTypeC40", "Distance", null, null);
            this.Bind(this.un, "BendingRadius40", "Distance", null, null);
            this.Bind(this.vd, "CB7EndDistance1", "Distance", this.ve, null);
            this.Bind(this.vj, "CB7EndDistance2", "Distance", this.vk, null);
            this.Bind(this.vl, "CB7EndDistance3", "Distance", this.vm, null);
            this.Bind(this.vn, "CountAboveV", "Integer", this.vo, null);
            this.Bind(this.vp, "CountBelowV", "Integer", this.vq, null);
            this.Bind(this.vr, "CountTopV", "Integer", this.vs, null);
            this.Bind(this.vt, "CountBottomV", "Integer", null, null);
            this.Bind(this.vu, "StirrupTypeD", "Distance", this.vv, null);
            this.Bind(this.vw, "ExtraBackOffset", "Distance", this.vx, null);
            this.Bind(this.vy, "ExtraFrontOffset", "Distance", this.vz, null);
            this.Bind(this.wa, "classHor1", "Integer", this.wb, null);
            this.Bind(this.wi, "classVert1", "Integer", null, this.wh);
            this.AddChoices(this.wn, 7);
            this.Bind(this.wn, "MetAbovSpa", "Integer", this.wy, null);
            this.Bind(this.wq, "RestAbovSpaI", "Integer", this.wr, null);
            this.Bind(this.ws, "RestAbovSpaD", "Distance", this.wt, null);
            this.Bind(this.wu, "RestAbovSpaL", "String", this.wv, null);
            this.AddChoices(this.xa, 7);
            this.Bind(this.xa, "MetMainSpa", "Integer", this.xl, null);
            this.Bind(this.xd, "RestMainSpaI", "Integer", this.xe, null);
            this.Bind(this.xf, "RestMainSpaD", "Distance", this.xg, null);
            this.Bind(this.xh, "RestMainSpaL", "String", this.xi, null);
            this.AddChoices(this.xn, 7);
            this.Bind(this.xn, "MetBelowSpa", "Integer", this.xy, null);
            this.Bind(this.xq, "RestBelowSpaI", "Integer", this.xr, null);
            this.Bind(this.xs, "RestBelowSpaD", "Distance", this.xt, null);
            this.Bind(this.xu, "RestBelowSpaL", "String", this.xv, null);
            this.AddChoices(this.ya, 7);
            this.Bind(this.ya, "MetVertSpa", "Integer", null, this.xz);
            this.Bind(this.yd, "RestVertSpaI", "Integer", this.ye, null);
            this.Bind(this.yf, "RestVertSpaD", "Distance", this.yg, null);
            this.Bind(this.yh, "RestVertSpaL", "String", this.yi, null);
            this.Bind(this.yk, "name1", "String", this.yl, null);
            this.Bind(this.ym, "comment1", "String", this.yn, null);
            this.Bind(this.yo, "prexif1", "String", this.yp, null);
            this.Bind(this.yq, "startNr1", "Integer", this.yr, null);
            this.Bind(this.ys, "classHor2", "Integer", this.yt, null);
            this.Bind(this.yu, "classVert2", "Integer", this.yv, null);
            this.Bind(this.yw, "name2", "String", this.yx, null);
            this.Bind(this.yy, "comment2", "String", this.yz, null);
            this.AddChoices(this.zc, 2);
            this.Bind(this.zc, "stirrupType8", "Integer", this.zb, null);
            this.AddChoices(this.zf, 5);
            this.Bind(this.zf, "DefOffsetType", "Integer", this.ze, null);
            this.Bind(this.zh, "prexif2", "String", null, null);
            this.Bind(this.zk, "startNr2", "Integer", this.zl, null);
            this.Bind(this.zm, "classHor3", "Integer", this.zn, null);
            this.Bind(this.zo, "classVert3", "Integer", this.zp, null);
            this.Bind(this.zq, "name3", "String", this.zr, null);
            this.Bind(this.zs, "comment3", "String", this.zt, null);
            this.Bind(this.zu, "prexif3", "String", this.zv, null);
            this.Bind(this.zw, "startNr3", "Integer", this.zx, null);
            this.Bind(this.zy, "classHor4", "Integer", this.zz, null);
            this.Bind(this.aaa, "classVert4", "Integer", this.aab, null);
            this.Bind(this.aac, "name4", "String", this.aad, null);
            this.Bind(this.aae, "comment4", "String", this.aaf, null);
            this.Bind(this.aag, "prexif4", "String", this.aah, null);
            this.Bind(this.aai, "startNr4", "Integer", this.aaj, null);
            this.Bind(this.aak, "classHor5", "Integer", this.aal, null);
            this.Bind(this.aam, "classVert5", "Integer", this.aan, null);
            this.Bind(this.aao, "name5", "String", this.aap, null);
            this.Bind(this.aaq, "comment5", "String", this.aar, null);
            this.Bind(this.aas, "prexif5", "String", this.aat, null);
            this.Bind(this.aau, "startNr5", "Integer", this.aav, null);
            this.Bind(this.aaw, "X1", "Distance", this.aax, null);
            this.Bind(this.aay, "X2", "Distance", this.aaz, null);
            this.Bind(this.aba, "X3", "Distance", this.abb, null);
            this.Bind(this.abc, "X4", "Distance", this.abd, null);
            this.Bind(this.abe, "Y1", "Distance", this.abf, null);
            this.Bind(this.abg, "userConfigFile1", "String", null, null);
            this.Bind(this.abh, "userConfigFile2", "String", null, null);
            this.Bind(this.abi, "userConfigFile3", "String", null, null);
            this.Bind(this.abj, "userConfigFile4", "String", null, null);
            this.Bind(this.abk, "userConfigFile5", "String", null, null);
            this.Bind(this.abl, "userConfigFile6", "String", null, null);
            this.Bind(this.abm, "userConfigFile7", "String", null, null);
            this.Bind(this.abn, "userConfigFile8", "String", null, null);
            this.Bind(this.abo, "userConfigFile9", "String", null, null);
            this.Bind(this.abp, "userConfigFile10", "String", null, null);
            this.Bind(this.abq, "userConfigFile11", "String", null, null);
            this.Bind(this.abr, "userConfigFile12", "String", null, null);
            this.Bind(this.abs, "userConfigFile13", "String", null, null);
            this.Bind(this.abt, "userConfigFile14", "String", null, null);
            this.Bind(this.abu, "userConfigFile15", "String", null, null);
            this.Bind(this.ace, "Y2", "Distance", this.acf, null);
            this.Bind(this.aci, "WallStartAboveV", "Integer", null, null);
            this.Bind(this.acj, "WallEndAboveV", "Integer", null, null);
            this.Bind(this.ack, "WallStartBelowV", "Integer", null, null);
            this.Bind(this.acl, "WallEndBelowV", "Integer", null, null);
            this.Bind(this.aco, "DefOffsetValue", "Distance", this.acp, null);
            this.Bind(this.acw, "DefOffsetFroValue", "Distance", this.acv, null);
            this.Bind(this.acz, "DefOffsetFroType", "Integer", null, null);
            this.Bind(this.ada, "CreateGroups", "Integer", null, null);
            this.Bind(this.adb, "CreateWinStyle", "Integer", null, null);
            this.Bind(this.adc, "hookLengthT8", "Integer", null, null);
            // The file of the hook table, kept in fifteen pieces of 75 characters.
            foreach (TextBox part in new[] { this.abg, this.abh, this.abi, this.abj, this.abk, this.abl, this.abm, this.abn, this.abo, this.abp, this.abq, this.abr, this.abs, this.abt, this.abu })
                part.Visible = false;
            // The tabs and groups, each laid out in rows round the drop-downs the second half puts in it.
            this.Lay(this.id, new Rectangle[0], this.il);
            this.Lay(this.ie, new Rectangle[0], this.im);
            this.Lay(this.ig, new Rectangle[0], this.io);
            this.Lay(this.ih, new Rectangle[0], this.ip);
            this.Lay(this.ii, new Rectangle[0], this.iq);
            this.Lay(this.ij, new Rectangle[0], this.ir);
            this.Lay(this.ik, new Rectangle[0], this.it);
            this.Lay(this.iu, new[] { new Rectangle(13, 20, 147, 68) });
            this.Lay(this.iv, new Rectangle[0], this.iw);
            this.Lay(this.ix, new[] { new Rectangle(40, 22, 80, 47) }, this.jc);
            this.Lay(this.iy, new[] { new Rectangle(40, 22, 80, 47) }, this.iz, this.ja, this.jb);
            this.Lay(this.jd, new[] { new Rectangle(40, 22, 80, 47) }, this.je, this.jf, this.jg);
            this.Lay(this.jw, new Rectangle[0], this.jx, this.jy, this.ka, this.jz, this.kc, this.kb, this.kd, this.ke, this.kf, this.kg, this.kh, this.ki, this.kj);
            this.Lay(this.lz, new Rectangle[0], this.ma);
            this.Lay(this.mb, new Rectangle[0], this.mc);
            this.Lay(this.md, new Rectangle[0], this.me, this.mf, this.mg, this.mh, this.mi, this.mj, this.mk, this.ml, this.mm, this.mo, this.mn, this.mq, this.mp, this.ms, this.mr, this.mu, this.mt, this.mw, this.mv, this.my, this.mx, this.mz, this.nb, this.na, this.nd, this.nc, this.nf, this.ne, this.nh, this.ng, this.nj, this.ni, this.nl, this.nk, this.nm, this.no, this.nn, this.nq, this.np, this.ns, this.nr, this.nu, this.nt, this.nw, this.nv, this.ny, this.nx, this.nz, this.ob, this.oa, this.od, this.oc, this.of, this.oe, this.oh, this.og, this.oj, this.oi, this.ol, this.ok, this.om, this.op, this.oo, this.os, this.oq, this.ou, this.ot, this.ow, this.ov, this.oy, this.ox, this.pa, this.oz, this.pc, this.pb, this.pe, this.pd, this.pg, this.pf, this.pi, this.ph, this.pj, this.pk, this.po, this.pp, this.pq);
            this.Lay(this.px, new[] { new Rectangle(80, 38, 271, 38), new Rectangle(80, 73, 271, 40), new Rectangle(80, 109, 271, 41), new Rectangle(255, 188, 177, 60) }, this.py);
            this.Lay(this.pz, new[] { new Rectangle(40, 20, 182, 93), new Rectangle(454, 48, 55, 28), new Rectangle(364, 48, 55, 28), new Rectangle(454, 84, 55, 28), new Rectangle(364, 84, 55, 28), new Rectangle(454, 120, 55, 28), new Rectangle(364, 120, 55, 28) }, this.ps, this.pr, this.pu, this.pt, this.qa, this.qb, this.qc, this.qd, this.qe, this.qf, this.qg, this.qh);
            this.Lay(this.qi, new[] { new Rectangle(40, 75, 154, 93), new Rectangle(286, 75, 42, 39), new Rectangle(286, 145, 42, 39), new Rectangle(378, 75, 42, 39), new Rectangle(378, 145, 42, 39), new Rectangle(472, 75, 42, 39), new Rectangle(472, 145, 42, 39) }, this.ql, this.qm, this.qn, this.qo, this.qq, this.qr, this.qs, this.qt, this.qu, this.qv, this.qx, this.qw, this.qy, this.ra, this.qz);
            this.Lay(this.rb, new Rectangle[0], this.rc, this.re, this.rd, this.rg, this.rf, this.rh, this.ri, this.rk, this.rj, this.rl, this.rm);
            this.Lay(this.rn, new Rectangle[0], this.rs, this.ro, this.rt, this.rp, this.ru, this.rq, this.rv, this.rr, this.sa, this.rw, this.sb, this.rx, this.sc, this.ry, this.sd, this.rz, this.si, this.se, this.sj, this.sf, this.sk, this.sg, this.sl, this.sh, this.sq, this.sm, this.sr, this.sn, this.ss, this.so, this.st, this.sp, this.sy, this.su, this.sz, this.sv, this.ta, this.sw, this.tb, this.sx, this.tc, this.td, this.ti, this.te, this.tj, this.tf, this.tk, this.tg, this.tl, this.th, this.tq, this.tm, this.tr, this.tn, this.ts, this.to, this.tt, this.tp, this.ty, this.tu, this.tz, this.tv, this.ua, this.tw, this.ub, this.tx, this.ug, this.uc, this.uh, this.ud, this.ui, this.ue, this.uj, this.uf, this.uk, this.ul, this.um, this.un, this.uo, this.up, this.uq, this.ur, this.us, this.ut, this.uu, this.uv);
            this.Lay(this.vh, new[] { new Rectangle(90, 96, 232, 125), new Rectangle(90, 28, 120, 70), new Rectangle(202, 28, 120, 70), new Rectangle(90, 220, 120, 70), new Rectangle(202, 220, 120, 70) }, this.ib, this.uw, this.ux, this.uy, this.uz, this.va, this.vb, this.vc, this.ve, this.vd, this.vf, this.vg, this.vi, this.vk, this.vj, this.vm, this.vl, this.vo, this.vn, this.vq, this.vp, this.vs, this.vr, this.vt, this.vv, this.vu, this.vx, this.vw, this.vz, this.vy, this.wb, this.wa, this.wc, this.wd, this.wf);
            this.Lay(this.wg, new[] { new Rectangle(134, 27, 171, 86), new Rectangle(134, 201, 171, 86) }, this.wh, this.wi, this.wj, this.wk, this.wl, this.wm, this.wy, this.wn, this.wo, this.wp, this.wr, this.wq, this.wt, this.ws, this.wv, this.wu, this.ww, this.wx, this.wz, this.xl, this.xa, this.xb, this.xc, this.xe, this.xd, this.xg, this.xf, this.xi, this.xh, this.xj, this.xk, this.xm, this.xy, this.xn, this.xo, this.xp, this.xr, this.xq, this.xt, this.xs, this.xv, this.xu, this.xw, this.xx, this.xz, this.ya, this.yb, this.yc, this.ye, this.yd, this.yg, this.yf, this.yi, this.yh, this.yj, this.yl, this.yk, this.yn, this.ym, this.yp, this.yo, this.yr, this.yq, this.yt, this.ys, this.yv, this.yu, this.yx, this.yw, this.yz, this.yy, this.zb, this.zc);
            this.Lay(this.zd, new Rectangle[0], this.ze, this.zf, this.zg, this.zh, this.zi, this.zj, this.zl, this.zk, this.zn, this.zm, this.zp, this.zo, this.zr, this.zq, this.zt, this.zs, this.zv, this.zu, this.zx, this.zw, this.zz, this.zy, this.aab, this.aaa, this.aad, this.aac, this.aaf, this.aae, this.aah, this.aag, this.aaj, this.aai, this.aal, this.aak, this.aan, this.aam, this.aap, this.aao, this.aar, this.aaq, this.aat, this.aas, this.aav, this.aau, this.aax, this.aaw, this.aaz, this.aay, this.abb, this.aba, this.abd, this.abc, this.abf, this.abe, this.abg, this.abh, this.abi, this.abj, this.abk, this.abl, this.abm, this.abn, this.abo, this.abp, this.abq, this.abr, this.abs, this.abt, this.abu);
            this.Lay(this.abv, new Rectangle[0], this.abw, this.abx, this.aby, this.abz, this.aca, this.acb, this.acc, this.acd, this.acf, this.ace, this.acg, this.ach, this.aci, this.acj, this.ack, this.acl);
            this.Lay(this.acm, new Rectangle[0], this.acn, this.acp, this.aco, this.acq, this.acr, this.acs, this.act, this.acu, this.acv, this.acw, this.acx, this.acy, this.acz, this.ada, this.adb, this.adc, this.ade);
            this.Lay(this.hl, new Rectangle[0], this.hm, this.hn, this.ho, this.hp, this.hq);
            this.Lay(this.hx, new Rectangle[0], this.hy, this.hz, this.ia);
            this.Lay(this.ic, new Rectangle[0], this.id, this.ie, this.ig, this.ih, this.ii, this.ij, this.ik, this.iu, this.iv, this.ix, this.iy, this.jd);
            this.Lay(this.jh, new[] { new Rectangle(192, 19, 80, 47) }, this.ji, this.jj, this.jk, this.jo, this.jn, this.jq, this.jp, this.js, this.jr, this.ju, this.jt, this.jv, this.jw);
            this.Lay(this.kn, new[] { new Rectangle(313, 429, 149, 62) }, this.ko, this.kp, this.kr, this.kq, this.kt, this.ks, this.kv, this.ku, this.kx, this.kw, this.kz, this.ky, this.lb, this.la, this.lc, this.ld, this.le, this.lg, this.lf, this.li, this.lh, this.lj, this.lk, this.lm, this.ll, this.lo, this.ln, this.lq, this.lp, this.ls, this.lr, this.lu, this.lt, this.lw, this.lv, this.lx, this.ly, this.lz, this.mb, this.md, this.px, this.pz, this.qi, this.rb, this.rn, this.vh, this.wg, this.zd, this.abv, this.acm);
            this.hk.Controls.AddRange(new Control[] { this.hl, this.hx, this.ic, this.jh, this.kn });
            for (int i = 0; i < this.hk.TabPages.Count; i++)
            {
                this.hk.TabPages[i].Text = (i + 1).ToString();
                this.hk.TabPages[i].AutoScroll = true;
            }
            this.hk.Dock = DockStyle.Fill;
            this.hg.AutoSize = true;
            this.hg.Dock = DockStyle.Top;
            this.hg.Controls.Add(this.hh, 0, 0);
            this.hh.Dock = DockStyle.Fill;
            this.hi.AutoSize = true;
            this.hi.Dock = DockStyle.Bottom;
            this.hi.Controls.Add(this.hj, 0, 0);
            this.hj.Dock = DockStyle.Fill;
            this.hm.AutoSize = true;
            this.hq.Cursor = Cursors.Hand;
            this.zg.Text = "...";
            this.Controls.Add(this.hk);
            this.Controls.Add(this.hg);
            this.Controls.Add(this.hi);
            // The handlers of the other halves.
            this.hj.OkClicked += new System.EventHandler(this.OnApplyAndCloseClick);
            this.hj.ApplyClicked += new System.EventHandler(this.OnApplyClick);
            this.hj.ModifyClicked += new System.EventHandler(this.OnModifyClick);
            this.hj.GetClicked += new System.EventHandler(this.OnGetClick);
            this.hj.OnOffClicked += new System.EventHandler(this.OnToggleSelectionClick);
            this.hj.CancelClicked += new System.EventHandler(this.OnCloseClick);
            this.hh.AttributesLoaded += new System.EventHandler(this.UpdateFileNameFromParts);
            this.hq.Click += new System.EventHandler(this.OnResizeClick);
            this.zg.Click += new System.EventHandler(this.OnBrowseClick);
            this.ib.SelectedIndexChanged += new System.EventHandler(this.OnIbSelectionChanged);
            this.wn.SelectedIndexChanged += new System.EventHandler(this.OnWnSelectionChanged);
            this.xa.SelectedIndexChanged += new System.EventHandler(this.OnXaSelectionChanged);
            this.xn.SelectedIndexChanged += new System.EventHandler(this.OnXnSelectionChanged);
            this.ya.SelectedIndexChanged += new System.EventHandler(this.OnYaSelectionChanged);
            // The lists of bar kinds and diameters take numbers only, and are written as runs when left.
            foreach (TextBox list in new[] { this.jn, this.jp, this.jt, this.jz, this.kb, this.kg, this.kq, this.ks, this.kw, this.ky, this.la, this.lf, this.ll, this.ln, this.lr, this.lt, this.lv, this.mn, this.ox, this.oz, this.pd, this.pf, this.ph, this.pr })
            {
                list.KeyPress += new KeyPressEventHandler(this.OnKeyPressFilter);
                list.Leave += new System.EventHandler(this.FormatIntegerRuns);
            }
            this.Load += new System.EventHandler(this.UpdateFileNameFromParts);
            this.Shown += new System.EventHandler(this.OnFormShown);
            this.KeyPreview = true;
            this.KeyPress += new KeyPressEventHandler(this.OnTabKeyPressed);
            this.ClientSize = new Size(800, 660);
            this.Name = "ElmeVoForm";
            this.Text = "ElmeVo";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>Binds a field to its attribute, with its on/off box; the box (or the label) shows the attribute's name.</summary>
        private void Bind(Control field, string attribute, string type, CheckBox onOff, Label label)
        {
            this.structuresExtender.SetAttributeName(field, attribute);
            this.structuresExtender.SetAttributeTypeName(field, type);
            if (field is ComboBox)
                this.structuresExtender.SetBindPropertyName(field, "SelectedIndex");
            if (onOff != null)
            {
                this.structuresExtender.SetAttributeName(onOff, attribute);
                this.structuresExtender.SetIsFilter(onOff, true);
                onOff.Checked = true;
                onOff.Text = attribute;
            }
            if (label != null)
                label.Text = attribute;
        }

        /// <summary>A drop-down list of the choices 0 to count - 1.</summary>
        private void AddChoices(ComboBox combo, int count)
        {
            combo.DropDownStyle = ComboBoxStyle.DropDownList;
            for (int i = 0; i < count; i++)
                combo.Items.Add(i.ToString());
        }

        private void AddBlankImages(ImageList images, int count)
        {
            images.ImageSize = new Size(48, 32);
            for (int i = 0; i < count; i++)
                images.Images.Add(new Bitmap(48, 32));
        }

        /// <summary>
        /// Places the controls in rows from the top, wrapping at the container's width and going
        /// round the places kept for the drop-downs the second half puts there; a group box takes a
        /// row of its own. A group box is made as high as what it holds.
        /// </summary>
        private void Lay(Control container, Rectangle[] kept, params Control[] controls)
        {
            int width = container is GroupBox ? 740 : 770;
            int x = 8, y = container is GroupBox ? 20 : 8, rowHeight = 0, bottom = 0;
            foreach (Control control in controls)
            {
                Size size = control is GroupBox ? control.Size : SizeOf(control);
                if (control is GroupBox || x + size.Width > width)
                {
                    x = 8;
                    y += rowHeight + 4;
                    rowHeight = 0;
                }
                Rectangle place = new Rectangle(x, y, size.Width, size.Height);
                foreach (Rectangle keep in kept)
                {
                    while (keep.IntersectsWith(place))
                    {
                        x = keep.Right + 4;
                        if (control is GroupBox || x + size.Width > width)
                        {
                            x = 8;
                            y += System.Math.Max(rowHeight, 20) + 4;
                            rowHeight = 0;
                        }
                        place = new Rectangle(x, y, size.Width, size.Height);
                    }
                }
                control.Location = place.Location;
                control.Size = size;
                container.Controls.Add(control);
                x = control is GroupBox ? width : x + size.Width + 4;
                rowHeight = System.Math.Max(rowHeight, size.Height);
            }
            foreach (Rectangle keep in kept)
                bottom = System.Math.Max(bottom, keep.Bottom);
            if (container is GroupBox)
                container.Size = new Size(width, System.Math.Max(y + rowHeight, bottom) + 10);
        }

        private static Size SizeOf(Control control)
        {
            if (control is CheckBox) return new Size(control.Text.Length == 0 ? 18 : 170, 20);
            if (control is Label) return new Size(control.Text.Length == 0 ? 0 : 150, 20);
            if (control is ImageListComboBox) return new Size(120, 40);
            if (control is ComboBox) return new Size(120, 21);
            if (control is PictureBox) return new Size(64, 48);
            if (control is Button) return new Size(40, 22);
            return new Size(110, 20);
        }
    }
}
