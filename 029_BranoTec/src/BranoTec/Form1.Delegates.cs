/*
 * Closes the dialog by marshalling the call onto the window's own thread, and declares private
 * delegate types for calls that get or set progress values, counts, indexes, positions, status and
 * button text, or that return the form.
 */
namespace BranoTec
{
    using System.Reflection;
    using System.Windows.Forms;
    using Tekla.Structures;
    using Tekla.Structures.Geometry3d;
    using Tekla.Structures.Model;
    using Tekla.Structures.Model.UI;
    using Tekla.Structures.Filtering.Categories;


    public partial class Form1 : Tekla.Structures.Dialog.ApplicationFormBase
    {
        private void CloseFromUiThread()
        {
            // Control.Invoke runs Close on the thread that created the window handle and blocks
            // the caller until it returns, so code on another thread can close the form without
            // touching it directly.
            this.Invoke(new MethodInvoker(this.Close));
        }

        #region Delegates

        private delegate void SetProgressDelegate(int value);

        private delegate int GetProgressDelegate();

        private delegate int GetCountHandler();

        private delegate void CloseFormHandler();

        private delegate void SetIndexHandler(int value);

        private delegate void SetPositionHandler(int value);

        private delegate void SetStatusTextDelegate(string text);

        private delegate string GetStatusTextDelegate();

        private delegate void SetButtonTextDelegate(string text);

        private delegate void InvalidateProgressDelegate();

        private delegate void InvalidateStatusDelegate();

        private delegate Form1 GetFormDelegate();

        #endregion
    }
}
