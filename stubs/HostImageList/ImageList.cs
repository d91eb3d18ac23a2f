// Part of the stand-in for the CAD host's API: a dialog's list of keyed images (see HostImageList.csproj
// for why it is not in stubs/Host).
using System.Collections.Generic;

namespace Tekla.Structures.Dialog.UIControls
{
    public class ImageList : List<ImageItem>
    {
    }
}
