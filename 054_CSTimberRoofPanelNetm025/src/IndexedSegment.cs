/*
 * A line segment between two entries of a panel point list that keeps the indices it was taken
 * from, a midpoint worked out once, and a flip flag that starts false.
 */
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using pelnovel;

	class IndexedSegment : LineSegment
	{
        /// <summary>
        /// Set only in the constructor, so it keeps the old value if Point1 or Point2 is changed
        /// later.
        /// </summary>
        public Point MidPoint
        {
            get{ return this.midPoint;}
            set{ this.midPoint = value;}
        }
        Point midPoint;
		
		/// <summary>
		/// The constructor sets this to false, and nothing in this class swaps the points or
		/// indices when it changes.
		/// </summary>
		public bool IsFlipped 
		{
            get{ return this.isFlipped;}
            set{ this.isFlipped = value;}
        }
        bool isFlipped = false;
		
		public int StartIndex 
        {
            get{ return this.startIndex;}
            protected set{ this.startIndex = value;}
        }
        int startIndex = 0;
		
		public int EndIndex 
        {
            get{ return this.endIndex;}
            protected set{ this.endIndex = value;}
        }	
        int endIndex = 0;

		/// <summary>
		/// Both indices must be within the list, or the list indexer throws; equal indices give a
		/// segment of zero length whose midpoint is that point.
		/// </summary>
		public IndexedSegment(System.Collections.Generic.List<PanelShapes.PanelPoint> points, int startIndex, int endIndex)
		{
			base.Point1 = points[startIndex];
			
			base.Point2 = points[endIndex];
			
			IsFlipped = false;
			
			StartIndex = startIndex;
			
			EndIndex = endIndex;

            MidPoint = Geo.GetCenterPoint3D(base.Point1, base.Point2);
		}
	}
