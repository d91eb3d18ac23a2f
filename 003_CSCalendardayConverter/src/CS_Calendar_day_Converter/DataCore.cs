/*
 * Holds one model object's scheduling values and turns them into a grid row. CompareTo orders
 * records by whichever field Core.orderIndex selects, and hands the greater-than test to the
 * static IsBigger helpers, so a sort follows the chosen column. GetDataRow formats the same
 * fields, in a fixed nine-column order, for display.
 */
using System;
using System.Collections.Generic;
using Tekla.Structures.Model;

namespace CS_Calendar_day_Converter
{
	public class DataCore : IComparable<DataCore>
	{
		#region Members

		public ModelObject part;
		
		public int order = 0;
		public int id = 0;
		public string name = "";
		public string selection = "";
		public int? classPart = 0;
		public double activityTime = 0.0;
		public int dayNr= 0;
		public DateTime? calendarDay = null;

		public double restTime = 0.0;
		public bool restTimeShow = false;

		bool _isValid;

		public bool IsValid {
			get { return _isValid; }
			set { _isValid = value; }
		}
		
		#endregion

		/// <summary>
		/// Copies every field; part is copied as the same object reference, so both records point
		/// at one model object.
		/// </summary>
		public DataCore(DataCore other)
		{
			this.activityTime = other.activityTime;
			this.calendarDay =  other.calendarDay;
			this.classPart = other.classPart;
			this.dayNr = other.dayNr;
			this.id = other.id;
			this.name = other.name;
			this.order = other.order;
			this.part = other.part;
			this.selection =other.selection;
			this.restTime = other.restTime;
			this.restTimeShow = other.restTimeShow;
			this.IsValid = other.IsValid;
		}
		/// <summary>
		/// Starts an invalid record with every value zeroed or empty and no calendar day.
		/// </summary>
		public DataCore(ModelObject modelObject)
		{
			part = modelObject;
			IsValid = false;
			order = 0;
			id = 0;
			name = "";
			selection = "";
			classPart = 0;
			activityTime = 0.0;
			dayNr = 0;
			calendarDay = null;

			restTime = 0.0;
			restTimeShow = false;
		}

		#region IComparable
		public int CompareTo(DataCore other)
		{
			// Index values 0 to 7 choose the field; any other value makes every pair compare
			// equal.
			switch (Core.orderIndex)
			{
				case 0: // Order
					if (this.order == other.order)
					{
						return 0;
					}
					if (IsBiggerOrder(this,other))
					{
						return 1;
					}
					return -1;
				case 1: //ID
					if (id == other.id)
					{
						return 0;
					}
					if (IsBiggerID(this, other))
					{
						return 1;
					}
					return -1;
				case 2://Name
					if (name == other.name)
					{
						return 0;
					}
					if (IsBiggerName(this, other))
					{
						return 1;
					}
					return -1;
				case 3://Selection
					if (selection == other.selection)
					{
						return 0;
					}
					if (IsBiggerSelection(this, other))
					{
						return 1;
					}
					return -1;
				case 4://Class
					// Nullable comparison: two nulls are equal; a value is bigger than a null.
					if (classPart == other.classPart)
					{
						return 0;
					}
					if (IsBiggerClass(this, other))
					{
						return 1;
					}
					return -1;
				case 5://Assembly Time
					if(activityTime == other.activityTime)
					{
						return 0;
					}
					if (IsBiggerAssemblyTime(this, other))
					{
						return 1;
					}
					return -1;
				case 6://Min Assembly Day
					if (dayNr == other.dayNr)
					{
						return 0;
					}
					if (IsBiggerAssemblyDay(this, other))
					{
						return 1;
					}
					return -1;
				case 7://Cal Day
					// True when both days hold the same date or both are null; the case where only
					// one is null falls through to IsBiggerCalendarDay.
					bool al = (calendarDay.HasValue 
					          && other.calendarDay.HasValue
					          && (calendarDay.GetValueOrDefault() == other.calendarDay.GetValueOrDefault())
					          || (!calendarDay.HasValue && !other.calendarDay.HasValue));
					if (al )
					{
						return 0;
					}
					if (IsBiggerCalendarDay(this, other))
					{
						return 1;
					}
					return -1;
			}
			return 0;
		}
		#endregion

		#region other methods
		public static bool IsBiggerOrder(DataCore a, DataCore b)
		{
			return a.order > b.order;
		}
		public static bool IsBiggerID(DataCore a, DataCore b)
		{
			return a.id> b.id;
		}
		public static bool IsBiggerName(DataCore a, DataCore b)
		{
			// string.Compare uses the current culture here, and a null name sorts before any
			// non-null one.
			int dif = string.Compare(a.name,b.name);

			return dif>0;
		}
		public static bool IsBiggerSelection(DataCore a, DataCore b)
		{
			int dif = string.Compare(a.selection, b.selection);
			return dif> 0;
		}
		public static bool IsBiggerClass(DataCore a, DataCore b)
		{
			// A null is never bigger; a value is bigger than a null.
			if (a.classPart.HasValue && (!b.classPart.HasValue || a.classPart > b.classPart))
				return true;
			
			return false;
		}
		public static bool IsBiggerAssemblyTime(DataCore a, DataCore b)
		{
			return (a.activityTime > b.activityTime);
		}
		public static bool IsBiggerAssemblyDay(DataCore a, DataCore b)
		{
			return a.dayNr > b.dayNr;
		}
		/// <summary>
		/// A missing day counts as smaller than a set day: only a null gives false, only b null
		/// gives true, and the both-null case is settled in CompareTo before this is reached.
		/// </summary>
		public static bool IsBiggerCalendarDay(DataCore a, DataCore b)
		{
			bool aHasValue = a.calendarDay.HasValue;
			bool bHasValue = b.calendarDay.HasValue;

			if (!aHasValue && bHasValue)
				return false;

			if (!aHasValue || !bHasValue)
				return true;
			
			// Both values exist at this point, so the DateTime.Now fallback is never taken.
			return DateTime.Compare(a.calendarDay.GetValueOrDefault(DateTime.Now), b.calendarDay.GetValueOrDefault(DateTime.Now))>0;
		}
		#endregion
		/// <summary>
		/// Returns cells in grid column order: order, id, name, selection, class, activity time,
		/// day number, date, rest time.
		/// </summary>
		public object[] GetDataRow()
		{
			string date = "";
			// A missing calendar day becomes an empty string instead of a yyyy-MM-dd date.
			if (calendarDay.HasValue)
			{
				date = calendarDay.Value.ToString("yyyy-MM-dd");
			}

			// Rest time uses the current culture's number format, so 2.5 may show as "2.5" or
			// "2,5"; it is blanked when restTimeShow is false.
			string rtStrig = restTime.ToString();
			if (!restTimeShow)
			{
				rtStrig = string.Empty;
			}

			var myStruct = new object[]
			{
				order,
				id,
				name,
				selection,
				classPart,
				activityTime,
				dayNr,
				date,
				rtStrig
			};

			return myStruct;
		}
	}
}
