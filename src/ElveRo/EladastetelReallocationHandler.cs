/*
 * Edits one item line in a dialog. The constructors fill the form from the given SzamlaTetel, load
 * the main photo and up to four derived thumbnails from the configured picture folder, and flag
 * items whose status is not Valid. On OK, the handler checks the discount against the user's
 * limit. When a store is set in bfr, it also warns about negative stock. It then rebuilds the line
 * from the item-data panel and copies the warranty and the edited name onto it, and callers read
 * the result from previousAddress. A shared photo window in MainWindow.TermekFenykepeiAblak
 * mirrors the main photo, and errors from it are swallowed. PackageTree separately totals
 * quantities per product across a list of lines.
 */
using BelsaVia;
using BelsaVia.Ablakok.Termekek;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using BelsaVia.Controls;
using ElveRo;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ElveRo
{
    /// <summary>
    /// Dialog for one sold or stock-changed item: name, discount, warranty, stock and product
    /// photos. previousAddress holds the edited item once OK is accepted.
    /// </summary>
    internal class PathCollection : Form
    {
        /// <summary>
        /// Until OK succeeds this is the same object passed to the constructor. EditForm then
        /// replaces it with a new object built by the panel, so callers must read this field after
        /// the dialog returns rather than keep their original reference.
        /// </summary>
        internal SzamlaTetel previousAddress;

        private TextBox cachedSize;

        private TextBox stringRepository;

        private bool valueSize;

        private bool activeSize;

        private bool groupSize;

        /// <summary>
        /// Public and set from outside. While it is null, the OK handler skips the negative-stock
        /// check entirely.
        /// </summary>
        public Raktar bfr;

        private System.ComponentModel.IContainer mapParts;

        private Label allData;

        private TextBox txtCikkszam;

        /// <summary>
        /// Item-data panel holding quantity, discount and pricing inputs. The OK handler rebuilds
        /// the whole line from it.
        /// </summary>
        private DirectoryInvoker valueStart;

        private Button btnOK;

        private Button btnCancel;

        /// <summary>
        /// Warranty choice; its years and percentage are copied onto the rebuilt line in EditForm.
        /// </summary>
        private GaranciaKiterjesztesValasztasPanel panelGarancia;

        private Label idStart;

        private Panel panelTermekAdatok;

        /// <summary>
        /// Main photo. Its Image decides the form width in the constructor, is replaced by
        /// thumbnail clicks, and is mirrored to the shared photo window.
        /// </summary>
        private PictureBox pbTermekKep;

        private PictureBox contextCurrentId;

        private PictureBox groupStart;

        private PictureBox valueColumn;

        private PictureBox activeData;

        private PictureBox pictureBox5;

        private Label lblTermekStatusz;

        /// <summary>
        /// Editable item name. Its text overwrites Tetel.Megnevezes on the rebuilt line when OK is
        /// accepted.
        /// </summary>
        private TextBox memberRelationships;

        private Label lblBesz;

        private Label lblBeszArak;

        private Label lblVersenytars;

        private Label lblBeszerzesiArak;
        /// <summary>
        /// Shorthand for the common case: not a package plan and no partner.
        /// </summary>
        public PathCollection(SzamlaTetel szamlaTetel, bool keszletModositas) : this(szamlaTetel, keszletModositas, false, null)
        {
        }

        /// <summary>
        /// Layout must be built first; every control used below is created in ChangeDatabase().
        /// </summary>
        public PathCollection(SzamlaTetel szamlaTetel, bool keszletModositas, bool csomagterv, Partner partner = null)
        {
            ChangeDatabase();
            // The package-plan hint label is laid out hidden in ChangeDatabase() and is shown only
            // for csomagterv.
            idStart.Visible = csomagterv;
            previousAddress = szamlaTetel;
            // Read-only display, because the box is created with Enabled set to false.
            txtCikkszam.Text = szamlaTetel.Tetel.Cikkszam;
            valueStart.UpdateMenuItem();
            valueStart.ChangeDatabase(szamlaTetel);
            valueStart.EditForm();
            // The panel is given the user's maximum discount limit; EditForm checks the same limit
            // again on OK.
            valueStart.aaf = MainWindow.ChangeDatabase.ChangeDatabase.MaximumKedvezmeny;
            memberRelationships.Text = szamlaTetel.Tetel.Megnevezes;
            if (keszletModositas)
            {
                // Both branches replace the button caption set in ChangeDatabase(), so its
                // package-plan caption never shows on this path.
                btnOK.Text = "Készlet módosítása";
            }
            else
            {
                btnOK.Text = "Eladott termék";
                // Product-fee handling follows the user setting only when selling, not when
                // changing stock.
                valueStart.EditForm(MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.TermekdijjalSzamoljonSzamlaKeszitesekor);
            }
            // The path is the configured picture folder, a slash, and the item's photo file name.
            // If loading fails, pbTermekKep keeps no image, which the width check below relies on.
            termekFenykepei.loadKep(string.Concat(MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.KepekUtvonala, "/", szamlaTetel.Tetel.Fenykep), pbTermekKep);
            // Without a main photo the form narrows to 430, the MinimumSize, which leaves only the
            // data panel visible.
            if (pbTermekKep.Image == null)
            {
                Width = 430;
            }
            // The photo window in MainWindow.TermekFenykepeiAblak may be null or disposed; any error there is
            // ignored so the dialog still opens.
            try
            {
                MainWindow.TermekFenykepeiAblak.ChangeDatabase(pbTermekKep.Image);
            }
            catch
            {
            }
            // Thumbnails come from the main photo name with a bracketed suffix put before the
            // extension. For "a.jpg" the second one is "a[przeda].jpg". The first thumbnail has no
            // suffix, so it repeats the main photo.
            termekFenykepei.loadKep(string.Concat(string.Concat(MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.KepekUtvonala, "/", Path.GetFileNameWithoutExtension(szamlaTetel.Tetel.Fenykep)), Path.GetExtension(szamlaTetel.Tetel.Fenykep)), contextCurrentId);
            // Same folder and base name as above with a fixed bracketed tag before the extension.
            // An item photo "b.png" gives "b[przeda].png".
            termekFenykepei.loadKep(string.Concat(new string[] { MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.KepekUtvonala, "/", Path.GetFileNameWithoutExtension(szamlaTetel.Tetel.Fenykep), "[przeda]", Path.GetExtension(szamlaTetel.Tetel.Fenykep) }), groupStart);
            termekFenykepei.loadKep(string.Concat(new string[] { MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.KepekUtvonala, "/", Path.GetFileNameWithoutExtension(szamlaTetel.Tetel.Fenykep), "[startPosition]", Path.GetExtension(szamlaTetel.Tetel.Fenykep) }), valueColumn);
            // pictureBox5 gets no image here, so only four thumbnails are filled.
            termekFenykepei.loadKep(string.Concat(new string[] { MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.KepekUtvonala, "/", Path.GetFileNameWithoutExtension(szamlaTetel.Tetel.Fenykep), "[width]", Path.GetExtension(szamlaTetel.Tetel.Fenykep) }), activeData);
            // Items whose status is not Valid get a red OK button and a warning asking for their
            // new status.
            if (szamlaTetel.Tetel.Statusz != TermekStatusz.Valid)
            {
                // The warning starts with the upper-cased description of the current status. The
                // label was laid out hidden, so it appears only in this branch.
                lblTermekStatusz.Text = string.Concat(EnumHelper<TermekStatusz>.GetEnumDescription(szamlaTetel.Tetel.Statusz.ToString()).ToUpper(), "! Határozza meg a terméded új  állapotát!");
                lblTermekStatusz.Visible = true;
                // Replaces the DarkSeaGreen colour from the layout. BackColor shows because
                // UseVisualStyleBackColor is false.
                btnOK.BackColor = Color.Red;
            }
            panelGarancia.Visible = true;
        }

        /// <summary>
        /// The null in the chain can only bind to the Partner parameter, because null does not
        /// convert to bool. This overload therefore calls the main constructor and not itself.
        /// </summary>
        public PathCollection(SzamlaTetel szamlaTetel, bool keszletModositas, bool csomagterv, bool nullazas) : this(szamlaTetel, keszletModositas, csomagterv, null)
        {
            // With nullazas the quantity-related value in the panel is set to 0 after the normal
            // setup.
            if (nullazas)
            {
                valueStart.ChangeDatabase(0.0);
            }
        }

        /// <summary>
        /// Reuses the shared photo window when it is alive. A disposed form cannot be shown again,
        /// so a new window is made in that case.
        /// </summary>
        private void ChangeDatabase(Termek termek)
        {
            if (MainWindow.TermekFenykepeiAblak == null || MainWindow.TermekFenykepeiAblak.IsDisposed)
            {
                MainWindow.TermekFenykepeiAblak = new termekFenykepei(termek);
            }
            else
            {
                MainWindow.TermekFenykepeiAblak.loadTermek(termek);
            }
            Screen[] allScreens = Screen.AllScreens;
            // Shows the photo window on the second screen when there is one, and on the only
            // screen otherwise. Index Min(Length-1, 1) is 0 for one screen and 1 for two or more.
            Rectangle bounds = allScreens[Math.Min(allScreens.Length - 1, 1)].Bounds;
            // The window is sized to the full bounds of the chosen screen, not to its working
            // area.
            MainWindow.TermekFenykepeiAblak.SetBounds(bounds.X, bounds.Y, bounds.Width, bounds.Height);
            MainWindow.TermekFenykepeiAblak.Show();
        }

        /// <summary>
        /// Read through to the panel on every access, so it reflects the panel's state at the time
        /// of the call.
        /// </summary>
        public bool v_
        {
            get
            {
                return valueStart.p_;
            }
        }

        /// <summary>
        /// Cancel click handler. btnCancel also carries DialogResult.Cancel, so the caller sees
        /// Cancel after the form closes.
        /// </summary>
        private void ChangeDatabase(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// OK click handler, also reached by Enter through AcceptButton. It either returns early,
        /// leaving the dialog open and previousAddress unchanged, or commits and closes.
        /// </summary>
        private void EditForm(object sender, EventArgs e)
        {
            // The discount limit is checked before anything else, and the dialog stays open while
            // it is exceeded.
            if (valueStart.ezi() > MainWindow.ChangeDatabase.ChangeDatabase.MaximumKedvezmeny)
            {
                // The limit value is formatted into the message as a percentage, e.g. "... 15%."
                MainWindow.eya(string.Concat("A meghatározott kedvezmény nem lehet magasabb " + "mint ", MainWindow.ChangeDatabase.ChangeDatabase.MaximumKedvezmeny, "%."));
                return;
            }
            // Only for goods (not services) that have a stock entry in the chosen store (bfr): if
            // the quantity would push stock below zero, the user must confirm. double.Parse throws
            // on text that is not a number.
            if (bfr != null && !previousAddress.Tetel.Szolgaltatas && previousAddress.Tetel.Keszletek.ContainsKey(bfr) && previousAddress.Tetel.Keszletek[bfr] - double.Parse(valueStart.aar.Text) < 0 && !MainWindow.ChangeDatabase("A kiválaszott raktárban nem lehet ennyiишacho termék. Jelenlegi készlet: " + bfr + "." + Environment.NewLine + "Biztosan folytatja?"))
            {
                return;
            }
            // The item is rebuilt from the panel, and the warranty and the edited name are then
            // written onto that new item, so that order matters.
            previousAddress = valueStart.ezg();
            previousAddress.GarancialisEvekSzama = panelGarancia.EvekSzama;
            previousAddress.SzazalekosGarancia = panelGarancia.SzazalekosGarancia;
            previousAddress.Tetel.Megnevezes = memberRelationships.Text;
            // Setting DialogResult to OK before closing is what lets a ShowDialog caller tell a
            // committed edit from a cancel.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void QuoteNode(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shared click handler for all five thumbnails; sender tells which one was clicked. A
        /// thumbnail with no image clears the main photo.
        /// </summary>
        private void UpdateMenuItem(object sender, EventArgs e)
        {
            // Clicking a thumbnail makes it the main photo and forwards it to the photo window, if
            // there is one.
            pbTermekKep.Image = ((PictureBox)sender).Image;
            try
            {
                MainWindow.TermekFenykepeiAblak.ChangeDatabase(pbTermekKep.Image);
            }
            catch
            {
            }
        }

        private void ChangeDatabase(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Purchase prices are shown only with the matching right, and their labels are hidden
        /// otherwise. Net is turned into gross by the VAT rate: 1000 at 27% shows as 1270 gross.
        /// </summary>
        internal void ChangeDatabase(Partner n = null)
        {
            // The right is checked on every call, so calling this again after rights change
            // refreshes what is shown.
            if (OutlineSerializer.ChangeDatabase(JogosultsagAltalanos.BeszerzesiArakatLathat))
            {
                double num = Adattar.EditForm(previousAddress.Tetel);
                // Mertek is a percentage, so it is divided by 100. Gross is rounded to whole
                // forints, but the net value is printed unrounded.
                lblBeszArak.Text = Math.Round(num * (1 + previousAddress.Tetel.AfaBesorolas.Mertek / 100.0)) + " Ft. bruttó, " + num + " Ft. nettó.";
            }
            else
            {
                lblBeszerzesiArak.Visible = false;
                lblBeszArak.Visible = false;
            }
            // With a partner, the partner-specific price is treated as gross and reduced to net:
            // 1270 at 27% gives 1000 net.
            if (n != null)
            {
                double num1 = Adattar.evo(previousAddress.Tetel, n);
                // Both figures are rounded here. The stored partner price is the gross one, so net
                // is derived by dividing.
                lblBesz.Text = Math.Round(num1) + " Ft. bruttó, " + Math.Round(num1 / (1 + previousAddress.Tetel.AfaBesorolas.Mertek / 100.0)) + " Ft. nettó.";
            }
        }

        private void PrintNetwork(object sender, EventArgs e)
        {
        }

        private void DetachResource(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// mapParts is never assigned in this class, so only base disposal normally runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && mapParts != null)
            {
                mapParts.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds every control and the layout. It must run before any constructor code touches a
        /// control, because all control fields are null until here.
        /// </summary>
        private void ChangeDatabase()
        {
            allData = new Label();
            txtCikkszam = new TextBox();
            btnOK = new Button();
            btnCancel = new Button();
            idStart = new Label();
            panelTermekAdatok = new Panel();
            lblBesz = new Label();
            lblBeszArak = new Label();
            lblVersenytars = new Label();
            lblBeszerzesiArak = new Label();
            memberRelationships = new TextBox();
            lblTermekStatusz = new Label();
            panelGarancia = new GaranciaKiterjesztesValasztasPanel();
            valueStart = new DirectoryInvoker();
            pbTermekKep = new PictureBox();
            contextCurrentId = new PictureBox();
            groupStart = new PictureBox();
            valueColumn = new PictureBox();
            activeData = new PictureBox();
            pictureBox5 = new PictureBox();
            // Layout is suspended on the panel and the form while many properties change.
            // ResumeLayout at the end pairs with each SuspendLayout, and the PictureBox BeginInit
            // calls pair with the EndInit calls below.
            panelTermekAdatok.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pbTermekKep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(contextCurrentId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(groupStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(valueColumn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(activeData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox5)).BeginInit();
            SuspendLayout();
            allData.AutoSize = true;
            allData.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            allData.Location = new Point(3, 9);
            allData.Name = "lblTerkegy";
            allData.Size = new Size(60, 13);
            allData.TabIndex = 2;
            allData.Text = "Csomagterv";
            txtCikkszam.Enabled = false;
            txtCikkszam.Location = new Point(68, 6);
            txtCikkszam.Name = "txtCikkszam";
            txtCikkszam.Size = new Size(155, 20);
            txtCikkszam.TabIndex = 3;
            btnOK.BackColor = Color.DarkSeaGreen;
            btnOK.Location = new Point(301, 54);
            btnOK.Name = "btnOk";
            btnOK.Size = new Size(96, 57);
            btnOK.TabIndex = 5;
            // Placeholder caption; the main constructor always overwrites it.
            btnOK.Text = "Csomagterv módosítása";
            btnOK.UseVisualStyleBackColor = false;
            // OK runs EditForm, which decides whether the dialog closes.
            btnOK.Click += EditForm;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(301, 117);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(96, 33);
            btnCancel.TabIndex = 6;
            btnCancel.Text = "Mégsem";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += ChangeDatabase;
            idStart.AutoSize = true;
            idStart.ForeColor = Color.DarkRed;
            idStart.Location = new Point(300, 38);
            idStart.Name = "lblGroups";
            idStart.Size = new Size(97, 13);
            idStart.TabIndex = 8;
            idStart.Text = "Ez a csomag terve";
            // Hidden by default; the constructor shows it only for package plans.
            idStart.Visible = false;
            panelTermekAdatok.Controls.Add(btnOK);
            panelTermekAdatok.Controls.Add(btnCancel);
            panelTermekAdatok.Controls.Add(lblBesz);
            panelTermekAdatok.Controls.Add(lblBeszArak);
            panelTermekAdatok.Controls.Add(lblVersenytars);
            panelTermekAdatok.Controls.Add(lblBeszerzesiArak);
            panelTermekAdatok.Controls.Add(memberRelationships);
            panelTermekAdatok.Controls.Add(lblTermekStatusz);
            panelTermekAdatok.Controls.Add(allData);
            panelTermekAdatok.Controls.Add(idStart);
            panelTermekAdatok.Controls.Add(txtCikkszam);
            panelTermekAdatok.Controls.Add(panelGarancia);
            panelTermekAdatok.Controls.Add(valueStart);
            // Docked to the right, the 404-wide panel stays visible when the form shrinks to 430
            // wide. The photo area on the left is what gets cut off.
            panelTermekAdatok.Dock = DockStyle.Right;
            panelTermekAdatok.Location = new Point(300, 0);
            panelTermekAdatok.Name = "panelTermekAdatok";
            panelTermekAdatok.Size = new Size(404, 301);
            panelTermekAdatok.TabIndex = 9;
            lblBesz.AutoSize = true;
            lblBesz.Cursor = Cursors.Hand;
            lblBesz.ForeColor = Color.DarkRed;
            lblBesz.Location = new Point(119, 231);
            lblBesz.Name = "lblNetForgalmi";
            lblBesz.Size = new Size(55, 13);
            lblBesz.TabIndex = 11;
            lblBesz.Text = "  Letöltés";
            lblBesz.Click += DetachResource;
            lblBeszArak.AutoSize = true;
            lblBeszArak.Cursor = Cursors.Hand;
            lblBeszArak.ForeColor = Color.DarkRed;
            lblBeszArak.Location = new Point(119, 212);
            lblBeszArak.Name = "lblBeszArak";
            lblBeszArak.Size = new Size(55, 13);
            lblBeszArak.TabIndex = 11;
            lblBeszArak.Text = "  Letöltés";
            lblBeszArak.Click += PrintNetwork;
            lblVersenytars.AutoSize = true;
            lblVersenytars.ForeColor = Color.DarkRed;
            lblVersenytars.Location = new Point(6, 231);
            lblVersenytars.Name = "lblVersenytars";
            lblVersenytars.Size = new Size(91, 13);
            lblVersenytars.TabIndex = 11;
            lblVersenytars.Text = "Forgalmi árak: ";
            lblBeszerzesiArak.AutoSize = true;
            lblBeszerzesiArak.ForeColor = Color.DarkRed;
            lblBeszerzesiArak.Location = new Point(6, 212);
            lblBeszerzesiArak.Name = "lblBeszerzesiArak";
            lblBeszerzesiArak.Size = new Size(107, 13);
            lblBeszerzesiArak.TabIndex = 11;
            lblBeszerzesiArak.Text = "Beszerzési árak:";
            memberRelationships.Location = new Point(3, 31);
            memberRelationships.Name = "txtMegnevezes";
            memberRelationships.Size = new Size(292, 20);
            memberRelationships.TabIndex = 10;
            memberRelationships.MouseClick += ChangeDatabase;
            lblTermekStatusz.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            lblTermekStatusz.ForeColor = Color.Red;
            lblTermekStatusz.Location = new Point(229, 8);
            lblTermekStatusz.Name = "lblTermekStatusz";
            lblTermekStatusz.Size = new Size(168, 22);
            lblTermekStatusz.TabIndex = 9;
            lblTermekStatusz.Text = "Bizonytalan állapotú termék!";
            lblTermekStatusz.TextAlign = ContentAlignment.TopCenter;
            // Hidden until the constructor finds an item whose status is not Valid.
            lblTermekStatusz.Visible = false;
            panelGarancia.Location = new Point(6, 249);
            panelGarancia.Name = "panelGarancia";
            panelGarancia.Size = new Size(388, 50);
            panelGarancia.TabIndex = 7;
            valueStart.Location = new Point(3, 54);
            valueStart.Name = "panelTetelAdatok";
            valueStart.Size = new Size(313, 159);
            valueStart.TabIndex = 4;
            valueStart.Load += QuoteNode;
            pbTermekKep.Location = new Point(12, 6);
            pbTermekKep.Name = "pbTermekKep";
            pbTermekKep.Size = new Size(274, 232);
            pbTermekKep.TabIndex = 10;
            pbTermekKep.TabStop = false;
            contextCurrentId.Location = new Point(12, 244);
            contextCurrentId.Name = "pbt1";
            contextCurrentId.Size = new Size(50, 50);
            contextCurrentId.TabIndex = 11;
            contextCurrentId.TabStop = false;
            // All five thumbnails share UpdateMenuItem, which promotes the clicked image to the
            // main photo.
            contextCurrentId.Click += UpdateMenuItem;
            groupStart.Location = new Point(68, 244);
            groupStart.Name = "pbt2";
            groupStart.Size = new Size(50, 50);
            groupStart.TabIndex = 12;
            groupStart.TabStop = false;
            groupStart.Click += UpdateMenuItem;
            valueColumn.Location = new Point(124, 244);
            valueColumn.Name = "pbt3";
            valueColumn.Size = new Size(50, 50);
            valueColumn.TabIndex = 13;
            valueColumn.TabStop = false;
            valueColumn.Click += UpdateMenuItem;
            activeData.Location = new Point(180, 244);
            activeData.Name = "pbt4";
            activeData.Size = new Size(50, 50);
            activeData.TabIndex = 14;
            activeData.TabStop = false;
            activeData.Click += UpdateMenuItem;
            pictureBox5.Location = new Point(236, 244);
            pictureBox5.Name = "pbt5";
            pictureBox5.Size = new Size(50, 50);
            pictureBox5.TabIndex = 15;
            pictureBox5.TabStop = false;
            pictureBox5.Click += UpdateMenuItem;
            // Enter triggers the OK handler and Esc the cancel button, so keyboard use follows the
            // same checks as clicking.
            AcceptButton = btnOK;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            // 704 wide fits the photo column of about 300 plus the 404-wide data panel side by
            // side.
            ClientSize = new Size(704, 301);
            Controls.Add(panelTermekAdatok);
            Controls.Add(pictureBox5);
            Controls.Add(activeData);
            Controls.Add(valueColumn);
            Controls.Add(groupStart);
            Controls.Add(contextCurrentId);
            Controls.Add(pbTermekKep);
            // Height is fixed at 340 by the equal maximum and minimum heights, while width can
            // range from 430 to 720.
            MaximumSize = new Size(720, 340);
            MinimumSize = new Size(430, 340);
            Name = "fmTERKEGY";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Csomagterv";
            MouseClick += ChangeDatabase;
            panelTermekAdatok.ResumeLayout(false);
            panelTermekAdatok.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(pbTermekKep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(contextCurrentId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(groupStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(valueColumn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(activeData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox5)).EndInit();
            ResumeLayout(false);
        }
    }
    /// <summary>
    /// Holds only the static quantity-totalling helper; the constructor does nothing.
    /// </summary>
    internal class PackageTree
    {
        public PackageTree()
        {

        }
        /// <summary>
        /// Adds up quantities per product. Products repeated across lines are merged by the Termek
        /// dictionary key equality. A null list gives an empty dictionary. Two lines of 2 and 3 of
        /// the same product give 5.
        /// </summary>
        internal static Dictionary<Termek, double> ChangeDatabase(List<SzamlaTetel> termekek)
        {
            // A new dictionary is returned on every call, so callers own it and may change it
            // freely.
            Dictionary<Termek, double> mennyisegek = new Dictionary<Termek, double>();
            if (termekek == null)
            {
                return mennyisegek;
            }
            foreach (SzamlaTetel szamlaTetel in termekek)
            {
                if (!mennyisegek.ContainsKey(szamlaTetel.Tetel))
                {
                    // Each product's running total is seeded with zero, so the add on the next
                    // lines always finds a key.
                    mennyisegek.Add(szamlaTetel.Tetel, 0);
                }
                Dictionary<Termek, double> osszesites = mennyisegek;
                Termek tetel = szamlaTetel.Tetel;
                // Mennyiseg is added as is, so a line with a negative quantity lowers the
                // product's total.
                osszesites[tetel] = osszesites[tetel] + szamlaTetel.Mennyiseg;
            }
            return mennyisegek;
        }
    }
}
