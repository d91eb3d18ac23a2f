/*
 * Builds the default column layout for the assembly report: eleven columns, each with a bool flag
 * and an int position.
 */
using System.Collections.Generic;

namespace RevisionToolReport
{
	public class AssemblyHeader
	{
		public bool assemblyCount;
		public int assemblyCountPosition;
		public bool boltChanged;
		public int boltChangedPosition;
		public bool changed;
		public int changedPosition;
		public bool id;
		public int idPosition;
		public bool moved;
		public int movedPosition;
		public bool name;
		public int namePosition;
		public bool newOrigin;
		public int newOriginPosition;
		public bool posNumber;
		public int posNumberPosition;
		public bool prefix;
		public int prefixPosition;
		public bool startNumber;
		public int startNumberPosition;
		public bool weldChanged;
		public int weldChangedPosition;

		/// <summary>
		/// Sets every flag true, gives positions 0 to 10, and appends eleven localized header texts
		/// to assemblyOrderList in key order. Existing entries stay ahead of them, so index n
		/// matches position n only for an empty list.
		/// </summary>
		public AssemblyHeader(ref List<string> assemblyOrderList)
		{
			id = newOrigin = name = posNumber = prefix = startNumber = true;
			moved = changed = weldChanged = boltChanged = assemblyCount = true;

			idPosition = 0;
			newOriginPosition = 1;
			namePosition = 2;
			posNumberPosition = 3;
			prefixPosition = 4;
			startNumberPosition = 5;
			movedPosition = 6;
			changedPosition = 7;
			weldChangedPosition = 8;
			boltChangedPosition = 9;
			assemblyCountPosition = 10;

			// Keys 8216 and 8219 come first here, as in the part and bolt headers, beside the id
			// and newOrigin columns at positions 0 and 1.
			int[] columnKeys = { 8216, 8219, 9542, 9556, 9567, 9574, 9579, 9594, 9487, 31309, 17904 };
			foreach (int columnKey in columnKeys)
			{
				assemblyOrderList.Add(ResourceLoader.GetSharedValue(columnKey));
			}
		}
	}
}
