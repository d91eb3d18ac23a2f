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
                string output = null;
                Type type = value.GetType();

                // A value with no named field yields null fi and the next call throws.
                System.Reflection.FieldInfo fi = type.GetField(value.ToString());
                //Get StringValueAttribut array from enum type
                ReportNameAttribute[] attrs = fi.GetCustomAttributes(typeof(ReportNameAttribute), false) as ReportNameAttribute[];
                if (attrs.Length > 0)
                    output = attrs[0].ReportName;

                return output;
            }
        }
        #endregion

        #region Enums
        private enum AssemblyAttribute
        {
            /// <summary>
            /// ReportName strings are the property names written to the model, so they must match
            /// the names defined there exactly.
            /// </summary>
            [ReportName("ACN")]
            AssemblyControlNumber,
            [ReportName("assembly-time")]
            AssemblyTime,
            [ReportName("assembly_day_nr")]
            AssemblyDayNumber,
            [ReportName("PLANNED_START_(E)")]
            PlannedStartErectionNote,
        }

        private enum NoteAttribute
        {
            [ReportName("UDA")]
            Uda,
            [ReportName("ACN")]
            ControlNumber,
            [ReportName("comment")]
            Comment,
        }

        private enum FirstRuleOption
        {
            [ReportName("UDA")]
            Uda,
            [ReportName("engineering_time")]
            EngineeringTime,
            [ReportName("detailing_time")]
            DetailingTime,
            [ReportName("assembly_time")]
            AssemblyTime,
            [ReportName("production_time")]
            ProductionTime,
            [ReportName("shipment_time")]
            ShipmentTime,

            /// <summary>
            /// The Alt member carries the same ReportName as AssemblyTime, so both resolve to one
            /// property.
            /// </summary>
            [ReportName("assembly_time")]
            AssemblyTimeAlt,
        }
        private enum DayNumberAttribute
        {
            [ReportName("UDA")]
            Uda,
            [ReportName("engineering_day_nr")]
            EngineeringDayNumber,
            [ReportName("detailing_day_nr")]
            DetailingDayNumber,
            [ReportName("assembly_day_nr")]
            AssemblyDayNumber,
            [ReportName("production_day_nr")]
            ProductionDayNumber,
            [ReportName("shipment_day_nr")]
            ShipmentDayNumber,

            /// <summary>
            /// Shares its ReportName with AssemblyDayNumber; both read and write the same property.
            /// </summary>
            [ReportName("assembly_day_nr")]
            AssemblyDayNumberAlt,
        }

        /// <summary>
        /// Planned and actual entries alternate for each phase in the order engineering, detailing,
        /// fabrication, shipping, erection.
        /// </summary>
        private enum StartDateAttribute
        {
            [ReportName("UDA")]
            Uda,
            [ReportName("PLANNED_START_(ENG)")]
            PlannedStartEngineering,
            [ReportName("ACTUAL_START_(ENG)")]
            ActualStartEngineering,
            [ReportName("PLANNED_START_(DET)")]
            PlannedStartDetailing,
            [ReportName("ACTUAL_START_(DET)")]
            ActualStartDetailing,
            [ReportName("PLANNED_START_(F)")]
            PlannedStartFabrication,
            [ReportName("ACTUAL_START_(F)")]
            ActualStartFabrication,
            [ReportName("PLANNED_START_(S)")]
            PlannedStartShipping,
            [ReportName("ACTUAL_START_(S)")]
            ActualStartShipping,
            [ReportName("PLANNED_START_(E)")]
            PlannedStartErection,
            [ReportName("ACTUAL_START_(E)")]
            ActualStartErection,

        }
        private enum FilterMode
        {
            OptionFirst,
            OptionSecond,
            OptionThird
        }
        #endregion

        #region Action
        private delegate void NumberSelectedHandler(int number);
        public delegate void CloseDialog();
        public delegate void firstSelected(int i);
        public delegate void selectedNewPart();
        public delegate void newLoadModel();

        /// <summary>
        /// Throws if no handler has been assigned to closeDialogDelegate.
        /// </summary>
        private void OnCloseDialog()
        {
            this.closeDialogDelegate();
        }

        private void OnSelectedNewPart()
        {
            this.selectedNewPartDelegate();
        }

        private void OnNewModelLoad()
        {
            this.newModelLoadDelegate();
        }
        #endregion
    }
}
