using System;
using System.Runtime.Remoting.Contexts;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Drawing;

namespace pelnovel
{
    /// <summary>
    /// Stores a form's position per form name and screen under HKCU, and puts the form back on that
    /// screen when it next loads.
    /// </summary>
    public class UIPosition
    {
        private static string regTrunk = @"Software\Tekla\CSharpAddins";

        private string strScreenRealName;

        /// <summary>
        /// Position data is written under HKCU\Software\Tekla\CSharpAddins, in a subkey named after
        /// the form.
        /// </summary>
        private Control topLevelControl = new Control();

        private FormWindowState windowStatusOld;
        private FormWindowState windowStatusNew;

        private Point formLocation = new Point();
        private Point formCoordinates = new Point();

        /// <summary>
        /// Restores and saves the position of the form that holds the control
        /// </summary>
        /// <param name="ctrl">Control to resize</param>
        public UIPosition(Control ctrl)
        {
            // Store the control on a class property
            topLevelControl = ctrl; 

            // Subscribe to events
            Form ownerForm = ctrl.FindForm(); 
            // The control must already be inside a form when this runs. FindForm returns null
            // otherwise and the subscription fails.
            ownerForm.FormClosed += new FormClosedEventHandler(moveUIonClose);
            ownerForm.Load += new EventHandler(moveUIonActive);
            ownerForm.Deactivate += new EventHandler(moveUIonDeactivated);
            ownerForm.LocationChanged += new EventHandler(moveUIwhenMustMove);
            
            // Make control size fixed
            enableFixedSlideMode();
        }


        /// <summary>
        /// Overload to choose fix ctrl size
        /// </summary>
        /// <param name="ctrl"></param>
        /// <param name="enambleFixedSize"></param>
        public UIPosition(Control ctrl, bool enambleFixedSize)
        {
            topLevelControl = ctrl;

            // Try to subscribe to events
            Form ownerForm = ctrl.FindForm();
            ownerForm.FormClosed += new FormClosedEventHandler(moveUIonClose);
            ownerForm.Load += new EventHandler(moveUIonActive);
            ownerForm.Deactivate += new EventHandler(moveUIonDeactivated);
            ownerForm.LocationChanged += new EventHandler(moveUIwhenMustMove);


            // Make control size fixed
            if (enambleFixedSize == true)
                enableFixedSlideMode();

        }

        /// <summary>
        /// Locks the size of the ctrl. User wont be able to resize the ctrl.
        /// </summary>
        private void enableFixedSlideMode()
        {
            // After form was initialized lock the form size, so user cannot resize the form
            topLevelControl.MinimumSize = topLevelControl.Size;
            // Min and max size are set to the current size, so the control can no longer be
            // resized. This must run after layout has set the final size.
            topLevelControl.MaximumSize = topLevelControl.Size;
        }

        /// <summary>
        /// Moves the form to its saved position on the screen it was saved on
        /// </summary>
        private void moveUIonActive(object sender, EventArgs e)
        {
            Control activeControl = topLevelControl;

            MoveIntoView(activeControl);

            // Both states start equal, so a move before any other change does not look like a
            // state transition.
            windowStatusOld = topLevelControl.FindForm().WindowState;
            windowStatusNew = topLevelControl.FindForm().WindowState;
        }

        /// <summary>
        /// Saves slide position when ui closed
        /// </summary>
        private void moveUIonClose(object sender, FormClosedEventArgs e)
        {
            saveSlidePosition(topLevelControl);
        }

        /// <summary>
        /// Saves slide position when ui deactivated
        /// </summary>
        private void moveUIonDeactivated(object sender, EventArgs e)
        {
            saveSlidePosition(topLevelControl);
        }

        /// <summary>
        /// Keeps the previous and the current location and window state when the ui moves
        /// </summary>
        private void moveUIwhenMustMove(object sender, EventArgs e)
        {
            // Keeps the location from before the latest move. When a window is minimized the move
            // event reports an off-screen location, and the earlier value is the one saved.
            formCoordinates = formLocation;
            formLocation = topLevelControl.Location;
            windowStatusOld = windowStatusNew;

            windowStatusNew = topLevelControl.FindForm().WindowState;
        }


