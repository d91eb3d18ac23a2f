/*
 * Unpacks twenty delimited strings, taken from the Text of label12 through label31, into 420 text
 * boxes on the plugin form, 21 boxes per label. The single method FillTextBoxesFromLabels handles
 * the labels in order. For each label it splits the text on the shared separatorChar field. When
 * the label is null or empty, it splits a fallback string fetched once from PayloadLoader instead.
 * A row of boxes is written only when the split yields exactly 21 pieces, so a row with the wrong
 * count keeps its boxes unchanged while later rows still load. Nothing is returned; the only
 * effect is on the Text of the boxes.
 */
using System;
using System.Windows.Forms;
using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;
using Tekla.Structures.Model.UI;

namespace CS_Prestressed_cables_in_concrete_beam_Net_m005
{
    public partial class CSPrestressedcablesinconcretebeamNetm005Form : PluginFormBase
    {

		/// <summary>
		/// Runs twenty independent blocks of the same shape: read a label, choose its text or the
		/// fallback, split, check the piece count, then assign. Each block assigns strarray on both
		/// branches before testing it, so an array split from one label is never reused by the
		/// next. Nothing is parsed or validated beyond the piece count. The boxes receive raw
		/// substrings, including empty ones.
		/// </summary>
		private void FillTextBoxesFromLabels()
		{
			// Fetched once and reused for every empty label, so all empty labels fill their rows
			// with the same 21 values. This happens only if this string itself splits into exactly
			// 21 pieces; otherwise every empty label leaves its row untouched.
			string defaultText = PayloadLoader.GetStoredString(25825);
			string[] strarray;
			// First row: label12 feeds a box set whose names are not consecutive (textBox1, 12,
			// 23, 34, 45, 56, 67, 78, 89, then 90 through 101). Every later row uses a run of
			// consecutively numbered boxes.
			string text = label12.Text;
			// A label counts as empty only when Text is null or exactly the empty string.
			// Whitespace such as a single space is not treated as empty. It is split as it stands,
			// giving one piece and therefore no update.
			if (text != null && text != "")
			{
			// Split keeps empty entries, so consecutive, leading or trailing separators still
			// produce pieces. For a separator s, any text containing exactly 20 occurrences of s
			// yields 21 pieces, whatever lies between them, even if every piece is empty.
			strarray = text.Split(separatorChar);
			}
			else
			{
			text = defaultText;
			strarray = text.Split(separatorChar);
			}
			// Exactly 21 pieces are required. Twenty separators give 21 pieces and fill the row.
			// Nineteen or twenty-one separators give 20 or 22 pieces, and the whole row is
			// skipped, so the boxes keep whatever they held before. A row is never partly filled.
			if (strarray.Length == 21)
			{
			// Piece i goes to the i-th box of this row in index order. Reordering these
			// assignments would shift values into different fields.
			textBox1.Text = strarray[0];
			textBox12.Text = strarray[1];
			textBox23.Text = strarray[2];
			textBox34.Text = strarray[3];
			textBox45.Text = strarray[4];
			textBox56.Text = strarray[5];
			textBox67.Text = strarray[6];
			textBox78.Text = strarray[7];
			textBox89.Text = strarray[8];
			textBox90.Text = strarray[9];
			textBox91.Text = strarray[10];
			textBox92.Text = strarray[11];
			textBox93.Text = strarray[12];
			textBox94.Text = strarray[13];
			textBox95.Text = strarray[14];
			textBox96.Text = strarray[15];
			textBox97.Text = strarray[16];
			textBox98.Text = strarray[17];
			textBox99.Text = strarray[18];
			textBox100.Text = strarray[19];
			textBox101.Text = strarray[20];
			}
			// Second row: label13 maps to textBox102 through textBox122. From here on, the row for
			// label k (k from 13 to 31) starts at textBox number 102 + 21*(k-13). For label14 that
			// is 102 + 21 = 123.
			text = label13.Text;
			if (text != null && text != "")
			{
			strarray = text.Split(separatorChar);
			}
			else
			{
			text = defaultText;
			strarray = text.Split(separatorChar);
			}
			// This check is per row. A count failure in the label12 row does not stop this one,
			// and a failure here does not affect later rows.
			if (strarray.Length == 21)
			{
			// Setting Text raises the box's TextChanged event whenever the value differs, so any
			// handlers attached to these boxes run once per changed box, in index order.
			textBox102.Text = strarray[0];
			textBox103.Text = strarray[1];
			textBox104.Text = strarray[2];
			textBox105.Text = strarray[3];
			textBox106.Text = strarray[4];
			textBox107.Text = strarray[5];
			textBox108.Text = strarray[6];
			textBox109.Text = strarray[7];
			textBox110.Text = strarray[8];
			textBox111.Text = strarray[9];
			textBox112.Text = strarray[10];
			textBox113.Text = strarray[11];
			textBox114.Text = strarray[12];
			textBox115.Text = strarray[13];
			textBox116.Text = strarray[14];
			textBox117.Text = strarray[15];
			textBox118.Text = strarray[16];
			textBox119.Text = strarray[17];
			textBox120.Text = strarray[18];
			textBox121.Text = strarray[19];
			textBox122.Text = strarray[20];
			}
			// Third row: label14 into textBox123 through textBox143. It uses the same empty test
			// and the same shared fallback as the rows above.
			text = label14.Text;
			if (text != null && text != "")
			{
			strarray = text.Split(separatorChar);
			}
			else
			{
			text = defaultText;
			strarray = text.Split(separatorChar);
			}
			// When label14 is non-empty but splits into the wrong count, the fallback is not
			// tried. The fallback applies only when the label text is null or empty.
			if (strarray.Length == 21)
			{
			textBox123.Text = strarray[0];
			textBox124.Text = strarray[1];
			textBox125.Text = strarray[2];
			textBox126.Text = strarray[3];
			textBox127.Text = strarray[4];
			textBox128.Text = strarray[5];
			textBox129.Text = strarray[6];
			textBox130.Text = strarray[7];
			textBox131.Text = strarray[8];
			textBox132.Text = strarray[9];
			textBox133.Text = strarray[10];
			textBox134.Text = strarray[11];
			textBox135.Text = strarray[12];
			textBox136.Text = strarray[13];
			textBox137.Text = strarray[14];
			textBox138.Text = strarray[15];
			textBox139.Text = strarray[16];
			textBox140.Text = strarray[17];
			textBox141.Text = strarray[18];
			textBox142.Text = strarray[19];
			textBox143.Text = strarray[20];
			}
			// Fourth row: label15 into textBox144 through textBox164. The start index is 102 +
			// 21*2 = 144, by the rule given at label13.
			text = label15.Text;
			if (text != null && text != "")
			{
			strarray = text.Split(separatorChar);
			}
			else
			{
			text = defaultText;
			strarray = text.Split(separatorChar);
			}
			if (strarray.Length == 21)
			{
			textBox144.Text = strarray[0];
			textBox145.Text = strarray[1];
			textBox146.Text = strarray[2];
			textBox147.Text = strarray[3];
			textBox148.Text = strarray[4];
			textBox149.Text = strarray[5];
			textBox150.Text = strarray[6];
			textBox151.Text = strarray[7];
			textBox152.Text = strarray[8];
			textBox153.Text = strarray[9];
			textBox154.Text = strarray[10];
			textBox155.Text = strarray[11];
			textBox156.Text = strarray[12];
			textBox157.Text = strarray[13];
			textBox158.Text = strarray[14];
			textBox159.Text = strarray[15];
			textBox160.Text = strarray[16];
			textBox161.Text = strarray[17];
			textBox162.Text = strarray[18];
			textBox163.Text = strarray[19];
			textBox164.Text = strarray[20];
			}
			// Fifth row: label16 into textBox165 through textBox185. Its last box is 165 + 20 =
			// 185.
			text = label16.Text;
			if (text != null && text != "")
			{
			strarray = text.Split(separatorChar);
			}
			else
			{
			text = defaultText;
			strarray = text.Split(separatorChar);
			}
			if (strarray.Length == 21)
			{
			textBox165.Text = strarray[0];
			textBox166.Text = strarray[1];
			textBox167.Text = strarray[2];
			textBox168.Text = strarray[3];
			textBox169.Text = strarray[4];
			textBox170.Text = strarray[5];
			textBox171.Text = strarray[6];
			textBox172.Text = strarray[7];
			textBox173.Text = strarray[8];
			textBox174.Text = strarray[9];
			textBox175.Text = strarray[10];
			textBox176.Text = strarray[11];
			textBox177.Text = strarray[12];
			textBox178.Text = strarray[13];
			textBox179.Text = strarray[14];
			textBox180.Text = strarray[15];
			textBox181.Text = strarray[16];
			textBox182.Text = strarray[17];
			textBox183.Text = strarray[18];
			textBox184.Text = strarray[19];
			textBox185.Text = strarray[20];
			}
			// Sixth row: label17 into textBox186 through textBox206. The start index is 102 + 21*4
			// = 186.
			text = label17.Text;
			if (text != null && text != "")
			{
			strarray = text.Split(separatorChar);
			}
			else
			{
			text = defaultText;
			strarray = text.Split(separatorChar);
			}
			if (strarray.Length == 21)
			{
			textBox186.Text = strarray[0];
			textBox187.Text = strarray[1];
			textBox188.Text = strarray[2];
			textBox189.Text = strarray[3];
			textBox190.Text = strarray[4];
			textBox191.Text = strarray[5];
			textBox192.Text = strarray[6];
			textBox193.Text = strarray[7];
			textBox194.Text = strarray[8];
			textBox195.Text = strarray[9];
			textBox196.Text = strarray[10];
			textBox197.Text = strarray[11];
			textBox198.Text = strarray[12];
			textBox199.Text = strarray[13];
			textBox200.Text = strarray[14];
			textBox201.Text = strarray[15];
			textBox202.Text = strarray[16];
			textBox203.Text = strarray[17];
			textBox204.Text = strarray[18];
			textBox205.Text = strarray[19];
			textBox206.Text = strarray[20];
			}
			// Seventh row: label18 into textBox207 through textBox227.
			text = label18.Text;
			if (text != null && text != "")
			{
			strarray = text.Split(separatorChar);
			}
			else
			{
			text = defaultText;
			strarray = text.Split(separatorChar);
			}
			if (strarray.Length == 21)
			{
			textBox207.Text = strarray[0];
			textBox208.Text = strarray[1];
			textBox209.Text = strarray[2];
			textBox210.Text = strarray[3];
			textBox211.Text = strarray[4];
			textBox212.Text = strarray[5];
			textBox213.Text = strarray[6];
			textBox214.Text = strarray[7];
			textBox215.Text = strarray[8];
			textBox216.Text = strarray[9];
			textBox217.Text = strarray[10];
			textBox218.Text = strarray[11];
			textBox219.Text = strarray[12];
			textBox220.Text = strarray[13];
			textBox221.Text = strarray[14];
			textBox222.Text = strarray[15];
			textBox223.Text = strarray[16];
			textBox224.Text = strarray[17];
			textBox225.Text = strarray[18];
			textBox226.Text = strarray[19];
			textBox227.Text = strarray[20];
			}
			// Eighth row: label19 into textBox228 through textBox248. The start index is 102 +
			// 21*6 = 228.
			text = label19.Text;
			if (text != null && text != "")
			{
			strarray = text.Split(separatorChar);
			}
			else
			{
			text = defaultText;
			strarray = text.Split(separatorChar);
			}
			if (strarray.Length == 21)
			{
			textBox228.Text = strarray[0];
			textBox229.Text = strarray[1];
			textBox230.Text = strarray[2];
			textBox231.Text = strarray[3];
			textBox232.Text = strarray[4];
			textBox233.Text = strarray[5];
			textBox234.Text = strarray[6];
			textBox235.Text = strarray[7];
			textBox236.Text = strarray[8];
			textBox237.Text = strarray[9];
			textBox238.Text = strarray[10];
			textBox239.Text = strarray[11];
			textBox240.Text = strarray[12];
			textBox241.Text = strarray[13];
			textBox242.Text = strarray[14];
			textBox243.Text = strarray[15];
			textBox244.Text = strarray[16];
			textBox245.Text = strarray[17];
			textBox246.Text = strarray[18];
			textBox247.Text = strarray[19];
			textBox248.Text = strarray[20];
			}
			// Ninth row: label20 into textBox249 through textBox269. Piece 0 lands in textBox249
			// and piece 20 in textBox269 (249 + 20).
			text = label20.Text;
			if (text != null && text != "")
			{
			strarray = text.Split(separatorChar);
			}
			else
			{
			text = defaultText;
			strarray = text.Split(separatorChar);
			}
			if (strarray.Length == 21)
			{
			textBox249.Text = strarray[0];
			textBox250.Text = strarray[1];
			textBox251.Text = strarray[2];
			textBox252.Text = strarray[3];
			textBox253.Text = strarray[4];
			textBox254.Text = strarray[5];
			textBox255.Text = strarray[6];
			textBox256.Text = strarray[7];
			textBox257.Text = strarray[8];
			textBox258.Text = strarray[9];
			textBox259.Text = strarray[10];
			textBox260.Text = strarray[11];
			textBox261.Text = strarray[12];
			textBox262.Text = strarray[13];
			textBox263.Text = strarray[14];
			textBox264.Text = strarray[15];
			textBox265.Text = strarray[16];
			textBox266.Text = strarray[17];
			textBox267.Text = strarray[18];
			textBox268.Text = strarray[19];
			textBox269.Text = strarray[20];
			}
			// Tenth row: label21 into textBox270 through textBox290. The start index is 102 + 21*8
			// = 270.
			text = label21.Text;
			if (text != null && text != "")
			{
			strarray = text.Split(separatorChar);
			}
			else
			{
			text = defaultText;
			strarray = text.Split(separatorChar);
			}
			if (strarray.Length == 21)
			{
			textBox270.Text = strarray[0];
			textBox271.Text = strarray[1];
			textBox272.Text = strarray[2];
			textBox273.Text = strarray[3];
			textBox274.Text = strarray[4];
			textBox275.Text = strarray[5];
			textBox276.Text = strarray[6];
			textBox277.Text = strarray[7];
			textBox278.Text = strarray[8];
			textBox279.Text = strarray[9];
			textBox280.Text = strarray[10];
			textBox281.Text = strarray[11];
			textBox282.Text = strarray[12];
			textBox283.Text = strarray[13];
			textBox284.Text = strarray[14];
			textBox285.Text = strarray[15];
			textBox286.Text = strarray[16];
			textBox287.Text = strarray[17];
			textBox288.Text = strarray[18];
			textBox289.Text = strarray[19];
			textBox290.Text = strarray[20];
			}
			// Eleventh row: label22 into textBox291 through textBox311.
			text = label22.Text;
			if (text != null && text != "")
			{
			strarray = text.Split(separatorChar);
			}
			else
			{
			text = defaultText;
			strarray = text.Split(separatorChar);
			}
			if (strarray.Length == 21)
			{
			textBox291.Text = strarray[0];
			textBox292.Text = strarray[1];
			textBox293.Text = strarray[2];
			textBox294.Text = strarray[3];
			textBox295.Text = strarray[4];
			textBox296.Text = strarray[5];
			textBox297.Text = strarray[6];
			textBox298.Text = strarray[7];
			textBox299.Text = strarray[8];
			textBox300.Text = strarray[9];
			textBox301.Text = strarray[10];
			textBox302.Text = strarray[11];
			textBox303.Text = strarray[12];
			textBox304.Text = strarray[13];
			textBox305.Text = strarray[14];
			textBox306.Text = strarray[15];
			textBox307.Text = strarray[16];
			textBox308.Text = strarray[17];
			textBox309.Text = strarray[18];
			textBox310.Text = strarray[19];
			textBox311.Text = strarray[20];
			}
			// Twelfth row: label23 into textBox312 through textBox332. The start index is 102 +
			// 21*10 = 312.
			text = label23.Text;
			if (text != null && text != "")
			{
			strarray = text.Split(separatorChar);
			}
			else
			{
			text = defaultText;
			strarray = text.Split(separatorChar);
			}
			if (strarray.Length == 21)
			{
			textBox312.Text = strarray[0];
			textBox313.Text = strarray[1];
			textBox314.Text = strarray[2];
			textBox315.Text = strarray[3];
			textBox316.Text = strarray[4];
			textBox317.Text = strarray[5];
			textBox318.Text = strarray[6];
			textBox319.Text = strarray[7];
			textBox320.Text = strarray[8];
			textBox321.Text = strarray[9];
			textBox322.Text = strarray[10];
			textBox323.Text = strarray[11];
			textBox324.Text = strarray[12];
			textBox325.Text = strarray[13];
			textBox326.Text = strarray[14];
			textBox327.Text = strarray[15];
			textBox328.Text = strarray[16];
			textBox329.Text = strarray[17];
			textBox330.Text = strarray[18];
			textBox331.Text = strarray[19];
			textBox332.Text = strarray[20];
			}
			// Thirteenth row: label24 into textBox333 through textBox353.
			text = label24.Text;
			if (text != null && text != "")
			{
			strarray = text.Split(separatorChar);
			}
			else
			{
			text = defaultText;
			strarray = text.Split(separatorChar);
			}
			if (strarray.Length == 21)
			{
			textBox333.Text = strarray[0];
			textBox334.Text = strarray[1];
			textBox335.Text = strarray[2];
			textBox336.Text = strarray[3];
			textBox337.Text = strarray[4];
			textBox338.Text = strarray[5];
			textBox339.Text = strarray[6];
			textBox340.Text = strarray[7];
			textBox341.Text = strarray[8];
			textBox342.Text = strarray[9];
			textBox343.Text = strarray[10];
			textBox344.Text = strarray[11];
			textBox345.Text = strarray[12];
			textBox346.Text = strarray[13];
			textBox347.Text = strarray[14];
			textBox348.Text = strarray[15];
			textBox349.Text = strarray[16];
			textBox350.Text = strarray[17];
			textBox351.Text = strarray[18];
			textBox352.Text = strarray[19];
			textBox353.Text = strarray[20];
			}
			// Fourteenth row: label25 into textBox354 through textBox374. The start index is 102 +
			// 21*12 = 354.
			text = label25.Text;
			if (text != null && text != "")
			{
			strarray = text.Split(separatorChar);
			}
			else
			{
			text = defaultText;
			strarray = text.Split(separatorChar);
			}
			if (strarray.Length == 21)
			{
			textBox354.Text = strarray[0];
			textBox355.Text = strarray[1];
			textBox356.Text = strarray[2];
			textBox357.Text = strarray[3];
			textBox358.Text = strarray[4];
			textBox359.Text = strarray[5];
			textBox360.Text = strarray[6];
			textBox361.Text = strarray[7];
			textBox362.Text = strarray[8];
			textBox363.Text = strarray[9];
			textBox364.Text = strarray[10];
			textBox365.Text = strarray[11];
			textBox366.Text = strarray[12];
			textBox367.Text = strarray[13];
			textBox368.Text = strarray[14];
			textBox369.Text = strarray[15];
			textBox370.Text = strarray[16];
			textBox371.Text = strarray[17];
			textBox372.Text = strarray[18];
			textBox373.Text = strarray[19];
			textBox374.Text = strarray[20];
			}
			// Fifteenth row: label26 into textBox375 through textBox395.
			text = label26.Text;
			if (text != null && text != "")
			{
			strarray = text.Split(separatorChar);
			}
			else
			{
			text = defaultText;
			strarray = text.Split(separatorChar);
			}
			if (strarray.Length == 21)
			{
			textBox375.Text = strarray[0];
			textBox376.Text = strarray[1];
			textBox377.Text = strarray[2];
			textBox378.Text = strarray[3];
			textBox379.Text = strarray[4];
			textBox380.Text = strarray[5];
			textBox381.Text = strarray[6];
			textBox382.Text = strarray[7];
			textBox383.Text = strarray[8];
			textBox384.Text = strarray[9];
			textBox385.Text = strarray[10];
			textBox386.Text = strarray[11];
			textBox387.Text = strarray[12];
			textBox388.Text = strarray[13];
			textBox389.Text = strarray[14];
			textBox390.Text = strarray[15];
			textBox391.Text = strarray[16];
			textBox392.Text = strarray[17];
			textBox393.Text = strarray[18];
			textBox394.Text = strarray[19];
			textBox395.Text = strarray[20];
			}
			// Sixteenth row: label27 into textBox396 through textBox416. The start index is 102 +
			// 21*14 = 396.
			text = label27.Text;
			if (text != null && text != "")
			{
			strarray = text.Split(separatorChar);
			}
			else
			{
			text = defaultText;
			strarray = text.Split(separatorChar);
			}
			if (strarray.Length == 21)
			{
			textBox396.Text = strarray[0];
			textBox397.Text = strarray[1];
			textBox398.Text = strarray[2];
			textBox399.Text = strarray[3];
			textBox400.Text = strarray[4];
			textBox401.Text = strarray[5];
			textBox402.Text = strarray[6];
			textBox403.Text = strarray[7];
			textBox404.Text = strarray[8];
			textBox405.Text = strarray[9];
			textBox406.Text = strarray[10];
			textBox407.Text = strarray[11];
			textBox408.Text = strarray[12];
			textBox409.Text = strarray[13];
			textBox410.Text = strarray[14];
			textBox411.Text = strarray[15];
			textBox412.Text = strarray[16];
			textBox413.Text = strarray[17];
			textBox414.Text = strarray[18];
			textBox415.Text = strarray[19];
			textBox416.Text = strarray[20];
			}
			// Seventeenth row: label28 into textBox417 through textBox437.
			text = label28.Text;
			if (text != null && text != "")
			{
			strarray = text.Split(separatorChar);
			}
			else
			{
			text = defaultText;
			strarray = text.Split(separatorChar);
			}
			if (strarray.Length == 21)
			{
			textBox417.Text = strarray[0];
			textBox418.Text = strarray[1];
			textBox419.Text = strarray[2];
			textBox420.Text = strarray[3];
			textBox421.Text = strarray[4];
			textBox422.Text = strarray[5];
			textBox423.Text = strarray[6];
			textBox424.Text = strarray[7];
			textBox425.Text = strarray[8];
			textBox426.Text = strarray[9];
			textBox427.Text = strarray[10];
			textBox428.Text = strarray[11];
			textBox429.Text = strarray[12];
			textBox430.Text = strarray[13];
			textBox431.Text = strarray[14];
			textBox432.Text = strarray[15];
			textBox433.Text = strarray[16];
			textBox434.Text = strarray[17];
			textBox435.Text = strarray[18];
			textBox436.Text = strarray[19];
			textBox437.Text = strarray[20];
			}
			// Eighteenth row: label29 into textBox438 through textBox458. The start index is 102 +
			// 21*16 = 438.
			text = label29.Text;
			if (text != null && text != "")
			{
			strarray = text.Split(separatorChar);
			}
			else
			{
			text = defaultText;
			strarray = text.Split(separatorChar);
			}
			if (strarray.Length == 21)
			{
			textBox438.Text = strarray[0];
			textBox439.Text = strarray[1];
			textBox440.Text = strarray[2];
			textBox441.Text = strarray[3];
			textBox442.Text = strarray[4];
			textBox443.Text = strarray[5];
			textBox444.Text = strarray[6];
			textBox445.Text = strarray[7];
			textBox446.Text = strarray[8];
			textBox447.Text = strarray[9];
			textBox448.Text = strarray[10];
			textBox449.Text = strarray[11];
			textBox450.Text = strarray[12];
			textBox451.Text = strarray[13];
			textBox452.Text = strarray[14];
			textBox453.Text = strarray[15];
			textBox454.Text = strarray[16];
			textBox455.Text = strarray[17];
			textBox456.Text = strarray[18];
			textBox457.Text = strarray[19];
			textBox458.Text = strarray[20];
			}
			// Nineteenth row: label30 into textBox459 through textBox479.
			text = label30.Text;
			if (text != null && text != "")
			{
			strarray = text.Split(separatorChar);
			}
			else
			{
			text = defaultText;
			strarray = text.Split(separatorChar);
			}
			if (strarray.Length == 21)
			{
			textBox459.Text = strarray[0];
			textBox460.Text = strarray[1];
			textBox461.Text = strarray[2];
			textBox462.Text = strarray[3];
			textBox463.Text = strarray[4];
			textBox464.Text = strarray[5];
			textBox465.Text = strarray[6];
			textBox466.Text = strarray[7];
			textBox467.Text = strarray[8];
			textBox468.Text = strarray[9];
			textBox469.Text = strarray[10];
			textBox470.Text = strarray[11];
			textBox471.Text = strarray[12];
			textBox472.Text = strarray[13];
			textBox473.Text = strarray[14];
			textBox474.Text = strarray[15];
			textBox475.Text = strarray[16];
			textBox476.Text = strarray[17];
			textBox477.Text = strarray[18];
			textBox478.Text = strarray[19];
			textBox479.Text = strarray[20];
			}
			// Last row: label31 into textBox480 through textBox500. The start index is 102 + 21*18
			// = 480, and piece 20 lands in textBox500, the highest box this method writes.
			text = label31.Text;
			if (text != null && text != "")
			{
			strarray = text.Split(separatorChar);
			}
			else
			{
			text = defaultText;
			strarray = text.Split(separatorChar);
			}
			// After this block the method ends. Rows whose count check failed keep their earlier
			// contents, so the form can end up showing a mix of freshly loaded rows and older
			// values.
			if (strarray.Length == 21)
			{
			textBox480.Text = strarray[0];
			textBox481.Text = strarray[1];
			textBox482.Text = strarray[2];
			textBox483.Text = strarray[3];
			textBox484.Text = strarray[4];
			textBox485.Text = strarray[5];
			textBox486.Text = strarray[6];
			textBox487.Text = strarray[7];
			textBox488.Text = strarray[8];
			textBox489.Text = strarray[9];
			textBox490.Text = strarray[10];
			textBox491.Text = strarray[11];
			textBox492.Text = strarray[12];
			textBox493.Text = strarray[13];
			textBox494.Text = strarray[14];
			textBox495.Text = strarray[15];
			textBox496.Text = strarray[16];
			textBox497.Text = strarray[17];
			textBox498.Text = strarray[18];
			textBox499.Text = strarray[19];
			textBox500.Text = strarray[20];
			}
		}
    }
}
