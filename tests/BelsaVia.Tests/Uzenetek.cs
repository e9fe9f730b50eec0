using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace BelsaVia.Tests
{
    /// <summary>
    /// Answers the program's message boxes (and cancels its other modal dialogs) while a test runs:
    /// they pump the UI thread's messages, so a WinForms timer sees them. Their texts are kept, so
    /// that a test neither hangs on a modal box nor misses an error the program showed.
    /// </summary>
    public sealed class Uzenetek : IDisposable
    {
        public readonly List<string> Szovegek = new List<string>();
        private readonly Timer _idozito = new Timer { Interval = 50 };
        private readonly DialogResult _valasz;

        private readonly List<Form> _elotteNyitottak = Application.OpenForms.Cast<Form>().ToList();

        public Uzenetek(DialogResult valasz = DialogResult.Yes)
        {
            _valasz = valasz;
            _idozito.Tick += Figyel;
            _idozito.Start();
        }

        private void Figyel(object sender, EventArgs e)
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (form.DialogResult != DialogResult.None)
                    continue;
                if (form.GetType().Name == "MessageBoxForm")
                {
                    FieldInfo szoveg = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    Szovegek.Add(form.Text + ": " + szoveg?.GetValue(form));
                    form.DialogResult = _valasz;
                }
                else if (Fajlnev != null && form.GetType().Name == "DialogForm" && FajlValasztas(form))
                {
                }
                else if (form.Modal && !Kihagyott.Contains(form.GetType().Name))
                {
                    // another dialog of the program (not one the test opened): cancelled
                    Szovegek.Add(form.GetType().Name + ": " + form.Text);
                    form.DialogResult = DialogResult.Cancel;
                }
            }
        }

        /// <summary>
        /// Dialogs (by type name) that the test answers itself; they are not cancelled.
        /// </summary>
        public readonly List<string> Kihagyott = new List<string>();

        /// <summary>
        /// Set: the program's file dialogs (Mono's FileDialog window) get this path and are confirmed;
        /// a folder dialog gets it as the folder.
        /// </summary>
        public string Fajlnev;

        private bool FajlValasztas(Form form)
        {
            object tulajdonos = form.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(form);
            if (tulajdonos is FolderBrowserDialog mappa)
            {
                // a folder dialog: Fajlnev is the folder chosen
                Szovegek.Add(mappa.GetType().Name + ": " + Fajlnev);
                typeof(FolderBrowserDialog).GetField("selectedPath", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(mappa, Fajlnev);
                form.DialogResult = DialogResult.OK;
                return true;
            }
            FileDialog dialog = tulajdonos as FileDialog;
            if (dialog == null)
                return false;
            Szovegek.Add(dialog.GetType().Name + ": " + Fajlnev);
            ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)).Text = Fajlnev;
            ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)).PerformClick();
            return true;
        }

        public void Dispose()
        {
            _idozito.Stop();
            _idozito.Dispose();
            // the windows the test's jobs left open go with it, so that a later test's message loop
            // does not paint them
            foreach (Form form in Application.OpenForms.Cast<Form>().Except(_elotteNyitottak).ToList())
                form.Dispose();
        }
    }
}
