using System.Configuration;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;

namespace RevisionToolReport.Properties
{
	[CompilerGenerated]
	[GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
	internal sealed class Settings : ApplicationSettingsBase
	{
		private static Settings defaultInstance;

		public static Settings Default => defaultInstance;

		public Settings()
		{
		}

		static Settings()
		{
			defaultInstance = (Settings)Synchronized(new Settings());
		}
	}
}
