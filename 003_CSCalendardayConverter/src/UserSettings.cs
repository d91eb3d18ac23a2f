/*
 * Keeps window and column sizes as keyed settings and persists them as XML in the user's local
 * application data folder. The constructor builds each setting with a default and registers it in
 * settindList. LoadSettings overwrites matching entries from the file, and SaveSettings writes
 * every entry back. Each setting converts itself to and from text through the SettingItem
 * virtuals, so loading and saving never handle the value type.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.Globalization;
using System.IO;

internal class UserSettings
{
	#region nested
	/// <summary>
	/// Base for a keyed setting; the base conversions return an empty string and ignore input, so
	/// subclasses supply the real text form.
	/// </summary>
	public class SettingItem
	{
		string m_key;

		public string Key {
			get { return m_key; }
			protected set { m_key = value; }
		}
		
		protected SettingItem(string _code)
		{
			Key = _code;
		}
		
		public virtual string GetStringValue()
		{
			return string.Empty;
		}

		public virtual void SetStringValue(string value)
		{
			
		}
		
	}

	public class IntSetting : SettingItem
	{
		public int Value;

		public IntSetting(string _code, int _defaultValue):base(_code)
		{
			Value = _defaultValue;
		}

		public override string GetStringValue()
		{
			return this.Value.ToString();
		}

		/// <summary>
		/// Text that int.Parse rejects, such as "abc" or an empty value, sets 0 instead of keeping
		/// the default.
		/// </summary>
		public override void SetStringValue(string value)
		{
			try {
				this.Value = int.Parse(value);
			} catch {
				this.Value = 0;
			}
		}
	}

	public class DoubleSetting : SettingItem
	{
		public double Value;

		public DoubleSetting(string _code, double _defaultValue):base(_code)
		{
			Value = _defaultValue;
		}

		public override string GetStringValue()
		{
			// Invariant culture keeps '.' as the decimal separator, so 1.5 round-trips as "1.5"
			// whatever the machine's culture.
			return this.Value.ToString( CultureInfo.InvariantCulture);
		}

		public override void SetStringValue(string value)
		{
			try {
				this.Value = double.Parse(value, CultureInfo.InvariantCulture);
			} catch {
				this.Value = 0d;
			}
		}
	}

	public class TextSetting : SettingItem
	{
		public string Value;

		public TextSetting(string _code, string _defaultValue):base(_code)
		{
			Value = _defaultValue;
		}

		public override string GetStringValue()
		{
			return this.Value;
		}

		public override void SetStringValue(string value)
		{
			this.Value = value;
		}
	}
	#endregion

	/// <summary>
	/// Holds the settings in registration order; SaveSettings writes them in this order and
	/// LoadSettings searches it by Key.
	/// </summary>
	private List<SettingItem> settindList;


	#region lists
	public IntSetting WindowWidth { get; set;}
	public IntSetting WindowHeight { get; set;}
	public IntSetting FirstColumnWidth { get; set;}
	public IntSetting SecondColumnWidth { get; set;}
	public IntSetting ThirdColumnWidth { get; set;}
	public IntSetting FourthColumnWidth { get; set;}
	public IntSetting FifthColumnWidth { get; set;}
	public IntSetting SixthColumnWidth { get; set;}
	public IntSetting SeventhColumnWidth { get; set;}
	public IntSetting EighthColumnWidth { get; set;}
	public IntSetting NinthColumnWidth { get; set;}
	#endregion
	
	/// <summary>
	/// Keys must be unique for loading to reach every item: lookup takes the first item whose Key
	/// matches.
	/// </summary>
	public UserSettings()
	{
		settindList = new List<SettingItem>();
		WindowWidth = new IntSetting("WindowWidth",1130);
		WindowHeight = new IntSetting("WindowHeight",420);
		// The stored key differs from the property name here and in the next four lines; the file
		// is matched by key, so renaming a key makes values saved under the old one stop loading.
		FirstColumnWidth = new IntSetting("OffsetX",108);
		SecondColumnWidth = new IntSetting("OffsetY",108);
		ThirdColumnWidth = new IntSetting("OffsetZ",108);
		FourthColumnWidth = new IntSetting("OffsetXZ",108);
		FifthColumnWidth = new IntSetting("OffsetYZ",108);
		SixthColumnWidth = new IntSetting("SixthColumnWidth",108);
		SeventhColumnWidth = new IntSetting("SeventhColumnWidth",108);
		EighthColumnWidth = new IntSetting("EighthColumnWidth",108);
		NinthColumnWidth = new IntSetting("NinthColumnWidth",108);
		
		settindList.Add(WindowWidth);
		settindList.Add(WindowHeight);
		settindList.Add(FirstColumnWidth);
		settindList.Add(SecondColumnWidth);
		settindList.Add(ThirdColumnWidth);
		settindList.Add(FourthColumnWidth);
		settindList.Add(FifthColumnWidth);
		settindList.Add(SixthColumnWidth);
		settindList.Add(SeventhColumnWidth);
		settindList.Add(EighthColumnWidth);
		settindList.Add(NinthColumnWidth);
	}
	
	public void LoadSettings()
	{
		string path = System.IO.Path.Combine(Application.LocalUserAppDataPath,"settings_v2.xml");
		
		XmlDocument doc;

		FileInfo fInfo = new FileInfo(path);


		// With no file, every setting keeps its constructor default.
		if (fInfo.Exists){
			doc = new XmlDocument();
			// With no resolver, external resources referenced by the XML are not fetched.
			doc.XmlResolver = null;

			doc.LoadXml(System.IO.File.ReadAllText(path));
			
			//position on settings node
			foreach(XmlNode node in doc.ChildNodes) {
				if (node.NodeType != XmlNodeType.Element)
					continue;

				if (node.Name != "settings")
					continue;
			
				//iterate the settings values
				foreach(XmlNode settingNode in node.ChildNodes)
				{
					// The first attribute is taken as the code, which matches the order in which
					// SaveSettings writes the attributes.
					string code = settingNode.Attributes[0].Value;
						
					SettingItem currentSetting = null;
					foreach(SettingItem setting in settindList)
					{
						if (setting.Key == code)
						{
							currentSetting = setting;
							break;
						}
					}
						
					// Codes with no matching setting are ignored; a matching node without a value
					// attribute leaves the current value.
					if (currentSetting != null)
					{
						foreach(XmlAttribute att in settingNode.Attributes)
						{	
							if (att.Name == "value")
							{
								currentSetting.SetStringValue(att.Value);
							}
						}
					}
				}
			}
		}
	}

	public void SaveSettings()
	{
		string path = System.IO.Path.Combine(Application.LocalUserAppDataPath,"settings_v2.xml");
		
		XmlDocument doc = new XmlDocument();
		
		XmlDeclaration xmldecl = doc.CreateXmlDeclaration("1.0", "UTF-8", null);
		// The declaration is appended first so it comes before the settings root element in the
		// saved file.
		XmlNode root = doc.AppendChild(xmldecl);
		
		XmlNode mainNode = doc.CreateElement("settings");
		doc.AppendChild(mainNode);
		
		
		foreach(SettingItem setting in settindList)
		{
			// Each entry becomes a setting element with a code attribute, then a value attribute,
			// e.g. code "WindowWidth" and value "1130" with the defaults.
			XmlNode node = doc.CreateElement("setting");
			XmlAttribute attribute = doc.CreateAttribute("code");
			attribute.Value = setting.Key;
			node.Attributes.Append(attribute);
			attribute = doc.CreateAttribute("value");
							
			string value2 = setting.GetStringValue();
			attribute.Value = value2;
			node.Attributes.Append(attribute);

			mainNode.AppendChild(node);
		}
		
		// Save replaces any existing file at the same path.
		doc.Save(path);
	}
}
