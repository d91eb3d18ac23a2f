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
            // Designers give it a transparent background.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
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

        private int pendingIndex = -1;
        private bool syncing;

        /// <summary>The selected entry. An index set before the image list has that many images (the
        /// designer sets it before the images are loaded) is kept and takes effect once they are there.</summary>
        public override int SelectedIndex
        {
            get
            {
                if (syncing) return base.SelectedIndex;
                ApplyPendingIndex();
                return pendingIndex >= 0 ? pendingIndex : base.SelectedIndex;
            }
            set
            {
                if (syncing) { base.SelectedIndex = value; return; }
                SyncItems();
                if (value >= Items.Count) { pendingIndex = value; return; }
                pendingIndex = -1;
                base.SelectedIndex = value;
            }
        }

        /// <summary>Makes the entries again when the image list's images changed after it was set,
        /// and selects the kept index once there is an entry for it.</summary>
        private void ApplyPendingIndex()
        {
            SyncItems();
            if (pendingIndex >= 0 && pendingIndex < Items.Count)
            {
                int index = pendingIndex;
                pendingIndex = -1;
                base.SelectedIndex = index;
            }
        }

        private void SyncItems()
        {
            if (syncing || imageList == null || Items.Count == imageList.Images.Count) return;
            if (pendingIndex < 0) pendingIndex = base.SelectedIndex;
            syncing = true;
            try { ImageList = imageList; }
            finally { syncing = false; }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            ApplyPendingIndex();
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
