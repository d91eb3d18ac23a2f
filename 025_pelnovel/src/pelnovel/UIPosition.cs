using System;
using System.Drawing;
using System.Security.AccessControl;
using System.Windows.Forms;
using Microsoft.Win32;

/// <summary>
/// Classe que ajusta a posição da janela pelo seu último uso
/// </summary>
namespace pelnovel
{
    public class UIPosition
    {
        /// <summary>
        /// Construtor da classe PosicaoUI
        /// </summary>
        /// <param name="ctrl">Controle conhecido da Janela para podermos detectar o ActiveForm (UserControl, por exemplo)</param>
        public UIPosition(Control ctrl)
        {
            // salva o controle conhecido
            this.uiControl = ctrl;

            // The control must already sit on a form when this runs, because FindForm would
            // otherwise return null and the event wiring would fail. Load has to be hooked before
            // the form is shown, or the saved position is never applied.
            Form form = ctrl.FindForm();

            // adiciona os eventos da Janela
            form.FormClosed += this.Window_Closed;
            form.Load += this.Window_Load;
            form.Deactivate += this.Window_Deactivate;
            form.LocationChanged += this.Window_LocationChanged;
        }

        /// <summary>
        /// Chave que salvaremos no registro
        /// </summary>
        private static string rootRegistryPosition = "SOFTWARE\\RALMERELRelatics\\Settings\\UIPosition";
        /// <summary>
        /// Variável que identifica o Screen que a Janela está aberta
        /// </summary>
        private string screenName;
        /// <summary>
        /// Variável que identifica o controle da janela atual (UserControl, por exemplo)
        /// </summary>
        private Control uiControl = new Control();
        /// <summary>
        /// Localização da Janela
        /// </summary>
        private Point uiLocation = new Point();
        /// <summary>
        /// Localização da Janela quando é alterada (ela pode ser movimentada para outros monitores)
        /// </summary>
        private Point uiLocationMove = new Point();
        /// <summary>
        /// Identifica como a Janela está sendo exibida (normal, maximizada ou minimizada em relação à tela)
        /// </summary>
        private FormWindowState uiWindowState;
        /// <summary>
        /// Identifica como a Janela está sendo exibida (normal, maximizada ou minimizada em relação à tela)
        /// quando ela é movimentada para outros monitores)
        /// </summary>
        private FormWindowState uiWindowStateMove;

        /// <summary>
        /// Evento de carregamento da UI.
        /// </summary>
        /// <param name="sender">Object xxxxxxxx</param>
        /// <param name="e">Event Arguments xxxxxxxx</param>
        private void Window_Load(object sender, EventArgs e)
        {
            // muda a localização da Janela e grava o status de exibição
            // a janela é mudada antes de exibir para não "pular" na tela
            if (this.uiControl != null)
            {
                this.FindScreenToChangeLocation(this.uiControl);

                // Both the current and the "move" state are seeded here, so the first
                // LocationChanged shifts a real state into uiWindowState.
                this.uiWindowState = this.uiControl.FindForm().WindowState;

                this.uiWindowStateMove = this.uiControl.FindForm().WindowState;
            }
        }

        /// <summary>
        /// Evento de finalização da janela
        /// </summary>
        /// <param name="sender">Object xxxxxxxx</param>
        /// <param name="e">Event Arguments xxxxxxxx</param>
        private void Window_Closed(object sender, FormClosedEventArgs e)
        {
            // quando a janela é fechada, gravamos sua posição no registro
            this.SaveLocation(this.uiControl);
        }

        /// <summary>
        /// Evento de desativação da janela
        /// </summary>
        /// <param name="sender">Object xxxxxxxx</param>
        /// <param name="e">Event Arguments xxxxxxxx</param>
        private void Window_Deactivate(object sender, EventArgs e)
        {
            // quando a janela é desativada, gravamos sua posição no registro
            // a desativação também acontece quando fechamos, mas antes de fechar
            this.SaveLocation(this.uiControl);
        }

