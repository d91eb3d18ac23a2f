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

        /// <summary>Designer settings the plain drop-down keeps and does not use.</summary>
        public AutoSizeMode AutoSizeMode { get; set; }

        public string DefaultValue { get; set; } = string.Empty;

        public Color HoverColor { get; set; }

        public string ToolTipText { get; set; } = string.Empty;

        public ImageListComboBox()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            DrawMode = DrawMode.OwnerDrawFixed;
        }

        /// <summary>The images; setting it makes one entry per image, none selected yet.</summary>
        public ImageList ImageList
        {
            get { return imageList; }
            set
            {
                imageList = value;
                Items.Clear();
                if (value == null) return;
                for (int i = 0; i < value.Images.Count; i++) Items.Add(i.ToString());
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
            if (e.Index < 0) return;
            int width = 0;
            if (imageList != null && e.Index < imageList.Images.Count)
            {
                Size size = imageList.ImageSize;
                width = size.Height == 0 ? 0 : size.Width * e.Bounds.Height / size.Height;
                e.Graphics.DrawImage(imageList.Images[e.Index], e.Bounds.X, e.Bounds.Y, width, e.Bounds.Height);
            }
            TextRenderer.DrawText(e.Graphics, Items[e.Index].ToString(), Font, new Point(e.Bounds.X + width + 2, e.Bounds.Y), e.ForeColor);
            e.DrawFocusRectangle();
        }
    }
}
