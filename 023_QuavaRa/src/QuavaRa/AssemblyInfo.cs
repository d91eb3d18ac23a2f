using System.Collections;
using System.Collections.Generic;

using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;

namespace QuavaRa
{
    public class AssemblyInfo : BaseProperties
    {
        // Class containing the properties of the assembly
        public Assembly assembly;

        public Part mainPart;

        public List<SlabInfo> slabs;

        public ArrayList concreteParts;

        public TopInFormFace topInFormFace;

        public Tekla.Structures.Geometry3d.Point xDirection;  //Reference Points for Export Element Positions
        public Tekla.Structures.Geometry3d.Point yDirection;
        public Tekla.Structures.Geometry3d.Point origin1stWall;   // Reference Points for 1st & 2nd Lay of Double Wall for Element Positions
        public Tekla.Structures.Geometry3d.Point xDirection1stWall;
        public Tekla.Structures.Geometry3d.Point yDirection1stWall;

        #region Enhancedfields

        private string subTypeString;
        public string typeString
        {
            get { return subTypeString; }
            set { subTypeString = value; }
        }
        private double _doubleWallGap;
        public double doubleWallGap
        {
            get { return _doubleWallGap; }
            set { _doubleWallGap = value; }
        }
        private int _counter;
        public int counter
        {
            get { return _counter; }
            set { _counter = value; }
        }

        #endregion

        //Constructor
        public AssemblyInfo(Assembly assembly)
        {
            this.assembly = assembly;

            concreteParts = new ArrayList();
            slabs = new List<SlabInfo>();
            counter = 0;
        }
        

    }
}
