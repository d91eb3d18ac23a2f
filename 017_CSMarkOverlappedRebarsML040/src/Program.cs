using System;
using System.Windows.Forms;
using pelnovel;
using CS_Mark_Overlapped_Rebars_ML040;

/// <summary>
/// Classe de ponto de entrada
/// </summary>
static class Program
{
  /// <summary>
  /// Informações de segurança
  /// </summary>
  static Security secObj;

  /// <summary>
  /// Ponto de entrada da aplicação
  /// </summary>
  [STAThread]
  static void Main()
  {
    // Visual styles and text rendering mode must be set before any form is created, so these calls
    // come before the dialog is built.
    Application.EnableVisualStyles();
    Application.SetCompatibleTextRenderingDefault(false);
    
    //Obtém instância da classe de segurança do programa
    secObj = Security.GetInstance();

    //Atribui os dados de segurança do programa
    secObj.SecretProgramNameString = "3757400";
    secObj.SecretVersionNumberString = "393536343437C353303433";//DR040.TS20.0

    //se não houver permissão, sai do programa
    if (!secObj.ObtainPermission())
      return;

    // The dialog is only built after permission is granted, so a refused check leaves without
    // creating any window.
    MainDialog dia = new MainDialog();

    //Executa os códigos do programa
    try
    {
      //Mostra a dialog do programa
      dia.Show(Tekla.Structures.TeklaStructures.MainWindow);
      
      // The dialog is shown modeless over the Tekla Structures main window. The message loop runs
      // for as long as the dialog stays open.
      if (!dia.IsDisposed)
        Application.Run(dia);
      
    }
    catch (Exception e)
    {
      e.ToString(); // para remover o warning
    }
  }
}
