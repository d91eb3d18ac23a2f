/*
 * Holds a list of name/value string pairs in which each name appears at most once. AddNewAtribut
 * scans the list and silently drops an entry whose name is already present, so the first value
 * added for a name is the one kept.
 */
using System;
using System.Collections.Generic;

namespace CS_BlindAtributes
{
	public class BlindAtributes
	{
		public List<BlindAtribute> atributies { get; protected set; }

		public BlindAtributes()
		{
			atributies = new List<BlindAtribute>();
		}

		public void AddNewAtribut(BlindAtribute atribut)
		{
			bool alreadyCreated = false;
			foreach (BlindAtribute i in atributies) if (i.name == atribut.name)
				{
					alreadyCreated = true;
					break;
				}

			if (alreadyCreated)
				return;

			atributies.Add(atribut);
		}

		public class BlindAtribute : IComparable<BlindAtribute>
		{
			public string name { get; set; }
			public string value { get; set; }

			public BlindAtribute() : this("", "") { }
			public BlindAtribute(string nameAtribute, string valueAtribute)
			{
				name = nameAtribute;
				value = valueAtribute;
			}
			public int CompareTo(BlindAtribute other)
			{
				// String.Compare with two strings compares by the current culture, and a null name
				// sorts before any string.
				return String.Compare(this.name, other.name);
			}
		}

	}
}
