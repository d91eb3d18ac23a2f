/*
 * Builds twenty strings from the text of many form controls, stores each one in an
 * attributeTextBox control, and hands it to SetAttributeValue, which comes from the Tekla
 * PluginFormBase dialog base class. BuildCableReport reads 420 controls in a fixed order, 21 per
 * string, with spaceChar between fields. Each field's position in its string depends only on that
 * order. The three selection handlers each copy one picker's current choice into a paired text
 * control and forward it the same way. All methods work on the form's controls as shared state and
 * return nothing, so each pushed value is whatever the controls hold when the method runs.
 */
namespace CS_Prestressed_cables_in_concrete_beam_Net_m005
{
    public partial class CSPrestressedcablesinconcretebeamNetm005Form : Tekla.Structures.Dialog.PluginFormBase
    {
		/// <summary>
		/// Fills twenty attributeTextBox controls in turn. For each one it starts a fresh string,
		/// appends twenty control texts each followed by spaceChar, then appends a twenty-first
		/// text with no separator. The result has 21 fields, 20 separators and no trailing
		/// separator. It assigns the string to the box, then passes the box and that text to
		/// SetAttributeValue. An empty field still keeps its slot: with separator S, fields "12",
		/// "" and "7" give "12SS7". Every later field stays at the same index when the string is
		/// split on the separator.
		/// </summary>
		private void BuildCableReport() {
			string values = "";
			// Plain assignment rather than += discards the previous group's text, so each target
			// box gets only its own 21 fields; every group below starts the same way.
			values = aaj.Text + spaceChar;
			// In C#, string concatenation treats a null operand as empty, so a null Text here
			// would add only its separator and would not shift later positions.
			values += abf.Text + spaceChar;
			values += abe.Text + spaceChar;
			values += abd.Text + spaceChar;
			values += abc.Text + spaceChar;
			values += abb.Text + spaceChar;
			values += aba.Text + spaceChar;
			values += aaz.Text + spaceChar;
			values += aay.Text + spaceChar;
			values += aax.Text + spaceChar;
			values += aaw.Text + spaceChar;
			values += aav.Text + spaceChar;
			values += aau.Text + spaceChar;
			values += aat.Text + spaceChar;
			values += aas.Text + spaceChar;
			values += aar.Text + spaceChar;
			values += aaq.Text + spaceChar;
			values += aap.Text + spaceChar;
			values += aao.Text + spaceChar;
			values += aan.Text + spaceChar;
			// The last field of each group has no spaceChar after it; adding one would put a
			// trailing separator and an extra empty field at the end of the string.
			values += aam.Text;
			// The text box is updated before the call, so SetAttributeValue receives the same
			// string the box now shows.
			attributeTextBox1.Text = values;
			SetAttributeValue(attributeTextBox1, attributeTextBox1.Text);
			// Second group, written to attributeTextBox2; its reads run in the same mostly
			// reverse-alphabetical pattern as the first.
			values = ads.Text + spaceChar;
			values += adr.Text + spaceChar;
			values += adq.Text + spaceChar;
			values += adp.Text + spaceChar;
			values += ado.Text + spaceChar;
			// bhm is read sixth, between ado and adn, so it occupies field 6 of this string;
			// moving this line would renumber every field after it.
			values += bhm.Text + spaceChar;
			values += adn.Text + spaceChar;
			values += adm.Text + spaceChar;
			values += adl.Text + spaceChar;
			values += adk.Text + spaceChar;
			values += adj.Text + spaceChar;
			values += adi.Text + spaceChar;
			values += adh.Text + spaceChar;
			values += adg.Text + spaceChar;
			values += adf.Text + spaceChar;
			values += ade.Text + spaceChar;
			// bhl is read seventeenth, between ade and adc, so it fills field 17 of this string.
			values += bhl.Text + spaceChar;
			values += adc.Text + spaceChar;
			values += adb.Text + spaceChar;
			values += ada.Text + spaceChar;
			values += acz.Text;
			attributeTextBox2.Text = values;
			SetAttributeValue(attributeTextBox2, attributeTextBox2.Text);
			// Targets are filled in the written sequence 1, 2, 5, 4, 3, then 10 down to 6, 15 down
			// to 11, and 16 up to 20, not in numeric order; each group's content is independent of
			// the others.
			values = acw.Text + spaceChar;
			values += acv.Text + spaceChar;
			values += acu.Text + spaceChar;
			values += act.Text + spaceChar;
			values += acs.Text + spaceChar;
			values += acr.Text + spaceChar;
			values += acq.Text + spaceChar;
			values += acp.Text + spaceChar;
			values += aco.Text + spaceChar;
			values += acn.Text + spaceChar;
			values += acm.Text + spaceChar;
			values += acl.Text + spaceChar;
			values += ack.Text + spaceChar;
			values += acj.Text + spaceChar;
			values += aci.Text + spaceChar;
			values += ach.Text + spaceChar;
			values += acg.Text + spaceChar;
			values += acf.Text + spaceChar;
			values += ace.Text + spaceChar;
			values += acd.Text + spaceChar;
			values += acc.Text;
			attributeTextBox5.Text = values;
			// Each SetAttributeValue call comes right after its own box is filled, so a box is
			// never passed while it still holds an earlier group's text.
			SetAttributeValue(attributeTextBox5, attributeTextBox5.Text);
			values = abz.Text + spaceChar;
			// bhk is read second, between abz and aby, giving it field 2 of the string stored in
			// attributeTextBox4.
			values += bhk.Text + spaceChar;
			values += aby.Text + spaceChar;
			values += abx.Text + spaceChar;
			values += abw.Text + spaceChar;
			values += abv.Text + spaceChar;
			values += abu.Text + spaceChar;
			values += abt.Text + spaceChar;
			values += abs.Text + spaceChar;
			values += abr.Text + spaceChar;
			values += abq.Text + spaceChar;
			values += abp.Text + spaceChar;
			values += abo.Text + spaceChar;
			values += abn.Text + spaceChar;
			values += abm.Text + spaceChar;
			values += abl.Text + spaceChar;
			values += abk.Text + spaceChar;
			values += abj.Text + spaceChar;
			values += abi.Text + spaceChar;
			values += abh.Text + spaceChar;
			values += abg.Text;
			attributeTextBox4.Text = values;
			SetAttributeValue(attributeTextBox4, attributeTextBox4.Text);
			// The group for attributeTextBox3 reads ahf down to agl, all in one continuous
			// reverse-alphabetical run.
			values = ahf.Text + spaceChar;
			values += ahe.Text + spaceChar;
			values += ahd.Text + spaceChar;
			values += ahc.Text + spaceChar;
			values += ahb.Text + spaceChar;
			values += aha.Text + spaceChar;
			values += agz.Text + spaceChar;
			values += agy.Text + spaceChar;
			values += agx.Text + spaceChar;
			values += agw.Text + spaceChar;
			values += agv.Text + spaceChar;
			values += agu.Text + spaceChar;
			values += agt.Text + spaceChar;
			values += ags.Text + spaceChar;
			values += agr.Text + spaceChar;
			values += agq.Text + spaceChar;
			values += agp.Text + spaceChar;
			values += ago.Text + spaceChar;
			values += agn.Text + spaceChar;
			values += agm.Text + spaceChar;
			values += agl.Text;
			attributeTextBox3.Text = values;
			SetAttributeValue(attributeTextBox3, attributeTextBox3.Text);
			values = agi.Text + spaceChar;
			values += agh.Text + spaceChar;
			values += agg.Text + spaceChar;
			values += agf.Text + spaceChar;
			values += age.Text + spaceChar;
			values += agd.Text + spaceChar;
			values += agc.Text + spaceChar;
			values += agb.Text + spaceChar;
			// bhs is read ninth, between agb and aga, so it is field 9 of the string for
			// attributeTextBox10.
			values += bhs.Text + spaceChar;
			values += aga.Text + spaceChar;
			values += afz.Text + spaceChar;
			values += afy.Text + spaceChar;
			values += afx.Text + spaceChar;
			values += afw.Text + spaceChar;
			values += afv.Text + spaceChar;
			values += afu.Text + spaceChar;
			values += aft.Text + spaceChar;
			values += afs.Text + spaceChar;
			values += afr.Text + spaceChar;
			values += afq.Text + spaceChar;
			values += afp.Text;
			attributeTextBox10.Text = values;
			SetAttributeValue(attributeTextBox10, attributeTextBox10.Text);
			// This group reads afm down to aes with no extra control inserted, so each field index
			// follows directly from the read order.
			values = afm.Text + spaceChar;
			values += afl.Text + spaceChar;
			values += afk.Text + spaceChar;
			values += afj.Text + spaceChar;
			values += afi.Text + spaceChar;
			values += afh.Text + spaceChar;
			values += afg.Text + spaceChar;
			values += aff.Text + spaceChar;
			values += afe.Text + spaceChar;
			values += afd.Text + spaceChar;
			values += afc.Text + spaceChar;
			values += afb.Text + spaceChar;
			values += afa.Text + spaceChar;
			values += aez.Text + spaceChar;
			values += aey.Text + spaceChar;
			values += aex.Text + spaceChar;
			values += aew.Text + spaceChar;
			values += aev.Text + spaceChar;
			values += aeu.Text + spaceChar;
			values += aet.Text + spaceChar;
			values += aes.Text;
			attributeTextBox9.Text = values;
			SetAttributeValue(attributeTextBox9, attributeTextBox9.Text);
			values = aep.Text + spaceChar;
			values += aeo.Text + spaceChar;
			values += aen.Text + spaceChar;
			values += aem.Text + spaceChar;
			values += ael.Text + spaceChar;
			values += aek.Text + spaceChar;
			values += aej.Text + spaceChar;
			values += aei.Text + spaceChar;
			values += aeh.Text + spaceChar;
			values += aeg.Text + spaceChar;
			values += aef.Text + spaceChar;
			values += aee.Text + spaceChar;
			values += aed.Text + spaceChar;
			values += aec.Text + spaceChar;
			values += aeb.Text + spaceChar;
			values += aea.Text + spaceChar;
			values += adz.Text + spaceChar;
			values += ady.Text + spaceChar;
			values += adx.Text + spaceChar;
			values += adw.Text + spaceChar;
			values += adv.Text;
			attributeTextBox8.Text = values;
			SetAttributeValue(attributeTextBox8, attributeTextBox8.Text);
			// This group runs from all down to akr, and the next one picks up at akq, so the two
			// strings together cover one continuous run of controls.
			values = all.Text + spaceChar;
			values += alk.Text + spaceChar;
			values += alj.Text + spaceChar;
			values += ali.Text + spaceChar;
			values += alh.Text + spaceChar;
			values += alg.Text + spaceChar;
			values += alf.Text + spaceChar;
			values += ale.Text + spaceChar;
			values += ald.Text + spaceChar;
			values += alc.Text + spaceChar;
			values += alb.Text + spaceChar;
			values += ala.Text + spaceChar;
			values += akz.Text + spaceChar;
			values += aky.Text + spaceChar;
			values += akx.Text + spaceChar;
			values += akw.Text + spaceChar;
			values += akv.Text + spaceChar;
			values += aku.Text + spaceChar;
			values += akt.Text + spaceChar;
			values += aks.Text + spaceChar;
			values += akr.Text;
			attributeTextBox7.Text = values;
			SetAttributeValue(attributeTextBox7, attributeTextBox7.Text);
			values = akq.Text + spaceChar;
			values += akp.Text + spaceChar;
			values += ako.Text + spaceChar;
			values += akn.Text + spaceChar;
			values += akm.Text + spaceChar;
			values += akl.Text + spaceChar;
			values += akk.Text + spaceChar;
			values += akj.Text + spaceChar;
			values += aki.Text + spaceChar;
			values += akh.Text + spaceChar;
			values += akg.Text + spaceChar;
			values += akf.Text + spaceChar;
			values += ake.Text + spaceChar;
			values += akd.Text + spaceChar;
			values += akc.Text + spaceChar;
			values += akb.Text + spaceChar;
			values += aka.Text + spaceChar;
			values += ajz.Text + spaceChar;
			values += ajy.Text + spaceChar;
			values += ajx.Text + spaceChar;
			values += ajw.Text;
			attributeTextBox6.Text = values;
			SetAttributeValue(attributeTextBox6, attributeTextBox6.Text);
			// The group for attributeTextBox15 reads ajv down to ajb; because the order fixes the
			// field positions, adding or removing a read here changes the field count from 21.
			values = ajv.Text + spaceChar;
			values += aju.Text + spaceChar;
			values += ajt.Text + spaceChar;
			values += ajs.Text + spaceChar;
			values += ajr.Text + spaceChar;
			values += ajq.Text + spaceChar;
			values += ajp.Text + spaceChar;
			values += ajo.Text + spaceChar;
			values += ajn.Text + spaceChar;
			values += ajm.Text + spaceChar;
			values += ajl.Text + spaceChar;
			values += ajk.Text + spaceChar;
			values += ajj.Text + spaceChar;
			values += aji.Text + spaceChar;
			values += ajh.Text + spaceChar;
			values += ajg.Text + spaceChar;
			values += ajf.Text + spaceChar;
			values += aje.Text + spaceChar;
			values += ajd.Text + spaceChar;
			values += ajc.Text + spaceChar;
			values += ajb.Text;
			attributeTextBox15.Text = values;
			SetAttributeValue(attributeTextBox15, attributeTextBox15.Text);
			values = aja.Text + spaceChar;
			values += aiz.Text + spaceChar;
			values += aiy.Text + spaceChar;
			values += aix.Text + spaceChar;
			values += aiw.Text + spaceChar;
			values += aiv.Text + spaceChar;
			values += aiu.Text + spaceChar;
			values += ait.Text + spaceChar;
			values += ais.Text + spaceChar;
			values += air.Text + spaceChar;
			values += aiq.Text + spaceChar;
			values += aip.Text + spaceChar;
			values += aio.Text + spaceChar;
			values += ain.Text + spaceChar;
			values += aim.Text + spaceChar;
			values += ail.Text + spaceChar;
			values += aik.Text + spaceChar;
			values += aij.Text + spaceChar;
			values += aii.Text + spaceChar;
			values += aih.Text + spaceChar;
			values += aig.Text;
			attributeTextBox14.Text = values;
			SetAttributeValue(attributeTextBox14, attributeTextBox14.Text);
			// The group for attributeTextBox13 starts with anx, anw, anv and anu.
			values = anx.Text + spaceChar;
			values += anw.Text + spaceChar;
			values += anv.Text + spaceChar;
			values += anu.Text + spaceChar;
			// bhz is read fifth, between anu and ant, so it fills field 5 of the string for
			// attributeTextBox13.
			values += bhz.Text + spaceChar;
			values += ant.Text + spaceChar;
			values += ans.Text + spaceChar;
			values += anr.Text + spaceChar;
			values += anq.Text + spaceChar;
			values += anp.Text + spaceChar;
			values += ano.Text + spaceChar;
			values += ann.Text + spaceChar;
			values += anm.Text + spaceChar;
			values += anl.Text + spaceChar;
			values += ank.Text + spaceChar;
			values += anj.Text + spaceChar;
			values += ani.Text + spaceChar;
			values += anh.Text + spaceChar;
			values += ang.Text + spaceChar;
			values += anf.Text + spaceChar;
			values += ane.Text;
			attributeTextBox13.Text = values;
			SetAttributeValue(attributeTextBox13, attributeTextBox13.Text);
			values = anc.Text + spaceChar;
			values += anb.Text + spaceChar;
			values += ana.Text + spaceChar;
			values += amz.Text + spaceChar;
			values += amy.Text + spaceChar;
			values += amx.Text + spaceChar;
			values += amw.Text + spaceChar;
			values += amv.Text + spaceChar;
			values += amu.Text + spaceChar;
			values += amt.Text + spaceChar;
			values += ams.Text + spaceChar;
			values += amr.Text + spaceChar;
			values += amq.Text + spaceChar;
			values += amp.Text + spaceChar;
			values += amo.Text + spaceChar;
			values += amn.Text + spaceChar;
			values += amm.Text + spaceChar;
			values += aml.Text + spaceChar;
			values += amk.Text + spaceChar;
			values += amj.Text + spaceChar;
			values += ami.Text;
			attributeTextBox12.Text = values;
			SetAttributeValue(attributeTextBox12, attributeTextBox12.Text);
			values = amh.Text + spaceChar;
			values += amg.Text + spaceChar;
			values += amf.Text + spaceChar;
			values += ame.Text + spaceChar;
			values += amd.Text + spaceChar;
			values += amc.Text + spaceChar;
			values += amb.Text + spaceChar;
			values += ama.Text + spaceChar;
			values += alz.Text + spaceChar;
			values += aly.Text + spaceChar;
			values += alx.Text + spaceChar;
			values += alw.Text + spaceChar;
			values += alv.Text + spaceChar;
			values += alu.Text + spaceChar;
			values += alt.Text + spaceChar;
			// bhy is read sixteenth, after alt and before als, so it is field 16 of the string for
			// attributeTextBox11.
			values += bhy.Text + spaceChar;
			values += als.Text + spaceChar;
			values += alr.Text + spaceChar;
			values += alq.Text + spaceChar;
			values += alp.Text + spaceChar;
			values += alo.Text;
			attributeTextBox11.Text = values;
			SetAttributeValue(attributeTextBox11, attributeTextBox11.Text);
			// From here the targets run upward from attributeTextBox16 to attributeTextBox20, each
			// still built from 21 reads in descending name order.
			values = aqh.Text + spaceChar;
			values += aqg.Text + spaceChar;
			values += aqf.Text + spaceChar;
			values += aqe.Text + spaceChar;
			values += aqd.Text + spaceChar;
			values += aqc.Text + spaceChar;
			values += aqb.Text + spaceChar;
			values += aqa.Text + spaceChar;
			values += apz.Text + spaceChar;
			values += apy.Text + spaceChar;
			values += apx.Text + spaceChar;
			values += apw.Text + spaceChar;
			values += apv.Text + spaceChar;
			values += apu.Text + spaceChar;
			values += apt.Text + spaceChar;
			values += aps.Text + spaceChar;
			values += apr.Text + spaceChar;
			values += apq.Text + spaceChar;
			values += app.Text + spaceChar;
			values += apo.Text + spaceChar;
			values += apn.Text;
			attributeTextBox16.Text = values;
			SetAttributeValue(attributeTextBox16, attributeTextBox16.Text);
			values = apm.Text + spaceChar;
			values += apl.Text + spaceChar;
			values += apk.Text + spaceChar;
			values += apj.Text + spaceChar;
			values += api.Text + spaceChar;
			values += aph.Text + spaceChar;
			values += apg.Text + spaceChar;
			values += apf.Text + spaceChar;
			values += ape.Text + spaceChar;
			values += apd.Text + spaceChar;
			values += apc.Text + spaceChar;
			values += apb.Text + spaceChar;
			values += apa.Text + spaceChar;
			values += aoz.Text + spaceChar;
			values += aoy.Text + spaceChar;
			values += aox.Text + spaceChar;
			values += aow.Text + spaceChar;
			values += aov.Text + spaceChar;
			values += aou.Text + spaceChar;
			values += aot.Text + spaceChar;
			values += aos.Text;
			attributeTextBox17.Text = values;
			SetAttributeValue(attributeTextBox17, attributeTextBox17.Text);
			values = aor.Text + spaceChar;
			values += aoq.Text + spaceChar;
			values += aop.Text + spaceChar;
			values += aoo.Text + spaceChar;
			values += aon.Text + spaceChar;
			values += aom.Text + spaceChar;
			values += aol.Text + spaceChar;
			values += aok.Text + spaceChar;
			// bif is read ninth, between aok and aoj, so it is field 9 of the string for
			// attributeTextBox18.
			values += bif.Text + spaceChar;
			values += aoj.Text + spaceChar;
			values += aoi.Text + spaceChar;
			values += aoh.Text + spaceChar;
			values += aog.Text + spaceChar;
			values += aof.Text + spaceChar;
			values += aoe.Text + spaceChar;
			values += aod.Text + spaceChar;
			values += aoc.Text + spaceChar;
			values += aob.Text + spaceChar;
			values += aoa.Text + spaceChar;
			values += anz.Text + spaceChar;
			values += any.Text;
			attributeTextBox18.Text = values;
			SetAttributeValue(attributeTextBox18, attributeTextBox18.Text);
			// This group and the one after it read arx down to ard, then arc down to aqi, which
			// makes one unbroken run across attributeTextBox19 and attributeTextBox20.
			values = arx.Text + spaceChar;
			values += arw.Text + spaceChar;
			values += arv.Text + spaceChar;
			values += aru.Text + spaceChar;
			values += art.Text + spaceChar;
			values += ars.Text + spaceChar;
			values += arr.Text + spaceChar;
			values += arq.Text + spaceChar;
			values += arp.Text + spaceChar;
			values += aro.Text + spaceChar;
			values += arn.Text + spaceChar;
			values += arm.Text + spaceChar;
			values += arl.Text + spaceChar;
			values += ark.Text + spaceChar;
			values += arj.Text + spaceChar;
			values += ari.Text + spaceChar;
			values += arh.Text + spaceChar;
			values += arg.Text + spaceChar;
			values += arf.Text + spaceChar;
			values += are.Text + spaceChar;
			values += ard.Text;
			attributeTextBox19.Text = values;
			SetAttributeValue(attributeTextBox19, attributeTextBox19.Text);
			values = arc.Text + spaceChar;
			values += arb.Text + spaceChar;
			values += ara.Text + spaceChar;
			values += aqz.Text + spaceChar;
			values += aqy.Text + spaceChar;
			values += aqx.Text + spaceChar;
			values += aqw.Text + spaceChar;
			values += aqv.Text + spaceChar;
			values += aqu.Text + spaceChar;
			values += aqt.Text + spaceChar;
			values += aqs.Text + spaceChar;
			values += aqr.Text + spaceChar;
			values += aqq.Text + spaceChar;
			values += aqp.Text + spaceChar;
			values += aqo.Text + spaceChar;
			values += aqn.Text + spaceChar;
			values += aqm.Text + spaceChar;
			values += aql.Text + spaceChar;
			values += aqk.Text + spaceChar;
			values += aqj.Text + spaceChar;
			values += aqi.Text;
			// This is the last of the twenty groups. When this call returns, every target box
			// holds a freshly built string, and each has been forwarded once during this run.
			attributeTextBox20.Text = values;
			SetAttributeValue(attributeTextBox20, attributeTextBox20.Text);
		}
		
		/// <summary>
		/// Copies azt.SelectedProfile into azv, then forwards azv's own Text. The value passed is
		/// exactly what azv displays after the assignment, including any change azv makes to the
		/// text it is given.
		/// </summary>
		private void OnProfileSelectionChanged(System.Object sender, System.EventArgs e) {
			azv.Text = azt.SelectedProfile;
			SetAttributeValue(azv, azv.Text);
		}
		
		/// <summary>
		/// Does the same as the profile handler for azh.SelectedMaterial. It writes the choice into
		/// azm first, so SetAttributeValue reads the updated text rather than the previous one.
		/// </summary>
		private void OnMaterialSelectionChanged(System.Object sender, System.EventArgs e) {
			azm.Text = azh.SelectedMaterial;
			SetAttributeValue(azm, azm.Text);
		}
		
		/// <summary>
		/// Follows the same two-step pattern for a second profile picker: it copies
		/// bcb.SelectedProfile into bcd, then passes bcd and its text on.
		/// </summary>
		private void OnSecondProfileSelectionChanged(System.Object sender, System.EventArgs e) {
			bcd.Text = bcb.SelectedProfile;
			SetAttributeValue(bcd, bcd.Text);
		}
	}
}
