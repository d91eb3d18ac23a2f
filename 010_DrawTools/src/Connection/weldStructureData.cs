/*
 * Holds one weld's description as four public fields: fillet, root face and angle as numbers, and
 * weld size as text.
 */
using Tekla.Structures;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Connection;

namespace Connection
{
	public class weldStructureData
	{
		public double fillet;
		public double RootFace;
		public double Angle;
		public string WeldSize;
	}
}
