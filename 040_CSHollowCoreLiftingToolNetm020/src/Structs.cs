/*
 * Holds two helpers: PointSorter, which orders Tekla points along one axis chosen by a string key,
 * and LiftingDevice, which stores one device's settings. LiftingDevice turns its integer
 * up-direction code into a fixed vector and offers a dialog that writes a chosen attribute file's
 * name into a text box.
 */
namespace CS_Hollow_Core_Lifting_Tool_Net_m020
{
    using System;
    using System.Windows.Forms;
    using Tekla.Structures.Geometry3d;

    public class PointSorter : System.Collections.Generic.IComparer<Point>
    {
        private string _coordinate;

        public PointSorter(string coord)
        {
            _coordinate = coord;
        }
        public int Compare(Point p1, Point p2)
        {
            // Keys are matched case-sensitively, for example "Xasc" (or "X") on X ascending or "Zdesc"
            // on Z descending.
            if (_coordinate == "Xasc" || _coordinate == "X")
                return p1.X.CompareTo(p2.X);
            if (_coordinate == "Xdesc")
                return p2.X.CompareTo(p1.X);
            if (_coordinate == "Yasc" || _coordinate == "Y")
                return p1.Y.CompareTo(p2.Y);
            if (_coordinate == "Ydesc")
                return p2.Y.CompareTo(p1.Y);
            if (_coordinate == "Zasc" || _coordinate == "Z")
                return p1.Z.CompareTo(p2.Z);
            if (_coordinate == "Zdesc")
                return p2.Z.CompareTo(p1.Z);
            // An unrecognised key makes every pair compare equal, so a sort with this comparer
            // leaves the points in no defined order.
            return 0;
        }
    }

    public class LiftingDevice
    {
        #region Public Fields
        public string deviceName;
        public string attrFileName;
        /// <summary>
        /// Code from 0 to 5 read by GetUpDirection; other values fall back to +X.
        /// </summary>
        public int upDirection;
        public int rotation;
        public double rotationValue;
        public int atDepth;
        public double atDepthValue;
        public int onPlane;
        public double onPlaneValue;
        public double offsetX;
        public double offsetY;
        public double offsetZ;
        #endregion

        public LiftingDevice(string name, string file)
        {
            deviceName = name;
            attrFileName = file;
        }

        public Vector GetUpDirection(Vector xAxis, Vector yAxis, Vector zAxis)
        {
            // Also serves as the result for codes outside 0–5.
            Vector upDir = new Vector(1, 0, 0);

            // The axis arguments are not used, so the result is always in global coordinates, for
            // example code 3 gives (0, -1, 0).
            switch (upDirection)
            {
                case 0: upDir = new Vector(0, 0, 1); break;
                case 1: upDir = new Vector(0, 0, -1); break;
                case 2: upDir = new Vector(0, 1, 0); break;
                case 3: upDir = new Vector(0, -1, 0); break;
                case 4: upDir = new Vector(1, 0, 0); break;
                case 5: upDir = new Vector(-1, 0, 0); break;
            }

            // Scales the vector to length 1000, so code 3 returns (0, -1000, 0).
            upDir.Normalize(1000);

            return upDir;

        }

        public static void SetPropertiesFileName(ref TextBox txtFileName)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "Attribute files|*.xml";
            openFileDialog1.Title = "Select a Attribute File";

            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Strips the extension from the file name, so "lift.xml" becomes "lift".
                txtFileName.Text = openFileDialog1.SafeFileName.Substring(0, openFileDialog1.SafeFileName.LastIndexOf('.'));
                txtFileName.Select();
            }
        }
    }
}
