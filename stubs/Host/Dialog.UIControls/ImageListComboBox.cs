// Part of the stand-in for the CAD host's API: a drop-down list whose entries are the images of an
// image list, one entry per image, drawn with its image.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Tekla.Structures.Dialog.UIControls
{
    public class ImageListComboBox : ComboBox
    {
        private ImageList imageList;

        public event EventHandler ImageListComboBoxSelectedIndexChanged;

        public ImageListComboBox()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            DrawMode = DrawMode.OwnerDrawFixed;
        }

        /// <summary>The images; setting it makes one entry per image and selects the first.</summary>
        public ImageList ImageList
        {
            get { return imageList; }
            set
            {
                imageList = value;
                Items.Clear();
                if (value == null) return;
                ItemHeight = value.ImageSize.Height;
                for (int i = 0; i < value.Images.Count; i++) Items.Add(i.ToString());
                if (Items.Count > 0) SelectedIndex = 0;
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            ImageListComboBoxSelectedIndexChanged?.Invoke(this, e);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && imageList != null && e.Index < imageList.Images.Count)
                e.Graphics.DrawImage(imageList.Images[e.Index], e.Bounds.Location);
            if (e.Index >= 0)
                TextRenderer.DrawText(e.Graphics, Items[e.Index].ToString(), Font, e.Bounds.Location, e.ForeColor);
            e.DrawFocusRectangle();
        }
    }
}
