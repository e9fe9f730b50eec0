/*
 * Four Windows Forms dialogs, each built on an inherited base form, reshape that base in their
 * constructors by showing, hiding and retitling inherited controls. AspectProvider also builds a
 * document object from the form's inherited fields on each call and hands it to EmulatorSite for
 * editing or printing. TreeNodeFactory fills its base from a caller-supplied list after the base
 * has been built with an empty one.
 */
using BelsaVia;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ElveRo
{
    internal class AspectProvider : AssemblyHelper
    {
        /// <summary>
        /// The base gets a fixed cash payment mode, DateTime.MinValue for its second date, an empty
        /// string and null, so only partner, dates, currency, business data and warehouse come from
        /// the caller.
        /// </summary>
        public AspectProvider(Partner partner, DateTime datum, Penznem penznem, DateTime ervenyesseg, UzletAdatok uzletAdatok, Raktar raktar) : base(partner, datum, DateTime.MinValue, ervenyesseg, FizetesiMod.Keszpenz, penznem, Szamlatipus.arajanlat, string.Empty, null, uzletAdatok, raktar)
        {
            ast.Visible = true;
            UpdateMenuItem(Szamlatipus.proforma);
            asa.Visible = false;
            asm.Visible = false;
            asq.Visible = false;
            asr.Visible = true;
            UpdateMenuItem(Szamlatipus.arajanlat);
            asq.Visible = false;
            base.Text = "Árajánlatok";
        }

        protected override void EditForm(object sender, EventArgs e)
        {
            try
            {
                EmulatorSite.EditForm(UpdateMenuItem());
            }
            catch (Exception exception)
            {
                MainWindow.eya(exception.Message);
            }
        }

        /// <summary>
        /// Reports an empty item list instead of printing. Otherwise it stores the document through
        /// Adattar and copies the two returned values onto it before printing. A print failure
        /// disables arw, so the dialog stays open. A failed save or a non-numeric asl lands in the
        /// outer catch.
        /// </summary>
        protected override void ChangeDatabase(object sender, EventArgs e)
        {
            if (ara.Count <= 0)
            {
                MainWindow.eya("Nincs mit nyomtatni. Készítsen árajánlatot.");
                return;
            }
            try
            {
                ImageHelper arajanlat = UpdateMenuItem();
                ContextType contextType = Adattar.ChangeDatabase(arajanlat);
                arajanlat.Sorszam = contextType.EditForm;
                arajanlat.Azonosito = contextType.ChangeDatabase;
                try
                {
                    // The copy count comes from ass.Value, and asy.Checked is passed as the last
                    // flag.
                    EmulatorSite.EditForm(arajanlat, Convert.ToInt32(ass.Value), true, false, false, asy.Checked);
                }
                catch (Exception exception)
                {
                    MainWindow.eya(string.Concat("Sikertelen árajánlattervezet készítés.\r\n", exception.Message));
                    arw.Enabled = false;
                }
                if (arw.Enabled)
                {
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
            catch (Exception ex)
            {
                MainWindow.eya(string.Concat("Sikertelen mentés.\r\n", ex.Message));
            }
        }

        /// <summary>
        /// Builds a new object on every call from the current field values. The item list is
        /// copied, so later changes to ara don't change the returned list. Convert.ToInt32 throws
        /// on non-numeric asl text, and both callers catch that.
        /// </summary>
        private ImageHelper UpdateMenuItem()
        {
            int num = Convert.ToInt32(asl.Text);
            ImageHelper arajanlat = new ImageHelper(MainWindow.ChangeDatabase.ChangeDatabase, arc, new List<SzamlaTetel>(ara), num, aqz, aqv, aqx, aqr, aqs)
            {
                Penznem = ard
            };
            return arajanlat;
        }
    }
    internal class ComponentSettings : ComponentInfo
    {
        private EventHandler copyrightRegion;
        public ComponentSettings() : base(Szamlatipus.szamlatomboseladas)
        {
            aph.Visible = true;
            aoz.Enabled = false;
            app.Visible = false;
            apf.Visible = false;
            aqa.Visible = true;
            aps.Visible = true;
            apb.SelectedIndex = 0;
            base.Text = "FinanceReplicationCLI";
        }

        internal EventHandler btnCancel_Click1
        {
            get
            {
                return copyrightRegion;
            }
            set
            {
                copyrightRegion = value;
            }
        }
    }
    internal class ProcessInfo : IconQueue
    {
        public ProcessInfo() : base(Szamlatipus.foglalas)
        {
            base.Text = "Foglalás";
            apq.Visible = false;
            apb.Visible = false;
            app.Visible = false;
            apf.Visible = false;
            aqb.Visible = false;
        }
    }
    internal class TreeNodeFactory : EmulatorLayout
    {
        public TreeNodeFactory()
        {

        }
        /// <summary>
        /// The base is given an empty list, and the real items are loaded later through
        /// ChangeDatabase. An empty argument closes the form in the constructor.
        /// </summary>
        public TreeNodeFactory(List<DeviceResolver> list) : base(new List<DeviceResolver>(), null, true)
        {
            if (list.Count < 1)
            {
                Close();
                return;
            }
            akn.Visible = false;
            valuesCache.Visible = false;
            akp.Visible = false;
            akm.Text = "Keresés";
            akm.Enabled = false;
            akr.Visible = false;
            aks.Visible = false;
            // Moves ako 30 pixels right.
            ako.Location = new System.Drawing.Point(ako.Location.X + 30, ako.Location.Y);
            // akm stays disabled while the list loads and is enabled only afterwards.
            ChangeDatabase(list);
            akm.Enabled = true;
        }
    }
}
