/*
 * Holds the nested helper types of the MainDialog partial class. ReportNameAttribute tags enum
 * members with a report property name, and EnumText.GetReportName reads that name back through
 * reflection, giving null when a member has no tag. The enums tie dialog choices to those property
 * names. FilterMode is an untagged enum. The On... methods invoke delegate fields that must be
 * assigned before they are called.
 */
using System;
using System.Windows.Forms;

using System.Windows;
using System.Linq;


using Tekla.Structures;
using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;
using Tekla.Structures.Datatype;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Filtering;
using Tekla.Structures.Filtering.Categories;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;



namespace CS_Calendar_day_Converter
{
    public partial class MainDialog : ApplicationFormBase
    {
        /// <summary>
        /// Because the field is static readonly, the resource lookup runs once, when the MainDialog
        /// type is first initialized, and every instance shares the result.
        /// </summary>
        private static readonly string SettingsFileName = ResourceLoader.LookupString(23336);

        #region Atributes
        // Attribute in Enum class
        private class ReportNameAttribute : System.Attribute
        {
            private string reportName;

            public ReportNameAttribute(string value)
            {
                reportName = value;
            }

            public string ReportName
            {
                get { return reportName; }
            }
        }

        // Expand ENUM class
        private static class EnumText
        {
            // find out stringvalue attribute and return string
            public static string GetReportName(Enum value)
            {
                // This works like StringEnum.GetStringValue but reads ReportNameAttribute instead,
                // so each enum here has to use this helper to get its property name.
                string output = null;
                Type type = value.GetType();

                System.Reflection.FieldInfo fi = type.GetField(value.ToString());
                //Get StringValueAttribut array from enum type
                ReportNameAttribute[] attrs = fi.GetCustomAttributes(typeof(ReportNameAttribute), false) as ReportNameAttribute[];
                // ReportNameAttribute has no AttributeUsage, so the default allows one instance
                // per member; the first entry is therefore the only one, and a member without it
                // returns null.
                if (attrs.Length > 0)
                    output = attrs[0].ReportName;

                return output;
            }
        }
        #endregion

        #region Enums
        /// <summary>
        /// "ACN" is also the name of NoteAttribute.ControlNumber, and Phase uses the same name as
        /// StartDateAttribute.Option9, so these pairs resolve to the same report property.
        /// </summary>
        private enum AssemblyAttribute
        {
            [ReportName("ACN")]
            Filter,
            [ReportName("assembly_time")]
            SCark,
            [ReportName("assembly_day_nr")]
            SCarkNumber,
            [ReportName("PLANNED_START_(E)")]
            Phase,
        }

        /// <summary>
        /// Uda, the first member, carries "UDA", as do the first members of FirstRuleOption,
        /// DayNumberAttribute and StartDateAttribute.
        /// </summary>
        private enum NoteAttribute
        {
            [ReportName("UDA")]
            Uda,
            [ReportName("ACN")]
            ControlNumber,
            [ReportName("comment")]
            Comment,
        }

        /// <summary>
        /// From the second member on, the names follow the sequence engineering, detailing,
        /// assembly, production, shipment with a _time suffix, which matches the _day_nr names in
        /// DayNumberAttribute by position.
        /// </summary>
        private enum FirstRuleOption
        {
            [ReportName("UDA")]
            Holidays,
            [ReportName("engineering_time")]
            WeekendDays,
            [ReportName("detailing_time")]
            Shift12Hours,
            [ReportName("assembly_time")]
            _4BrigadesInTwoShifts,
            [ReportName("production_time")]
            _3BrigadesInThreeShifts,
            [ReportName("shipment_time")]
            _5BrigadesInThreeShifts,

            /// <summary>
            /// The last member carries the same ReportName as _4BrigadesInTwoShifts, so both resolve to one
            /// property.
            /// </summary>
            [ReportName("assembly_time")]
            _5BrigadesInThreeShifts2,
        }
        /// <summary>
        /// Example: FiveDayInWeek resolves to "detailing_day_nr", which lines up with
        /// FirstRuleOption.Shift12Hours, "detailing_time", at the same position.
        /// </summary>
        private enum DayNumberAttribute
        {
            [ReportName("UDA")]
            Normal,
            [ReportName("engineering_day_nr")]
            SixDayInWeek,
            [ReportName("detailing_day_nr")]
            FiveDayInWeek,
            [ReportName("assembly_day_nr")]
            FourDayInWeek,
            [ReportName("production_day_nr")]
            ThreeDayInWeek,
            [ReportName("shipment_day_nr")]
            TwoDayInWeek,

            /// <summary>
            /// Shares its ReportName with FourDayInWeek; both read and write the same property.
            /// </summary>
            [ReportName("assembly_day_nr")]
            OneDayInWeek,
        }

        /// <summary>
        /// The options alternate between PLANNED_START_ and ACTUAL_START_ for the suffixes (ENG),
        /// (DET), (F), (S) and (E), so odd options are planned dates and even options are actual
        /// dates; Custom is the only "UDA" entry.
        /// </summary>
        private enum StartDateAttribute
        {
            [ReportName("UDA")]
            Custom,
            [ReportName("PLANNED_START_(ENG)")]
            Option1,
            [ReportName("ACTUAL_START_(ENG)")]
            Option2,
            [ReportName("PLANNED_START_(DET)")]
            Option3,
            [ReportName("ACTUAL_START_(DET)")]
            Option4,
            [ReportName("PLANNED_START_(F)")]
            Option5,
            [ReportName("ACTUAL_START_(F)")]
            Option6,
            [ReportName("PLANNED_START_(S)")]
            Option7,
            [ReportName("ACTUAL_START_(S)")]
            Option8,
            [ReportName("PLANNED_START_(E)")]
            Option9,
            [ReportName("ACTUAL_START_(E)")]
            Option10,

        }
        /// <summary>
        /// FilterMode carries no ReportName, so EnumText.GetReportName returns null for it; its
        /// values run from 0 to 3 in declaration order, and None = 0 is the default.
        /// </summary>
        private enum FilterMode
        {
            None,
            All,
            Included,
            Excluded
        }
        #endregion

        #region Action
        /// <summary>
        /// These delegate types define the signatures of the handler fields that the methods below
        /// invoke.
        /// </summary>
        private delegate void NumberSelectedHandler(int number);
        public delegate void CloseDialog();
        public delegate void firstSelected(int i);
        public delegate void selectedNewPart();
        public delegate void newLoadModel();

        /// <summary>
        /// The delegate field is invoked directly, and in C# invoking a null delegate throws
        /// NullReferenceException, so a handler must be assigned before OnCloseDialog runs.
        /// </summary>
        private void OnCloseDialog()
        {
            this.closeDialogDelegate();
        }

        /// <summary>
        /// This has the same precondition as OnCloseDialog, for selectedNewPartDelegate.
        /// </summary>
        private void OnSelectedNewPart()
        {
            this.selectedNewPartDelegate();
        }

        /// <summary>
        /// newModelLoadDelegate must likewise be set before this is called.
        /// </summary>
        private void OnNewModelLoad()
        {
            this.newModelLoadDelegate();
        }
        #endregion
    }
}