        /// <summary>
        /// Evento de mudança de posição
        /// </summary>
        /// <param name="sender">Object xxxxxxxx</param>
        /// <param name="e">Event Arguments xxxxxxxx</param>
        private void Window_LocationChanged(object sender, EventArgs e)
        {
            // quando a janela muda de posição, gravamos sua localização na variável uiLocationMove
            // antes de alterar a posição, a variável vai para uiLocation
            if (this.uiControl != null)
            {
                // This keeps a two-step history. uiLocation holds the position before the latest
                // move. Windows moves a minimized window far off screen, so the current Location
                // is useless at that point, and SaveLocation falls back to this earlier value.
                this.uiLocation = this.uiLocationMove;
                this.uiWindowState = this.uiWindowStateMove;
                this.uiLocationMove = this.uiControl.FindForm().Location;
                this.uiWindowStateMove = this.uiControl.FindForm().WindowState;
            }
        }

        /// <summary>
        /// Procura o último screen que a janela foi aberta e a exibe na tela sem sair do Screen visível
        /// </summary>
        /// <param name="ctrl">Control da Janela</param>
        private void FindScreenToChangeLocation(Control ctrl)
        {
            // pega todos os screens do usuário
            Screen[] allScreens = Screen.AllScreens;
            // With no screens there is no area to place the window in, so it keeps the location
            // Windows gives it.
            if (allScreens.Length < 1)
            {
                return;
            }
            Rectangle primaryScreenSize = Screen.PrimaryScreen.WorkingArea;
            Screen screen = Screen.PrimaryScreen;

            // Pega o tamanho do Monitor primário
            int primaryScreenHeight = primaryScreenSize.Height;
            int primaryScreenWidth = Screen.PrimaryScreen.WorkingArea.Width;

            // valor padrão da janela
            int screenDivisor = 5;
            int screenMargin = 20;
            // The default position is a fifth into the primary working area. For 1920x1040, that
            // is (384,208).
            Point primaryLocation = new Point(primaryScreenWidth / screenDivisor, primaryScreenHeight / screenDivisor);
            Point currentLocation = new Point(primaryScreenWidth / screenDivisor, primaryScreenHeight / screenDivisor);

            // lê o device name do monitor no qual a janela foi aberta
            string deviceName = string.Empty;
            // The key is the form's class name, so every instance of the same dialog shares one
            // stored position.
            this.screenName = this.GetControlNameKey(ctrl);
            Size formSize = new Size();
            var formWindowState = FormWindowState.Normal;
            // If reading fails, the ref values may already be partly overwritten, but only
            // primaryLocation could carry them. currentLocation keeps the default unless a monitor
            // matches.
            bool readLocation = this.ReadLocation(this.screenName,
                                                  ref primaryLocation, ref deviceName, ref formSize, ref formWindowState);

            // se a janela foi salva no config
            if (readLocation)
            {
                // A variável fInfoBar é apenas a janela aberta pelo controle que estamos utilizando. Então pegamos o form dele e definimos os parametros definidos anteriormente.
                Form fInfoBar = ctrl.FindForm();
                // Size and state are applied even when the saved monitor is gone. Only the
                // position depends on finding the monitor.
                fInfoBar.Size = formSize;
                fInfoBar.WindowState = formWindowState;
                // procura se existe algum monitor com o devicename do último monitor aberto
                bool screenFound = false;

                // vamos percorrer todos os monitores existentes
                foreach (Screen s in allScreens)
                {
                    // se o nome do monitor do registro for igual ao nome do monitor atual
                    if (s.DeviceName.Equals(deviceName))
                    {
                        // marcamos so screen como encontrado
                        screenFound = true;

                        // pegamos os dados do screen
                        primaryScreenHeight = s.WorkingArea.Height;
                        primaryScreenWidth = s.WorkingArea.Width;
                        screen = s;
                        currentLocation = primaryLocation;
                    }
                }

                // se o screen não foi encontrado pelo nome
                if (!screenFound)
                {
                    // significa que o screen não existe mais, tenta abrir no primeiro da lista
                    deviceName = allScreens[0].DeviceName;
                }

                // se a última posição gravada estiver fora da tela, traz a janela de volta para a borda
                if (currentLocation.X > primaryScreenWidth - screenMargin)
                {
                    currentLocation.X = primaryScreenWidth - ctrl.Width;
                }
                else if (currentLocation.X < -screenMargin)
                {
                    currentLocation.X = 0;
                }

                // o mesmo para as coordenadas do Y
                if (currentLocation.Y > primaryScreenHeight - screenMargin)
                {
                    currentLocation.Y = primaryScreenHeight - ctrl.Height;
                }
                else if (currentLocation.Y < -screenMargin)
                {
                    currentLocation.Y = 0;
                }
            }

            // ajeita as localizações para corresponder a localização requerida pelo windows
            currentLocation.X += screen.WorkingArea.Left;
            currentLocation.Y += screen.WorkingArea.Top;

            // muda a localização da janela na tela
            ctrl.FindForm().Location = currentLocation;
        }

