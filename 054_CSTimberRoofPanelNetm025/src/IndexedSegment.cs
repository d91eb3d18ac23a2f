using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using pelnovel;

	/// <summary>
	/// This is a line segment between two entries of a point list that also keeps their indices in
	/// that list. The midpoint is computed once when the segment is built. It is not recomputed if
	/// Point1 or Point2 change later.
	/// </summary>
	class IndexedSegment : LineSegment
	{
        public Point MidPoint
        {
            get{ return this.midPoint;}
            set{ this.midPoint = value;}
        }
        Point midPoint;
		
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
		/// Both indices must be valid for the list you pass in. Otherwise the indexer throws.
		/// </summary>
		public IndexedSegment(System.Collections.Generic.List<PanelShapes.PanelPoint> id, int ix1, int ix2)
		{
			base.Point1 = id[ix1];
			
			base.Point2 = id[ix2];
			
			IsFlipped = false;
			
			StartIndex = ix1;
			
			EndIndex = ix2;

            MidPoint = Geo.GetCenterPoint3D(base.Point1, base.Point2);
		}
	}
