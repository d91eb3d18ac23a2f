using Tekla.Structures.Plugins;

namespace ObroTra
{
    /// <summary>
    /// The plug-in's data, written from what TeklaModelPlugin reads: for
    /// each of the ten groups the side list, the bevel and holes choices and the opening size, and
    /// the face to cut. The dialog's attribute names are hidden strings, so these fields carry
    /// plain names of their own.
    /// </summary>
    public class PluginData
    {
        [StructuresField("sidesTBox1String")]
        public string sidesTBox1String;

        [StructuresField("sidesTBox2String")]
        public string sidesTBox2String;

        [StructuresField("sidesTBox3String")]
        public string sidesTBox3String;

        [StructuresField("sidesTBox4String")]
        public string sidesTBox4String;

        [StructuresField("sidesTBox5String")]
        public string sidesTBox5String;

        [StructuresField("sidesTBox6String")]
        public string sidesTBox6String;

        [StructuresField("sidesTBox7String")]
        public string sidesTBox7String;

        [StructuresField("sidesTBox8String")]
        public string sidesTBox8String;

        [StructuresField("sidesTBox9String")]
        public string sidesTBox9String;

        [StructuresField("sidesTBox10String")]
        public string sidesTBox10String;

        [StructuresField("bevelCBox1Value")]
        public int bevelCBox1Value;

        [StructuresField("bevelCBox2Value")]
        public int bevelCBox2Value;

        [StructuresField("bevelCBox3Value")]
        public int bevelCBox3Value;

        [StructuresField("bevelCBox4Value")]
        public int bevelCBox4Value;

        [StructuresField("bevelCBox5Value")]
        public int bevelCBox5Value;

        [StructuresField("bevelCBox6Value")]
        public int bevelCBox6Value;

        [StructuresField("bevelCBox7Value")]
        public int bevelCBox7Value;

        [StructuresField("bevelCBox8Value")]
        public int bevelCBox8Value;

        [StructuresField("bevelCBox9Value")]
        public int bevelCBox9Value;

        [StructuresField("bevelCBox10Value")]
        public int bevelCBox10Value;

        [StructuresField("holesCBox1Value")]
        public int holesCBox1Value;

        [StructuresField("holesCBox2Value")]
        public int holesCBox2Value;

        [StructuresField("holesCBox3Value")]
        public int holesCBox3Value;

        [StructuresField("holesCBox4Value")]
        public int holesCBox4Value;

        [StructuresField("holesCBox5Value")]
        public int holesCBox5Value;

        [StructuresField("holesCBox6Value")]
        public int holesCBox6Value;

        [StructuresField("holesCBox7Value")]
        public int holesCBox7Value;

        [StructuresField("holesCBox8Value")]
        public int holesCBox8Value;

        [StructuresField("holesCBox9Value")]
        public int holesCBox9Value;

        [StructuresField("holesCBox10Value")]
        public int holesCBox10Value;

        [StructuresField("openingSizeTBox1Value")]
        public double openingSizeTBox1Value;

        [StructuresField("openingSizeTBox2Value")]
        public double openingSizeTBox2Value;

        [StructuresField("openingSizeTBox3Value")]
        public double openingSizeTBox3Value;

        [StructuresField("openingSizeTBox4Value")]
        public double openingSizeTBox4Value;

        [StructuresField("openingSizeTBox5Value")]
        public double openingSizeTBox5Value;

        [StructuresField("openingSizeTBox6Value")]
        public double openingSizeTBox6Value;

        [StructuresField("openingSizeTBox7Value")]
        public double openingSizeTBox7Value;

        [StructuresField("openingSizeTBox8Value")]
        public double openingSizeTBox8Value;

        [StructuresField("openingSizeTBox9Value")]
        public double openingSizeTBox9Value;

        [StructuresField("openingSizeTBox10Value")]
        public double openingSizeTBox10Value;

        [StructuresField("frontBackCBoxValue")]
        public int frontBackCBoxValue;
    }
}
