/*
 * Hosts a web page in an embedded browser inside a Tekla Structures form and keeps it in step with
 * the model: the page is logged into automatically, and model or drawing selections send a named
 * child frame to a page for that object. Three one-second Windows Forms timers drive the flow:
 * drawingTimer polls the selected drawings, timer2 ends a one-second pause after each navigation
 * by setting first back to true, and timer retries a login whose fields were not yet in the page.
 * The first flag gates the three entry points (drawing poll, model selection change, page load),
 * so only one of them acts per pause. A finished page load can also read object GUIDs out of the
 * frame and select, zoom to, or run a generated macro for them. Connection fields and three
 * checkbox options are written on close and read back on load.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using pelnovel;
using Tekla.Structures;
using Tekla.Structures.Dialog;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.Operations;
using Tekla.Structures.Model.UI;
using Model = Tekla.Structures.Model.Model;

namespace CS_RelaticsWebUI
{
    /// <summary>
    /// Tekla Structures application form with three tabs: the browser, the connection and behaviour
    /// settings, and an about page whose labels are filled in the constructor.
    /// </summary>
    public class RelaticsWebUIForm : ApplicationFormBase
    {
        
        #region Private variables

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tab_webui;
        private System.Windows.Forms.WebBrowser browser;
        private System.Windows.Forms.TabPage tab_about;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.PictureBox pictureBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabPage tab_settings;
        private System.Windows.Forms.TextBox userTextBox;
        private System.Windows.Forms.TextBox passwordTextBox;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox urlTextBox;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chmMarkLastSelection;
        private System.Windows.Forms.CheckBox chmSelectLastDrwaing;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Timer drawingTimer;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.CheckBox chmFollowObject;
        private System.Windows.Forms.CheckBox chmRememberLastSettings;
        private System.Windows.Forms.Button btmSave;
        private System.Windows.Forms.TextBox txtProject;
        private System.Windows.Forms.TextBox txtDis;
        private System.Windows.Forms.Label lblProject;
        private System.Windows.Forms.Label lblDis;

        /// <summary>
        /// Tekla event source, registered in the constructor; its callbacks reach the form only
        /// through the Invoke wrappers near the end of the class.
        /// </summary>
        Events _TSEvents;

        /// <summary>
        /// Stores the three checkbox options as token strings: the token from resource 24918 for
        /// checked and the token from resource 32118 for unchecked.
        /// </summary>
        private AppSettings m_exportSettings;
        private CloseFormHandler _closeFormHandler;
        private ReloadModelHandler _reloadModelHandler;
        private SelectionChangedHandler _selectionChangedHandler;
        /// <summary>
        /// Copied from txtProject in Login and spliced into every object page address and into the
        /// Logout script call.
        /// </summary>
        private string lastDrawing;
        /// <summary>
        /// Gate shared by CommandReceived, CommandBridge and BrowserDocumentCompleted: whichever
        /// acts first sets it false, and only CommandFinished, one timer2 tick later, sets it true
        /// again.
        /// </summary>
        private bool first;
        /// <summary>
        /// True from the moment Login submits the form until the next completed document, which
        /// then runs Logout instead of any other handling.
        /// </summary>
        private bool inCommandPhase;
        private Model model;
        /// <summary>
        /// GUIDs of the drawings selected at the previous poll, replaced as a whole on each poll so
        /// that a drawing counts as new only on the poll where it first appears in the selection.
        /// </summary>
        private List<string> _lastSelectedDrawingList;
        /// <summary>
        /// Copied from txtDis in Login and used together with lastDrawing in page addresses.
        /// </summary>
        private string lastMember;
        #endregion

        /// <summary>
        /// Builds the UI, wires the delegates and the events, exits the whole process if no model
        /// is open, starts drawing polling and applies localization.
        /// </summary>
        public RelaticsWebUIForm()
        {
            InitializeComponent();
            InitializeForm();

            #region Initialize variables
            _selectionChangedHandler = new SelectionChangedHandler(this.CommandBridge);
            _reloadModelHandler = new ReloadModelHandler(this.DisconnectForm);
            _closeFormHandler = new CloseFormHandler(this.ExitForm);

            // Lets script in the hosted page call JavaScriptManager.OpenDrawing through the
            // browser's external object.
            browser.ObjectForScripting = new JavaScriptManager(this);

            first = true;
            inCommandPhase = false;

            model = new Model();
            lastMember = string.Empty;
            lastDrawing = string.Empty;

            // Without a model connection nothing else in the form can work, so an error is shown
            // and the process ends with exit code -1.
            if(!model.GetConnectionStatus())
            {
                MessageBox.Show(ResourceStrings.LookupString(32499), ResourceStrings.LookupString(32312), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                System.Environment.Exit(-1);
            }

            //Initialize Events
            _TSEvents = new Events();
            // Each of these three handlers only marshals to the UI thread with Invoke, because the
            // browser and the timers must be touched from that thread.
            _TSEvents.SelectionChange += Events_SelectionChange;
            _TSEvents.TeklaStructuresExit += Events_TeklaStructuresExit;
            _TSEvents.ModelLoad += Events_ModelLoad;
            _TSEvents.Register();

            _lastSelectedDrawingList = new List<string>();
            #endregion

            // Polling starts before Load runs; if Load then unchecks chmSelectLastDrwaing, its
            // CheckedChanged handler stops the timer again.
            drawingTimer.Start(); 

            new UIPosition(this);

            m_exportSettings = new AppSettings();
            label4.Text = Constants.GetTSVersion();
            label2.Text = ResourceStrings.LookupString(32335);
            label5.Text = Constants.GetProtectedVersion();
            // Every failure in localization is swallowed, so the form still opens with its
            // untranslated texts.
            try
            {          
                string path = string.Empty;

                Dialogs.SetSettings(string.Empty);
                this.Localization.Language = (string)Tekla.Structures.Datatype.Settings.GetValue(ResourceStrings.LookupString(26422));

                // The folder comes from a Tekla advanced option named by a resource string, and
                // the localization file name is appended to it.
                TeklaStructuresSettings.GetAdvancedOption(ResourceStrings.LookupString(26445), ref path);
                path = System.IO.Path.Combine(path, ResourceStrings.LookupString(32324));
                //Load UIControls.LocalizeForm Localization.
                Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.LoadFile(path);
                Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.Localize(this);

                this.Localization.LoadFile(path);
            }
            catch { }
        }

        /// <summary>
        /// Exposes the registered event source, so derived forms can replace it through the
        /// protected setter.
        /// </summary>
        public Events TSEvents
        {
            get { return _TSEvents; }
            protected set { _TSEvents = value; }
        }

        #region Public methods
        /// <summary>
        /// Opens a document or its file location in the default program.
        /// </summary>
        /// <param name="path">Path to the documents location.</param>
        /// <remarks>Called from javascript</remarks>
        public void OpenDrawing(string path)
        {
            // A missing file and a failure to open even its folder both end in the same error
            // message.
            FileInfo drawing = new FileInfo(path);

            if (drawing.Exists)
            {
                if (MessageBox.Show(path + Environment.NewLine + Environment.NewLine + "Open this file?", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }
                try
                {
                    // Process.Start on a document path opens it with the program registered for
                    // its type; if that throws, the containing folder is opened instead as a
                    // fallback.
                    System.Diagnostics.Process.Start(path);
                }
                catch
                {
                    try
                    {
                        System.Diagnostics.Process.Start(drawing.Directory.FullName);
                    }
                    catch
                    {
                        MessageBox.Show(path + Environment.NewLine + Environment.NewLine + this.Localization.GetText(ResourceStrings.LookupString(32374)), this.Localization.GetText(ResourceStrings.LookupString(32167)), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else
            {
                MessageBox.Show(path + Environment.NewLine + Environment.NewLine + this.Localization.GetText(ResourceStrings.LookupString(32374)), this.Localization.GetText(ResourceStrings.LookupString(32167)), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region Private methods

        #region Forms events(Button, TextBox, etc)
        /// <summary>
        /// Passes all five connection fields to WebServiceClient.ConfigureConnection; only a true
        /// result triggers the page element and the success message, otherwise only an error box is
        /// shown.
        /// </summary>
        private void btmSave_Click(object sender, EventArgs e)
        {
            WebServiceClient webServiceClient = new WebServiceClient();

            bool check = webServiceClient.ConfigureConnection(userTextBox.Text, passwordTextBox.Text, urlTextBox.Text, txtProject.Text, txtDis.Text);

            if (check == true)
            {
                // The element is looked up in the top-level document, not in the child frame; if
                // it is not there, only the message is shown.
                HtmlElement htmlList = browser.Document.GetElementById(ResourceStrings.LookupString(32188));

                if (htmlList != null)
                {
                    htmlList.InvokeMember(ResourceStrings.LookupString(32180));
                }

                MessageBox.Show(this.Localization.GetText(ResourceStrings.LookupString(32206)), this.Text, MessageBoxButtons.OK,
                    MessageBoxIcon.Information);

                return;
            }

            MessageBox.Show(this.Localization.GetText(ResourceStrings.LookupString(32215)), this.Text, MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
        }

        /// <summary>
        /// Turns a settings value into Base64 text for the settings file, and DecryptString
        /// reverses it with the same passphrase.
        /// </summary>
        private string EncryptString(string Message, string Passphrase)
        {
            byte[] Results;
            System.Text.UTF8Encoding UTF8 = new System.Text.UTF8Encoding();

            // RijndaelManaged defaults to a 128-bit block, so CreateEncryptor throws unless this
            // string encodes to exactly 16 bytes.
            string initVector = ResourceStrings.LookupString(32003);
            int keySize = 256;
            byte[] IV = UTF8.GetBytes(initVector);
            byte[] DataToEncrypt = UTF8.GetBytes(Message);
            // With a null salt, the same passphrase always yields the same 32-byte key (256 / 8),
            // which is what lets DecryptString rebuild it.
            PasswordDeriveBytes password = new PasswordDeriveBytes(Passphrase, null);
            byte[] TDESKey = password.GetBytes(keySize / 8);

            RijndaelManaged RijndaelCipher = new RijndaelManaged();
           
            RijndaelCipher.Mode = CipherMode.CBC;

            ICryptoTransform Encryptor = RijndaelCipher.CreateEncryptor(TDESKey, IV);

            MemoryStream memoryStream = new MemoryStream();

            CryptoStream cryptoStream = new CryptoStream(memoryStream, Encryptor, CryptoStreamMode.Write);

            cryptoStream.Write(DataToEncrypt, 0, DataToEncrypt.Length);


            // FlushFinalBlock writes the padded last block; reading the stream before this call
            // would leave the ciphertext incomplete.
            cryptoStream.FlushFinalBlock();
            Results = memoryStream.ToArray();
            memoryStream.Close();
            cryptoStream.Close();

            return System.Convert.ToBase64String(Results);
        }

        /// <summary>
        /// Base64 text in, plain text out, using the same passphrase, key size and CBC mode as
        /// EncryptString.
        /// </summary>
        private string DecryptString(string Message, string Passphrase)
        {
            string initVector = ResourceStrings.LookupString(32003);
            int keySize = 256;
            // The IV bytes come from the ASCII encoding here and from UTF-8 in EncryptString, so
            // the two match only while the resource string stays ASCII-only.
            byte[] IV = System.Text.Encoding.ASCII.GetBytes(initVector);

            byte[] DataToDecrypt = System.Convert.FromBase64String(Message);
            PasswordDeriveBytes password = new PasswordDeriveBytes(Passphrase, null);
            byte[] TDESKey = password.GetBytes(keySize / 8);

            RijndaelManaged RijndaelCipher = new RijndaelManaged()
            {
                Mode = CipherMode.CBC
            };

            ICryptoTransform Decryptior = RijndaelCipher.CreateDecryptor(TDESKey, IV);
            MemoryStream memoryStream = new MemoryStream(DataToDecrypt);

            CryptoStream cryptoStream = new CryptoStream(memoryStream, Decryptior, CryptoStreamMode.Read);
            // The buffer is sized to the ciphertext, which is never shorter than the plain text;
            // only DecryptedCount bytes are turned into the string.
            byte[] PlainText = new byte[DataToDecrypt.Length];
            int DecryptedCount = cryptoStream.Read(PlainText, 0, PlainText.Length);
            memoryStream.Close();
            cryptoStream.Close();

            return System.Text.Encoding.UTF8.GetString(PlainText, 0, DecryptedCount);
        }

        /// <summary>
        /// Depth-first search through nested frames for the first one whose upper-cased name equals
        /// a resource string; returns null when nothing matches or the collection is empty.
        /// </summary>
        private HtmlWindow getDocumentForFrame(HtmlWindowCollection windows)
        {
            HtmlWindow document = null;
            foreach (HtmlWindow frame in windows)
            {
                if ((frame.Name != null) && (frame.Name.ToUpper() == ResourceStrings.LookupString(32018)))
                {
                    document = frame;
                    break;
                }
                // A match found in a child's frames stops the whole search; a null result moves on
                // to the next sibling.
                document = getDocumentForFrame(frame.Frames);
                if (document != null)
                {
                    break;
                }
            }
            return document;
        }

        /// <summary>
        /// Writes the connection settings file and stores the three checkbox options whenever the
        /// form closes.
        /// </summary>
        private void RelaticsWebUIForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            string path = Path.Combine(System.Windows.Forms.Application.LocalUserAppDataPath, ResourceStrings.LookupString(32046));
          
            // The same substitution is applied in RelaticsWebUIForm_Load, so both methods compute
            // the same file path.
            path = path.Replace(ResourceStrings.LookupString(32057), ResourceStrings.LookupString(32071));
            FileInfo file = new FileInfo(path);
            bool isTyped = file.Exists;

            // The folder is created only when the file does not exist yet; StreamWriter then
            // creates the file or overwrites an existing one.
            if (isTyped == false)
            {
                DirectoryInfo di = file.Directory;

                if (di.Exists == false)
                {
                    di.Create();
                }
            }

            // Settings file layout when remembering: a flag line, the encrypted user, the
            // encrypted password, then URL, project and discipline, one per line.
            if (chmRememberLastSettings.Checked == true)
            {
                using (StreamWriter sw = new StreamWriter(path))
                {
                    sw.WriteLine(ResourceStrings.LookupString(24918));
                    sw.WriteLine(EncryptString(userTextBox.Text, ResourceStrings.LookupString(32101)));
                    sw.WriteLine(EncryptString(passwordTextBox.Text, ResourceStrings.LookupString(32127)));
                    sw.WriteLine(urlTextBox.Text);
                    sw.WriteLine(txtProject.Text);
                    sw.WriteLine(txtDis.Text);
                }
            }
            else
            {
                // Without remembering, the credential lines are left out, so the file holds four
                // lines: a different flag, then URL, project and discipline.
                using (StreamWriter sw = new StreamWriter(path))
                {
                    sw.WriteLine(ResourceStrings.LookupString(32118));
                    sw.WriteLine(urlTextBox.Text);            
                    sw.WriteLine(txtProject.Text);
                    sw.WriteLine(txtDis.Text);
                }

            }

            // Each checkbox is stored as one of two resource tokens instead of a bool; Load
            // compares against the unchecked token only.
            if (chmMarkLastSelection.Checked == true)
            {
                m_exportSettings.MarkLastSelection.Value = ResourceStrings.LookupString(24918);
            }
            else
            {
                m_exportSettings.MarkLastSelection.Value = ResourceStrings.LookupString(32118);
            }

            if (chmFollowObject.Checked == true)
            {
                m_exportSettings.FollowObject.Value = ResourceStrings.LookupString(24918);
            }
            else
            {
                m_exportSettings.FollowObject.Value = ResourceStrings.LookupString(32118);
            }

            if (chmSelectLastDrwaing.Checked == true)
            {
                m_exportSettings.SelectLastDrawing.Value = ResourceStrings.LookupString(24918);
            }
            else
            {
                m_exportSettings.SelectLastDrawing.Value = ResourceStrings.LookupString(32118);
            }

            m_exportSettings.Save();
        }

        /// <summary>
        /// Restores the fields from the settings file, navigates to the URL and restores the
        /// checkboxes; the order matters because the navigation's DocumentCompleted uses the
        /// restored credentials.
        /// </summary>
        private void RelaticsWebUIForm_Load(object sender, EventArgs e)
        {

            string path = System.IO.Path.Combine(System.Windows.Forms.Application.LocalUserAppDataPath, ResourceStrings.LookupString(32046));
   
            path = path.Replace(ResourceStrings.LookupString(32057), ResourceStrings.LookupString(32071));
             
            bool isTyped = File.Exists(path);
            if (isTyped)
            {
                using (StreamReader reader = new StreamReader(path))
                {
                    // The first line picks the layout written by FormClosing: only the remember
                    // token is followed by two encrypted lines.
                    if ((reader.ReadLine()) == ResourceStrings.LookupString(24918))
                    {
                        chmRememberLastSettings.Checked = true;
                        userTextBox.Text = DecryptString(reader.ReadLine(), ResourceStrings.LookupString(32101));

                        passwordTextBox.Text = DecryptString(reader.ReadLine(), ResourceStrings.LookupString(32127));

                        urlTextBox.Text = reader.ReadLine();
                        // A missing or empty line falls back to a default from resources; the
                        // project and discipline lines below follow the same rule.
                        if (urlTextBox.Text == string.Empty)
                        {
                            urlTextBox.Text = ResourceStrings.LookupString(31880);
                        }
                        txtProject.Text = reader.ReadLine();
                        if (txtProject.Text == string.Empty)
                        {
                            txtProject.Text = ResourceStrings.LookupString(31918);
                        }
                        txtDis.Text = reader.ReadLine();
                        if (txtDis.Text == string.Empty)
                        {
                            txtDis.Text = ResourceStrings.LookupString(31937);
                        }

                    }
                    else
                    {
                        chmRememberLastSettings.Checked = false;

                        urlTextBox.Text = reader.ReadLine();
                        if (urlTextBox.Text == string.Empty)
                        {
                            urlTextBox.Text = ResourceStrings.LookupString(31880);
                        }

                        txtProject.Text = reader.ReadLine();
                        if (txtProject.Text == string.Empty)
                        {
                            txtProject.Text = ResourceStrings.LookupString(31918);
                        }

                        txtDis.Text = reader.ReadLine();
                        if (txtDis.Text == string.Empty)
                        {
                            txtDis.Text = ResourceStrings.LookupString(31937);
                        }

                    }
                }
            }
            try
            {
                // An invalid or empty URL is ignored, leaving the browser blank.
                browser.Navigate(urlTextBox.Text);
            }
            catch
            {
            }
            m_exportSettings.Load();
            // Any stored value other than the unchecked token checks the box; setting
            // chmSelectLastDrwaing here fires its CheckedChanged handler.
            chmMarkLastSelection.Checked = m_exportSettings.MarkLastSelection.Value != ResourceStrings.LookupString(32118);
            chmFollowObject.Checked = m_exportSettings.FollowObject.Value != ResourceStrings.LookupString(32118);
            chmSelectLastDrwaing.Checked = m_exportSettings.SelectLastDrawing.Value != ResourceStrings.LookupString(32118);
        } //Form Loads

        /// <summary>
        /// Turns drawing polling on or off immediately.
        /// </summary>
        private void chmSelectLastDrwaing_CheckedChanged(object sender, EventArgs e)
        {
            if (chmSelectLastDrwaing.Checked)
            {
                drawingTimer.Start();
                return;
            }

            drawingTimer.Stop();
        }

        /// <summary>
        /// drawingTimer tick handler: reads the selected drawings and, when a new one appears while
        /// first is true, opens its page in the named frame and starts the timer2 pause; on every
        /// other path it restarts polling.
        /// </summary>
        private void CommandReceived(object sender, EventArgs e)
        {
            // Stopped first so no further ticks arrive while this tick runs; each exit path below
            // either restarts it or hands over to timer2.
            drawingTimer.Stop();
           
            Tekla.Structures.Drawing.DrawingHandler drawingHandler = new Tekla.Structures.Drawing.DrawingHandler();

            if (drawingHandler.GetConnectionStatus())
            {
                try
                {
                    Tekla.Structures.Drawing.DrawingEnumerator drawingEnumerator = drawingHandler.GetDrawingSelector().GetSelected();
                    // With SelectInstances false, the enumerator skips loading each drawing's full
                    // data, which is enough to read its identifier.
                    drawingEnumerator.SelectInstances = false;
                    List<string> selectedDrawingGuids = new List<string>();
                    List<string> newDrawingGuids = new List<string>();

                    while (drawingEnumerator.MoveNext())
                    {
                        try
                        {
                            if (drawingEnumerator.Current != null)
                            {
                                System.Reflection.PropertyInfo idProperty = null;
                                // The identifier is read through reflection from a non-public
                                // instance property named by a resource string; a drawing where
                                // this fails is skipped by the empty catch.
                                idProperty = drawingEnumerator.Current.GetType().GetProperty(ResourceStrings.LookupString(31972), System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                                Identifier drawingId = (Identifier)idProperty.GetValue(drawingEnumerator.Current, null);
                                string drawingGuid = drawingId.GUID.ToString();
                                if (!_lastSelectedDrawingList.Contains(drawingGuid))
                                {
                                    newDrawingGuids.Add(drawingGuid);
                                }
                                selectedDrawingGuids.Add(drawingGuid);
                            }
                        }
                        catch
                        {
                        }
                    }
                    _lastSelectedDrawingList = selectedDrawingGuids;
                    // Example: previous list {A}, current selection {A, B} gives newDrawingGuids
                    // {B}, so the page for B is opened; the next poll with {A, B} finds nothing
                    // new.
                    if ((newDrawingGuids.Count > 0) && first)
                    {
                        first = false;
                        // Relative resolution with Uri drops the last path segment of the base
                        // when it has no trailing slash, so the configured URL's form decides the
                        // resulting path.
                        Uri resourceAddress = new Uri(new Uri(urlTextBox.Text), ResourceStrings.LookupString(31985));
                     
                        // Address layout: resolved base, drawing GUID, a separator, the project,
                        // another separator, the discipline.
                        string pageAddress = resourceAddress.ToString() + newDrawingGuids[0].ToString() + ResourceStrings.LookupString(31765) + lastDrawing + ResourceStrings.LookupString(31791) + lastMember;
                        try
                        {
                            HtmlWindow frame = getDocumentForFrame(browser.Document.Window.Frames);
                            if (frame != null)
                            {
                                frame.Navigate(pageAddress);
                            }
                        }
                        catch { }
                        timer2.Start();
                    }
                    else
                    {
                        drawingTimer.Start();
                    }
                }
                catch
                {
                    drawingTimer.Start();
                }
            }
            else
            {
                drawingTimer.Start();
            }
        }

        #endregion

        #region Form events
        /// <summary>
        /// timer2 tick handler: ends the pause by reopening the first gate and resuming drawing
        /// polling.
        /// </summary>
        private void CommandFinished(object sender, EventArgs e)
        {
            timer2.Stop();
            first = true;
            drawingTimer.Start();
        }

        /// <summary>
        /// One-shot retry of Login, one second after it found the page incomplete, by replaying the
        /// document-completed handling for the browser's current URL.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            timer.Stop();
            BrowserDocumentCompleted(sender, new WebBrowserDocumentCompletedEventArgs(browser.Url));
        }

        /// <summary>
        /// Dispatches on the loaded page: the login path runs Login, then the next completed
        /// document after a login runs Logout, and otherwise, while first is true, the URL is
        /// checked for object GUIDs.
        /// </summary>
        private void BrowserDocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            try
            {
                // The upper-cased absolute path is compared, so query strings and letter case do
                // not affect the match.
                string str = browser.Document.Url.AbsolutePath.ToUpper();

                if (str == ResourceStrings.LookupString(31777))
                {
                    Login();
                }
                else if (inCommandPhase)
                {
                    Logout();
                }
                else if (first)
                {
                    NavigateBrowser(e.Url.ToString());
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fills the login form with the stored credentials and submits it; if any of the three
        /// elements is missing, it retries through timer in one second.
        /// </summary>
        private void Login()
        {
            HtmlElement username, passwd, button;

            username = browser.Document.GetElementById(ResourceStrings.LookupString(31794));
            passwd = browser.Document.GetElementById(ResourceStrings.LookupString(31817));
            button = browser.Document.GetElementById(ResourceStrings.LookupString(31808));

            if ((username == null) || (passwd == null) || (button == null))
            {
                timer.Start();
                return;
            }

            // Setting the attribute here and invoking the button member must happen in this order,
            // or the form is submitted with empty fields.
            username.SetAttribute(ResourceStrings.LookupString(31836), userTextBox.Text);
            passwd.SetAttribute(ResourceStrings.LookupString(31836), passwordTextBox.Text);
            button.InvokeMember(ResourceStrings.LookupString(32180));
            // Makes the next completed document, the page after submitting, run Logout.
            inCommandPhase = true;
            lastDrawing=txtProject.Text; //lastDrawing == 프로젝트로 
            lastMember = txtDis.Text; //lastMember == 디시플린
         
        }

        /// <summary>
        /// Cancels navigation only when the absolute URI exactly equals the resource string.
        /// </summary>
        private void BrowserNavigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            if (e.Url.AbsoluteUri == ResourceStrings.LookupString(31830))
                e.Cancel = true;
        }

        /// <summary>
        /// Every new-window request from the page is cancelled, so links never open outside the
        /// form.
        /// </summary>
        private void RelaticsWebUIForm_NewWindow(object sender, CancelEventArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// Runs only when the URL contains a resource marker: finds a marker line in the frame's
        /// active element, reads the comma-separated GUID list on the line after it and acts on the
        /// first GUID that resolves in the model; always ends by starting the timer2 pause.
        /// </summary>
        private void NavigateBrowser(string url)
        {
            int start = url.IndexOf(ResourceStrings.LookupString(31847));
            if (start == -1)
            {
                return;
            }

            drawingTimer.Stop();
            first = false;

            try
            {
                HtmlWindow frame = getDocumentForFrame(browser.Document.Window.Frames);
                if (frame != null)
                {


                    HtmlElement element = frame.Document.ActiveElement;
                    
                    if ((element.InnerHtml != null) && element.InnerHtml.Contains(ResourceStrings.LookupString(31869)))
                    {
                        // The regex pattern from resources splits the HTML into lines; markerLine
                        // ends at the first line containing the marker, or at lines.Length if none
                        // does.
                        String[] lines = Regex.Split(element.InnerHtml, ResourceStrings.LookupString(31626), RegexOptions.Compiled);
                        int markerLine = 0;
                        for (; markerLine < lines.Length; ++markerLine)
                        {
                            if (lines[markerLine].Contains(ResourceStrings.LookupString(31869)))
                            {
                                break;
                            }
                        }

                        if (markerLine + 1 < lines.Length)
                        {
                            // Example: a next line of "<td>g1,g2</td>" gives "g1,g2</td>" after
                            // the first '>', then "g1,g2" before the next '<', then ["g1", "g2"];
                            // without a '<' Substring throws and the outer catch skips the rest.
                            int position = lines[markerLine + 1].IndexOf('>') + 1;
                            string guidText = lines[markerLine + 1].Substring(position);
                            position = guidText.IndexOf('<');
                            guidText = guidText.Substring(0, position);
                            string[] guids = guidText.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                            foreach (string guid in guids)
                            {
                                // GUIDs with no valid identifier are skipped; the break below
                                // means only the first valid one is acted on.
                                Identifier objectId = model.GetIdentifierByGUID(guid);
                                if ((objectId != null) && objectId.IsValid())
                                {
                                    ModelObject modelObject = model.SelectModelObject(objectId);                                    
                                    if (modelObject != null)
                                    {
                                        if (chmMarkLastSelection.Checked == true)
                                        {
                                            ArrayList selectedObjects = new ArrayList();
                                            selectedObjects.Add(modelObject);
                                            Tekla.Structures.Model.UI.ModelObjectSelector selector = new Tekla.Structures.Model.UI.ModelObjectSelector();
                                            // Replaces the current model selection in the UI with
                                            // this single object.
                                            selector.Select(selectedObjects);
                                        }
                                        if (chmFollowObject.Checked == true)
                                        {
                                            // Zooms the view to the object's bounding box.
                                            AABB box = BoundingBoxHelper.GetBoundingBox(modelObject);
                                            ViewHandler.ZoomToBoundingBox(box);
                                        }
                                    }
                                    else
                                    {
                                        // An identifier that is valid but does not give a model
                                        // object is handled by a generated macro instead.
                                        if (chmSelectLastDrwaing.Checked == true)
                                        {
                                            // The macro text is a Base64 resource decoded as
                                            // UTF-8, with a resource token replaced by the GUID.
                                            byte[] data = Convert.FromBase64String(ResourceStrings.LookupString(31617));

                                            StringBuilder sb = new StringBuilder(Encoding.UTF8.GetString(data, 0, data.Length));
                                            sb = sb.Replace(ResourceStrings.LookupString(18931), guid);
                                            string macroDirectory = string.Empty;
                                            Misc.GetTeklaAdvancedOption(ResourceStrings.LookupString(18692), ref macroDirectory);
                                            // Only the first folder of the semicolon-separated
                                            // macro directory option is used, and the macro is
                                            // written to a fixed subfolder of it.
                                            String[] directories = macroDirectory.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                                            macroDirectory = directories[0];
                                            string macroPath = Path.Combine(macroDirectory, ResourceStrings.LookupString(18729), ResourceStrings.LookupString(18720));
                                            FileInfo macroFile = new FileInfo(macroPath);
                                            if (macroFile.Exists)
                                            {
                                                // The read-only flag is cleared first because Delete
                                                // throws on a read-only file.
                                                macroFile.IsReadOnly = false;
                                                macroFile.Delete();
                                            }
                                            File.WriteAllText(macroPath, sb.ToString());
                                            Operation.RunMacro(ResourceStrings.LookupString(18720));
                                            // Blocks the UI thread in 100 ms steps until the macro
                                            // ends, so the file is not deleted while it is still
                                            // running.
                                            while (Operation.IsMacroRunning())
                                            {
                                                System.Threading.Thread.Sleep(100);
                                            }
                                            macroFile.Refresh();
                                            if (macroFile.Exists)
                                            {
                                                macroFile.IsReadOnly = false;
                                                macroFile.Delete();
                                            }
                                            // Two other files with resource names in the same
                                            // subfolder are deleted after the run as well.
                                            macroFile = new FileInfo(Path.Combine(macroDirectory, ResourceStrings.LookupString(18729), ResourceStrings.LookupString(18753)));
                                            if (macroFile.Exists)
                                            {
                                                macroFile.IsReadOnly = false;
                                                macroFile.Delete();
                                            }
                                            macroFile = new FileInfo(Path.Combine(macroDirectory, ResourceStrings.LookupString(18729), ResourceStrings.LookupString(18785)));
                                            if (macroFile.Exists)
                                            {
                                                macroFile.IsReadOnly = false;
                                                macroFile.Delete();
                                            }
                                        }
                                    }
                                    break;
                                }

                            }
                        }
                    }
                    
                }
            }
            catch
            {
            }
           
            // Runs even after an exception, so the pause always ends in CommandFinished; with no
            // marker in the URL the method returns earlier and starts nothing.
            timer2.Start();
        }

        /// <summary>
        /// Runs once after a login: clears inCommandPhase first so later page loads are not treated
        /// as post-login, then calls a page script function named by a resource string.
        /// </summary>
        private void Logout()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(ResourceStrings.LookupString(18561));
            sb.Append(lastDrawing);
            sb.Append(ResourceStrings.LookupString(31791));
            sb.Append(lastMember);
            inCommandPhase = false;

            // Script arguments in order: project, discipline, the string built above, and an empty
            // string.
            object[] arguments = new object[] { lastDrawing, lastMember, sb.ToString(), string.Empty };

            browser.Document.InvokeScript(ResourceStrings.LookupString(18603), arguments);
        }

        private void ExitForm()
        {
            this.Close();
        }

        /// <summary>
        /// On model load, a new Model replaces the old handle so later GUID lookups and selections
        /// use the newly loaded model.
        /// </summary>
        private void DisconnectForm() 
        {
            model = new Model();
        }

        /// <summary>
        /// Selection-change handler: while first is true, opens the page for each selected object
        /// of one of six exact types that has a non-empty GUID user property, then starts the
        /// timer2 pause.
        /// </summary>
        private void CommandBridge()
        {
            if (first == true)
            {
                drawingTimer.Stop();
                first = false;
                // drawingTimer is stopped so drawing polling does not compete with this navigation
                // during the pause.
                ModelObjectEnumerator tmpCollection = new Tekla.Structures.Model.UI.ModelObjectSelector().GetSelectedObjects();
                while (tmpCollection.MoveNext())
                {
                    try
                    {
                        if ((tmpCollection.Current != null) && tmpCollection.Current.Identifier.IsValid())
                        {
                            Type tmpType = tmpCollection.Current.GetType();
                            // GetType compared with == matches the exact runtime type only, so
                            // subclasses of these types are skipped.
                            if ((tmpType == typeof(Beam)) || (tmpType == typeof(ContourPlate)) || (tmpType == typeof(PolyBeam)) || (tmpType == typeof(Assembly)) || (tmpType == typeof(ReferenceModel)) || (tmpType == typeof(ReferenceModelObject)))
                            {
                                String GUID = string.Empty;
                                ModelObject modObject = tmpCollection.Current;
                                modObject.GetUserProperty(ResourceStrings.LookupString(18597), ref GUID);
                                if (GUID != string.Empty)
                                {
                                    Uri resourceAddress = new Uri(urlTextBox.Text);
                                    resourceAddress = new Uri(resourceAddress, ResourceStrings.LookupString(31985));
                                    // Same address layout as in CommandReceived; with several
                                    // matching objects, each navigates in turn and the last one's
                                    // page stays.
                                    string mpath = resourceAddress.ToString() + GUID + ResourceStrings.LookupString(31765) + lastDrawing + ResourceStrings.LookupString(31791) + lastMember;
                                    try
                                    {
                                        HtmlWindow frame = getDocumentForFrame(browser.Document.Window.Frames);
                                        if (frame != null)
                                        {
                                            frame.Navigate(mpath);
                                        }
                                    }
                                    catch { }
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                // Started even when no object matched, so any selection change while first is true
                // starts a one-second pause.
                timer2.Start();
            }
        }

        private void Events_SelectionChange()
        {
            // Invoke blocks the event thread until the handler has finished on the UI thread.
            this.Invoke(_selectionChangedHandler);
        }

        private void Events_TeklaStructuresExit()
        {
            this.Invoke(_closeFormHandler);
        }

        private void Events_ModelLoad()
        {
            this.Invoke(_reloadModelHandler);
        }
        #endregion

        #endregion  

        /// <summary>
        /// Disposes the designer container, which owns the three timers.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the three tabs; the browser has its context menu off and script errors
        /// suppressed, all three timers tick every 1000 ms, and the behaviour checkboxes plus the
        /// remember box start checked before Load restores them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RelaticsWebUIForm));
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tab_webui = new System.Windows.Forms.TabPage();
            this.browser = new System.Windows.Forms.WebBrowser();
            this.tab_settings = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chmSelectLastDrwaing = new System.Windows.Forms.CheckBox();
            this.chmMarkLastSelection = new System.Windows.Forms.CheckBox();
            this.chmFollowObject = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtProject = new System.Windows.Forms.TextBox();
            this.txtDis = new System.Windows.Forms.TextBox();
            this.lblProject = new System.Windows.Forms.Label();
            this.lblDis = new System.Windows.Forms.Label();
            this.chmRememberLastSettings = new System.Windows.Forms.CheckBox();
            this.btmSave = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.urlTextBox = new System.Windows.Forms.TextBox();
            this.userTextBox = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.passwordTextBox = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tab_about = new System.Windows.Forms.TabPage();
            this.label5 = new System.Windows.Forms.Label();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.drawingTimer = new System.Windows.Forms.Timer(this.components);
            this.tabControl.SuspendLayout();
            this.tab_webui.SuspendLayout();
            this.tab_settings.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tab_about.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.structuresExtender.SetAttributeName(this.tabControl, null);
            this.structuresExtender.SetAttributeTypeName(this.tabControl, null);
            this.structuresExtender.SetBindPropertyName(this.tabControl, null);
            this.tabControl.Controls.Add(this.tab_webui);
            this.tabControl.Controls.Add(this.tab_settings);
            this.tabControl.Controls.Add(this.tab_about);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = ResourceStrings.LookupString(18635);
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(484, 362);
            this.tabControl.TabIndex = 0;
            // 
            // tab_webui
            // 
            this.structuresExtender.SetAttributeName(this.tab_webui, null);
            this.structuresExtender.SetAttributeTypeName(this.tab_webui, null);
            this.structuresExtender.SetBindPropertyName(this.tab_webui, null);
            this.tab_webui.Controls.Add(this.browser);
            this.tab_webui.Location = new System.Drawing.Point(4, 22);
            this.tab_webui.Name = ResourceStrings.LookupString(18631);
            this.tab_webui.Padding = new System.Windows.Forms.Padding(3);
            this.tab_webui.Size = new System.Drawing.Size(476, 336);
            this.tab_webui.TabIndex = 0;
            this.tab_webui.Text = ResourceStrings.LookupString(18647);
            this.tab_webui.UseVisualStyleBackColor = true;
            // 
            // browser
            // 
            this.structuresExtender.SetAttributeName(this.browser, null);
            this.structuresExtender.SetAttributeTypeName(this.browser, null);
            this.structuresExtender.SetBindPropertyName(this.browser, null);
            this.browser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.browser.IsWebBrowserContextMenuEnabled = false;
            this.browser.Location = new System.Drawing.Point(3, 3);
            this.browser.MinimumSize = new System.Drawing.Size(20, 20);
            this.browser.Name = ResourceStrings.LookupString(18657);
            this.browser.ScriptErrorsSuppressed = true;
            this.browser.Size = new System.Drawing.Size(470, 330);
            this.browser.TabIndex = 0;
            this.browser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.BrowserDocumentCompleted);
            this.browser.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.BrowserNavigating);
            this.browser.NewWindow += new System.ComponentModel.CancelEventHandler(this.RelaticsWebUIForm_NewWindow);
            // 
            // tab_settings
            // 
            this.structuresExtender.SetAttributeName(this.tab_settings, null);
            this.structuresExtender.SetAttributeTypeName(this.tab_settings, null);
            this.structuresExtender.SetBindPropertyName(this.tab_settings, null);
            this.tab_settings.Controls.Add(this.groupBox1);
            this.tab_settings.Controls.Add(this.groupBox2);
            this.tab_settings.Location = new System.Drawing.Point(4, 22);
            this.tab_settings.Name = ResourceStrings.LookupString(18678);
            this.tab_settings.Padding = new System.Windows.Forms.Padding(3);
            this.tab_settings.Size = new System.Drawing.Size(476, 336);
            this.tab_settings.TabIndex = 2;
            this.tab_settings.Text = ResourceStrings.LookupString(18438);
            this.tab_settings.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.structuresExtender.SetAttributeName(this.groupBox1, null);
            this.structuresExtender.SetAttributeTypeName(this.groupBox1, null);
            this.structuresExtender.SetBindPropertyName(this.groupBox1, null);
            this.groupBox1.Controls.Add(this.chmSelectLastDrwaing);
            this.groupBox1.Controls.Add(this.chmMarkLastSelection);
            this.groupBox1.Controls.Add(this.chmFollowObject);
            this.groupBox1.Location = new System.Drawing.Point(13, 234);
            this.groupBox1.Name = ResourceStrings.LookupString(18448);
            this.groupBox1.Size = new System.Drawing.Size(248, 91);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = ResourceStrings.LookupString(18478);
            // 
            // chmSelectLastDrwaing
            // 
            this.structuresExtender.SetAttributeName(this.chmSelectLastDrwaing, null);
            this.structuresExtender.SetAttributeTypeName(this.chmSelectLastDrwaing, null);
            this.chmSelectLastDrwaing.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.chmSelectLastDrwaing, null);
            this.chmSelectLastDrwaing.Checked = true;
            this.chmSelectLastDrwaing.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chmSelectLastDrwaing.Location = new System.Drawing.Point(26, 68);
            this.chmSelectLastDrwaing.Name = ResourceStrings.LookupString(24932);
            this.chmSelectLastDrwaing.Size = new System.Drawing.Size(126, 17);
            this.chmSelectLastDrwaing.TabIndex = 3;
            this.chmSelectLastDrwaing.Text = ResourceStrings.LookupString(18481);
            this.chmSelectLastDrwaing.UseVisualStyleBackColor = true;
            this.chmSelectLastDrwaing.CheckedChanged += new System.EventHandler(this.chmSelectLastDrwaing_CheckedChanged);
            // 
            // chmMarkLastSelection
            // 
            this.structuresExtender.SetAttributeName(this.chmMarkLastSelection, null);
            this.structuresExtender.SetAttributeTypeName(this.chmMarkLastSelection, null);
            this.chmMarkLastSelection.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.chmMarkLastSelection, null);
            this.chmMarkLastSelection.Checked = true;
            this.chmMarkLastSelection.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chmMarkLastSelection.Location = new System.Drawing.Point(26, 26);
            this.chmMarkLastSelection.Name = ResourceStrings.LookupString(24898);
            this.chmMarkLastSelection.Size = new System.Drawing.Size(160, 17);
            this.chmMarkLastSelection.TabIndex = 1;
            this.chmMarkLastSelection.Text = ResourceStrings.LookupString(18500);
            this.chmMarkLastSelection.UseVisualStyleBackColor = true;
            // 
            // chmFollowObject
            // 
            this.structuresExtender.SetAttributeName(this.chmFollowObject, null);
            this.structuresExtender.SetAttributeTypeName(this.chmFollowObject, null);
            this.chmFollowObject.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.chmFollowObject, null);
            this.chmFollowObject.Checked = true;
            this.chmFollowObject.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chmFollowObject.Location = new System.Drawing.Point(26, 47);
            this.chmFollowObject.Name = ResourceStrings.LookupString(24937);
            this.chmFollowObject.Size = new System.Drawing.Size(128, 17);
            this.chmFollowObject.TabIndex = 2;
            this.chmFollowObject.Text = ResourceStrings.LookupString(18528);
            this.chmFollowObject.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.structuresExtender.SetAttributeName(this.groupBox2, null);
            this.structuresExtender.SetAttributeTypeName(this.groupBox2, null);
            this.structuresExtender.SetBindPropertyName(this.groupBox2, null);
            this.groupBox2.Controls.Add(this.txtProject);
            this.groupBox2.Controls.Add(this.txtDis);
            this.groupBox2.Controls.Add(this.lblProject);
            this.groupBox2.Controls.Add(this.lblDis);
            this.groupBox2.Controls.Add(this.chmRememberLastSettings);
            this.groupBox2.Controls.Add(this.btmSave);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.urlTextBox);
            this.groupBox2.Controls.Add(this.userTextBox);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.passwordTextBox);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Location = new System.Drawing.Point(13, 14);
            this.groupBox2.Name = ResourceStrings.LookupString(18548);
            this.groupBox2.Size = new System.Drawing.Size(455, 214);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = ResourceStrings.LookupString(22402);
            // 
            // txtProject
            // 
            this.structuresExtender.SetAttributeName(this.txtProject, null);
            this.structuresExtender.SetAttributeTypeName(this.txtProject, null);
            this.structuresExtender.SetBindPropertyName(this.txtProject, null);
            this.txtProject.Location = new System.Drawing.Point(162, 116);
            this.txtProject.Name = ResourceStrings.LookupString(22421);
            this.txtProject.Size = new System.Drawing.Size(272, 20);
            this.txtProject.TabIndex = 4;
            // 
            // txtDis
            // 
            this.structuresExtender.SetAttributeName(this.txtDis, null);
            this.structuresExtender.SetAttributeTypeName(this.txtDis, null);
            this.structuresExtender.SetBindPropertyName(this.txtDis, null);
            this.txtDis.Location = new System.Drawing.Point(162, 150);
            this.txtDis.Name = ResourceStrings.LookupString(22458);
            this.txtDis.Size = new System.Drawing.Size(272, 20);
            this.txtDis.TabIndex = 5;
            // 
            // lblProject
            // 
            this.structuresExtender.SetAttributeName(this.lblProject, null);
            this.structuresExtender.SetAttributeTypeName(this.lblProject, null);
            this.lblProject.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblProject, null);
            this.lblProject.Location = new System.Drawing.Point(26, 150);
            this.lblProject.Name = ResourceStrings.LookupString(22473);
            this.lblProject.Size = new System.Drawing.Size(125, 13);
            this.lblProject.TabIndex = 20;
            this.lblProject.Text = ResourceStrings.LookupString(22465);
            // 
            // lblDis
            // 
            this.structuresExtender.SetAttributeName(this.lblDis, null);
            this.structuresExtender.SetAttributeTypeName(this.lblDis, null);
            this.lblDis.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblDis, null);
            this.lblDis.Location = new System.Drawing.Point(26, 119);
            this.lblDis.Name = ResourceStrings.LookupString(22505);
            this.lblDis.Size = new System.Drawing.Size(131, 13);
            this.lblDis.TabIndex = 19;
            this.lblDis.Text = ResourceStrings.LookupString(22497);
            // 
            // chmRememberLastSettings
            // 
            this.structuresExtender.SetAttributeName(this.chmRememberLastSettings, null);
            this.structuresExtender.SetAttributeTypeName(this.chmRememberLastSettings, null);
            this.chmRememberLastSettings.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.chmRememberLastSettings, null);
            this.chmRememberLastSettings.Checked = true;
            this.chmRememberLastSettings.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chmRememberLastSettings.Location = new System.Drawing.Point(284, 184);
            this.chmRememberLastSettings.Name = ResourceStrings.LookupString(22287);
            this.chmRememberLastSettings.Size = new System.Drawing.Size(124, 17);
            this.chmRememberLastSettings.TabIndex = 7;
            this.chmRememberLastSettings.Text = ResourceStrings.LookupString(22301);
            this.chmRememberLastSettings.UseVisualStyleBackColor = true;
            // 
            // btmSave
            // 
            this.structuresExtender.SetAttributeName(this.btmSave, null);
            this.structuresExtender.SetAttributeTypeName(this.btmSave, null);
            this.structuresExtender.SetBindPropertyName(this.btmSave, null);
            this.btmSave.Location = new System.Drawing.Point(82, 183);
            this.btmSave.Name = ResourceStrings.LookupString(22306);
            this.btmSave.Size = new System.Drawing.Size(166, 23);
            this.btmSave.TabIndex = 6;
            this.btmSave.Text = ResourceStrings.LookupString(22332);
            this.btmSave.UseVisualStyleBackColor = true;
            this.btmSave.Click += new System.EventHandler(this.btmSave_Click);
            // 
            // label9
            // 
            this.structuresExtender.SetAttributeName(this.label9, null);
            this.structuresExtender.SetAttributeTypeName(this.label9, null);
            this.label9.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label9, null);
            this.label9.Location = new System.Drawing.Point(28, 26);
            this.label9.Name = ResourceStrings.LookupString(22339);
            this.label9.Size = new System.Drawing.Size(67, 13);
            this.label9.TabIndex = 10;
            this.label9.Text = ResourceStrings.LookupString(22340);
            // 
            // urlTextBox
            // 
            this.structuresExtender.SetAttributeName(this.urlTextBox, null);
            this.structuresExtender.SetAttributeTypeName(this.urlTextBox, null);
            this.structuresExtender.SetBindPropertyName(this.urlTextBox, null);
            this.urlTextBox.Location = new System.Drawing.Point(163, 23);
            this.urlTextBox.Name = ResourceStrings.LookupString(22359);
            this.urlTextBox.Size = new System.Drawing.Size(272, 20);
            this.urlTextBox.TabIndex = 1;
            // 
            // userTextBox
            // 
            this.structuresExtender.SetAttributeName(this.userTextBox, null);
            this.structuresExtender.SetAttributeTypeName(this.userTextBox, null);
            this.structuresExtender.SetBindPropertyName(this.userTextBox, null);
            this.userTextBox.Location = new System.Drawing.Point(163, 57);
            this.userTextBox.Name = ResourceStrings.LookupString(22369);
            this.userTextBox.Size = new System.Drawing.Size(272, 20);
            this.userTextBox.TabIndex = 2;
            // 
            // label8
            // 
            this.structuresExtender.SetAttributeName(this.label8, null);
            this.structuresExtender.SetAttributeTypeName(this.label8, null);
            this.label8.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label8, null);
            this.label8.Location = new System.Drawing.Point(28, 60);
            this.label8.Name = ResourceStrings.LookupString(22397);
            this.label8.Size = new System.Drawing.Size(55, 13);
            this.label8.TabIndex = 13;
            this.label8.Text = ResourceStrings.LookupString(22390);
            // 
            // passwordTextBox
            // 
            this.structuresExtender.SetAttributeName(this.passwordTextBox, null);
            this.structuresExtender.SetAttributeTypeName(this.passwordTextBox, null);
            this.structuresExtender.SetBindPropertyName(this.passwordTextBox, null);
            this.passwordTextBox.Location = new System.Drawing.Point(163, 91);
            this.passwordTextBox.Name = ResourceStrings.LookupString(22147);
            this.passwordTextBox.PasswordChar = '*';
            this.passwordTextBox.Size = new System.Drawing.Size(272, 20);
            this.passwordTextBox.TabIndex = 3;
            // 
            // label7
            // 
            this.structuresExtender.SetAttributeName(this.label7, null);
            this.structuresExtender.SetAttributeTypeName(this.label7, null);
            this.label7.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label7, null);
            this.label7.Location = new System.Drawing.Point(28, 91);
            this.label7.Name = ResourceStrings.LookupString(22163);
            this.label7.Size = new System.Drawing.Size(75, 13);
            this.label7.TabIndex = 14;
            this.label7.Text = ResourceStrings.LookupString(22164);
            // 
            // tab_about
            // 
            this.structuresExtender.SetAttributeName(this.tab_about, null);
            this.structuresExtender.SetAttributeTypeName(this.tab_about, null);
            this.structuresExtender.SetBindPropertyName(this.tab_about, null);
            this.tab_about.Controls.Add(this.label5);
            this.tab_about.Controls.Add(this.pictureBox);
            this.tab_about.Controls.Add(this.label4);
            this.tab_about.Controls.Add(this.label3);
            this.tab_about.Controls.Add(this.label2);
            this.tab_about.Controls.Add(this.label1);
            this.tab_about.Location = new System.Drawing.Point(4, 22);
            this.tab_about.Name = ResourceStrings.LookupString(22182);
            this.tab_about.Padding = new System.Windows.Forms.Padding(3);
            this.tab_about.Size = new System.Drawing.Size(476, 336);
            this.tab_about.TabIndex = 1;
            this.tab_about.Text = ResourceStrings.LookupString(22193);
            this.tab_about.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.structuresExtender.SetAttributeName(this.label5, null);
            this.structuresExtender.SetAttributeTypeName(this.label5, null);
            this.label5.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label5, null);
            this.label5.Location = new System.Drawing.Point(335, 14);
            this.label5.Name = ResourceStrings.LookupString(22222);
            this.label5.Size = new System.Drawing.Size(16, 13);
            this.label5.TabIndex = 17;
            this.label5.Text = ResourceStrings.LookupString(22239);
            // 
            // pictureBox
            // 
            this.structuresExtender.SetAttributeName(this.pictureBox, null);
            this.structuresExtender.SetAttributeTypeName(this.pictureBox, null);
            this.structuresExtender.SetBindPropertyName(this.pictureBox, null);
            this.pictureBox.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStrings.LookupString(22227))));
            this.pictureBox.Location = new System.Drawing.Point(27, 30);
            this.pictureBox.Name = ResourceStrings.LookupString(22241);
            this.pictureBox.Size = new System.Drawing.Size(150, 150);
            this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox.TabIndex = 16;
            this.pictureBox.TabStop = false;
            // 
            // label4
            // 
            this.structuresExtender.SetAttributeName(this.label4, null);
            this.structuresExtender.SetAttributeTypeName(this.label4, null);
            this.label4.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label4, null);
            this.label4.Location = new System.Drawing.Point(81, 14);
            this.label4.Name = ResourceStrings.LookupString(22269);
            this.label4.Size = new System.Drawing.Size(21, 13);
            this.label4.TabIndex = 15;
            this.label4.Text = ResourceStrings.LookupString(22026);
            // 
            // label3
            // 
            this.structuresExtender.SetAttributeName(this.label3, null);
            this.structuresExtender.SetAttributeTypeName(this.label3, null);
            this.label3.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label3, null);
            this.label3.Location = new System.Drawing.Point(24, 14);
            this.label3.Name = ResourceStrings.LookupString(22031);
            this.label3.Size = new System.Drawing.Size(70, 13);
            this.label3.TabIndex = 14;
            this.label3.Text = ResourceStrings.LookupString(22022);
            // 
            // label2
            // 
            this.structuresExtender.SetAttributeName(this.label2, null);
            this.structuresExtender.SetAttributeTypeName(this.label2, null);
            this.label2.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label2, null);
            this.label2.Location = new System.Drawing.Point(227, 14);
            this.label2.Name = ResourceStrings.LookupString(22032);
            this.label2.Size = new System.Drawing.Size(61, 13);
            this.label2.TabIndex = 13;
            this.label2.Text = ResourceStrings.LookupString(22058);
            // 
            // label1
            // 
            this.structuresExtender.SetAttributeName(this.label1, null);
            this.structuresExtender.SetAttributeTypeName(this.label1, null);
            this.label1.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label1, null);
            this.label1.Location = new System.Drawing.Point(179, 14);
            this.label1.Name = ResourceStrings.LookupString(22055);
            this.label1.Size = new System.Drawing.Size(58, 13);
            this.label1.TabIndex = 12;
            this.label1.Text = ResourceStrings.LookupString(22076);
            // 
            // timer
            // 
            this.timer.Interval = 1000;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // timer2
            // 
            this.timer2.Interval = 1000;
            this.timer2.Tick += new System.EventHandler(this.CommandFinished);
            // 
            // drawingTimer
            // 
            this.drawingTimer.Interval = 1000;
            this.drawingTimer.Tick += new System.EventHandler(this.CommandReceived);
            // 
            // RelaticsWebUIForm
            // 
            this.structuresExtender.SetAttributeName(this, null);
            this.structuresExtender.SetAttributeTypeName(this, null);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.structuresExtender.SetBindPropertyName(this, null);
            this.ClientSize = new System.Drawing.Size(484, 362);
            this.Controls.Add(this.tabControl);
            this.MinimumSize = new System.Drawing.Size(500, 400);
            this.Name = ResourceStrings.LookupString(22089);
            this.Text = ResourceStrings.LookupString(22111);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RelaticsWebUIForm_FormClosing);
            this.Load += new System.EventHandler(this.RelaticsWebUIForm_Load);
            this.tabControl.ResumeLayout(false);
            this.tab_webui.ResumeLayout(false);
            this.tab_settings.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tab_about.ResumeLayout(false);
            this.tab_about.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Object given to the browser as ObjectForScripting; COM visibility is required for page
        /// script to reach its public methods.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(true)]
        public class JavaScriptManager
        {
            private RelaticsWebUIForm _form;

            public JavaScriptManager(RelaticsWebUIForm form)
            {
                _form = form;
            }

            /// <summary>
            /// Page script entry point; it forwards to the form, which asks the user for
            /// confirmation before opening the file.
            /// </summary>
            public void OpenDrawing(string path)
            {
                _form.OpenDrawing(path);
            }
        }

        /// <summary>
        /// Parameterless delegate types that let the event callbacks run form methods through
        /// Control.Invoke.
        /// </summary>
        private delegate void CloseFormHandler();

        private delegate void ReloadModelHandler();

        private delegate void SelectionChangedHandler();
    }
}
