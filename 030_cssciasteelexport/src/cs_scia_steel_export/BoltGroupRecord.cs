/*
 * Turns one bolt group into an export row. The constructor reads nine column settings from one
 * configuration section and registers them with ConfigBase. It then fills the id, weight, length
 * and material from the bolt group itself. AssemblyRecord later copies the id, weight and length
 * from this record and queries its BoltGroup for a quantity, so this record must be built first.
 * Quantity, grade, note, comment and remark are registered but not filled here.
 */
using System;
using Tekla.Structures.Model;

namespace cs_scia_steel_export
{
	internal class BoltGroupRecord : ConfigBase, IComparable<BoltGroupRecord>
	{
		private BoltGroup boltGroup;

		private TruncatedText id;

		private RoundedDouble weight;

		private RoundedDouble length;

		private TruncatedInteger quantity;

		private TruncatedText grade;

		private TruncatedText note;

		private TruncatedText material;

		private TruncatedText comment;

		private TruncatedText remark;

		/// <summary>
		/// Kept so later callers can read further report properties from the same bolt group; only
		/// this class or a subclass can replace it.
		/// </summary>
		public BoltGroup BoltGroup
		{
			get
			{
				return boltGroup;
			}
			protected set
			{
				boltGroup = value;
			}
		}

		public TruncatedText Id
		{
			get
			{
				return id;
			}
			set
			{
				id = value;
			}
		}

		public RoundedDouble Weight
		{
			get
			{
				return weight;
			}
			set
			{
				weight = value;
			}
		}

		public RoundedDouble Length
		{
			get
			{
				return length;
			}
			set
			{
				length = value;
			}
		}

		public TruncatedInteger Quantity
		{
			get
			{
				return quantity;
			}
			set
			{
				quantity = value;
			}
		}

		public TruncatedText Grade
		{
			get
			{
				return grade;
			}
			set
			{
				grade = value;
			}
		}

		public TruncatedText Note
		{
			get
			{
				return note;
			}
			set
			{
				note = value;
			}
		}

		public TruncatedText Material
		{
			get
			{
				return material;
			}
			set
			{
				material = value;
			}
		}

		public TruncatedText Comment
		{
			get
			{
				return comment;
			}
			set
			{
				comment = value;
			}
		}

		public TruncatedText Remark
		{
			get
			{
				return remark;
			}
			set
			{
				remark = value;
			}
		}

		public BoltGroupRecord(ExportSettings settings, BoltGroup group)
		{
			IniFile.IniFile iniFile = settings.ConfigFile;
			Id = new TruncatedText(ReadColumnSetting(iniFile, ResourceLoader.LookupString(10913), ResourceLoader.LookupString(11092), 40));
			Weight = new RoundedDouble(ReadColumnSetting(iniFile, ResourceLoader.LookupString(10913), ResourceLoader.LookupString(11078), 5), -1);
			Length = new RoundedDouble(ReadColumnSetting(iniFile, ResourceLoader.LookupString(10913), ResourceLoader.LookupString(11087), 5), -1);
			Quantity = new TruncatedInteger(ReadColumnSetting(iniFile, ResourceLoader.LookupString(10913), ResourceLoader.LookupString(11123), 8));
			Grade = new TruncatedText(ReadColumnSetting(iniFile, ResourceLoader.LookupString(10913), ResourceLoader.LookupString(9493), 6));
			Note = new TruncatedText(ReadColumnSetting(iniFile, ResourceLoader.LookupString(10913), ResourceLoader.LookupString(11133), 20));
			Material = new TruncatedText(ReadColumnSetting(iniFile, ResourceLoader.LookupString(10913), ResourceLoader.LookupString(9700), 250));
			Comment = new TruncatedText(ReadColumnSetting(iniFile, ResourceLoader.LookupString(10913), ResourceLoader.LookupString(9700), 250));
			Remark = new TruncatedText(ReadColumnSetting(iniFile, ResourceLoader.LookupString(10913), ResourceLoader.LookupString(9700), 250));
			RegisterFields(new FieldBase[9] { Id, Weight, Length, Quantity, Grade, Note, Material, Comment, Remark });
			// Stored before any field is filled because every read below goes through BoltGroup.
			BoltGroup = group;
			// The id is the model identifier number as text, so an ID of 1234 becomes "1234".
			Id.Text = BoltGroup.Identifier.ID.ToString();
			double number = 0.0;
			BoltGroup.GetReportProperty(ResourceLoader.LookupString(11108), ref number);
			Weight.Value = number;
			// Reset between queries so a length the model does not report stays 0 instead of
			// inheriting the weight.
			number = 0.0;
			BoltGroup.GetReportProperty(ResourceLoader.LookupString(9638), ref number);
			Length.Value = number;
			string text = string.Empty;
			BoltGroup.GetReportProperty(ResourceLoader.LookupString(11117), ref text);
			Material.Text = text;
		}

		/// <summary>
		/// Ids compare as text, not as numbers: "10" sorts before "9" because '1' precedes '9'.
		/// </summary>
		public int CompareTo(BoltGroupRecord other)
		{
			return string.Compare(Id.Text, other.Id.Text);
		}

		/// <summary>
		/// Only the id decides; a record with no weight, length or material still counts as set.
		/// </summary>
		public override bool IsSet()
		{
			return Id.HasValue();
		}
	}
}
