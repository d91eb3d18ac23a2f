// Part of the stand-in for the CAD host's API: one image of a dialog image list, with its key.
using System.Drawing;

namespace Tekla.Structures.Dialog.UIControls
{
    public class ImageItem
    {
        public ImageItem(Image image, string key)
        {
            Image = image;
            Key = key;
        }

        public Image Image { get; }

        public string Key { get; }
    }
}
