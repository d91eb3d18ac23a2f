/*
 * Starts the design group numbering program. The constructor checks the command line, connects
 * through DGNControl, asks a singleton Security object for permission, and then runs the
 * DesignGroupNumbering form as the message loop. Main only constructs MainApp, so all of the work
 * happens inside the constructor.
 */
using System;
using System.Windows.Forms;
using Tekla.Structures;
using Tekla.Structures.Model;

namespace DesignGroupNumbering
{
    public class MainApp
    {
        protected Tekla.Structures.Model.Model TSModel;
        DGNControl dgncontrol;

        protected bool ConnectTS()
        {
            bool myreturnvalue = true;
            dgncontrol = new DGNControl();
            // The result of TSConnection decides whether start-up goes on.
            myreturnvalue = dgncontrol.TSConnection();

            return myreturnvalue;
        }

        public MainApp(string[] arguments)
        {
            bool myreturnvalue = true;

            //Connect to Tekla Structures model
            TSModel = new Tekla.Structures.Model.Model();

            // Start-up goes on only with no arguments or with a first argument of exactly "TERN";
            // any other first argument stops it.
            if (arguments.Length > 0)
            {
                if (arguments[0] == "TERN")
                {
                    myreturnvalue = true;
                }
                else
                {
                    myreturnvalue = false;
                }

            }
            else
            {
                myreturnvalue = true;
            }


            if (myreturnvalue == true)
            {
                myreturnvalue = ConnectTS();
            }

            Application.EnableVisualStyles();

            if (myreturnvalue == false)
            {
                // No message loop is running yet, so the constructor simply returns and Main ends.
                Application.Exit();
            }
            else
            {
                pelnovel.Security mysecure = pelnovel.Security.GetInstance();
                mysecure.SecretProgramNameString = "DesignGroupNumbering";
                mysecure.SecretVersionNumberString = "1.0.0.0";

                // The name and version are set first; a false result returns without showing any
                // form.
                bool licensestatus = mysecure.ObtainPermission();

                if (licensestatus == true)
                {
                    DesignGroupNumbering um = new DesignGroupNumbering();
                    // The Tekla Structures main window becomes the owner, so the form stays above
                    // it.
                    um.Show(TeklaStructures.MainWindow);
                    // A shown window that did not take focus is activated; Application.Run is
                    // entered either way.
                    if (um.ContainsFocus == false)
                        um.Activate();
                    Application.Run(um);
                }
            }




        }

        [STAThread]
        static void Main(string[] arguments)
        {
            MainApp mymain = new MainApp(arguments);
        }
    }
}
