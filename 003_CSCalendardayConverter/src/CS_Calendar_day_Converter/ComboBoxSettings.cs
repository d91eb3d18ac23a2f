using System;
using System.IO;
using System.Windows.Forms;
using Tekla.Structures.Dialog.UIControls;

namespace CS_Calendar_day_Converter
{
    /// <summary>
    /// Keeps the 4D display choices (the two colour combo boxes, their item boxes and the "select
    /// previous" box) in a settings file of the model folder, so each model keeps its own choice.
    /// </summary>
    public class ComboBoxSettings
    {
        /// <summary>
        /// The user attribute that marks each part as past, today or future for the 4D filter.
        /// </summary>
        public static string BackupSuffix = "CALENDAR_4D";

        public class ComboBoxBinding
        {
            public ImageListComboBox ImageBox;
            public ComboBox ItemBox;

            public ComboBoxBinding(ImageListComboBox imageBox, ComboBox itemBox)
            {
                ImageBox = imageBox;
                ItemBox = itemBox;
            }
        }

        private ComboBoxBinding first;
        private ComboBoxBinding second;
        private CheckBox previousBox;

        public ComboBoxSettings(ComboBoxBinding first, ComboBoxBinding second, CheckBox previousBox)
        {
            this.first = first;
            this.second = second;
            this.previousBox = previousBox;
        }

        /// <summary>
        /// Reads the choices written by Save; a missing or unreadable file leaves the boxes as they are.
        /// </summary>
        public void Load(string path)
        {
            try
            {
                string[] values = File.ReadAllText(path).Split(';');
                first.ImageBox.SelectedIndex = int.Parse(values[0]);
                first.ItemBox.SelectedIndex = int.Parse(values[1]);
                second.ImageBox.SelectedIndex = int.Parse(values[2]);
                second.ItemBox.SelectedIndex = int.Parse(values[3]);
                previousBox.Checked = bool.Parse(values[4]);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes the current choices to the settings file.
        /// </summary>
        public void Save(string path)
        {
            try
            {
                File.WriteAllText(path, first.ImageBox.SelectedIndex + ";" + first.ItemBox.SelectedIndex + ";" +
                    second.ImageBox.SelectedIndex + ";" + second.ItemBox.SelectedIndex + ";" + previousBox.Checked);
            }
            catch
            {
            }
        }

        /// <summary>
        /// On exit the choices are written once more, so the next start loads them.
        /// </summary>
        public void SaveOnExit(string path)
        {
            Save(path);
        }
    }
}
