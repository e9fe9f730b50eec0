/*
 * Shows a progress window while long work runs. ViewLayoutMode creates the window and starts a
 * background worker, which shows it modally after a 300 ms pause; Changed advances the bar, and
 * Complete closes the window. All state is static and shared, so only one window exists at a time,
 * and the calls are meant to run as ViewLayoutMode, then any number of Changed, then Complete.
 * PathSet is a grid column whose cells are BuilderInfo.
 */
using BelsaVia;
using BelsaVia.Fuggvenyek;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ElveRo
{
    class FormResolver
    {
        private static ViewInfo _ablak;

        /// <summary>
        /// Cleared by Complete. The worker checks it after its pause, so a job that ends within
        /// that pause never shows the window.
        /// </summary>
        private static bool isOngoing;

        private static BackgroundWorker bgw;

        public FormResolver() { }

        internal static void ViewLayoutMode()
        {
            isOngoing = true;
            if (_ablak == null)
            {
                _ablak = new ViewInfo();
                bgw = new BackgroundWorker();
                bgw.WorkerSupportsCancellation = true;
                bgw.WorkerReportsProgress = true;
                bgw.DoWork += new DoWorkEventHandler(TeljesitmenyReportRendererJelenit);
                bgw.RunWorkerAsync(_ablak);

            }
        }

        /// <summary>
        /// Sets up a block-style bar counting from 0 to maximum. A second call while a window
        /// exists changes nothing, including the maximum.
        /// </summary>
        internal static void ViewLayoutMode(int maximum)
        {
            isOngoing = true;
            if (_ablak == null)
            {
                _ablak = new ViewInfo();
                _ablak.progressBar.Style = ProgressBarStyle.Blocks;
                _ablak.progressBar.Minimum = 0;
                _ablak.progressBar.Maximum = maximum;
                _ablak.statusLabel.Text = Language._FELTOLT_ + maximum;
                bgw = new BackgroundWorker();
                bgw.WorkerSupportsCancellation = true;
                bgw.WorkerReportsProgress = true;
                bgw.DoWork += new DoWorkEventHandler(TeljesitmenyReportRendererJelenit);
                bgw.RunWorkerAsync(_ablak);

            }
        }

        internal static void Changed()
        {
            try
            {
                // The label shows the position after this step: for example, a value of 4 with a
                // maximum of 10 displays 5 and 10. Going past the maximum, or calling before any
                // window exists, throws, and the exception is silently ignored.
                _ablak.statusLabel.Text = Language._TIMEALVOIT1_ + (_ablak.progressBar.Value + 1) + Language._TIMEALVOIT2_ + _ablak.progressBar.Maximum;
                _ablak.progressBar.Value++;
                _ablak.progressBar.Update();
                _ablak.statusLabel.Update();
                Application.DoEvents();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// If the window has a handle, disposal is marshalled to the thread that owns it. If that
        /// throws, disposal is attempted directly instead.
        /// </summary>
        internal static void Complete()
        {
            isOngoing = false;
            try
            {
                if (_ablak.IsHandleCreated)
                {
                    _ablak.Invoke(new MethodInvoker(FormErtesit));
                }
                _ablak = null;
            }
            catch (Exception)
            {
                FormErtesit();
            }
        }

        private static void FormErtesit()
        {
            if (_ablak != null)
            {
                _ablak.Dispose();
                _ablak = null;
            }
        }

        private static void TeljesitmenyReportRendererJelenit(object sender, DoWorkEventArgs e)
        {
            Application.DoEvents();
            System.Threading.Thread.Sleep(300);
            if (isOngoing)
            {
                try
                {
                    ViewInfo ablak = _ablak;
                    if (ablak != null)
                    {
                        // The Shown handler closes the dialog at once if Complete has already run,
                        // or if a newer window replaced this one while it was opening.
                        ablak.Shown += (s, a) => { if (!isOngoing || _ablak != ablak) ablak.Close(); };
                        DialogResult dr = ablak.ShowDialog();
                    }

                }
                catch (Exception)
                {

                }
            }
        }
    }

    internal class PathSet : DataGridViewColumn
    {
        public PathSet() : base(new BuilderInfo())
        {

        }

        public override DataGridViewCell CellTemplate
        {
            get
            {
                return base.CellTemplate;
            }
            set
            {
                if (value != null && !value.GetType().IsAssignableFrom(typeof(BuilderInfo)))
                {
                    throw new InvalidCastException(Language._HIBA_KALENDARIUM_CS_DB_DETAILENTRYTEMPLATE_);
                }
                base.CellTemplate = value;
            }
        }
    }
}
