using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Tekla.Structures.Model;
using Tekla.Structures.Dialog.UIControls;

namespace CS_Mark_Overlapped_Rebars_ML040
{
  /// <summary>
  /// Dialog do programa: configurações dos ganchos e botões para marcar e desmarcar as armaduras
  /// sobrepostas dos objetos selecionados
  /// </summary>
  public class MainDialog : Form
  {
    private Label labelHookLength;
    private Label labelHookHeight;
    private Label labelHookAngle;
    private Label labelHookOrientation;
    private TextBox textBoxHookLength;
    private TextBox textBoxHookHeight;
    private TextBox textBoxHookAngle;
    private ComboBox comboBoxHookOrientation;
    private Button buttonMark;
    private Button buttonMarkInAssemblies;
    private Button buttonUnmark;

    /// <summary>
    /// Cria a dialog
    /// </summary>
    public MainDialog()
    {
      InitializeComponent();
    }

    void InitializeComponent()
    {
      labelHookLength = new Label { Text = "Hook length", Left = 12, Top = 15, Width = 110 };
      labelHookHeight = new Label { Text = "Hook height", Left = 12, Top = 45, Width = 110 };
      labelHookAngle = new Label { Text = "Hook angle", Left = 12, Top = 75, Width = 110 };
      labelHookOrientation = new Label { Text = "Hook orientation", Left = 12, Top = 105, Width = 110 };
      textBoxHookLength = new TextBox { Text = "100", Left = 130, Top = 12, Width = 282 };
      textBoxHookHeight = new TextBox { Text = "40", Left = 130, Top = 42, Width = 282 };
      textBoxHookAngle = new TextBox { Text = "45", Left = 130, Top = 72, Width = 282 };
      comboBoxHookOrientation = new ComboBox { Left = 130, Top = 102, Width = 282, DropDownStyle = ComboBoxStyle.DropDownList };
      foreach (HookOrientationTypes type in Enum.GetValues(typeof(HookOrientationTypes)))
        comboBoxHookOrientation.Items.Add(type);
      comboBoxHookOrientation.SelectedIndex = 0;
      buttonMark = new Button { Text = "Mark", Left = 12, Top = 140, Width = 130 };
      buttonMarkInAssemblies = new Button { Text = "Mark in assemblies", Left = 147, Top = 140, Width = 130 };
      buttonUnmark = new Button { Text = "Unmark", Left = 282, Top = 140, Width = 130 };
      buttonMark.Click += new EventHandler(buttonMark_Click);
      buttonMarkInAssemblies.Click += new EventHandler(buttonMarkInAssemblies_Click);
      buttonUnmark.Click += new EventHandler(buttonUnmark_Click);

      Text = "Mark overlapped rebars";
      ClientSize = new System.Drawing.Size(424, 175);
      FormBorderStyle = FormBorderStyle.FixedDialog;
      MaximizeBox = false;
      Controls.AddRange(new Control[] { labelHookLength, labelHookHeight, labelHookAngle, labelHookOrientation,
        textBoxHookLength, textBoxHookHeight, textBoxHookAngle, comboBoxHookOrientation, buttonMark, buttonMarkInAssemblies, buttonUnmark });
    }

    /// <summary>
    /// Cria a marcação com as configurações da dialog
    /// </summary>
    MarkOverlappedRebars CreateMarker()
    {
      MarkOverlappedRebars marker = new MarkOverlappedRebars();
      marker.HookLength = textBoxHookLength.Text;
      marker.HookHeight = textBoxHookHeight.Text;
      marker.HookAngle = textBoxHookAngle.Text;
      marker.HookOrientationType = (HookOrientationTypes)comboBoxHookOrientation.SelectedItem;
      return marker;
    }

    void buttonMark_Click(object sender, EventArgs e)
    {
      CreateMarker().MarkRebarsOnSelectedObject();
    }

    void buttonMarkInAssemblies_Click(object sender, EventArgs e)
    {
      CreateMarker().MarkRebarsOnSelectedObjectInAssemblies();
    }

    /// <summary>
    /// Desmarca as armaduras das peças selecionadas
    /// </summary>
    void buttonUnmark_Click(object sender, EventArgs e)
    {
      Model model = new Model();
      if (!model.GetConnectionStatus())
        return;

      List<RebarGeometry> geometries = new List<RebarGeometry>();
      ModelObjectEnumerator selected = new Tekla.Structures.Model.UI.ModelObjectSelector().GetSelectedObjects();
      while (selected.MoveNext())
      {
        Part part = selected.Current as Part;
        if (part == null)
          continue;
        ModelObjectEnumerator rebars = part.GetReinforcements();
        while (rebars.MoveNext())
        {
          RebarGeometry geometry = new RebarGeometry();
          geometry.ReinforcementFatherPart = part;
          geometry.Reinforcement = rebars.Current as Reinforcement;
          geometries.Add(geometry);
        }
      }

      if (geometries.Count == 0)
      {
        MessageBox.Show(LocalizeForm.Localization.GetText("KeineArmiermittelInAuswahlGefunden"));
        return;
      }

      CreateMarker().UnMarkAllRebars(geometries);
      model.CommitChanges();
    }
  }
}
