// Part of the stand-in for the CAD host's API: what a drawing plug-in's input throws when the user
// interrupts the picking (an application exception, as the pickers' own interruption is).
using System;

namespace Tekla.Structures.Drawing.Tools
{
    public class PickerInterruptedException : ApplicationException
    {
        public PickerInterruptedException() : base("User interrupt")
        {
        }
    }
}
