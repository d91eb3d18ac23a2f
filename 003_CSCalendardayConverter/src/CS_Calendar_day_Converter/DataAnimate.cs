/*
 * Pairs a DataCore record with its row position in a table; the parameterless constructor marks
 * the pair as empty with a null Core and position -1.
 */
namespace CS_Calendar_day_Converter
{
	public class DataAnimate
	{
		private DataCore _data;
		private int _pozitionInTable;

		public DataCore Core {
			get { return _data; }
			protected set { _data = value; }
		}

		public int pozitionInTable {
			get { return _pozitionInTable; }
			protected set { _pozitionInTable = value; }
		}
	
		
		public DataAnimate()
		{
			Core = null;
			pozitionInTable = -1;
		}

		public DataAnimate(DataCore _data, int _index)
		{
			this.Core = _data;
			this.pozitionInTable = _index;
		}
	}
}
