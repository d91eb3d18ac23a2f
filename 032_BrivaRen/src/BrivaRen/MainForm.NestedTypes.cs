/*
 * Declares the private helper types that MainForm uses for its weld and part numbering. Plain
 * record classes carry a weld, a part group, a number range, a part or an assembly. Small filter
 * classes hold one value and expose a Matches method that compares it with an entry's stored id.
 * Delegate types match methods that show an exception dialog or a message box, and an option
 * struct keeps a set flag beside its value and UDA type.
 */
using System.Collections.Generic;
using Tekla.Structures.Model;

namespace BrivaRen
{
    public partial class MainForm : Tekla.Structures.Dialog.ApplicationFormBase
    {
        /// <summary>
        /// The weld's int id is kept beside the weld object, so the filters can compare plain ids
        /// rather than weld references.
        /// </summary>
        private class WeldEntry
        {
            public BaseWeld Weld;
            public int WeldId;
            public int Position;
            public int Index;
            public int Total;
            public bool IsNumbered;
        }

        /// <summary>
        /// PartId is the key that PartIdFilter compares against; PartIds and Parts are separate
        /// lists that nothing here keeps in step.
        /// </summary>
        private class PartGroup
        {
            public int PartId;
            public List<int> PartIds;
            public List<Part> Parts;
        }

        private class NumberRecord
        {
            public int StartValue;
            public int NextValue;
        }

        private class PartItem
        {
            public int PartNumber;
            public Part Part;
            public bool IsAssigned;
        }

        private class AssemblyInfo
        {
            public Assembly Assembly;
            public Part MainPart;
            public List<Part> Parts;
        }

        /// <summary>
        /// Put between the form's title and the word "Cancel" in the progress dialog's title.
        /// </summary>
        internal const string NAMESPACE_CORE_STR = " - ";

        /// <summary>
        /// Predicates for the List.FindIndex calls of the weld numbering: a weld entry by its id or
        /// by its weld, a part group by its group value.
        /// </summary>
        private class WeldIdFilter
        {
            public int WeldId;
            public bool Matches(WeldEntry entry) { return entry.WeldId == this.WeldId; }
        }

        private class ExistingWeldFilter
        {
            public BaseWeld Weld;
            /// <summary>
            /// Weld must be assigned before Matches runs because it reads Weld.Identifier.ID; two
            /// different weld objects with the same id count as a match.
            /// </summary>
            public bool Matches(WeldEntry entry) { return entry.WeldId == this.Weld.Identifier.ID; }
        }

        private class TargetWeldFilter
        {
            public BaseWeld Weld;
            public bool Matches(WeldEntry entry) { return entry.WeldId == this.Weld.Identifier.ID; }
        }

        private class PartIdFilter
        {
            public int PartId;
            public bool Matches(PartGroup group) { return group.PartId == this.PartId; }
        }

        public delegate void DelegateShowExceptionDialog(string exceptionMessage, ExceptionDialogBox.ExceptionDialogBoxButtons buttons);

        public delegate void DelegateShowMessageBox(string text);

        /// <summary>
        /// As a struct, OptionItem is copied on assignment, so changing a copy leaves the original
        /// unchanged; IsSet records whether the option was given, apart from its Value.
        /// </summary>
        private struct OptionItem
        {
            public bool IsSet;
            public string Value;
            public AppStrings.UdaType Uda;
        }
    }
}
