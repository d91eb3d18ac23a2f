/*
 * A point that carries its 3D distance to a second point, measured once when it is built, and that
 * sorts by that distance.
 */
using System;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using pelnovel;

	class DistancePoint : Point, IComparable<DistancePoint>
	{
		public double Length
        {
            get{ return this.length;}
            protected set{ this.length = value;}
        }
        double length;
		
        public DistancePoint(Point point, Point otherPoint):base(point)
		{
            Length = Geo.GetDistanceBeetveenTwoPoints3D(point, otherPoint);
		}

		public int CompareTo(DistancePoint other)
		{
			// Convert.ToInt32 rounds the difference to the nearest whole number, so distances of
			// 10.4 and 10.0 give 0.4, which rounds to 0, and the two points compare as equal.
			return Convert.ToInt32(this.Length - other.Length);
		}
	}