        /// <summary>
        /// Moves the control to its saved position, snapped into the working area of its screen
        /// </summary>
        private void MoveIntoView(Control ctrl)
        {
            Screen[] AllScreens = Screen.AllScreens;
            if (AllScreens.Length < 1)
            {
                return;
            }

            Rectangle workingAreaSave = Screen.PrimaryScreen.WorkingArea;
            int workingAreaHeight = workingAreaSave.Height;
            // Defaults: the primary screen, with the form at one fifth of its width and height,
            // e.g. (384, 211) on a 1920x1057 working area. A saved position replaces this.
            int workingAreaWidth = Screen.PrimaryScreen.WorkingArea.Width;

            Screen useScreen = Screen.PrimaryScreen;
                
            int Siize = 5;
            int Snap = 20;

            Point cornerCoord = new Point(workingAreaWidth / Siize, workingAreaHeight / Siize);
            Point numCorner = new Point(workingAreaWidth / Siize, workingAreaHeight / Siize);
                
            string screanNumName = string.Empty;

            strScreenRealName = GetOwner(ctrl);
            // The registry key is the form's type name, so all instances of one form share one
            // saved position.
            bool boolExistScreen = ReadScreenFromRegistry(strScreenRealName, ref cornerCoord, ref screanNumName);

            if (boolExistScreen == true)
            {
                bool screanExist = false;
                // Look for screen
                foreach (Screen screen in AllScreens)
                {
                    // The saved screen is found by device name. When it no longer exists, the
                    // primary screen and the default position are used and the saved coordinates
                    // are ignored.
                    if (screen.DeviceName.Equals(screanNumName) == true)
                    {
                        screanExist = true;
                        workingAreaHeight = screen.WorkingArea.Height;
                        workingAreaWidth = screen.WorkingArea.Width;
                        useScreen = screen;
                        numCorner = cornerCoord;
                    }
                }
                // If the screen not exist we use the first one available
                if (screanExist == false)
                    screanNumName = AllScreens[0].DeviceName;


                // Standard rules to snap the form to proper place

                if (numCorner.X > (workingAreaWidth - Snap))
                {
                    numCorner.X = (workingAreaWidth - ctrl.Width);
                }
                else if (numCorner.X < (-Snap))
                {
                    numCorner.X = 0;
                }

                if (numCorner.Y > (workingAreaHeight - Snap))
                {
                    numCorner.Y = (workingAreaHeight - ctrl.Height);
                }
                else if (numCorner.Y < (-Snap))
                {
                    numCorner.Y = 0;
                }
            }
            // Saved coordinates are relative to the screen, so the working-area origin is added
            // back, e.g. a second screen at Left 1920 turns x 100 into 2020.
            numCorner.X = (numCorner.X + useScreen.WorkingArea.Left);
            numCorner.Y = (numCorner.Y + useScreen.WorkingArea.Top);

            ctrl.Location = numCorner;
        }

        /// <summary>
        /// Saves the position of the ctrl relative to the screen it is on
        /// </summary>
        private void saveSlidePosition(Control ctrl)
        {
            bool useFormCoordinates = false;
            FormWindowState windowStatus = ctrl.FindForm().WindowState;

            // A minimized window keeps the location it had before it was minimized
            if (windowStatus == FormWindowState.Minimized)
            {
                // No location was read before the window was minimized
                if (formCoordinates.IsEmpty == true)
                    return;

                if (windowStatusOld == FormWindowState.Minimized)
                    return;

                useFormCoordinates = true;
            }

            System.Windows.Forms.Screen.GetWorkingArea(ctrl);
            Screen currentScreen = System.Windows.Forms.Screen.FromControl(ctrl);

            Point saveCoordinates;
            if (useFormCoordinates)
                saveCoordinates = new System.Drawing.Point(formCoordinates.X - currentScreen.WorkingArea.Left, formCoordinates.Y - currentScreen.WorkingArea.Top);
            else
                saveCoordinates = new System.Drawing.Point(ctrl.Location.X - currentScreen.WorkingArea.Left, ctrl.Location.Y - currentScreen.WorkingArea.Top);

            WritePositionToRegistry(strScreenRealName, saveCoordinates, currentScreen);
        }


        /// <summary>
        /// This function returns the owner of ctrl
        /// </summary>
        private string GetOwner(Control ctrl)
        {
            // The form's ToString begins with its type name. The text after the first comma (the
            // title) is dropped, so a title change does not change the key.
            string tempfilename = ctrl.TopLevelControl.ToString();

            tempfilename = tempfilename.Split(new char[] { ',' })[0];
            return tempfilename;
        }


        /// <summary>
        /// Write form slide settings to registry
        /// </summary>
        private bool WritePositionToRegistry(string form, System.Drawing.Point UiLocation, Screen screenDevice)
        {
            try
            {
                // The subkey is created if missing. Any registry error is swallowed and reported
                // only through the return value.
                Microsoft.Win32.RegistryKey posKey = Registry.CurrentUser.CreateSubKey(regTrunk + @"\" + form);
                posKey.SetValue("x", UiLocation.X);
                posKey.SetValue("y", UiLocation.Y);
                posKey.SetValue("screen", screenDevice.DeviceName);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }


        /// <summary>
        /// Read form slide settings from registry
        /// </summary>
        private bool ReadScreenFromRegistry(string form, ref System.Drawing.Point UiLocation, ref string screenDevice)
        {
            try
            {
                Microsoft.Win32.RegistryKey posKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(regTrunk + @"\" + form);
                if (posKey == null)
                    return false;

                // A missing or non-integer x or y throws and is caught, which counts as no saved
                // position. A missing screen name also returns false.
                UiLocation.X = (int)posKey.GetValue("x");
                UiLocation.Y = (int)posKey.GetValue("y");
                screenDevice = (string)posKey.GetValue("screen");
                if (screenDevice == null)
                    return false;

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