        /// <summary>
        /// Grava a localização da janela no registro
        /// </summary>
        /// <param name="ctrl">Control da janela</param>
        private void SaveLocation(Control ctrl)
        {
            // indica se devemos usar a última localização conhecida em vez da atual
            bool useLastLocation = false;
            Form form = ctrl.FindForm();

            // se a janela estiver minimizada, usamos a última localização conhecida
            if (form.WindowState == FormWindowState.Minimized)
            {
                // se a localização estiver vazia ou a janela já estava minimizada, não salva
                if (this.uiLocation.IsEmpty || this.uiWindowState == FormWindowState.Minimized)
                {
                    return;
                }
                useLastLocation = true;
            }

            Screen currentScreen = Screen.FromControl(ctrl);
            Point newLocation;
            if (useLastLocation)
            {
                // The position is stored relative to the screen, so it can be replayed on the same
                // monitor even if the monitor's place in the desktop has changed.
                newLocation = new Point(this.uiLocation.X - currentScreen.WorkingArea.Left, this.uiLocation.Y - currentScreen.WorkingArea.Top);
            }
            else
            {
                newLocation = new Point(form.Location.X - currentScreen.WorkingArea.Left, form.Location.Y - currentScreen.WorkingArea.Top);
            }

            // caso a janela esteja maximizada, precisamos usar a variável de tamanho RestoreBounds
            // em vez da Width e Height pois senão a janela irá abrir com o tamanho máximo
            Size formSizeToSave = form.Size;
            if (form.WindowState != FormWindowState.Normal)
            {
                // When maximized or minimized, Size is not the normal size. RestoreBounds gives the normal size, so
                // the next open is not stuck at maximum size.
                formSizeToSave = form.RestoreBounds.Size;
            }

            // grava a última posição no registro
            this.WriteLocation(this.screenName, newLocation, currentScreen, formSizeToSave, form.WindowState);
        }

        /// <summary>
        /// Pega o nome do UserControl para ser trabalhado pelo registro
        /// </summary>
        /// <param name="ctrl">Control da janela</param>
        /// <returns>O nome da classe de UserControl</returns>
        private string GetControlNameKey(Control ctrl)
        {
            // lemos o TopLevelControl que é quem retorna o endereço da classe que estamos trabalhando
            string topControl = ctrl.TopLevelControl.ToString();
            string keyControl = string.Empty;

            // quebramos a string de retorno
            if (!string.IsNullOrEmpty(topControl))
            {
                // Form.ToString gives the type name followed by ", Text: ..." with the caption.
                // Cutting at the first comma keeps only the type name, so the caption does not
                // change the key.
                keyControl = topControl.Split(new char[] { ',' })[0];
            }

            // retornamos apenas a informação que precisamos
            return keyControl;
        }

