/*
 * Wraps a BooleanPart with a canBeExported flag that starts true; the part can be replaced only by
 * derived classes, while any caller can clear the flag.
 */
using Tekla.Structures.Model;


namespace CS_BTL_Export__BELVATOR_
{
    public class CutForExport
    {
        // variables
        public bool canBeExported;

        // properties
        private BooleanPart booleanPartValue { get; set; }
        public BooleanPart booleanPart
        {
            get { return this.booleanPartValue; }
            protected set { booleanPartValue = value; }
        }

        // constructors
        public CutForExport( BooleanPart inputBooleanPart )
        {
            this.canBeExported = true;
            this.booleanPart = inputBooleanPart;
        }
    }
}
