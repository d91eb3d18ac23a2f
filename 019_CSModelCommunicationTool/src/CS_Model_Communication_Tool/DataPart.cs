/*
 * Carries one row of part data: a model object, its order number, identifiers, levels, centre of
 * gravity, material, weight and a set of extra name/value attributes. Every field except the
 * attribute set starts null or empty, and the weight is rounded to a whole number when it is set.
 * Sorting compares two rows on the single column named by the static
 * ModelSynchronizer.ActiveSortColumn, so that field must be set before List.Sort is called.
 * GetRowData turns a row into a fixed array of fourteen cell values.
 */
using System;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;


namespace CS_Model_Communication_Tool
{
	public class DataPart : IComparable<DataPart>
	{
		private Nullable<double> _weight;
		private ModelObject _part;
		private Nullable<int> _orderNumber;
		private Nullable<int> _id;
		private string _assembly;
		private string _partAssembly;
		private string _name;
		private string _selection;
		private Nullable<int> _classPart;
		private Nullable<double> _bottomLevel;
		private Nullable<double> _topLevel;
		private Nullable<double> _COGX;
		private Nullable<double> _COGY;
		private Nullable<double> _COGZ;
		private string _material;
		private CS_BlindAtributes.BlindAtributes _blindAtributes;


		public ModelObject part { get { return _part; } set { _part = value; } }
		public Nullable<int> orderNumber { get { return _orderNumber; } set { _orderNumber = value; } }
		public Nullable<int> ID { get { return _id; } set { _id = value; } }
		public string assembly { get { return _assembly; } set { _assembly = value; } }
		public string partAssembly { get { return _partAssembly; } set { _partAssembly = value; } }
		public string name { get { return _name; } set { _name = value; } }
		public string selection { get { return _selection; } set { _selection = value; } }
		public Nullable<int> classPart { get { return _classPart; } set { _classPart = value; } }
		public Nullable<double> bottomLevel { get { return _bottomLevel; } set { _bottomLevel = value; } }
		public Nullable<double> topLevel { get { return _topLevel; } set { _topLevel = value; } }
		public Nullable<double> COGX { get { return _COGX; } set { _COGX = value; } }
		public Nullable<double> COGY { get { return _COGY; } set { _COGY = value; } }
		public Nullable<double> COGZ { get { return _COGZ; } set { _COGZ = value; } }
		public string material { get { return _material; } set { _material = value; } }
		public Nullable<double> weight
		{
			get { return _weight; }
			set
			{
				// Math.Round uses its default midpoint rule, which rounds halves to even, so 12.5
				// becomes 12 and 13.5 becomes 14.
				if (value.HasValue)
					_weight = Math.Round(value.Value, 0);
				else
					_weight = value;
			}
		}
		public CS_BlindAtributes.BlindAtributes blindAtributes { get { return _blindAtributes; } set { _blindAtributes = value; } }

		public DataPart()
		{
			part = null;
			orderNumber = null;
			ID = null;
			assembly = "";
			partAssembly = "";
			name = "";
			selection = "";
			classPart = null;
			bottomLevel = null;
			topLevel = null;
			COGX = null;
			COGY = null;
			COGZ = null;
			material = "";
			weight = null;
			blindAtributes = new CS_BlindAtributes.BlindAtributes();
		}
		/// <summary>
		/// Wraps a model object, leaving every other field at the defaults set by the parameterless
		/// constructor.
		/// </summary>
		public DataPart(ModelObject modelObject) : this() { part = modelObject; }


		/// <summary>
		/// Returns 0 (equal) whenever either side of a numeric column is null, so a row with a null
		/// value compares equal to every other row and its position after List.Sort is not fixed.
		/// String columns use culture-sensitive String.Compare.
		/// </summary>
		public int CompareTo(DataPart other)
		{
			int result = 0;

			switch (ModelSynchronizer.ActiveSortColumn)
			{
				case ModelSynchronizer.SortColumn.OrderNumber:
					if (orderNumber.HasValue && other.orderNumber.HasValue)
						result = orderNumber.Value - other.orderNumber.Value;
					break;

				case ModelSynchronizer.SortColumn.Id:
					if (ID.HasValue && other.ID.HasValue)
						result = ID.Value - other.ID.Value;
					break;

				case ModelSynchronizer.SortColumn.Assembly:
					result = String.Compare(this.assembly, other.assembly);
					break;

				case ModelSynchronizer.SortColumn.PartAssembly:
					result = String.Compare(this.partAssembly, other.partAssembly);
					break;

				case ModelSynchronizer.SortColumn.Name:
					result = String.Compare(this.name, other.name);
					break;

				case ModelSynchronizer.SortColumn.Selection:
					result = String.Compare(this.selection, other.selection);
					break;

				case ModelSynchronizer.SortColumn.ClassPart:
					if (classPart.HasValue && other.classPart.HasValue)
						result = classPart.Value - other.classPart.Value;
					break;

				case ModelSynchronizer.SortColumn.BottomLevel:
					// Convert.ToInt32 rounds the double difference to the nearest integer, ties to
					// even, so levels closer than 0.5 compare equal: 10.3 - 10.0 = 0.3 gives 0,
					// while 10.0 - 8.5 = 1.5 gives 2.
					if (bottomLevel.HasValue && other.bottomLevel.HasValue)
						result = Convert.ToInt32(bottomLevel.Value - other.bottomLevel.Value);
					break;

				case ModelSynchronizer.SortColumn.TopLevel:
					if (topLevel.HasValue && other.topLevel.HasValue)
						result = Convert.ToInt32(topLevel.Value - other.topLevel.Value);
					break;

				case ModelSynchronizer.SortColumn.CogX:
					if (COGX.HasValue && other.COGX.HasValue)
						result = Convert.ToInt32(COGX.Value - other.COGX.Value);
					break;

				case ModelSynchronizer.SortColumn.CogY:
					if (COGY.HasValue && other.COGY.HasValue)
						result = Convert.ToInt32(COGY.Value - other.COGY.Value);
					break;

				case ModelSynchronizer.SortColumn.CogZ:
					if (COGZ.HasValue && other.COGZ.HasValue)
						result = Convert.ToInt32(COGZ.Value - other.COGZ.Value);
					break;

				case ModelSynchronizer.SortColumn.Material:
					result = String.Compare(this.material, other.material);
					break;

				case ModelSynchronizer.SortColumn.Weight:
					if (weight.HasValue && other.weight.HasValue)
					{
						// Weight maps the difference to -1, 0 or 1 by its sign instead of
						// converting it, so any nonzero difference orders the two rows.
						double m = weight.Value - other.weight.Value;

						if (m < 0)
							result = -1;
						else if (m > 0)
							result = 1;
						else
							result = 0;
					}
					break;

			}



			return result;
		}
		/// <summary>
		/// An ID of -1 yields fourteen empty strings, a blank row. Otherwise it yields the field
		/// values in SortColumn order up to Material, followed by weight. A null ID is not equal to
		/// -1, so it still yields the data row.
		/// </summary>
		public object[] GetRowData()
		{
			return (ID == -1) ? new object[] { "", "", "", "", "", "", "", "", "", "", "", "", "", "" } : new object[] { orderNumber, ID, assembly, partAssembly, name, selection, classPart, bottomLevel, topLevel, COGX, COGY, COGZ, material, weight };
		}
	}
}