        /// <summary>
        /// Grava a localização da UI no registro
        /// </summary>
        /// <param name="control">Nome da classe que será utilizado como chave no registro</param>
        /// <param name="loc">Localização da UI</param>
        /// <param name="screen">Screen aonde a UI está</param>
        /// <param name="locSize">Tamanho do Form</param>
        /// <param name="formWindowState">Como está aberta nosso Form</param>
        /// <returns>true se salvou as informações, false caso ocorra um erro</returns>
        private bool WriteLocation(string control, Point loc, Screen screen, Size locSize, FormWindowState formWindowState)
        {
            // pegamos o a chave com o endereço do UI Selecionado
            string readCommand;
            bool ok;

            try
            {
                string _windowName;
                // The state is stored as text, and any state other than Minimized or Maximized is
                // written as Normal.
                if (formWindowState == FormWindowState.Normal)
                {
                    _windowName = "Normal";
                }
                else if (formWindowState == FormWindowState.Minimized)
                {
                    _windowName = "Minimized";
                }
                else if (formWindowState == FormWindowState.Maximized)
                {
                    _windowName = "Maximized";
                }
                else
                {
                    _windowName = "Normal";
                }

                // pegamos a zona HKEY_CURRENT_USER com base na conta do Usuário logado,
                // aqui vai ficar toda a lógica de posição das janelas
                readCommand = rootRegistryPosition + "\\" + control;

                // Se a chave não existir no Registro ela é criada
                var regKey = Registry.CurrentUser.CreateSubKey(readCommand);

                // Em cada chave do registro, definimos os valores de posição e tamanho da janela que foi aberta
                regKey.SetValue("X", loc.X);
                regKey.SetValue("Y", loc.Y);
                regKey.SetValue("dn", screen.DeviceName);
                regKey.SetValue("height", locSize.Height);
                regKey.SetValue("width", locSize.Width);
                regKey.SetValue("windowstate", _windowName);

                ok = true;
            }
            catch (Exception)
            {
                ok = false;
            }

            // retorna se a localização não teve erro
            return ok;
        }

        /// <summary>
        /// Lê a localização da UI do registro
        /// </summary>
        /// <param name="control">Nome da classe que será utilizado como chave no registro</param>
        /// <param name="loc">Localização da UI</param>
        /// <param name="deviceName">Nome do screen aonde a UI estava</param>
        /// <param name="locSize">Tamanho do Form</param>
        /// <param name="formWindowState">Como estava aberto nosso Form</param>
        /// <returns>true se leu as informações, false caso não existam ou ocorra um erro</returns>
        private bool ReadLocation(string control, ref Point loc, ref string deviceName, ref Size locSize, ref FormWindowState formWindowState)
        {
            bool ok = false;

            try
            {
                // abrimos a chave com o endereço do UI Selecionado
                var regKey = Registry.CurrentUser.OpenSubKey(rootRegistryPosition + "\\" + control);
                // A missing key means the dialog was never saved for this user, and the caller
                // then uses the default position.
                if (regKey == null)
                {
                    return false;
                }

                // lemos os valores de posição e tamanho da janela
                loc.X = (int)regKey.GetValue("X");
                loc.Y = (int)regKey.GetValue("Y");
                deviceName = (string)regKey.GetValue("dn");
                locSize.Height = (int)regKey.GetValue("height");
                locSize.Width = (int)regKey.GetValue("width");

                // uma janela minimizada volta a abrir no modo normal
                string _windowName = (string)regKey.GetValue("windowstate");
                // A minimized dialog reopens as Normal, so it does not come back hidden in the
                // taskbar. An unknown text leaves the state the caller passed in.
                if (_windowName == "Normal" || _windowName == "Minimized")
                {
                    formWindowState = FormWindowState.Normal;
                }
                else if (_windowName == "Maximized")
                {
                    formWindowState = FormWindowState.Maximized;
                }

                // The device name is required to pick the monitor, so without it the whole entry
                // counts as unsaved.
                if (deviceName == null)
                {
                    return false;
                }

                ok = true;
            }
            catch (Exception)
            {
                ok = false;
            }

            // retorna se a leitura não teve erro
            return ok;
        }
    }
}
