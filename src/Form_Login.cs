/*
 * Drives the login window: it fills the host list from a local "hosts" file, connects with the
 * typed host, user and password, and then opens the main form. The connection and the datacenter
 * lookup run on the UI thread, so the inputs are disabled and the window is repainted first.
 * Form_Main.Initialize then runs on a thread-pool thread through BeginInvoke, and
 * Form_Load_Callback receives its completion there. Every change to controls from that callback
 * goes back through this.Invoke. Each failure path undoes the same steps: it hides the loading
 * picture, restores the output width to 708 and enables the inputs again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.IO;
namespace vSphereNodeManager
{
    public partial class Form_Login : Form
    {
        /// <summary>
        /// Set again on each login attempt; only the connection and datacenter lookup in
        /// buttonLogin_Click use it.
        /// </summary>
        private ESX_Connection esx_connection;
        
        public Form_Login()
        {
            InitializeComponent();

            textUser.Text = "root";
            textPswd.Text = "password";
            loading.Enabled = false;
            loading.Hide();
            // This runs before SystemLog.setTarget below, so any error getLastHosts logs is issued
            // before outputLogin is handed over.
            getLastHosts();
            Utility.SystemLog.setTarget(ref outputLogin);
        }

        public void getLastHosts()
        {
            try
            {
                // A missing "hosts" file makes the StreamReader constructor throw; the catch logs
                // it and the combo keeps no entries.
                TextReader reader = new StreamReader("hosts");
                List<string> list = new List<string>();
                // The do/while reads one line before checking Peek, so each line of the file,
                // blank ones included, becomes one combo entry in file order.
                do
                {
                    list.Add(reader.ReadLine());
                }
                while (reader.Peek() != -1);
                reader.Close();
                // This is the only place the list is bound, so hosts appended later by saveHost
                // appear only after the form is built again.
                comboIP.DataSource = list;
            }
            catch (Exception e)
            {
                Utility.SystemLog.printLog("Error retriving last hosts list");
                Utility.SystemLog.printLog(e.Message);
                Utility.SystemLog.printLog(e.StackTrace);
            }
        }
        
        public void saveHost(string host) {
            try
            {
                // Items holds the bound list, so a host already in the file is not written twice.
                // The caller passes comboIP.Text, so the text checked is the text written.
                if(!comboIP.Items.Contains(host))
                using (System.IO.StreamWriter file = System.IO.File.AppendText("hosts"))
                {
                    file.WriteLine(comboIP.Text);
                }
            }
            catch (Exception e)
            {
                Utility.SystemLog.printLog("Error writing last hosts list");
                Utility.SystemLog.printLog(e.Message);
                Utility.SystemLog.printLog(e.StackTrace);
            }
        }

        private void buttonLogin_Click(object sender, EventArgs e)
        {
            loading.Show();
            loading.Enabled = true;
            // The output box starts at x=14. At width 708 it ends at x=722 and covers the loading
            // picture at x=524; at 500 it ends at 514, so the picture stays visible.
            outputLogin.Width = 500;
            Cursor.Current = Cursors.WaitCursor;
            comboIP.Enabled = false;
            textUser.Enabled = false;
            textPswd.Enabled = false;
            buttonLogin.Enabled = false;
            Utility.SystemLog.printLog("Connecting, please wait...");
            // Forces a repaint now, because the blocking connection calls below keep the message
            // loop from painting the disabled controls and the log line.
            this.Refresh();

            string ip = comboIP.Text;
            Utility.SystemLog.printLog("Host: [" + ip + "]");
            string user = textUser.Text;
            string psw = textPswd.Text;
            try
            {
                esx_connection = new ESX_Connection();
                esx_connection.openConnection(ip, user, psw);
                esx_connection.initDatacenterMOR();      
                // The host is saved only after a connection succeeds, so failed addresses never
                // reach the "hosts" file.
                if (esx_connection.isConnected())
                {
                    saveHost(ip);
                    Utility.SystemLog.printLog("Connected!");
                    Utility.SystemLog.printLog("Loading Datacenter...");
                    StartBackgroundWork();
                    Form_Main f_main = new Form_Main();
                    generalFormDel del = new generalFormDel(f_main.Initialize);
                    // Initialize runs on a pool thread while this handler returns and the login
                    // window stays responsive.
                    del.BeginInvoke(new AsyncCallback(Form_Load_Callback), null);
                }
                else
                {
                    // No datacenter was found: the inputs and the login button are enabled again.
                    loading.Hide();
                    loading.Enabled = false;
                    outputLogin.Width = 708;
                    comboIP.Enabled = true;
                    textUser.Enabled = true;
                    textPswd.Enabled = true;
                    buttonLogin.Enabled = true;
                }
            }
            catch (System.Web.Services.Protocols.SoapException soapEx)
            {
                loading.Hide();
                loading.Enabled = false;
                outputLogin.Width = 708;
                Utility.SystemLog.printLog("Can't Connect: " + soapEx.Message);
                comboIP.Enabled = true;
                textUser.Enabled = true;
                textPswd.Enabled = true;
                buttonLogin.Enabled = true;
            }
            catch (Exception ex)
            {
                loading.Hide();
                loading.Enabled = false;
                outputLogin.Width = 708;
                Utility.SystemLog.printLog("Can't Connect: " + ex.Message);
                comboIP.Enabled = true;
                textUser.Enabled = true;
                textPswd.Enabled = true;
                buttonLogin.Enabled = true;
            }
        }

        private void Form_Load_Callback(IAsyncResult ar)
        {
            // The AsyncResult cast recovers the delegate, and from it the Form_Main instance that
            // BeginInvoke was called on.
            System.Runtime.Remoting.Messaging.AsyncResult ares = (System.Runtime.Remoting.Messaging.AsyncResult)ar;
            generalFormDel del = (generalFormDel)ares.AsyncDelegate;
            Form_Main main = (Form_Main)del.Target;
            // EndInvoke rethrows any exception raised inside Initialize here, on the pool thread,
            // before the main form is shown; it is logged and the login inputs are enabled again.
            try
            {
                del.EndInvoke(ar);
            }
            catch (Exception ex)
            {
                Utility.SystemLog.printLog("Can't Connect: " + ex.Message);
                this.Invoke(new generalFormDel(delegate
                {
                    loading.Hide();
                    loading.Enabled = false;
                    outputLogin.Width = 708;
                    comboIP.Enabled = true;
                    textUser.Enabled = true;
                    textPswd.Enabled = true;
                    buttonLogin.Enabled = true;
                }));
                return;
            }
            // Show and Hide are marshalled to the UI thread, because this callback runs on a pool
            // thread. The main form is shown first, then the login form is hidden rather than
            // closed.
            generalFormDel delshow = new generalFormDel(main.Show);
            this.Invoke(delshow);
            generalFormDel delHide = new generalFormDel(this.Hide);
            this.Invoke(delHide);
        }

        private void buttonExit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {

        }

        private void StartBackgroundWork()
        {
            backgroundWorker1.RunWorkerAsync();
        }

        private void Form_Login_Load(object sender, EventArgs e)
        {
            ToolTip toolTip = new ToolTip();
            // The delays are in milliseconds: a tip appears 10 ms after hovering and stays for 5
            // seconds. ShowAlways shows tips even when the form is not active.
            toolTip.AutoPopDelay = 5000;
            toolTip.InitialDelay = 10;
            toolTip.ReshowDelay = 500;
            toolTip.ShowAlways = true;

            toolTip.SetToolTip(this.buttonLogin, "Click to Login");
            toolTip.SetToolTip(this.comboIP, "Select the server IP address");
            toolTip.SetToolTip(this.textUser, "Insert Username");
            toolTip.SetToolTip(this.textPswd, "Insert Password");
            toolTip.SetToolTip(this.buttonExit, " Press ESC or Click here to Exit");
        }

    }
}
