/*
 * Wraps a boolean part with a public export flag that starts as true.
 */
using Tekla.Structures.Model;

namespace RenraRio
{
    public class CutForExport
    {
        public bool canBeExported;
        public BooleanPart booleanPart { get; protected set; }

        public CutForExport(BooleanPart inputBooleanPart)  
	    {
            this.canBeExported = true;
            this.booleanPart = inputBooleanPart;
	    }
    }
}
