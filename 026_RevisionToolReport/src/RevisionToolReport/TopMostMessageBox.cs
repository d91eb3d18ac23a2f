using System.Drawing;
using System.Windows.Forms;

namespace RevisionToolReport
{
   /// <summary>
   /// Static helper for message boxes that show above every other window, including windows of
   /// other applications. Each call creates and disposes its own owner form, so nothing is kept
   /// between calls.
   /// </summary>
   public static class TopMostMessageBox
    {
        /// <summary>
        /// A message box that is 'TopMost'.
        /// A MessageBox.Show() can be made 'TopMost' when it is owned by a Form which TopMost
        /// property is set to true.
        /// https://social.msdn.microsoft.com/Forums/vstudio/en-US/5fa6d789-a64d-4c31-8d55-8b91ec332896/how-to-set-a-messagebox-to-be-the-topmost-window-in-my-application?forum=csharpgeneral
        /// https://stackoverflow.com/questions/4046542/how-to-set-z-order-of-a-modelessly-shown-messagebox-to-a-foreground-level
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public static DialogResult Show(string message)
        {
            // No caption is shown, and only an OK button.
            return Show(message, string.Empty, MessageBoxButtons.OK);
        }

        /// <summary>
        /// A message box that is 'TopMost'.
        /// A MessageBox.Show() can be made 'TopMost' when it is owned by a Form which TopMost
        /// property is set to true.
        /// https://social.msdn.microsoft.com/Forums/vstudio/en-US/5fa6d789-a64d-4c31-8d55-8b91ec332896/how-to-set-a-messagebox-to-be-the-topmost-window-in-my-application?forum=csharpgeneral
        /// https://stackoverflow.com/questions/4046542/how-to-set-z-order-of-a-modelessly-shown-messagebox-to-a-foreground-level
        /// </summary>
        /// <param name="message"></param>
        /// <param name="title"></param>
        /// <returns></returns>
        public static DialogResult Show(string message, string title)
        {
            // Same as the three-argument overload with a single OK button.
            return Show(message, title, MessageBoxButtons.OK);
        }

        /// <summary>
        /// A message box that is 'TopMost'.
        /// A MessageBox.Show() can be made 'TopMost' when it is owned by a Form which TopMost
        /// property is set to true.
        /// https://social.msdn.microsoft.com/Forums/vstudio/en-US/5fa6d789-a64d-4c31-8d55-8b91ec332896/how-to-set-a-messagebox-to-be-the-topmost-window-in-my-application?forum=csharpgeneral
        /// https://stackoverflow.com/questions/4046542/how-to-set-z-order-of-a-modelessly-shown-messagebox-to-a-foreground-level
        /// </summary>
        /// <param name="message"></param>
        /// <param name="title"></param>
        /// <param name="buttons"></param>
        /// <returns></returns>
        public static DialogResult Show(string message, string title, MessageBoxButtons buttons)
        {
            // This value is always overwritten by MessageBox.Show. It is returned only if that
            // call returns normally.
            DialogResult result = DialogResult.OK;

            // A 1x1 form with manual start position serves only as the owner window. The message
            // box takes its z-order from this owner, so the owner must exist before the box is
            // shown.
            Form topmostForm = new Form { Size = new Size(1, 1), StartPosition = FormStartPosition.Manual };
            Rectangle bounds = SystemInformation.VirtualScreen;
            topmostForm.Location = new Point(bounds.Bottom + 10, bounds.Right + 10);
            // The owner has to be shown before it is given focus and raised. A hidden form cannot
            // be brought to the front, and the box would then open behind other windows.
            topmostForm.Show();
            topmostForm.Focus();
            topmostForm.BringToFront();
            // TopMost is set last, after the form is visible and in front. The modal box opened
            // below inherits this top-most owner.
            topmostForm.TopMost = true;

            // This call blocks until the user closes the box. The owner form stays alive and
            // top-most for the whole time the box is open.
            result = MessageBox.Show(topmostForm, message, title, buttons);

            // Dispose runs only after the box is closed, because destroying the owner earlier
            // would also destroy the box it owns.
            topmostForm.Dispose();

            return result;
        }
    }
}
