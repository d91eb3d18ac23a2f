/*
 * Builds one export row for an assembly and bolt group pair. The constructor reads ten column
 * settings from one configuration section and registers them with ConfigBase. It then fills them
 * from a model object and an already built BoltGroupRecord. The assembly name comes from the model
 * object's assembly. The bolt group id, weight and length are copied from the BoltGroupRecord, and
 * the quantity is read from its bolt group. Records sort by assembly name and count as set only
 * when name, bolt group id and quantity all hold values.
 */
using System;
using Tekla.Structures.Model;

namespace cs_scia_steel_export
{
	internal class AssemblyRecord : ConfigBase, IComparable<AssemblyRecord>
	{
		private TruncatedText assemblyName;

		private TruncatedText boltGroupId;

		private RoundedDouble weight;

		private RoundedDouble length;

		private TruncatedInteger quantity;

		private TruncatedText grade;

		private TruncatedText note;

		private TruncatedText material;

		private TruncatedText comment;

		private TruncatedText remark;

		public TruncatedText AssemblyName
		{
			get
			{
				return assemblyName;
			}
			set
			{
				assemblyName = value;
			}
		}

		public TruncatedText BoltGroupId
		{
			get
			{
				return boltGroupId;
			}
			set
			{
				boltGroupId = value;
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

		public AssemblyRecord(ExportSettings settings, BoltGroupRecord boltGroupRecord, ModelObject modelObject)
		{
			// All ten columns share one configuration section, each with its own key and trailing
			// number (10 for the name, 40 for the bolt group id, 250 for the free-text columns);
			// every field object must exist before it is registered and filled below.
			IniFile.IniFile iniFile = settings.ConfigFile;
			AssemblyName = new TruncatedText(ReadColumnSetting(iniFile, ResourceLoader.LookupString(11030), ResourceLoader.LookupString(9377), 10));
			BoltGroupId = new TruncatedText(ReadColumnSetting(iniFile, ResourceLoader.LookupString(11030), ResourceLoader.LookupString(11092), 40));
			Weight = new RoundedDouble(ReadColumnSetting(iniFile, ResourceLoader.LookupString(11030), ResourceLoader.LookupString(11078), 5), -1);
			Length = new RoundedDouble(ReadColumnSetting(iniFile, ResourceLoader.LookupString(11030), ResourceLoader.LookupString(11087), 5), -1);
			Quantity = new TruncatedInteger(ReadColumnSetting(iniFile, ResourceLoader.LookupString(11030), ResourceLoader.LookupString(9567), 5));
			Grade = new TruncatedText(ReadColumnSetting(iniFile, ResourceLoader.LookupString(11030), ResourceLoader.LookupString(11123), 8));
			Note = new TruncatedText(ReadColumnSetting(iniFile, ResourceLoader.LookupString(11030), ResourceLoader.LookupString(11133), 20));
			Material = new TruncatedText(ReadColumnSetting(iniFile, ResourceLoader.LookupString(11030), ResourceLoader.LookupString(9700), 250));
			Comment = new TruncatedText(ReadColumnSetting(iniFile, ResourceLoader.LookupString(11030), ResourceLoader.LookupString(11008), 250));
			Remark = new TruncatedText(ReadColumnSetting(iniFile, ResourceLoader.LookupString(11030), ResourceLoader.LookupString(11061), 250));
			// Registered before any Text or Value is assigned; the array size must match its ten
			// entries.
			RegisterFields(new FieldBase[10] { AssemblyName, BoltGroupId, Weight, Length, Quantity, Grade, Note, Material, Comment, Remark });
			// An Assembly is used directly and a Part is lifted to its assembly; if that throws,
			// the part path is tried once more, and a second failure leaves assembly null.
			Assembly assembly = null;
			try
			{
				assembly = modelObject as Assembly;
				if (assembly == null)
				{
					assembly = (modelObject as Part)?.GetAssembly();
				}
			}
			catch
			{
				try
				{
					assembly = (modelObject as Part)?.GetAssembly();
				}
				catch
				{
				}
			}
			// With no assembly the name is never assigned here, so AssemblyName keeps whatever its
			// constructor gave it.
			if (assembly != null)
			{
				string text = string.Empty;
				assembly.GetReportProperty(ResourceLoader.LookupString(9604), ref text);
				AssemblyName.Text = text;
			}
			// boltGroupRecord must be non-null and already filled, since its id, weight and length
			// are copied here.
			BoltGroupId.Text = boltGroupRecord.Id.Text;
			Weight.Value = boltGroupRecord.Weight.Value;
			Length.Value = boltGroupRecord.Length.Value;
			// number starts at 0, so 0 is stored when the report property call does not write it.
			int number = 0;
			boltGroupRecord.BoltGroup.GetReportProperty(ResourceLoader.LookupString(11046), ref number);
			Quantity.Value = number;
		}

		/// <summary>
		/// Culture-sensitive comparison of assembly names; other must not be null.
		/// </summary>
		public int CompareTo(AssemblyRecord other)
		{
			return string.Compare(AssemblyName.Text, other.AssemblyName.Text);
		}

		public override bool IsSet()
		{
			if (AssemblyName.HasValue() && BoltGroupId.HasValue())
			{
				return Quantity.HasValue();
			}
			return false;
		}
	}
}
