/*
 * Shows a splash form while a BackgroundWorker runs start-up checks, then reports the outcome
 * through the Finished event. Start wires the worker, launches it and shows the form. DoWork calls
 * WebSite.RefreshBelsaViaUpdate and then the instance ChangeDatabase, which requires readable
 * settings, runs the BannedList checks and leaves a bool in e.Result. RunWorkerCompleted waits,
 * closes the form and raises Finished with that bool. The constructor picks the seasonal look and
 * reads the registered name from an INI file; a static EditForm posts Base64-encoded details to a
 * web address with WebClient.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Net;
using System.Reflection;
using BelsaVia.Alaposztalyok;
using System.Collections.Specialized;
using System.Text;
using BelsaVia.Utilities;

namespace ElveRo
{
    class Nyitokep : Form
    {
        /// <summary>
        /// Carries the worker's outcome to Finished subscribers: true only when settings were
        /// readable and no exception other than a WebException escaped the checks.
        /// </summary>
        internal class FinishedEventArgs : EventArgs
        {
            bool result;
            public bool Result
            {
                get
                { return result; }
                set
                { result = value; }
            }
        }

        public event EventHandler<FinishedEventArgs> Finished;

        public void Start()
        {
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(Worker_DoWork);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Worker_RunWorkerCompleted);
            // Both handlers are attached before RunWorkerAsync, so completion is never missed, and
            // the splash is shown while the work runs.
            worker.RunWorkerAsync();
            Show();
        }

        /// <summary>
        /// Sends one form field by HTTP POST through UploadValues. Its value is the Base64 of
        /// previousAddress, variablePosition, SystemFile.GetTermekkulcs() and the version of an
        /// assembly in the startup folder, joined by fixed strings. Any exception, such as a
        /// missing assembly file or a network failure, is swallowed and the method returns
        /// normally.
        /// </summary>
        public static void EditForm(string previousAddress, string variablePosition)
        {
            using (WebClient wc = new WebClient())
            {
                try
                {
                    // GetAssemblyName reads the version from the file's metadata without loading
                    // the assembly into the process.
                    AssemblyName referencedAssemblyName = AssemblyName.GetAssemblyName(Application.StartupPath + ImageToken.ChangeDatabase(297497));
                    string thisVersion = referencedAssemblyName.Version.ToString();
                    byte[] responseArray = wc.UploadValues(ImageToken.ChangeDatabase(297530), new NameValueCollection() {
				    {ImageToken.ChangeDatabase(297625), ChangeDatabase(ImageToken.ChangeDatabase(297634) + previousAddress + ImageToken.ChangeDatabase(297657) + variablePosition + ImageToken.ChangeDatabase(297676) + SystemFile.GetTermekkulcs() + ImageToken.ChangeDatabase(297691) + thisVersion)}
				    });
                    string result = Encoding.UTF8.GetString(responseArray);
                }
                catch (Exception) { }
                finally
                {
                    if (wc != null)
                        wc.Dispose();

                }
            }
        }
        /// <summary>
        /// Encodes the text as UTF-8 bytes and then as Base64; for example, "ab" becomes the bytes
        /// 0x61 0x62 and then "YWI=".
        /// </summary>
        private static string ChangeDatabase(string eba)
        {
            byte[] toEncodeAsBytes = Encoding.UTF8.GetBytes(eba);
            return Convert.ToBase64String(toEncodeAsBytes);
        }

        private string registeredName = "";
        
        public Nyitokep()
        {
            InitializeComponent();
            // The winter look applies from 24 to 31 December inclusive; any other date keeps the
            // designer's white labels and default background.
            if (DateTime.Now.Month == 12)
                if (DateTime.Now.Day > 23)
                    if (DateTime.Now.Day <= 31)
                    {
                        registeredNameLabel.ForeColor = copyrightLabel.ForeColor = System.Drawing.Color.FromArgb(44, 88, 204);
                        BackgroundImage = BelsaVia.Properties.Resources.wintersplashscreen;
                    }
            Ini.IniFile ini = new Ini.IniFile(Application.StartupPath + ImageToken.ChangeDatabase(190832));
            registeredName = ini.IniReadValue(ImageToken.ChangeDatabase(73713), ImageToken.ChangeDatabase(190949));
            // There are three cases: a name equal to one fixed string gets a fixed label text, any
            // other non-empty name gets a suffix appended, and an empty value clears the label.
            if (registeredName == ImageToken.ChangeDatabase(221786))
                registeredNameLabel.Text = ImageToken.ChangeDatabase(298185);
            else
                if (registeredName != "")
                registeredNameLabel.Text = registeredName + ImageToken.ChangeDatabase(298372);
            else registeredNameLabel.Text = "";

        }

        /// <summary>
        /// Runs on the UI thread after the worker ends. The 3 second sleep keeps the splash on
        /// screen but blocks the UI thread. The form is closed before Finished is raised. If DoWork
        /// ended with an exception, its message is shown, e.Result is not read and Result is
        /// false.
        /// </summary>
        void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            System.Threading.Thread.Sleep(3000);
            Close();
            if (e.Error != null)
                BelsaVia.MainWindow.HibaUzenet(e.Error.Message);
            if (Finished != null)
            {
                Finished(this, new FinishedEventArgs() { Result = e.Error == null && (bool)e.Result });
            }
        }
        void Worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a worker thread; e.Result is filled by ChangeDatabase and read later in
            // Worker_RunWorkerCompleted.
            bool isUpdated = BelsaVia.Alaposztalyok.WebSite.RefreshBelsaViaUpdate(registeredName); ChangeDatabase(e);
        }

        /// <summary>
        /// Does nothing unless BannedList.IsSoftwareOnBannedList is true for
        /// SystemFile.GetAdoszam(). If BannedList.Registryben() is false, SaveRegistry runs first
        /// and the days-left message is shown. If it is true, the days-left message is shown while
        /// the count is above zero; at zero or below, a final message is shown, Result is set false
        /// and Application.Exit is called.
        /// </summary>
        private static void EditForm(DoWorkEventArgs ebb)
        {
            if (BannedList.IsSoftwareOnBannedList(SystemFile.GetAdoszam()))
                if (BannedList.Registryben())
                {
                    if (BannedList.GetTrialPeriodLeftDays2() > 0)
                    {
                        DialogResult dr = MessageBox.Show(ImageToken.ChangeDatabase(297702) + BannedList.GetTrialPeriodLeftDays2() + ImageToken.ChangeDatabase(297777));
                    }
                    else
                    {
                        DialogResult dr = MessageBox.Show(ImageToken.ChangeDatabase(297788));
                        ebb.Result = false;
                        Application.Exit();
                    }
                }
                else
                {
                    BannedList.SaveRegistry();
                    DialogResult dr = MessageBox.Show(ImageToken.ChangeDatabase(297702) + BannedList.GetTrialPeriodLeftDays2() + ImageToken.ChangeDatabase(297777));
                }
        }
        /// <summary>
        /// Result starts false, so an early return or an escaping exception leaves it false. It
        /// becomes true once settings are readable and EditForm either returned or threw a
        /// WebException, which is ignored.
        /// </summary>
        internal void ChangeDatabase(DoWorkEventArgs ebb)
        {
            ebb.Result = false;
            if (!CanStart())
                return;
            try
            {
                EditForm(ebb);
            }
            catch (System.Net.WebException) { }
            ebb.Result = true;
        }

        /// <summary>
        /// Starts a program from the startup folder with empty arguments and swallows any
        /// exception.
        /// </summary>
        private static void QuoteNode()
        {
            try
            {
                BelsaVia.Adattar.runProcess(Application.StartupPath + ImageToken.ChangeDatabase(297849),
                    string.Empty,
                    false);
            }
            catch { }
        }

        void Nyitokep_Load(object sender, EventArgs e)
        {
            copyrightLabel.Text = ImageToken.ChangeDatabase(297930) + DateTime.Now.Year + ImageToken.ChangeDatabase(298013);
        }

        bool CanStart()
        {
            if (BeallitasokOlvashatok())
                return true;
            return false;
        }
        bool BeallitasokOlvashatok()
        {
            bool isbeallitasokOlvashato = BelsaVia.Beallitasok.BeallitasokOlvas();
            if (!isbeallitasokOlvashato)
            {
                var AlapertelmezettBeallitasokBetoltese = new BelsaVia.Ablakok.AlapertelmezettBeallitasokBetoltese();
                AlapertelmezettBeallitasokBetoltese.ShowDialog();
                isbeallitasokOlvashato = BelsaVia.Beallitasok.BeallitasokOlvas();
                if (!isbeallitasokOlvashato)
                {
                    // This runs inside DoWork on the worker thread, so Close is queued to the
                    // form's own thread with BeginInvoke instead of being called directly.
                    BeginInvoke(new MethodInvoker(Close));
                    return false;
                }
            }
            return true;
        }


        #region Windows Form Designer generated code
        private IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            copyrightLabel = new System.Windows.Forms.Label();
            registeredNameLabel = new System.Windows.Forms.Label();
            SuspendLayout();
            //
            // label1
            //
            copyrightLabel.BackColor = System.Drawing.Color.Transparent;
            copyrightLabel.Font = new System.Drawing.Font(ImageToken.ChangeDatabase(461), 7f);
            copyrightLabel.ForeColor = System.Drawing.Color.White;
            copyrightLabel.Location = new System.Drawing.Point(12, 276);
            copyrightLabel.Name = ImageToken.ChangeDatabase(298062);
            copyrightLabel.Size = new System.Drawing.Size(376, 15);
            copyrightLabel.TabIndex = 0;
            copyrightLabel.Text = ImageToken.ChangeDatabase(298081);
            copyrightLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            copyrightLabel.UseWaitCursor = true;
            //
            // label2
            //
            registeredNameLabel.BackColor = System.Drawing.Color.Transparent;
            registeredNameLabel.Font = new System.Drawing.Font(ImageToken.ChangeDatabase(461), 7f);
            registeredNameLabel.ForeColor = System.Drawing.Color.White;
            registeredNameLabel.Location = new System.Drawing.Point(12, 155);
            registeredNameLabel.Name = ImageToken.ChangeDatabase(298174);
            registeredNameLabel.Size = new System.Drawing.Size(376, 15);
            registeredNameLabel.TabIndex = 1;
            registeredNameLabel.Text = ImageToken.ChangeDatabase(298185);
            registeredNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            registeredNameLabel.UseWaitCursor = true;
            //
            // SplashScreen
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackgroundImage = BelsaVia.Properties.Resources.splashscreen;
            ClientSize = new System.Drawing.Size(400, 300);
            Controls.Add(registeredNameLabel);
            Controls.Add(copyrightLabel);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Name = ImageToken.ChangeDatabase(298232);
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = ImageToken.ChangeDatabase(298277);
            UseWaitCursor = true;
            Load += new System.EventHandler(Nyitokep_Load);
            ResumeLayout(false);

        }


        private System.Windows.Forms.Label copyrightLabel;
        private System.Windows.Forms.Label registeredNameLabel;
        #endregion
    }
}
