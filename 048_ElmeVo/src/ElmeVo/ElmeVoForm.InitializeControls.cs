/*
 * Builds the 31 ImageListComboBox pickers of the ElmeVo plugin dialog and places them in the
 * form's container controls. InitializeControls works in three phases. It creates every picker,
 * then adds each one to exactly one container (vh, px, wg, ix, jd, iy, jh, pz, qi, kn or iu), then
 * configures each picker in turn with an image list, structuresExtender bindings, layout and tab
 * order. Thirteen of the pickers also get a selection-changed handler, so choosing a picture in
 * them runs form code. The containers, image lists and structuresExtender are fields this method
 * dereferences but does not create, so they must already exist when it runs.
 */
namespace ElmeVo
{
    using System;
    using System.Windows.Forms;
    using Tekla.Structures.Dialog;
    using Tekla.Structures.Dialog.UIControls;

    public partial class ElmeVoForm : PluginFormBase
    {
        /// <summary>
        /// Assigns the picker fields and returns nothing. Each picker is parented before its
        /// properties are set. That order works in WinForms because Location, Size and TabIndex are
        /// stored on the control and read relative to whatever parent holds it. Running this method
        /// a second time would replace the fields with new controls and add those to the containers
        /// next to the first set.
        /// </summary>
        private void InitializeControls()
        {
            // Every picker is constructed before any is added or configured, because each block
            // below dereferences its field and would throw on a field that was not yet created.
            this.ga = new ImageListComboBox();
            this.gb = new ImageListComboBox();
            this.gc = new ImageListComboBox();
            this.gd = new ImageListComboBox();
            this.ge = new ImageListComboBox();
            this.gf = new ImageListComboBox();
            this.gg = new ImageListComboBox();
            this.gh = new ImageListComboBox();
            this.gi = new ImageListComboBox();
            this.gj = new ImageListComboBox();
            this.gk = new ImageListComboBox();
            this.gl = new ImageListComboBox();
            this.gm = new ImageListComboBox();
            this.gn = new ImageListComboBox();
            this.go = new ImageListComboBox();
            this.gp = new ImageListComboBox();
            this.gq = new ImageListComboBox();
            this.gr = new ImageListComboBox();
            this.gs = new ImageListComboBox();
            this.gt = new ImageListComboBox();
            this.gu = new ImageListComboBox();
            this.gv = new ImageListComboBox();
            this.gw = new ImageListComboBox();
            this.gx = new ImageListComboBox();
            this.gy = new ImageListComboBox();
            this.gz = new ImageListComboBox();
            this.ha = new ImageListComboBox();
            this.hb = new ImageListComboBox();
            this.hc = new ImageListComboBox();
            this.hd = new ImageListComboBox();
            // he is the last of the 31; fields run ga to gz and then ha to he. The configuration
            // blocks below follow that order, but the Add calls group pickers by container
            // instead.
            this.he = new ImageListComboBox();
            // 
            // vh
            // 
            this.vh.Controls.Add(this.ga);
            // vh gets five pickers, ga to ge. Their locations below are relative to vh's client
            // area: gb and gc side by side at y 28, ga under them at y 96, and gd and ge at y 220.
            this.vh.Controls.Add(this.gb);
            this.vh.Controls.Add(this.gc);
            this.vh.Controls.Add(this.gd);
            this.vh.Controls.Add(this.ge);
            // 
            // px
            // 
            this.px.Controls.Add(this.gh);
            // px holds gh, gi, gj and gk. gf and gg go to wg rather than px, which is why the Add
            // order here skips from ge to gh.
            this.px.Controls.Add(this.gi);
            this.px.Controls.Add(this.gj);
            this.px.Controls.Add(this.gk);
            // 
            // wg
            // 
            this.wg.Controls.Add(this.gf);
            // wg holds two pickers, gf and gg, both 171 by 86 and stacked at x 134. Their handlers
            // are the Update...DependentControls methods rather than On...SelectionChanged ones.
            this.wg.Controls.Add(this.gg);
            // 
            // ix
            // 
            this.ix.Controls.Add(this.gl);
            // 
            // jd
            // 
            this.jd.Controls.Add(this.gm);
            // 
            // iy
            // 
            this.iy.Controls.Add(this.gn);
            // 
            // jh
            // 
            this.jh.Controls.Add(this.go);
            // 
            // pz
            // 
            this.pz.Controls.Add(this.gp);
            // pz holds seven pickers: gp as the large one on the left, and six small 55 by 28 ones
            // laid out in two columns of three rows.
            this.pz.Controls.Add(this.gq);
            this.pz.Controls.Add(this.gr);
            this.pz.Controls.Add(this.gs);
            this.pz.Controls.Add(this.gt);
            this.pz.Controls.Add(this.gu);
            this.pz.Controls.Add(this.gv);
            // 
            // qi
            // 
            this.qi.Controls.Add(this.gw);
            // qi also holds seven: gw, 154 by 93, on the left, and six 42 by 39 pickers in a grid
            // of two rows and three columns.
            this.qi.Controls.Add(this.gx);
            this.qi.Controls.Add(this.gy);
            this.qi.Controls.Add(this.gz);
            this.qi.Controls.Add(this.ha);
            this.qi.Controls.Add(this.hb);
            this.qi.Controls.Add(this.hc);
            // 
            // kn
            // 
            this.kn.Controls.Add(this.hd);
            // 
            // iu
            // 
            this.iu.Controls.Add(this.he);
            // 
            // ga
            // 
            this.ga.ImageList = this.hs;
            // Binds ga to a plugin attribute through structuresExtender. The attribute name comes
            // from resource entry 35615, which ga.Name below also reads, so the control name and
            // the attribute name come from one entry.
            this.structuresExtender.SetAttributeName(this.ga, ResourceStrings.bfh(35615));
            // Every picker in this method passes entry 35607 as its attribute type name and 35599
            // as its bind property name. Only the attribute name entry tells one binding from
            // another, so changing either shared entry affects all 31 bindings at once.
            this.structuresExtender.SetAttributeTypeName(this.ga, ResourceStrings.bfh(35607));
            // AutoSizeMode is set only on ga through gg; the other pickers keep the control's
            // default. The mode applies only while AutoSize is on. Then MinimumSize equal to Size
            // keeps ga from shrinking below its designed 232 by 125, and MaximumSize caps growth
            // at 5000 by 5000.
            this.ga.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            // A transparent background lets the container's own background show around the
            // picture; every picker in this method sets it.
            this.ga.BackColor = System.Drawing.Color.Transparent;
            this.ga.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.structuresExtender.SetBindPropertyName(this.ga, ResourceStrings.bfh(35599));
            this.ga.DefaultValue = "";
            // Location (90, 96) is relative to vh. With width 232, ga's right edge falls at 90 +
            // 232 = 322, the same x as the right edges of gc and ge, which start at 202 and are
            // 120 wide.
            this.ga.Location = new System.Drawing.Point(90, 96);
            this.ga.MaximumSize = new System.Drawing.Size(5000, 5000);
            this.ga.MinimumSize = new System.Drawing.Size(232, 125);
            this.ga.Name = ResourceStrings.bfh(35615);
            // Each picker starts on index 0, the first entry of its image list, and then has
            // SelectedItem cleared. This pair of assignments repeats unchanged for all 31 pickers.
            this.ga.SelectedIndex = 0;
            this.ga.SelectedItem = null;
            this.ga.Size = new System.Drawing.Size(232, 125);
            // TabIndex orders focus only among siblings in the same container, so ga's 19 is
            // compared with the other vh children. With gb 11, gc 12, ga 19, gd 26 and ge 27,
            // tabbing moves through the top pair, then ga, then the bottom pair.
            this.ga.TabIndex = 19;
            // 
            // gb
            // 
            this.gb.ImageList = this.hw;
            // OnGbSelectionChanged runs when gb's image selection changes. gc, gd and ge each get
            // their own handler as well, but ga in the same container gets none here.
            this.gb.ImageListComboBoxSelectedIndexChanged += new System.EventHandler(this.OnGbSelectionChanged);
            this.structuresExtender.SetAttributeName(this.gb, ResourceStrings.bfh(35585));
            this.structuresExtender.SetAttributeTypeName(this.gb, ResourceStrings.bfh(35607));
            this.gb.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gb.BackColor = System.Drawing.Color.Transparent;
            this.gb.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.structuresExtender.SetBindPropertyName(this.gb, ResourceStrings.bfh(35599));
            this.gb.DefaultValue = "";
            // gb and gc share y 28 and size 120 by 70, with gb at x 90 and gc at x 202; they form
            // the top pair of vh.
            this.gb.Location = new System.Drawing.Point(90, 28);
            this.gb.MaximumSize = new System.Drawing.Size(5000, 5000);
            // For gb, as for most pickers here, minimum size and size are both 120 by 70, so the
            // designed size is also the smallest size the picker allows.
            this.gb.MinimumSize = new System.Drawing.Size(120, 70);
            this.gb.Name = ResourceStrings.bfh(35585);
            this.gb.SelectedIndex = 0;
            this.gb.SelectedItem = null;
            this.gb.Size = new System.Drawing.Size(120, 70);
            this.gb.TabIndex = 11;
            // 
            // gc
            // 
            this.gc.ImageList = this.hv;
            this.gc.ImageListComboBoxSelectedIndexChanged += new System.EventHandler(this.OnGcSelectionChanged);
            this.structuresExtender.SetAttributeName(this.gc, ResourceStrings.bfh(35571));
            this.structuresExtender.SetAttributeTypeName(this.gc, ResourceStrings.bfh(35607));
            this.gc.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gc.BackColor = System.Drawing.Color.Transparent;
            this.gc.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.structuresExtender.SetBindPropertyName(this.gc, ResourceStrings.bfh(35599));
            this.gc.DefaultValue = "";
            this.gc.Location = new System.Drawing.Point(202, 28);
            this.gc.MaximumSize = new System.Drawing.Size(5000, 5000);
            this.gc.MinimumSize = new System.Drawing.Size(120, 70);
            this.gc.Name = ResourceStrings.bfh(35571);
            this.gc.SelectedIndex = 0;
            this.gc.SelectedItem = null;
            this.gc.Size = new System.Drawing.Size(120, 70);
            this.gc.TabIndex = 12;
            // 
            // gd
            // 
            this.gd.ImageList = this.hu;
            this.gd.ImageListComboBoxSelectedIndexChanged += new System.EventHandler(this.OnGdSelectionChanged);
            this.structuresExtender.SetAttributeName(this.gd, ResourceStrings.bfh(35559));
            this.structuresExtender.SetAttributeTypeName(this.gd, ResourceStrings.bfh(35607));
            this.gd.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gd.BackColor = System.Drawing.Color.Transparent;
            this.gd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.structuresExtender.SetBindPropertyName(this.gd, ResourceStrings.bfh(35599));
            this.gd.DefaultValue = "";
            // gd and ge repeat the gb/gc pair 220 - 28 = 192 pixels lower, keeping the same x
            // positions 90 and 202.
            this.gd.Location = new System.Drawing.Point(90, 220);
            this.gd.MaximumSize = new System.Drawing.Size(5000, 5000);
            this.gd.MinimumSize = new System.Drawing.Size(120, 70);
            this.gd.Name = ResourceStrings.bfh(35559);
            this.gd.SelectedIndex = 0;
            this.gd.SelectedItem = null;
            this.gd.Size = new System.Drawing.Size(120, 70);
            this.gd.TabIndex = 26;
            // 
            // ge
            // 
            this.ge.ImageList = this.ht;
            // Each of gb, gc, gd and ge has a separate handler method rather than a shared one, so
            // each picker in vh can react differently.
            this.ge.ImageListComboBoxSelectedIndexChanged += new System.EventHandler(this.OnGeSelectionChanged);
            this.structuresExtender.SetAttributeName(this.ge, ResourceStrings.bfh(35545));
            this.structuresExtender.SetAttributeTypeName(this.ge, ResourceStrings.bfh(35607));
            this.ge.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ge.BackColor = System.Drawing.Color.Transparent;
            this.ge.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.structuresExtender.SetBindPropertyName(this.ge, ResourceStrings.bfh(35599));
            this.ge.DefaultValue = "";
            this.ge.Location = new System.Drawing.Point(202, 220);
            this.ge.MaximumSize = new System.Drawing.Size(5000, 5000);
            this.ge.MinimumSize = new System.Drawing.Size(120, 70);
            this.ge.Name = ResourceStrings.bfh(35545);
            this.ge.SelectedIndex = 0;
            this.ge.SelectedItem = null;
            this.ge.Size = new System.Drawing.Size(120, 70);
            this.ge.TabIndex = 27;
            // 
            // gf
            // 
            this.gf.ImageList = this.jl;
            // gf uses UpdateGfDependentControls as its handler. Through the EventHandler signature
            // it receives the picker as sender and a plain EventArgs.
            this.gf.ImageListComboBoxSelectedIndexChanged += new System.EventHandler(this.UpdateGfDependentControls);
            this.structuresExtender.SetAttributeName(this.gf, ResourceStrings.bfh(35533));
            this.structuresExtender.SetAttributeTypeName(this.gf, ResourceStrings.bfh(35607));
            this.gf.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gf.BackColor = System.Drawing.Color.Transparent;
            this.gf.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.structuresExtender.SetBindPropertyName(this.gf, ResourceStrings.bfh(35599));
            this.gf.DefaultValue = "";
            // gf sits at (134, 27) in wg and gg at (134, 201), 174 pixels lower. Both are 171 by
            // 86 with an equal minimum size.
            this.gf.Location = new System.Drawing.Point(134, 27);
            this.gf.MaximumSize = new System.Drawing.Size(5000, 5000);
            this.gf.MinimumSize = new System.Drawing.Size(171, 86);
            this.gf.Name = ResourceStrings.bfh(35533);
            this.gf.SelectedIndex = 0;
            this.gf.SelectedItem = null;
            this.gf.Size = new System.Drawing.Size(171, 86);
            // TabIndex 3 for gf and 10 for gg puts gf ahead of gg when tabbing inside wg.
            this.gf.TabIndex = 3;
            // 
            // gg
            // 
            this.gg.ImageList = this.jm;
            this.gg.ImageListComboBoxSelectedIndexChanged += new System.EventHandler(this.UpdateGgDependentControls);
            this.structuresExtender.SetAttributeName(this.gg, ResourceStrings.bfh(35516));
            this.structuresExtender.SetAttributeTypeName(this.gg, ResourceStrings.bfh(35607));
            this.gg.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gg.BackColor = System.Drawing.Color.Transparent;
            this.gg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.structuresExtender.SetBindPropertyName(this.gg, ResourceStrings.bfh(35599));
            this.gg.DefaultValue = "";
            this.gg.Location = new System.Drawing.Point(134, 201);
            this.gg.MaximumSize = new System.Drawing.Size(5000, 5000);
            this.gg.MinimumSize = new System.Drawing.Size(171, 86);
            this.gg.Name = ResourceStrings.bfh(35516);
            this.gg.SelectedIndex = 0;
            this.gg.SelectedItem = null;
            this.gg.Size = new System.Drawing.Size(171, 86);
            this.gg.TabIndex = 10;
            // 
            // gh
            // 
            this.gh.ImageList = this.km;
            // From gh on, AutoSizeMode is not set, so these pickers keep the ImageListComboBox
            // default. Only Size and MinimumSize are given for their area.
            this.structuresExtender.SetAttributeName(this.gh, ResourceStrings.bfh(35501));
            this.structuresExtender.SetAttributeTypeName(this.gh, ResourceStrings.bfh(35607));
            this.gh.BackColor = System.Drawing.Color.Transparent;
            this.gh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.structuresExtender.SetBindPropertyName(this.gh, ResourceStrings.bfh(35599));
            this.gh.DefaultValue = "";
            // gh, gi and gj form a column at x 80 in px, each 271 wide, at y 38, 73 and 109. Their
            // heights are 38, 40 and 41, and each uses its own image list: km, kl and kk.
            this.gh.Location = new System.Drawing.Point(80, 38);
            this.gh.MaximumSize = new System.Drawing.Size(5000, 5000);
            this.gh.MinimumSize = new System.Drawing.Size(271, 38);
            this.gh.Name = ResourceStrings.bfh(35501);
            this.gh.SelectedIndex = 0;
            this.gh.SelectedItem = null;
            this.gh.Size = new System.Drawing.Size(271, 38);
            // In px the tab indexes 32, 35, 40 and 56 rise down the column and end at gk. Only
            // their relative order among px's children matters, not the gaps between the values.
            this.gh.TabIndex = 32;
            // 
            // gi
            // 
            this.gi.ImageList = this.kl;
            this.structuresExtender.SetAttributeName(this.gi, ResourceStrings.bfh(35497));
            this.structuresExtender.SetAttributeTypeName(this.gi, ResourceStrings.bfh(35607));
            this.gi.BackColor = System.Drawing.Color.Transparent;
            this.gi.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.structuresExtender.SetBindPropertyName(this.gi, ResourceStrings.bfh(35599));
            this.gi.DefaultValue = "";
            this.gi.Location = new System.Drawing.Point(80, 73);
            this.gi.MaximumSize = new System.Drawing.Size(5000, 5000);
            this.gi.MinimumSize = new System.Drawing.Size(271, 40);
            this.gi.Name = ResourceStrings.bfh(35497);
            this.gi.SelectedIndex = 0;
            this.gi.SelectedItem = null;
            this.gi.Size = new System.Drawing.Size(271, 40);
            this.gi.TabIndex = 35;
            // 
            // gj
            // 
            this.gj.ImageList = this.kk;
            this.structuresExtender.SetAttributeName(this.gj, ResourceStrings.bfh(35493));
            this.structuresExtender.SetAttributeTypeName(this.gj, ResourceStrings.bfh(35607));
            this.gj.BackColor = System.Drawing.Color.Transparent;
            this.gj.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.structuresExtender.SetBindPropertyName(this.gj, ResourceStrings.bfh(35599));
            this.gj.DefaultValue = "";
            this.gj.Location = new System.Drawing.Point(80, 109);
            this.gj.MaximumSize = new System.Drawing.Size(5000, 5000);
            this.gj.MinimumSize = new System.Drawing.Size(271, 41);
            this.gj.Name = ResourceStrings.bfh(35493);
            this.gj.SelectedIndex = 0;
            this.gj.SelectedItem = null;
            this.gj.Size = new System.Drawing.Size(271, 41);
            this.gj.TabIndex = 40;
            // 
            // gk
            // 
            this.gk.ImageList = this.pl;
            this.structuresExtender.SetAttributeName(this.gk, ResourceStrings.bfh(35488));
            this.structuresExtender.SetAttributeTypeName(this.gk, ResourceStrings.bfh(35607));
            this.gk.BackColor = System.Drawing.Color.Transparent;
            this.gk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.structuresExtender.SetBindPropertyName(this.gk, ResourceStrings.bfh(35599));
            this.gk.DefaultValue = "";
            // gk is placed apart at (255, 188), 177 by 60, with its own list pl. Like gh, gi and
            // gj, it gets no selection handler here.
            this.gk.Location = new System.Drawing.Point(255, 188);
            this.gk.MaximumSize = new System.Drawing.Size(5000, 5000);
            this.gk.MinimumSize = new System.Drawing.Size(177, 60);
            this.gk.Name = ResourceStrings.bfh(35488);
            this.gk.SelectedIndex = 0;
            this.gk.SelectedItem = null;
            this.gk.Size = new System.Drawing.Size(177, 60);
            this.gk.TabIndex = 56;
            // 
            // gl
            // 
            this.gl.ImageList = this.pm;
            // gl, gm, gn and go each sit alone in their own container and each has its own
            // handler, so a selection in one fires only that picker's method.
            this.gl.ImageListComboBoxSelectedIndexChanged += new System.EventHandler(this.OnGlSelectionChanged);
            this.structuresExtender.SetAttributeName(this.gl, ResourceStrings.bfh(35474));
            this.structuresExtender.SetAttributeTypeName(this.gl, ResourceStrings.bfh(35607));
            this.gl.BackColor = System.Drawing.Color.Transparent;
            this.gl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.structuresExtender.SetBindPropertyName(this.gl, ResourceStrings.bfh(35599));
            this.gl.DefaultValue = "";
            // gl, gm and gn all use Location (40, 22) and size 80 by 47. They do not collide
            // because each is in a different container (ix, jd, iy), and coordinates are relative
            // to that container.
            this.gl.Location = new System.Drawing.Point(40, 22);
            this.gl.MaximumSize = new System.Drawing.Size(5000, 5000);
            this.gl.MinimumSize = new System.Drawing.Size(80, 47);
            this.gl.Name = ResourceStrings.bfh(35474);
            this.gl.SelectedIndex = 0;
            this.gl.SelectedItem = null;
            this.gl.Size = new System.Drawing.Size(80, 47);
            // TabIndex 2 repeats for gl, gm, gn, go, gp and gw. They never compete for the same
            // slot, since each is in a different container and tab order is compared only among
            // siblings.
            this.gl.TabIndex = 2;
            // 
            // gm
            // 
            this.gm.ImageList = this.pm;
            this.gm.ImageListComboBoxSelectedIndexChanged += new System.EventHandler(this.OnGmSelectionChanged);
            this.structuresExtender.SetAttributeName(this.gm, ResourceStrings.bfh(35458));
            this.structuresExtender.SetAttributeTypeName(this.gm, ResourceStrings.bfh(35607));
            this.gm.BackColor = System.Drawing.Color.Transparent;
            this.gm.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.structuresExtender.SetBindPropertyName(this.gm, ResourceStrings.bfh(35599));
            this.gm.DefaultValue = "";
            this.gm.Location = new System.Drawing.Point(40, 22);
            this.gm.MaximumSize = new System.Drawing.Size(5000, 5000);
            this.gm.MinimumSize = new System.Drawing.Size(80, 47);
            this.gm.Name = ResourceStrings.bfh(35458);
            this.gm.SelectedIndex = 0;
            this.gm.SelectedItem = null;
            this.gm.Size = new System.Drawing.Size(80, 47);
            this.gm.TabIndex = 2;
            // 
            // gn
            // 
            this.gn.ImageList = this.pm;
            this.gn.ImageListComboBoxSelectedIndexChanged += new System.EventHandler(this.OnGnSelectionChanged);
            this.structuresExtender.SetAttributeName(this.gn, ResourceStrings.bfh(35441));
            this.structuresExtender.SetAttributeTypeName(this.gn, ResourceStrings.bfh(35607));
            this.gn.BackColor = System.Drawing.Color.Transparent;
            this.gn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.structuresExtender.SetBindPropertyName(this.gn, ResourceStrings.bfh(35599));
            this.gn.DefaultValue = "";
            this.gn.Location = new System.Drawing.Point(40, 22);
            this.gn.MaximumSize = new System.Drawing.Size(5000, 5000);
            this.gn.MinimumSize = new System.Drawing.Size(80, 47);
            this.gn.Name = ResourceStrings.bfh(35441);
            this.gn.SelectedIndex = 0;
            this.gn.SelectedItem = null;
            this.gn.Size = new System.Drawing.Size(80, 47);
            this.gn.TabIndex = 2;
            // 
            // go
            // 
            this.go.ImageList = this.pm;
            this.go.ImageListComboBoxSelectedIndexChanged += new System.EventHandler(this.OnGoSelectionChanged);
            this.structuresExtender.SetAttributeName(this.go, ResourceStrings.bfh(35424));
            this.structuresExtender.SetAttributeTypeName(this.go, ResourceStrings.bfh(35607));
            this.go.BackColor = System.Drawing.Color.Transparent;
            this.go.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.structuresExtender.SetBindPropertyName(this.go, ResourceStrings.bfh(35599));
            this.go.DefaultValue = "";
            // go, alone in jh, is the one of the four placed elsewhere, at (192, 19), with the
            // same 80 by 47 size.
            this.go.Location = new System.Drawing.Point(192, 19);
            this.go.MaximumSize = new System.Drawing.Size(5000, 5000);
            this.go.MinimumSize = new System.Drawing.Size(80, 47);
            this.go.Name = ResourceStrings.bfh(35424);
            this.go.SelectedIndex = 0;
            this.go.SelectedItem = null;
            this.go.Size = new System.Drawing.Size(80, 47);
            this.go.TabIndex = 2;
            // 
            // gp
            // 
            this.gp.ImageList = this.pn;
            // gp's handler is OnFirstOptionEnableChanged, the only one here not named after its
            // picker. It is also the only handler among pz's seven pickers; the six small ones get
            // none here.
            this.gp.ImageListComboBoxSelectedIndexChanged += new System.EventHandler(this.OnFirstOptionEnableChanged);
            this.structuresExtender.SetAttributeName(this.gp, ResourceStrings.bfh(35409));
            this.structuresExtender.SetAttributeTypeName(this.gp, ResourceStrings.bfh(35607));
            this.gp.BackColor = System.Drawing.Color.Transparent;
            this.gp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.structuresExtender.SetBindPropertyName(this.gp, ResourceStrings.bfh(35599));
            this.gp.DefaultValue = "";
            // gp fills the left of pz at (40, 20), 182 by 93, so it ends at x 222, well left of
            // the small pickers that start at x 364.
            this.gp.Location = new System.Drawing.Point(40, 20);
            this.gp.MaximumSize = new System.Drawing.Size(5000, 5000);
            this.gp.MinimumSize = new System.Drawing.Size(182, 93);
            this.gp.Name = ResourceStrings.bfh(35409);
            this.gp.SelectedIndex = 0;
            this.gp.SelectedItem = null;
            this.gp.Size = new System.Drawing.Size(182, 93);
            this.gp.TabIndex = 2;
            // 
            // gq
            // 
            this.gq.ImageList = this.pv;
            this.structuresExtender.SetAttributeName(this.gq, ResourceStrings.bfh(35392));
            this.structuresExtender.SetAttributeTypeName(this.gq, ResourceStrings.bfh(35607));
            this.gq.BackColor = System.Drawing.Color.Transparent;
            this.gq.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.structuresExtender.SetBindPropertyName(this.gq, ResourceStrings.bfh(35599));
            this.gq.DefaultValue = "";
            // Rows in pz are 36 pixels apart, at y 48, 84 and 120 in both columns, and each cell
            // is 55 by 28.
            this.gq.Location = new System.Drawing.Point(454, 48);
            this.gq.MaximumSize = new System.Drawing.Size(5000, 5000);
            this.gq.MinimumSize = new System.Drawing.Size(55, 28);
            this.gq.Name = ResourceStrings.bfh(35392);
            this.gq.SelectedIndex = 0;
            this.gq.SelectedItem = null;
            this.gq.Size = new System.Drawing.Size(55, 28);
            // Tab order in pz runs row by row, left column first: gr 6 then gq 8, gt 10 then gs
            // 12, gv 16 then gu 18. gp's 2 puts it before all of them.
            this.gq.TabIndex = 8;
            // 
            // gr
            // 
            this.gr.ImageList = this.pw;
            this.structuresExtender.SetAttributeName(this.gr, ResourceStrings.bfh(35374));
            this.structuresExtender.SetAttributeTypeName(this.gr, ResourceStrings.bfh(35607));
            this.gr.BackColor = System.Drawing.Color.Transparent;
            this.gr.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.structuresExtender.SetBindPropertyName(this.gr, ResourceStrings.bfh(35599));
            this.gr.DefaultValue = "";
            // gr is the left cell of the first row at x 364, 90 pixels left of gq at x 454, so the
            // 55-wide cells leave a 35-pixel gap.
            this.gr.Location = new System.Drawing.Point(364, 48);
            this.gr.MaximumSize = new System.Drawing.Size(5000, 5000);
            this.gr.MinimumSize = new System.Drawing.Size(55, 28);
            this.gr.Name = ResourceStrings.bfh(35374);
            this.gr.SelectedIndex = 0;
            this.gr.SelectedItem = null;
            this.gr.Size = new System.Drawing.Size(55, 28);
            this.gr.TabIndex = 6;
            // 
            // gs
            // 
            this.gs.ImageList = this.pv;
            this.structuresExtender.SetAttributeName(this.gs, ResourceStrings.bfh(35358));
            this.structuresExtender.SetAttributeTypeName(this.gs, ResourceStrings.bfh(35607));
            this.gs.BackColor = System.Drawing.Color.Transparent;
            this.gs.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.structuresExtender.SetBindPropertyName(this.gs, ResourceStrings.bfh(35599));
            this.gs.DefaultValue = "";
            this.gs.Location = new System.Drawing.Point(454, 84);
            this.gs.MaximumSize = new System.Drawing.Size(5000, 5000);
            this.gs.MinimumSize = new System.Drawing.Size(55, 28);
            this.gs.Name = ResourceStrings.bfh(35358);
            this.gs.SelectedIndex = 0;
            this.gs.SelectedItem = null;
            this.gs.Size = new System.Drawing.Size(55, 28);
            this.gs.TabIndex = 12;
            // 
            // gt
            // 
            this.gt.ImageList = this.pw;
            this.structuresExtender.SetAttributeName(this.gt, ResourceStrings.bfh(35341));
            this.structuresExtender.SetAttributeTypeName(this.gt, ResourceStrings.bfh(35607));
            this.gt.BackColor = System.Drawing.Color.Transparent;
            this.gt.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.structuresExtender.SetBindPropertyName(this.gt, ResourceStrings.bfh(35599));
            this.gt.DefaultValue = "";
            this.gt.Location = new System.Drawing.Point(364, 84);
            this.gt.MaximumSize = new System.Drawing.Size(5000, 5000);
            this.gt.MinimumSize = new System.Drawing.Size(55, 28);
            this.gt.Name = ResourceStrings.bfh(35341);
            this.gt.SelectedIndex = 0;
            this.gt.SelectedItem = null;
            this.gt.Size = new System.Drawing.Size(55, 28);
            this.gt.TabIndex = 10;
            // 
            // gu
            // 
            this.gu.ImageList = this.pv;
            this.structuresExtender.SetAttributeName(this.gu, ResourceStrings.bfh(35326));
            this.structuresExtender.SetAttributeTypeName(this.gu, ResourceStrings.bfh(35607));
            this.gu.BackColor = System.Drawing.Color.Transparent;
            this.gu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.structuresExtender.SetBindPropertyName(this.gu, ResourceStrings.bfh(35599));
            this.gu.DefaultValue = "";
            this.gu.Location = new System.Drawing.Point(454, 120);
            this.gu.MaximumSize = new System.Drawing.Size(5000, 5000);
            this.gu.MinimumSize = new System.Drawing.Size(55, 28);
            this.gu.Name = ResourceStrings.bfh(35326);
            this.gu.SelectedIndex = 0;
            this.gu.SelectedItem = null;
            this.gu.Size = new System.Drawing.Size(55, 28);
            this.gu.TabIndex = 18;
            // 
            // gv
            // 
            this.gv.ImageList = this.pw;
            this.structuresExtender.SetAttributeName(this.gv, ResourceStrings.bfh(35308));
            this.structuresExtender.SetAttributeTypeName(this.gv, ResourceStrings.bfh(35607));
            this.gv.BackColor = System.Drawing.Color.Transparent;
            this.gv.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.structuresExtender.SetBindPropertyName(this.gv, ResourceStrings.bfh(35599));
            this.gv.DefaultValue = "";
            this.gv.Location = new System.Drawing.Point(364, 120);
            this.gv.MaximumSize = new System.Drawing.Size(5000, 5000);
            this.gv.MinimumSize = new System.Drawing.Size(55, 28);
            this.gv.Name = ResourceStrings.bfh(35308);
            this.gv.SelectedIndex = 0;
            this.gv.SelectedItem = null;
            this.gv.Size = new System.Drawing.Size(55, 28);
            this.gv.TabIndex = 16;
            // 
            // gw
            // 
            this.gw.ImageList = this.qp;
            // OnGwSelectionChanged is the only handler in qi; the six grid pickers gx to hc get
            // none here.
            this.gw.ImageListComboBoxSelectedIndexChanged += new System.EventHandler(this.OnGwSelectionChanged);
            this.structuresExtender.SetAttributeName(this.gw, ResourceStrings.bfh(35292));
            this.structuresExtender.SetAttributeTypeName(this.gw, ResourceStrings.bfh(35607));
            this.gw.BackColor = System.Drawing.Color.Transparent;
            this.gw.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.structuresExtender.SetBindPropertyName(this.gw, ResourceStrings.bfh(35599));
            this.gw.DefaultValue = "";
            // gw fills the left of qi at (40, 75), 154 by 93, ending at x 194. Its top at y 75
            // lines up with the first row of the grid.
            this.gw.Location = new System.Drawing.Point(40, 75);
            this.gw.MaximumSize = new System.Drawing.Size(5000, 5000);
            this.gw.MinimumSize = new System.Drawing.Size(154, 93);
            this.gw.Name = ResourceStrings.bfh(35292);
            this.gw.SelectedIndex = 0;
            this.gw.SelectedItem = null;
            this.gw.Size = new System.Drawing.Size(154, 93);
            this.gw.TabIndex = 2;
            // 
            // gx
            // 
            this.gx.ImageList = this.qj;
            // In the qi grid, the top row (gx, gz, hb at y 75) uses image list qj and the bottom
            // row (gy, ha, hc at y 145) uses qk. Rows share lists here, where pz shares them by
            // column.
            this.structuresExtender.SetAttributeName(this.gx, ResourceStrings.bfh(35277));
            this.structuresExtender.SetAttributeTypeName(this.gx, ResourceStrings.bfh(35607));
            this.gx.BackColor = System.Drawing.Color.Transparent;
            this.gx.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.structuresExtender.SetBindPropertyName(this.gx, ResourceStrings.bfh(35599));
            this.gx.DefaultValue = "";
            // Grid columns sit at x 286, 378 and 472, gaps of 92 and 94 pixels; rows are 145 - 75
            // = 70 pixels apart, and each cell is 42 by 39.
            this.gx.Location = new System.Drawing.Point(286, 75);
            this.gx.MaximumSize = new System.Drawing.Size(5000, 5000);
            this.gx.MinimumSize = new System.Drawing.Size(42, 39);
            this.gx.Name = ResourceStrings.bfh(35277);
            this.gx.SelectedIndex = 0;
            this.gx.SelectedItem = null;
            this.gx.Size = new System.Drawing.Size(42, 39);
            // Tab order in qi covers the top row first (gx 8, gz 10, hb 12), then the bottom row
            // (gy 14, ha 16, hc 18). gw's 2 puts it ahead of the grid.
            this.gx.TabIndex = 8;
            // 
            // gy
            // 
            this.gy.ImageList = this.qk;
            this.structuresExtender.SetAttributeName(this.gy, ResourceStrings.bfh(35261));
            this.structuresExtender.SetAttributeTypeName(this.gy, ResourceStrings.bfh(35607));
            this.gy.BackColor = System.Drawing.Color.Transparent;
            this.gy.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.structuresExtender.SetBindPropertyName(this.gy, ResourceStrings.bfh(35599));
            this.gy.DefaultValue = "";
            this.gy.Location = new System.Drawing.Point(286, 145);
            this.gy.MaximumSize = new System.Drawing.Size(5000, 5000);
            this.gy.MinimumSize = new System.Drawing.Size(42, 39);
            this.gy.Name = ResourceStrings.bfh(35261);
            this.gy.SelectedIndex = 0;
            this.gy.SelectedItem = null;
            this.gy.Size = new System.Drawing.Size(42, 39);
            this.gy.TabIndex = 14;
            // 
            // gz
            // 
            this.gz.ImageList = this.qj;
            this.structuresExtender.SetAttributeName(this.gz, ResourceStrings.bfh(35243));
            this.structuresExtender.SetAttributeTypeName(this.gz, ResourceStrings.bfh(35607));
            this.gz.BackColor = System.Drawing.Color.Transparent;
            this.gz.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.structuresExtender.SetBindPropertyName(this.gz, ResourceStrings.bfh(35599));
            this.gz.DefaultValue = "";
            this.gz.Location = new System.Drawing.Point(378, 75);
            this.gz.MaximumSize = new System.Drawing.Size(5000, 5000);
            this.gz.MinimumSize = new System.Drawing.Size(42, 39);
            this.gz.Name = ResourceStrings.bfh(35243);
            this.gz.SelectedIndex = 0;
            this.gz.SelectedItem = null;
            this.gz.Size = new System.Drawing.Size(42, 39);
            this.gz.TabIndex = 10;
            // 
            // ha
            // 
            this.ha.ImageList = this.qk;
            this.structuresExtender.SetAttributeName(this.ha, ResourceStrings.bfh(35228));
            this.structuresExtender.SetAttributeTypeName(this.ha, ResourceStrings.bfh(35607));
            this.ha.BackColor = System.Drawing.Color.Transparent;
            this.ha.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.structuresExtender.SetBindPropertyName(this.ha, ResourceStrings.bfh(35599));
            this.ha.DefaultValue = "";
            this.ha.Location = new System.Drawing.Point(378, 145);
            this.ha.MaximumSize = new System.Drawing.Size(5000, 5000);
            this.ha.MinimumSize = new System.Drawing.Size(42, 39);
            this.ha.Name = ResourceStrings.bfh(35228);
            this.ha.SelectedIndex = 0;
            this.ha.SelectedItem = null;
            this.ha.Size = new System.Drawing.Size(42, 39);
            this.ha.TabIndex = 16;
            // 
            // hb
            // 
            this.hb.ImageList = this.qj;
            this.structuresExtender.SetAttributeName(this.hb, ResourceStrings.bfh(35211));
            this.structuresExtender.SetAttributeTypeName(this.hb, ResourceStrings.bfh(35607));
            this.hb.BackColor = System.Drawing.Color.Transparent;
            this.hb.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.structuresExtender.SetBindPropertyName(this.hb, ResourceStrings.bfh(35599));
            this.hb.DefaultValue = "";
            this.hb.Location = new System.Drawing.Point(472, 75);
            this.hb.MaximumSize = new System.Drawing.Size(5000, 5000);
            this.hb.MinimumSize = new System.Drawing.Size(42, 39);
            this.hb.Name = ResourceStrings.bfh(35211);
            this.hb.SelectedIndex = 0;
            this.hb.SelectedItem = null;
            this.hb.Size = new System.Drawing.Size(42, 39);
            this.hb.TabIndex = 12;
            // 
            // hc
            // 
            this.hc.ImageList = this.qk;
            this.structuresExtender.SetAttributeName(this.hc, ResourceStrings.bfh(35195));
            this.structuresExtender.SetAttributeTypeName(this.hc, ResourceStrings.bfh(35607));
            this.hc.BackColor = System.Drawing.Color.Transparent;
            this.hc.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.structuresExtender.SetBindPropertyName(this.hc, ResourceStrings.bfh(35599));
            this.hc.DefaultValue = "";
            this.hc.Location = new System.Drawing.Point(472, 145);
            this.hc.MaximumSize = new System.Drawing.Size(5000, 5000);
            this.hc.MinimumSize = new System.Drawing.Size(42, 39);
            this.hc.Name = ResourceStrings.bfh(35228);
            this.hc.SelectedIndex = 0;
            this.hc.SelectedItem = null;
            this.hc.Size = new System.Drawing.Size(42, 39);
            this.hc.TabIndex = 18;
            // 
            // hd
            // 
            this.hd.ImageList = this.we;
            // hd is the only picker placed in kn, with list we and no handler. Its Location (313,
            // 429) is relative to kn, not to the form.
            this.structuresExtender.SetAttributeName(this.hd, ResourceStrings.bfh(35177));
            this.structuresExtender.SetAttributeTypeName(this.hd, ResourceStrings.bfh(35607));
            this.hd.BackColor = System.Drawing.Color.Transparent;
            this.hd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.structuresExtender.SetBindPropertyName(this.hd, ResourceStrings.bfh(35599));
            this.hd.DefaultValue = "";
            this.hd.Location = new System.Drawing.Point(313, 429);
            this.hd.MaximumSize = new System.Drawing.Size(5000, 5000);
            this.hd.MinimumSize = new System.Drawing.Size(169, 68);
            this.hd.Name = ResourceStrings.bfh(35177);
            this.hd.SelectedIndex = 0;
            this.hd.SelectedItem = null;
            this.hd.Size = new System.Drawing.Size(149, 62);
            this.hd.TabIndex = 24;
            // 
            // he
            // 
            this.he.ImageList = this.za;
            // he is the only picker placed in iu and the last one given a handler,
            // OnHeSelectionChanged. Its list za is not shared with any other picker in this
            // method.
            this.he.ImageListComboBoxSelectedIndexChanged += new System.EventHandler(this.OnHeSelectionChanged);
            this.structuresExtender.SetAttributeName(this.he, ResourceStrings.bfh(35162));
            this.structuresExtender.SetAttributeTypeName(this.he, ResourceStrings.bfh(35607));
            this.he.BackColor = System.Drawing.Color.Transparent;
            this.he.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.structuresExtender.SetBindPropertyName(this.he, ResourceStrings.bfh(35599));
            this.he.DefaultValue = "";
            // he sits near iu's top-left corner at (13, 20), 147 by 68. TabIndex 1 is the lowest
            // tab index of any picker set in this method.
            this.he.Location = new System.Drawing.Point(13, 20);
            this.he.MaximumSize = new System.Drawing.Size(5000, 5000);
            this.he.MinimumSize = new System.Drawing.Size(147, 68);
            this.he.Name = ResourceStrings.bfh(35162);
            this.he.SelectedIndex = 0;
            this.he.SelectedItem = null;
            this.he.Size = new System.Drawing.Size(147, 68);
            this.he.TabIndex = 1;
        }
    }
}
