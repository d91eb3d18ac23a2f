/*
 * Holds the shared view-setting definitions: three parallel lists of view names, view attribute
 * file names and keep-scale flags, stored under numbered keys in the PRJ_DEFS settings store. Only
 * one instance is handed out, so every caller reads and changes the same lists. ReadFromFile
 * either fills the lists or resets them to one default entry. SaveToFile writes the program name,
 * the version and the lists back.
 */
using System.Collections.Generic;
using pelnovel;
using System.Windows.Forms;

using Tekla.Structures.Dialog;

using Tekla.Structures.Drawing;
using Tekla.Structures.Model;
using Tekla.Structures.Drawing.UI;
using DrawTools.Core;


namespace DrawTools
{
    public class LoadViewSettingDefs : DrawingDefinerDefBase
    {
        private static LoadViewSettingDefs m_PlaceMarkDefinerDefBase;

        /// <summary>
        /// Created on the first call; later calls return the same object, so a list change made
        /// through one caller is seen by all.
        /// </summary>
        public static LoadViewSettingDefs GetInstance()
        {
            if (m_PlaceMarkDefinerDefBase == null)
            {
                m_PlaceMarkDefinerDefBase = new LoadViewSettingDefs();
            }
            return m_PlaceMarkDefinerDefBase;
        }

        public override pelnovel.Settings Settings
        {
            get
            {
                // The settings store is built on first access and reused afterwards.
                if (settings == null)
                {
                    settings = new pelnovel.Settings("PRJ_DEFS");
                }
                return settings;
            }
        }


        public string ProgramName
        {
            get { return programName; }
            // The setter ignores the value, so the name stays fixed.
            set { /*nothing to do*/ }
        }
        public string VersionNumber
        {
            get { return version; }
            set { /*nothing to do*/ }
        }

        /// <summary>
        /// Open must come before the writes and Save after them; the method returns true in every
        /// case.
        /// </summary>
        public bool SaveToFile()
        {
            Settings.Open();

            Settings.Write("NAME", programName);

            Settings.Write("VERSION", version);

            string settingKey = string.Empty;

            // write the values to the settings file
            for (int i = 0; i < numDimRefs; i++)
            {
                if (lstSequenceNameOfView.Count > i)
                {
                    // Keys get a two-digit index, e.g. i = 3 gives ReferenceNameOfView03. At most
                    // numDimRefs entries are written, and none beyond the list length.
                    settingKey = keyDimensionViewName + i.ToString("00");
                    Settings.Write(settingKey, lstSequenceNameOfView[i]);
                }
            }
            // write the values to the settings file
            for (int i = 0; i < numDimRefs; i++)
            {
                if (lstSequenceAttributeFileView.Count > i)
                {
                    settingKey = keyAttributeFileView + i.ToString("00");
                    Settings.Write(settingKey, lstSequenceAttributeFileView[i]);
                }
            }
            // write the values to the settings file
            for (int i = 0; i < numDimRefs; i++)
            {
                if (lstSequenceKeepScaleValue.Count > i)
                {
                    settingKey = keyKeepScaleValue + i.ToString("00");
                    Settings.Write(settingKey, lstSequenceKeepScaleValue[i]);
                }
            }

            Settings.Save();

            return true;
        }

        public override bool ReadFromFile(bool handleFile)
        {
            bool retVal = false;

            if (handleFile)
            {
                retVal = HandleSettingFile();
            }

            Settings.Open();

            // When handleFile is false, retVal stays false and the defaults below are used.
            if (retVal)
            {
                GetDimList(keyDimensionViewName, ref lstSequenceNameOfView);
                GetDimList(keyAttributeFileView, ref lstSequenceAttributeFileView);
                GetDimList(keyKeepScaleValue, ref lstSequenceKeepScaleValue);
            }
            else
            {
                // The fallback leaves exactly one entry per list: view name "none", attribute file
                // "none" and keep scale true, so the three lists stay the same length.
                lstSequenceNameOfView.Clear();
                lstSequenceAttributeFileView.Clear();
                lstSequenceKeepScaleValue.Clear();
                lstSequenceNameOfView.Add("none");
                lstSequenceAttributeFileView.Add("none");
                lstSequenceKeepScaleValue.Add(true);
            }

            return retVal;
        }

        private string programName = "TS20.0_DR001";
        private string version = "05.05.06.002";

        public List<string> lstSequenceNameOfView = new List<string>();
        private string keyDimensionViewName = "ReferenceNameOfView";
        public List<string> lstSequenceAttributeFileView = new List<string>();
        private string keyAttributeFileView = "ReferenceFileView";

        public List<bool> lstSequenceKeepScaleValue = new List<bool>();
        private string keyKeepScaleValue = "KeepScaleValue";
    }
}
