/*
 * Starts the application by connecting to the open model, passing a permission check and then
 * showing MainForm as a window owned by the Tekla main window. CurrentModelInfo must be filled
 * before SetTeklaFormAppMode reads its ModelName, so the order of calls in Main matters. A failed
 * model connection or an empty model name shows an error box and ends the process with exit code
 * -1. A denied permission, or any exception during the check, returns from Main silently without
 * opening the form.
 */
using System;
using System.Windows.Forms;
using System.Security;
using Tekla.Structures;
using Tekla.Structures.Model;
using pelnovel;

namespace BrivaRen
{
    static class Program
    {
        /// <summary>
        /// StartTeklaStructuresModel resets this to null and sets it once; if that fails the
        /// process exits, so the later code can read it without a null check.
        /// </summary>
        public static Tekla.Structures.Model.ModelInfo CurrentModelInfo;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // This must come first, because SetTeklaFormAppMode dereferences CurrentModelInfo.
            StartTeklaStructuresModel();

            Security m_SecurityObject = null;
            try
            {
                m_SecurityObject = Security.GetInstance();
                m_SecurityObject.SecretProgramNameString = "BrivaRen";
                m_SecurityObject.SecretVersionNumberString = "1";
                bool m_ObtainPermissionBool = m_SecurityObject.ObtainPermission();
                if (m_ObtainPermissionBool == false)
                {
                    return;
                }
            }
            catch
            {
                return;
            }

            MainForm m_MainForm = new MainForm();

            SetTeklaFormAppMode(m_MainForm);

            m_MainForm.ShowInTaskbar = false;
            // Show with an owner keeps the form above the Tekla window but is not modal, so
            // Application.Run below is what keeps the process alive.
            m_MainForm.Show(Tekla.Structures.TeklaStructures.MainWindow);

            // A shown form that did not take focus is activated and Application.Run starts; the
            // Tekla events are unregistered once Main returns from here.
            if (m_MainForm.ContainsFocus == false)
            {
                m_MainForm.Activate();
            }
            Application.Run(m_MainForm);

            // Reached only after Application.Run returns, that is, after the form has closed.
            m_MainForm.UnRegisterTeklaEvents();
        }

        private static void StartTeklaStructuresModel()
        {
            Tekla.Structures.Model.Model m_modelModel = null;
            CurrentModelInfo = null;
            try
            {
                m_modelModel = new Tekla.Structures.Model.Model();
                CurrentModelInfo = m_modelModel.GetInfo();
            }
            catch
            {
                MessageBox.Show(AppStrings.PhaseNameUdaName,
                    AppStrings.NumberingUdaName,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Environment.Exit ends the process immediately, so Main never reaches the
                // permission check.
                Environment.Exit(-1);
            }
        }

        private static void SetTeklaFormAppMode(MainForm form)
        {
            // Both a null and an empty model name are fatal here: the form is already built but
            // never shown.
            if (string.IsNullOrEmpty(CurrentModelInfo.ModelName))
            {
                MessageBox.Show(form.Localization.GetText(AppStrings.StartNumberUdaName),
                   form.Localization.GetText(AppStrings.ProductName),
                   MessageBoxButtons.OK, MessageBoxIcon.Error);
                Environment.Exit(-1);
            }
        }
    }
}
