// Part of the stand-in for the CAD host's API: the save/load bar of a dialog: a list of the saved
// attribute sets, Load, Save and Save as. It works on the form it sits on.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Tekla.Structures.Dialog.UIControls
{
    public class SaveLoad : UserControl
    {
        public enum HelpFileTypeEnum { General, UserDefined }

        private readonly ComboBox setList = new ComboBox { Name = "setList", Width = 140 };
        private readonly Button loadButton = new Button { Name = "loadButton", Text = "Load", Width = 60 };
        private readonly Button saveButton = new Button { Name = "saveButton", Text = "Save", Width = 60 };
        private readonly Button saveAsButton = new Button { Name = "saveAsButton", Text = "Save as", Width = 70 };
        private readonly TextBox saveAsBox = new TextBox { Name = "saveAsBox", Width = 140 };

        public event EventHandler AttributesLoaded;
        public event EventHandler AttributesSaved;

        public SaveLoad()
        {
            var layout = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
            layout.Controls.AddRange(new Control[] { setList, loadButton, saveButton, saveAsButton, saveAsBox });
            Controls.Add(layout);
            Height = 32;
            MinimumSize = new Size(0, 32);
            setList.Text = AttributeFile.StandardSet;
            saveAsBox.Text = AttributeFile.StandardSet;
            loadButton.Click += (sender, e) => LoadSet(setList.Text);
            saveButton.Click += (sender, e) => SaveSet(setList.Text);
            saveAsButton.Click += (sender, e) => SaveSet(saveAsBox.Text);
        }

        public HelpFileTypeEnum HelpFileType { get; set; }

        public string HelpKeyword { get; set; } = string.Empty;

        public string HelpUrl { get; set; } = string.Empty;

        public string UserDefinedHelpFilePath { get; set; } = string.Empty;

        public string PathToHelpFile { get; set; } = string.Empty;

        /// <summary>The name of the set that Save as writes.</summary>
        public string SaveAsText
        {
            get { return saveAsBox.Text; }
            set { saveAsBox.Text = value; }
        }

        private ApplicationFormBase Owner
        {
            get { return FindForm() as ApplicationFormBase; }
        }

        /// <summary>Fills the list with the sets saved for the form.</summary>
        public void InitializeFileList()
        {
            ApplicationFormBase form = Owner;
            if (form == null) return;
            string current = setList.Text;
            setList.Items.Clear();
            foreach (string set in AttributeFile.Sets(form.AttributeFileName)) setList.Items.Add(set);
            setList.Text = string.IsNullOrEmpty(current) ? AttributeFile.StandardSet : current;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            InitializeFileList();
        }

        private void LoadSet(string set)
        {
            ApplicationFormBase form = Owner;
            if (form == null || string.IsNullOrEmpty(set)) return;
            form.LoadValuesPath(set);
            AttributesLoaded?.Invoke(this, EventArgs.Empty);
        }

        private void SaveSet(string set)
        {
            ApplicationFormBase form = Owner;
            if (form == null || string.IsNullOrEmpty(set)) return;
            form.SaveValues(set);
            setList.Text = set;
            InitializeFileList();
            AttributesSaved?.Invoke(this, EventArgs.Empty);
        }
    }
}
