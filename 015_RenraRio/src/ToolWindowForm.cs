using Tekla.Structures.Dialog;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

/// <summary>
/// Form for dialog in Tekla.
/// </summary>
class ToolWindowForm : ApplicationFormBase
{
    /// <summary>
    /// Starts hidden, without a close box and out of the taskbar, so the host decides when the
    /// window is shown.
    /// </summary>
    public ToolWindowForm() : base()
    {
        this.Visible = false;
        this.ControlBox = false;
        this.StartPosition = FormStartPosition.Manual;
        // Moves the window right by its own width from where it was placed, so it opens beside its
        // default spot and not on top of it.
        this.Location = new System.Drawing.Point(this.Location.X + this.Size.Width, this.Location.Y);

        this.AutoSize = true;
        this.AutoSizeMode = AutoSizeMode.GrowAndShrink;

        this.ShowInTaskbar = false;

        this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
        this.DoubleBuffered = true;

        // Double buffering is set both through the property and through the style flag, to reduce
        // flicker while the window auto-sizes.
        SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

        this.BackgroundImageLayout = ImageLayout.Tile;
    }

    /// <summary>
    /// Sets dialog's title
    /// </summary>
    /// <param name="inputTitle">Title to set</param>
    public void SetTitle(string inputTitle)
    {
        this.Text = inputTitle;
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.SuspendLayout();
        this.ResumeLayout(false);

    }
    #endregion
}
