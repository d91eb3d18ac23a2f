/*
 * Remembers where a form was placed and restores it the next time the form opens, storing X, Y and
 * monitor name per form type under HKEY_CURRENT_USER. The constructor hooks Load, LocationChanged,
 * Deactivate and FormClosed. Load reads the saved point and clamps it onto a connected screen.
 * LocationChanged keeps the current and previous position and window state, and Deactivate and
 * FormClosed write the position back. Saving uses the key name set during Load, so the object must
 * be created before the form loads.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.Win32;

namespace pelnovel
{
    public class UIPosition
    {
        /// <summary>
        /// The control whose position is managed. Its FindForm must return a form; passing the form
        /// itself works.
        /// </summary>
        private Control m_ctrl = new Control();
        private String m_registryKey;
        private Point m_defaultPosition = new System.Drawing.Point();
        /// <summary>
        /// Position before the latest move. It becomes the save point when the form is minimized.
        /// </summary>
        private Point m_dropout = new System.Drawing.Point();
        private FormWindowState m_defaultState;
        /// <summary>
        /// Window state before the latest move, paired with m_dropout. m_defaultState holds the
        /// current state.
        /// </summary>
        private FormWindowState _formWindowState;

        private static string registryPrgKey = "Software\\Tekla Structures\\20.0\\";

        /// <summary>
        /// This overload also locks the size. Use the two-argument overload with false to leave the
        /// form resizable.
        /// </summary>
        public UIPosition(Control ctrl)
        {
            m_ctrl = ctrl;
            Form form = ctrl.FindForm();
            form.FormClosed += new FormClosedEventHandler(CloseForm);
            form.Load += new EventHandler(LoadForm);
            form.Deactivate += new EventHandler(DeactivateForm);
            form.LocationChanged += new EventHandler(LocationChangeForm);
            this.fixSize();
        }

        public UIPosition(Control ctrl, bool enambleFixedSize)
        {
            m_ctrl = ctrl;
            Form form = ctrl.FindForm();
            form.FormClosed += new FormClosedEventHandler(CloseForm);
            form.Load += new EventHandler(LoadForm);
            form.Deactivate += new EventHandler(DeactivateForm);
            form.LocationChanged += new EventHandler(LocationChangeForm);
            if (enambleFixedSize)
            {
                this.fixSize();
            }
            
        }

        private void fixSize()
        {
            // Equal minimum and maximum sizes stop the user from resizing the control.
            m_ctrl.MinimumSize = m_ctrl.Size;
            m_ctrl.MaximumSize = m_ctrl.Size;
        }
        private void LoadForm(object sender, EventArgs e)
        {
            Control ctrl = m_ctrl;
            this.InitializeRegistryFile(ctrl);
            _formWindowState = m_ctrl.FindForm().WindowState;
            this.m_defaultState = m_ctrl.FindForm().WindowState;
        }

        private void CloseForm(System.Object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            this.TrySaveRegistry(m_ctrl);
        }

        private void DeactivateForm(System.Object sender, EventArgs e)
        {
            this.TrySaveRegistry(m_ctrl);

        }
        private void LocationChangeForm(System.Object sender, EventArgs e)
        {
            // Shifts the history one step. The previous position and state move to m_dropout and
            // _formWindowState, and the current ones to m_defaultPosition and m_defaultState. A
            // minimize can then still find where the form was before it.
            this.m_dropout = this.m_defaultPosition;
            this.m_defaultPosition = m_ctrl.Location;
            this._formWindowState = this.m_defaultState;
            this.m_defaultState = m_ctrl.FindForm().WindowState;
        }

        private void InitializeRegistryFile(Control a)
        {
            Screen[] s = Screen.AllScreens;

            // With no screen reported, the form keeps its own location.
            if (s.Length < 1) return;

            Rectangle rect = Screen.PrimaryScreen.WorkingArea;
            int monitorHeigh = rect.Height;
            int monitorWidth = Screen.PrimaryScreen.WorkingArea.Width;
            Screen monitor1 = Screen.PrimaryScreen;

            // The default spot is one fifth of the primary working area in each direction, e.g.
            // (384, 208) on 1920 by 1040. errorValue is the 20-pixel tolerance before a saved
            // point counts as off screen.
            int monitorNo = 5;
            int errorValue = 20;
            Point controlPoint = new Point(monitorWidth / monitorNo, monitorHeigh / monitorNo);
            Point newPoint = new Point(monitorWidth / monitorNo, monitorHeigh / monitorNo);
            String monitorName = String.Empty;
            String formName = m_registryKey = GetRegistryKeyName(a);
            bool pointSaved = GetRegistryValues(formName, ref controlPoint, ref monitorName); //true si ok
            bool isInAnyMonitor = false;
            if (pointSaved)
            {
                // The saved point is used only if its monitor name matches a connected screen.
                // Otherwise the default point and the primary screen stay.
                foreach (Screen s1 in s)
                {
                    if (s1.DeviceName.Equals(monitorName))
                    {
                        isInAnyMonitor = true;
                        monitorHeigh = s1.WorkingArea.Height;
                        monitorWidth = s1.WorkingArea.Width;
                        monitor1 = s1;
                        newPoint = controlPoint;

                    }

                }
                if (!isInAnyMonitor)
                {
                    monitorName = s[0].DeviceName;
                }


                //To fix errors in registry or small size monitors

                if (newPoint.X > monitorWidth - errorValue)
                    newPoint.X = monitorWidth - a.Width;
                else if (newPoint.X < -errorValue)
                    newPoint.X = 0;

                // Example for the clamps: a saved X of 1910 on a 1920-wide area exceeds 1900, so X
                // becomes 1920 minus the form width, and an X of -30 becomes 0. Y is handled the
                // same way.
                if (newPoint.Y > monitorHeigh - errorValue)
                    newPoint.Y = monitorHeigh - a.Height;
                else if (newPoint.Y < -errorValue)
                    newPoint.Y = 0;

            }

            newPoint.X = newPoint.X + monitor1.WorkingArea.Left; //Adds the monitor left offset to the control to put it in the correct monitor
            newPoint.Y = newPoint.Y + monitor1.WorkingArea.Top; //Adds the monitor top offset to the control to put it in the correct monitor
            a.Location = newPoint;
        }

        private void TrySaveRegistry(Control a)
        {
            Boolean useOldPosition = false;
            FormWindowState sFormState = a.FindForm().WindowState;
            // A minimized form's Location is not where it will be restored, so the position from
            // before the last move is saved instead. Nothing is saved if no earlier position was
            // recorded or if the form was already minimized before that move.
            if (sFormState == FormWindowState.Minimized) //Taking into account the minimized state transition
            {
                if (m_dropout.IsEmpty)
                    return;

                if (this._formWindowState == FormWindowState.Minimized)
                    return;

                useOldPosition = true;
            }

            Screen.GetWorkingArea(a);
            Screen current_monitor = Screen.FromControl(a);

            Point saveDropout = new Point();

            if (useOldPosition)
            {
                // Stored relative to the monitor's bounds, so the saved point is monitor-local.
                saveDropout = new Point(m_dropout.X - current_monitor.Bounds.Left, m_dropout.Y - current_monitor.Bounds.Top); 
            }
            else
            {
                saveDropout = new Point(a.Location.X - current_monitor.Bounds.Left, a.Location.Y - current_monitor.Bounds.Top);
            }

            // SetRegistryValuesInt catches registry errors and returns false, leaving any earlier
            // entry as it was.
            SetRegistryValuesInt(m_registryKey, saveDropout, current_monitor);

        }

        private String GetRegistryKeyName(Control a)
        {
            // Keeps the text before the first comma. For a Form, ToString is the type name
            // followed by ", Text: ...", so every form of one class shares one entry whatever its
            // caption.
            String formKey = a.TopLevelControl.ToString();
            formKey = formKey.Split(new char[] { ',' })[0];
            return formKey;        
        }

        private Boolean SetRegistryValuesInt(String formIdentifier, Point newPoint, Screen monitor)
        {
            
            Boolean isOk = false;
            
            try
            {

                // CreateSubKey opens the key or creates it, so the first save for a form needs no
                // setup. The int coordinates are stored as DWORD values.
                RegistryKey sKey = Registry.CurrentUser.CreateSubKey(UIPosition.registryPrgKey + "LastOpenedWindowPosition\\" + formIdentifier);
                sKey.SetValue("X", newPoint.X);
                sKey.SetValue("Y", newPoint.Y);
                sKey.SetValue("Monitor", monitor.DeviceName);
                isOk = true;
            }
            catch (System.Exception)
            {
                isOk = false;
            }
            return isOk;
        }

        private Boolean GetRegistryValues(String formIdentifier, ref Point newPoint, ref String monitor)
        {
            Boolean isOk = false;
            try
            {
                // Returns false when the key or the Monitor value is missing. A missing or
                // non-integer X or Y throws on the cast and also ends in false.
                RegistryKey sKey = Registry.CurrentUser.OpenSubKey(UIPosition.registryPrgKey + "LastOpenedWindowPosition\\" + formIdentifier);
                if (sKey == null) { return false; }
                newPoint.X = (int)sKey.GetValue("X");
                newPoint.Y = (int)sKey.GetValue("Y");
                monitor = (String)sKey.GetValue("Monitor");
                if (monitor == null) {return false; }
                isOk = true;
            }
            catch (System.Exception)
            {
                isOk = false;
            }
            return isOk;
        }
    }

}
