namespace ElveRo
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    internal class PathTable : Form
    {
        private readonly BindingList<string> kiirasTipusLista;

        private readonly BindingList<string> penznemLista;

        private readonly bool lista;

        private readonly BindingList<string> evLista;

        private readonly BindingList<ClientLayout> kliensLista;

        private readonly BindingList<string> dbTipusLista;

        private System.Collections.Generic.List<ComponentResolver> penztarbizonylatok;
        private IContainer components;
        private Panel felsoPanel;
        private DateTimePicker befejezoIdoDtp;
        private DateTimePicker kezdoIdoDtp;
        private Label idopontLbl;
        private Button frissitesBtn;
        private Panel alsoPanel;
        private Panel kozepPanel;
        private Label kotojelLbl;
        private ComboBox kliensCbx;
        private Label kliensLbl;
        private TextBox zaroEgyenlegTbx;
        private TextBox befizetesOsszegTbx;
        private TextBox kifizetesOsszegTbx;
        private TextBox nyitoEgyenlegTbx;
        private Label zaroEgyenlegLbl;
        private Label befizetesOsszegLbl;
        private Label kifizetesOsszegLbl;
        private Label nyitoEgyenlegLbl;
        private TextBox befizetesDbTbx;
        private TextBox kifizetesDbTbx;
        private TextBox osszesDbTbx;
        private Label befizetesDbLbl;
        private Label kifizetesDbLbl;
        private Label osszesDbLbl;
        private Button listaNyomtatasBtn;
        private TextBox penznemNevTbx;
        private BelsaVia.Controls.PenztariBizonylatTetelDgw dgwPenztarBizonylat;
        private Label penznemLbl;
        private Label evLbl;
        private Label bizonylatLbl;
        private ComboBox bizonylatTipusCbx;
        private Label kiirasTipusLbl;
        private Label dbTipusLbl;
        private ComboBox kiirasTipusCbx;
        private ComboBox penznemCbx;
        private ComboBox dbTipusCbx;
        private ComboBox evCbx;
        private Button torlesBtn;
        private TextBox egyenlegTbx;
        private Label egyenlegLbl;
        private CheckBox toroltekCbx;
        private Button bizonylatNyomtatasBtn;
        private CheckBox nyomtatasCbx;
        private Button blokkfejNyomtatasBtn;
        private TextBox levonandoTbx;
        private Label levonandoLbl;

        public PathTable(bool lista)
        {
            this.InitializeComponent();
            this.lista = lista;
            this.kliensLista = new BindingList<ClientLayout>(
                BelsaVia.Adattar
                    .epx());
            if (this.kliensLista.Count < 1)
            {
                BelsaVia.MainWindow.eya(
                    "Nem álltak rendelkezésre elhelyezkedések!");
                this.Load += (sender, e) => this.Close();
            }

            this.kliensCbx.DataSource = this.kliensLista;
            this.InicializalDataGrid();
            this.bizonylatTipusCbx.SelectedIndex = 0;

            if (!lista)
            {
                this.Text =
                    "Pénztárbizonylat karbantartási ablak! (Mappák)";
                this.kliensLista.Add(
                    new ClientLayout(
                        "Összes",
                        new BelsaVia.Alaposztalyok.Penznem(
                            "Egyenleg",
                            "Egyenleg",
                            1d)));

                this.evLista = BelsaVia.Adattar.UpdateMenuItem();
                this.penznemLista = BelsaVia.Adattar.eto();
                this.dbTipusLista = BelsaVia.Adattar.est();
                this.kiirasTipusLista =
                    BelsaVia.Adattar.epz();

                this.kiirasTipusCbx.DataSource = this.kiirasTipusLista;
                this.evCbx.DataSource = this.evLista;
                this.penznemCbx.DataSource = this.penznemLista;
                this.dbTipusCbx.DataSource = this.dbTipusLista;

                this.kliensCbx.SelectedIndex = this.kliensLista.Count - 1;
                this.kiirasTipusCbx.Visible = true;
                this.alsoPanel.Visible = false;
                this.kiirasTipusLbl.Visible = true;
                this.felsoPanel.Size = this.felsoPanel.Size + new System.Drawing.Size(0, 25);
            }
            else
            {
                this.nyomtatasCbx.Visible = false;
                this.bizonylatNyomtatasBtn.Visible = false;
            }

            this.bizonylatNyomtatasBtn.Enabled = OutlineSerializer.ChangeDatabase(
                BelsaVia.JogosultsagAltalanos.PenztarbizonylatSztornozas);
        }

        /// <summary>
        /// Inicializálja a listaablakban megjelenő datagridView-t
        /// </summary>
        private void InicializalDataGrid()
        {
            this.dgwPenztarBizonylat.Columns.Add("Befizeto", "Befizető");
            this.dgwPenztarBizonylat.VirtualMode = true;
            this.dgwPenztarBizonylat.CellValueNeeded += this.DgwCellValueNeeded;
        }

        /// <summary>
        /// A DataGridView Cell-jéhez rendeli az értékeket
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DgwCellValueNeeded(
            object sender,
            DataGridViewCellValueEventArgs e)
        {
            var row = (ProjectEditor)this.dgwPenztarBizonylat.Rows[e.RowIndex].DataBoundItem;
            var elem = this.GetPenztarbizonylat(row);
            var name = this.dgwPenztarBizonylat.Columns[e.ColumnIndex].Name;

            // A "Befizeto" oszlop a tétel bizonylatának befizetőjét mutatja.
            if (name == "Befizeto")
            {
                e.Value = elem.Befizeto;
            }
        }

        /// <summary>
        /// Referencia alapján visszaad egy pénztárbizonylatot.
        /// </summary>
        /// <param name="pPenztarTetel">Referencia amivel keresünk a pénztárbizonylatokban.</param>
        /// <returns>A pénztárbizonylat, ami megfelel a műveletnek.</returns>
        private ComponentResolver GetPenztarbizonylat(
            ProjectEditor pPenztarTetel)
        {
            foreach (var pb in this.penztarbizonylatok) {
                foreach (var pg in pb.Tetelek) {
                    if (pg.Azon == pPenztarTetel.Azon) {
                        return pb;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Elkészíti a lista számítást
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrissitesBtnClick(
            object sender,
            EventArgs e)
        {
            try
            {
                double hitel = 0;
                if (this.lista)
                {
                    var temp_hitel_penztarbizonylatok =
                        BelsaVia.Adattar.ChangeDatabase(
                            System.DateTime.MinValue,
                            this.kezdoIdoDtp.Value.AddDays(-1),
                            (ClientLayout)this.kliensCbx.SelectedItem);

                    hitel = 0;
                    foreach (var penztarbizonylat in temp_hitel_penztarbizonylatok)
                    {
                        if (penztarbizonylat.Befizetes) {
                            hitel = hitel + penztarbizonylat.TeljesOsszeg;
                        } else {
                            hitel = hitel - penztarbizonylat.TeljesOsszeg;
                        }
                    }
                }

                var torolve = -1;
                switch (this.toroltekCbx.CheckState)
                {
                    case CheckState.Unchecked:
                        {
                            torolve = 0;
                            break;
                        }
                    case CheckState.Checked:
                        {
                            torolve = 1;
                            break;
                        }
                }

                this.penztarbizonylatok = BelsaVia.Adattar.ChangeDatabase(
                    this.kezdoIdoDtp.Value,
                    this.befejezoIdoDtp.Value,
                    (ClientLayout)this.kliensCbx.SelectedItem,
                    this.kiirasTipusCbx.Text,
                    this.penznemCbx.Text,
                    this.evCbx.Text,
                    this.dbTipusCbx.Text,
                    this.bizonylatTipusCbx.SelectedItem.ToString(),
                    torolve);
                double osszhitel = 0;
                var torolveMenyiseg = 0;
                var aktivMennyiseg = 0;
                double osszhitelSTORNO = 0;

                foreach (var pb in this.penztarbizonylatok) {
                    if (pb.Befizetes) {
                        torolveMenyiseg++;
                        osszhitelSTORNO = osszhitelSTORNO + pb.TeljesOsszeg;
                    } else {
                        aktivMennyiseg++;
                        osszhitel = osszhitel + pb.TeljesOsszeg;
                    }
                }

                if (this.penztarbizonylatok.Count > 0) {
                    this.listaNyomtatasBtn.Enabled = true;
                }

                this.dgwPenztarBizonylat.init(this.penztarbizonylatok, this.lista);

                this.nyitoEgyenlegTbx.Text = Math.Round(hitel, GetTizedesJegy()).ToString();
                this.befizetesDbTbx.Text = torolveMenyiseg.ToString();
                this.kifizetesDbTbx.Text = aktivMennyiseg.ToString();
                this.befizetesOsszegTbx.Text = Math.Round(osszhitelSTORNO, GetTizedesJegy()).ToString();
                this.osszesDbTbx.Text = this.penztarbizonylatok.Count.ToString();
                this.kifizetesOsszegTbx.Text = osszhitel.ToString();
                this.egyenlegTbx.Text = Math.Round(osszhitelSTORNO - osszhitel, GetTizedesJegy()).ToString();
                this.zaroEgyenlegTbx.Text = Math.Round(hitel + osszhitelSTORNO - osszhitel, GetTizedesJegy()).ToString();
            }
            catch (Exception ex)
            {
                BelsaVia.MainWindow.eya(ex.Message);
            }
        }

        private int GetTizedesJegy()
        {
            return ((ClientLayout)this.kliensCbx.SelectedItem).ChangeDatabase.Tizedesjegy;
        }

        /// <summary>
        /// Betallózza a bizonylat kliens nevét
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void KliensCbxSelectedIndexChanged(
            object sender,
            EventArgs e)
        {
            try
            {
                this.penznemNevTbx.Text = ((ClientLayout)this.kliensCbx.SelectedItem).ChangeDatabase.Nev;
            }
            catch (Exception) { BelsaVia.MainWindow.eya("Nem választott ki klienst!"); }
        }

        /// <summary>
        /// Esemény, amelyet a törlésggomb kiváltott.
        /// </summary>
        /// <param name="sender">Az ablak, amely a törlést vezényelte.</param>
        /// <param name="e">Az eseményparaméterek.</param>
        private void TorlesBtnClick(
            object sender,
            EventArgs e)
        {
            try
            {
                if (!BelsaVia.MainWindow.ChangeDatabase("Biztosan törli a kiválasztott bizonylatot?")) return;
                var penztarbizonylat = this.dgwPenztarBizonylat.getSelectedPenztarBizonylat();
                if (penztarbizonylat != null) {
                    penztarbizonylat.ChangeDatabase();
                } else {
                    throw new BelsaVia.ArtException("Nem jelölt ki bizonylatot!");
                }
            }
            catch (Exception ex)
            {
                BelsaVia.MainWindow.eya("Hiba a Torles()-ben: " + ex.Message);
            }
        }

        private void ListaNyomtatasBtnClick(
            object sender,
            EventArgs e)
        {
            try
            {
                var penztarbizonylatok = this.dgwPenztarBizonylat.getPenztarbizonylatok();
                DriveSite pszfl = new DriveSite(
                    penztarbizonylatok,
                    (ClientLayout)this.kliensCbx.SelectedItem,
                    System.Convert.ToDouble(this.nyitoEgyenlegTbx.Text),
                    System.Convert.ToDouble(this.zaroEgyenlegTbx.Text),
                    this.kezdoIdoDtp.Value,
                    this.befejezoIdoDtp.Value,
                    System.Convert.ToDouble(this.befizetesOsszegTbx.Text),
                    System.Convert.ToDouble(this.kifizetesOsszegTbx.Text));
                pszfl.ChangeDatabase();
                this.dgwPenztarBizonylat.DataSource = null;
                this.dgwPenztarBizonylat.Invalidate();
            }
            catch (Exception ex)
            {
                BelsaVia.MainWindow.eya(ex.Message);
            }
        }

        private void BizonylatNyomtatasBtnClick(
            object sender,
            EventArgs e) {
            if (!BelsaVia.MainWindow.ChangeDatabase("Biztosan kinyomtatja a pénztárbizonylatok listáját?"))
                return;
            var row = BelsaVia.MainWindow.ChangeDatabase((DataGridView)this.dgwPenztarBizonylat);
            try {
                if (row < 0)
                    throw new Exception(
                        "Válasszon ki kinyomtatandó tételt a listából!");
                var selectedPenztelElem =
                    (ProjectEditor)this.dgwPenztarBizonylat.Rows[row].DataBoundItem;
                var selectedPenztarBizonylat =
                    BelsaVia.Adattar.ChangeDatabase(selectedPenztelElem);

                ComponentResolver.ChangeDatabase(
                    selectedPenztarBizonylat);

                BelsaVia.Adattar.ChangeDatabase(
                    selectedPenztarBizonylat);
                if (this.nyomtatasCbx.Checked)
                    selectedPenztarBizonylat.ChangeDatabase();
                BelsaVia.MainWindow.eyb("Sikeres nyomtatás!");
            }
            catch (Exception ex)
            {
                BelsaVia.MainWindow.eya(ex.Message);
            }
        }

        private void BlokkfejNyomtatasBtnClick(
            object sender,
            EventArgs e) {
            BelsaVia.MainWindow.ChangeDatabase(
                "Biztosan kinyomtatja a kiválasztott blokkfejet?",
                (DataGridView)this.dgwPenztarBizonylat);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.felsoPanel = new System.Windows.Forms.Panel();
            this.blokkfejNyomtatasBtn = new System.Windows.Forms.Button();
            this.nyomtatasCbx = new System.Windows.Forms.CheckBox();
            this.bizonylatNyomtatasBtn = new System.Windows.Forms.Button();
            this.toroltekCbx = new System.Windows.Forms.CheckBox();
            this.kiirasTipusCbx = new System.Windows.Forms.ComboBox();
            this.penznemCbx = new System.Windows.Forms.ComboBox();
            this.dbTipusCbx = new System.Windows.Forms.ComboBox();
            this.evCbx = new System.Windows.Forms.ComboBox();
            this.torlesBtn = new System.Windows.Forms.Button();
            this.kiirasTipusLbl = new System.Windows.Forms.Label();
            this.dbTipusLbl = new System.Windows.Forms.Label();
            this.penznemLbl = new System.Windows.Forms.Label();
            this.evLbl = new System.Windows.Forms.Label();
            this.bizonylatLbl = new System.Windows.Forms.Label();
            this.bizonylatTipusCbx = new System.Windows.Forms.ComboBox();
            this.penznemNevTbx = new System.Windows.Forms.TextBox();
            this.kotojelLbl = new System.Windows.Forms.Label();
            this.kliensCbx = new System.Windows.Forms.ComboBox();
            this.kliensLbl = new System.Windows.Forms.Label();
            this.befejezoIdoDtp = new System.Windows.Forms.DateTimePicker();
            this.kezdoIdoDtp = new System.Windows.Forms.DateTimePicker();
            this.idopontLbl = new System.Windows.Forms.Label();
            this.frissitesBtn = new System.Windows.Forms.Button();
            this.alsoPanel = new System.Windows.Forms.Panel();
            this.levonandoTbx = new System.Windows.Forms.TextBox();
            this.levonandoLbl = new System.Windows.Forms.Label();
            this.egyenlegTbx = new System.Windows.Forms.TextBox();
            this.egyenlegLbl = new System.Windows.Forms.Label();
            this.listaNyomtatasBtn = new System.Windows.Forms.Button();
            this.zaroEgyenlegTbx = new System.Windows.Forms.TextBox();
            this.befizetesOsszegTbx = new System.Windows.Forms.TextBox();
            this.kifizetesOsszegTbx = new System.Windows.Forms.TextBox();
            this.nyitoEgyenlegTbx = new System.Windows.Forms.TextBox();
            this.zaroEgyenlegLbl = new System.Windows.Forms.Label();
            this.befizetesOsszegLbl = new System.Windows.Forms.Label();
            this.kifizetesOsszegLbl = new System.Windows.Forms.Label();
            this.nyitoEgyenlegLbl = new System.Windows.Forms.Label();
            this.befizetesDbTbx = new System.Windows.Forms.TextBox();
            this.kifizetesDbTbx = new System.Windows.Forms.TextBox();
            this.osszesDbTbx = new System.Windows.Forms.TextBox();
            this.befizetesDbLbl = new System.Windows.Forms.Label();
            this.kifizetesDbLbl = new System.Windows.Forms.Label();
            this.osszesDbLbl = new System.Windows.Forms.Label();
            this.kozepPanel = new System.Windows.Forms.Panel();
            this.dgwPenztarBizonylat = new BelsaVia.Controls.PenztariBizonylatTetelDgw();
            this.felsoPanel.SuspendLayout();
            this.alsoPanel.SuspendLayout();
            this.kozepPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgwPenztarBizonylat)).BeginInit();
            this.SuspendLayout();
            this.felsoPanel.Controls.Add(this.blokkfejNyomtatasBtn);
            this.felsoPanel.Controls.Add(this.nyomtatasCbx);
            this.felsoPanel.Controls.Add(this.bizonylatNyomtatasBtn);
            this.felsoPanel.Controls.Add(this.toroltekCbx);
            this.felsoPanel.Controls.Add(this.kiirasTipusCbx);
            this.felsoPanel.Controls.Add(this.penznemCbx);
            this.felsoPanel.Controls.Add(this.dbTipusCbx);
            this.felsoPanel.Controls.Add(this.evCbx);
            this.felsoPanel.Controls.Add(this.torlesBtn);
            this.felsoPanel.Controls.Add(this.kiirasTipusLbl);
            this.felsoPanel.Controls.Add(this.dbTipusLbl);
            this.felsoPanel.Controls.Add(this.penznemLbl);
            this.felsoPanel.Controls.Add(this.evLbl);
            this.felsoPanel.Controls.Add(this.bizonylatLbl);
            this.felsoPanel.Controls.Add(this.bizonylatTipusCbx);
            this.felsoPanel.Controls.Add(this.penznemNevTbx);
            this.felsoPanel.Controls.Add(this.kotojelLbl);
            this.felsoPanel.Controls.Add(this.kliensCbx);
            this.felsoPanel.Controls.Add(this.kliensLbl);
            this.felsoPanel.Controls.Add(this.befejezoIdoDtp);
            this.felsoPanel.Controls.Add(this.kezdoIdoDtp);
            this.felsoPanel.Controls.Add(this.idopontLbl);
            this.felsoPanel.Controls.Add(this.frissitesBtn);
            this.felsoPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.felsoPanel.Location = new System.Drawing.Point(0, 0);
            this.felsoPanel.Name = "felsoPanel";
            this.felsoPanel.Size = new System.Drawing.Size(1153, 64);
            this.felsoPanel.TabIndex = 0;
            this.blokkfejNyomtatasBtn.Location = new System.Drawing.Point(917, 64);
            this.blokkfejNyomtatasBtn.Name = "nyomtatasBtn";
            this.blokkfejNyomtatasBtn.Size = new System.Drawing.Size(64, 23);
            this.blokkfejNyomtatasBtn.TabIndex = 24;
            this.blokkfejNyomtatasBtn.Text = "Nyomtatás";
            this.blokkfejNyomtatasBtn.UseVisualStyleBackColor = true;
            this.blokkfejNyomtatasBtn.Click += new System.EventHandler(this.BlokkfejNyomtatasBtnClick);
            this.nyomtatasCbx.AutoSize = true;
            this.nyomtatasCbx.Location = new System.Drawing.Point(692, 12);
            this.nyomtatasCbx.Name = "hybasCbx";
            this.nyomtatasCbx.Size = new System.Drawing.Size(105, 17);
            this.nyomtatasCbx.TabIndex = 23;
            this.nyomtatasCbx.Text = "Hibás esetén is";
            this.nyomtatasCbx.UseVisualStyleBackColor = true;
            this.bizonylatNyomtatasBtn.Location = new System.Drawing.Point(539, 8);
            this.bizonylatNyomtatasBtn.Name = "blokkfejBtn";
            this.bizonylatNyomtatasBtn.Size = new System.Drawing.Size(147, 23);
            this.bizonylatNyomtatasBtn.TabIndex = 22;
            this.bizonylatNyomtatasBtn.Text = "Főkönyvi kivonat nyomtat";
            this.bizonylatNyomtatasBtn.UseVisualStyleBackColor = true;
            this.bizonylatNyomtatasBtn.Click += new System.EventHandler(this.BizonylatNyomtatasBtnClick);
            this.toroltekCbx.AutoSize = true;
            this.toroltekCbx.Checked = true;
            this.toroltekCbx.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.toroltekCbx.Location = new System.Drawing.Point(292, 13);
            this.toroltekCbx.Name = "hibaTorlesCbx";
            this.toroltekCbx.Size = new System.Drawing.Size(111, 17);
            this.toroltekCbx.TabIndex = 21;
            this.toroltekCbx.Text = "Hibák megjelenítése";
            this.toroltekCbx.ThreeState = true;
            this.toroltekCbx.UseVisualStyleBackColor = true;
            this.kiirasTipusCbx.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.kiirasTipusCbx.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.kiirasTipusCbx.DropDownWidth = 150;
            this.kiirasTipusCbx.FormattingEnabled = true;
            this.kiirasTipusCbx.Location = new System.Drawing.Point(352, 38);
            this.kiirasTipusCbx.MaxDropDownItems = 15;
            this.kiirasTipusCbx.Name = "hibeszamlaCbx";
            this.kiirasTipusCbx.Size = new System.Drawing.Size(181, 21);
            this.kiirasTipusCbx.TabIndex = 20;
            this.kiirasTipusCbx.Visible = false;
            this.penznemCbx.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.penznemCbx.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.penznemCbx.DropDownWidth = 150;
            this.penznemCbx.FormattingEnabled = true;
            this.penznemCbx.Location = new System.Drawing.Point(679, 65);
            this.penznemCbx.MaxDropDownItems = 15;
            this.penznemCbx.Name = "provizoriumCbx";
            this.penznemCbx.Size = new System.Drawing.Size(141, 21);
            this.penznemCbx.TabIndex = 19;
            this.dbTipusCbx.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.dbTipusCbx.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.dbTipusCbx.DropDownWidth = 150;
            this.dbTipusCbx.FormattingEnabled = true;
            this.dbTipusCbx.Location = new System.Drawing.Point(465, 64);
            this.dbTipusCbx.MaxDropDownItems = 15;
            this.dbTipusCbx.Name = "utolsoMenetelesiCbx";
            this.dbTipusCbx.Size = new System.Drawing.Size(140, 21);
            this.dbTipusCbx.TabIndex = 18;
            this.evCbx.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.evCbx.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.evCbx.DropDownWidth = 150;
            this.evCbx.FormattingEnabled = true;
            this.evCbx.Location = new System.Drawing.Point(270, 64);
            this.evCbx.MaxDropDownItems = 15;
            this.evCbx.Name = "targyEvCbx";
            this.evCbx.Size = new System.Drawing.Size(140, 21);
            this.evCbx.TabIndex = 17;
            this.torlesBtn.Location = new System.Drawing.Point(836, 63);
            this.torlesBtn.Name = "alapTorlesBtn";
            this.torlesBtn.Size = new System.Drawing.Size(75, 23);
            this.torlesBtn.TabIndex = 15;
            this.torlesBtn.Text = "Lekérdezés";
            this.torlesBtn.UseVisualStyleBackColor = true;
            this.torlesBtn.Click += new System.EventHandler(this.TorlesBtnClick);
            this.kiirasTipusLbl.AutoSize = true;
            this.kiirasTipusLbl.Location = new System.Drawing.Point(267, 42);
            this.kiirasTipusLbl.Name = "label30";
            this.kiirasTipusLbl.Size = new System.Drawing.Size(85, 13);
            this.kiirasTipusLbl.TabIndex = 16;
            this.kiirasTipusLbl.Text = "Kieírás típusa:";
            this.kiirasTipusLbl.Visible = false;
            this.dbTipusLbl.AutoSize = true;
            this.dbTipusLbl.Location = new System.Drawing.Point(416, 69);
            this.dbTipusLbl.Name = "label4";
            this.dbTipusLbl.Size = new System.Drawing.Size(43, 13);
            this.dbTipusLbl.TabIndex = 14;
            this.dbTipusLbl.Text = "Db típus";
            this.penznemLbl.AutoSize = true;
            this.penznemLbl.Location = new System.Drawing.Point(611, 69);
            this.penznemLbl.Name = "hiteltLbl";
            this.penznemLbl.Size = new System.Drawing.Size(60, 13);
            this.penznemLbl.TabIndex = 11;
            this.penznemLbl.Text = "Pénznem:";
            this.evLbl.AutoSize = true;
            this.evLbl.Location = new System.Drawing.Point(222, 69);
            this.evLbl.Name = "label2";
            this.evLbl.Size = new System.Drawing.Size(42, 13);
            this.evLbl.TabIndex = 10;
            this.evLbl.Text = "Év típus";
            this.bizonylatLbl.AutoSize = true;
            this.bizonylatLbl.Location = new System.Drawing.Point(12, 69);
            this.bizonylatLbl.Name = "label1";
            this.bizonylatLbl.Size = new System.Drawing.Size(49, 13);
            this.bizonylatLbl.TabIndex = 9;
            this.bizonylatLbl.Text = "Bizonylat";
            this.bizonylatTipusCbx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.bizonylatTipusCbx.FormattingEnabled = true;
            this.bizonylatTipusCbx.Items.AddRange(new object[] {
            "Összes",
            "Befizetések",
            "Kifizetések"});
            this.bizonylatTipusCbx.Location = new System.Drawing.Point(67, 65);
            this.bizonylatTipusCbx.Name = "hibeszamlaLbl";
            this.bizonylatTipusCbx.Size = new System.Drawing.Size(146, 21);
            this.bizonylatTipusCbx.TabIndex = 8;
            this.penznemNevTbx.Enabled = false;
            this.penznemNevTbx.Location = new System.Drawing.Point(219, 11);
            this.penznemNevTbx.Name = "filenevTbx";
            this.penznemNevTbx.Size = new System.Drawing.Size(63, 20);
            this.penznemNevTbx.TabIndex = 7;
            this.kotojelLbl.AutoSize = true;
            this.kotojelLbl.Location = new System.Drawing.Point(151, 43);
            this.kotojelLbl.Name = "label36";
            this.kotojelLbl.Size = new System.Drawing.Size(10, 13);
            this.kotojelLbl.TabIndex = 6;
            this.kotojelLbl.Text = "-";
            this.kliensCbx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.kliensCbx.FormattingEnabled = true;
            this.kliensCbx.Location = new System.Drawing.Point(67, 10);
            this.kliensCbx.Name = "kliensCbx";
            this.kliensCbx.Size = new System.Drawing.Size(146, 21);
            this.kliensCbx.TabIndex = 5;
            this.kliensCbx.SelectedIndexChanged += new System.EventHandler(this.KliensCbxSelectedIndexChanged);
            this.kliensLbl.AutoSize = true;
            this.kliensLbl.Location = new System.Drawing.Point(12, 14);
            this.kliensLbl.Name = "label6";
            this.kliensLbl.Size = new System.Drawing.Size(43, 13);
            this.kliensLbl.TabIndex = 4;
            this.kliensLbl.Text = "Elhelyez";
            this.befejezoIdoDtp.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.befejezoIdoDtp.Location = new System.Drawing.Point(167, 39);
            this.befejezoIdoDtp.Name = "befejezoIdoDtp";
            this.befejezoIdoDtp.Size = new System.Drawing.Size(89, 20);
            this.befejezoIdoDtp.TabIndex = 3;
            this.kezdoIdoDtp.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.kezdoIdoDtp.Location = new System.Drawing.Point(56, 39);
            this.kezdoIdoDtp.Name = "kezdoIdoDtp";
            this.kezdoIdoDtp.Size = new System.Drawing.Size(89, 20);
            this.kezdoIdoDtp.TabIndex = 2;
            this.idopontLbl.AutoSize = true;
            this.idopontLbl.Location = new System.Drawing.Point(12, 43);
            this.idopontLbl.Name = "label1";
            this.idopontLbl.Size = new System.Drawing.Size(38, 13);
            this.idopontLbl.TabIndex = 1;
            this.idopontLbl.Text = "Időpont";
            this.frissitesBtn.Location = new System.Drawing.Point(469, 8);
            this.frissitesBtn.Name = "frissitesBtn";
            this.frissitesBtn.Size = new System.Drawing.Size(64, 23);
            this.frissitesBtn.TabIndex = 0;
            this.frissitesBtn.Text = "Frissítés";
            this.frissitesBtn.UseVisualStyleBackColor = true;
            this.frissitesBtn.Click += new System.EventHandler(this.FrissitesBtnClick);
            this.alsoPanel.Controls.Add(this.levonandoTbx);
            this.alsoPanel.Controls.Add(this.levonandoLbl);
            this.alsoPanel.Controls.Add(this.egyenlegTbx);
            this.alsoPanel.Controls.Add(this.egyenlegLbl);
            this.alsoPanel.Controls.Add(this.listaNyomtatasBtn);
            this.alsoPanel.Controls.Add(this.zaroEgyenlegTbx);
            this.alsoPanel.Controls.Add(this.befizetesOsszegTbx);
            this.alsoPanel.Controls.Add(this.kifizetesOsszegTbx);
            this.alsoPanel.Controls.Add(this.nyitoEgyenlegTbx);
            this.alsoPanel.Controls.Add(this.zaroEgyenlegLbl);
            this.alsoPanel.Controls.Add(this.befizetesOsszegLbl);
            this.alsoPanel.Controls.Add(this.kifizetesOsszegLbl);
            this.alsoPanel.Controls.Add(this.nyitoEgyenlegLbl);
            this.alsoPanel.Controls.Add(this.befizetesDbTbx);
            this.alsoPanel.Controls.Add(this.kifizetesDbTbx);
            this.alsoPanel.Controls.Add(this.osszesDbTbx);
            this.alsoPanel.Controls.Add(this.befizetesDbLbl);
            this.alsoPanel.Controls.Add(this.kifizetesDbLbl);
            this.alsoPanel.Controls.Add(this.osszesDbLbl);
            this.alsoPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.alsoPanel.Location = new System.Drawing.Point(0, 409);
            this.alsoPanel.Name = "alsoPanel";
            this.alsoPanel.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.alsoPanel.Size = new System.Drawing.Size(1153, 96);
            this.alsoPanel.TabIndex = 1;
            this.levonandoTbx.Enabled = false;
            this.levonandoTbx.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.levonandoTbx.Location = new System.Drawing.Point(696, 12);
            this.levonandoTbx.Name = "tegMaszk";
            this.levonandoTbx.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.levonandoTbx.Size = new System.Drawing.Size(136, 23);
            this.levonandoTbx.TabIndex = 18;
            this.levonandoTbx.Text = "0";
            this.levonandoLbl.AutoSize = true;
            this.levonandoLbl.Location = new System.Drawing.Point(584, 18);
            this.levonandoLbl.Name = "label3";
            this.levonandoLbl.Size = new System.Drawing.Size(103, 13);
            this.levonandoLbl.TabIndex = 17;
            this.levonandoLbl.Text = "Levonandó tételek:";
            this.egyenlegTbx.Enabled = false;
            this.egyenlegTbx.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.egyenlegTbx.Location = new System.Drawing.Point(412, 61);
            this.egyenlegTbx.Name = "leteteleloMaszk";
            this.egyenlegTbx.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.egyenlegTbx.Size = new System.Drawing.Size(136, 23);
            this.egyenlegTbx.TabIndex = 16;
            this.egyenlegLbl.AutoSize = true;
            this.egyenlegLbl.Location = new System.Drawing.Point(300, 64);
            this.egyenlegLbl.Name = "label5";
            this.egyenlegLbl.Size = new System.Drawing.Size(50, 13);
            this.egyenlegLbl.TabIndex = 15;
            this.egyenlegLbl.Text = "Egyenleg";
            this.listaNyomtatasBtn.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.listaNyomtatasBtn.Enabled = false;
            this.listaNyomtatasBtn.Location = new System.Drawing.Point(906, 12);
            this.listaNyomtatasBtn.Name = "alapTorlesBtn2";
            this.listaNyomtatasBtn.Size = new System.Drawing.Size(110, 46);
            this.listaNyomtatasBtn.TabIndex = 14;
            this.listaNyomtatasBtn.Text = "Lekérdezés";
            this.listaNyomtatasBtn.UseVisualStyleBackColor = false;
            this.listaNyomtatasBtn.Click += new System.EventHandler(this.ListaNyomtatasBtnClick);
            this.zaroEgyenlegTbx.Enabled = false;
            this.zaroEgyenlegTbx.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.zaroEgyenlegTbx.Location = new System.Drawing.Point(696, 64);
            this.zaroEgyenlegTbx.Name = "egyenlegMaszk";
            this.zaroEgyenlegTbx.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.zaroEgyenlegTbx.Size = new System.Drawing.Size(136, 23);
            this.zaroEgyenlegTbx.TabIndex = 13;
            this.befizetesOsszegTbx.Enabled = false;
            this.befizetesOsszegTbx.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.befizetesOsszegTbx.Location = new System.Drawing.Point(412, 35);
            this.befizetesOsszegTbx.Name = "levonandoMaszk";
            this.befizetesOsszegTbx.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.befizetesOsszegTbx.Size = new System.Drawing.Size(136, 23);
            this.befizetesOsszegTbx.TabIndex = 12;
            this.kifizetesOsszegTbx.Enabled = false;
            this.kifizetesOsszegTbx.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.kifizetesOsszegTbx.Location = new System.Drawing.Point(412, 9);
            this.kifizetesOsszegTbx.Name = "hiteltMaszk";
            this.kifizetesOsszegTbx.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.kifizetesOsszegTbx.Size = new System.Drawing.Size(136, 23);
            this.kifizetesOsszegTbx.TabIndex = 11;
            this.nyitoEgyenlegTbx.Enabled = false;
            this.nyitoEgyenlegTbx.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.nyitoEgyenlegTbx.Location = new System.Drawing.Point(696, 38);
            this.nyitoEgyenlegTbx.Name = "stornozottMaszk";
            this.nyitoEgyenlegTbx.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nyitoEgyenlegTbx.Size = new System.Drawing.Size(136, 23);
            this.nyitoEgyenlegTbx.TabIndex = 10;
            this.zaroEgyenlegLbl.AutoSize = true;
            this.zaroEgyenlegLbl.Location = new System.Drawing.Point(584, 67);
            this.zaroEgyenlegLbl.Name = "label4";
            this.zaroEgyenlegLbl.Size = new System.Drawing.Size(88, 13);
            this.zaroEgyenlegLbl.TabIndex = 9;
            this.zaroEgyenlegLbl.Text = "Elemek száma: ";
            this.befizetesOsszegLbl.AutoSize = true;
            this.befizetesOsszegLbl.Location = new System.Drawing.Point(300, 38);
            this.befizetesOsszegLbl.Name = "hibeszamlaLbl";
            this.befizetesOsszegLbl.Size = new System.Drawing.Size(79, 13);
            this.befizetesOsszegLbl.TabIndex = 8;
            this.befizetesOsszegLbl.Text = "Leteteléi szám:";
            this.kifizetesOsszegLbl.AutoSize = true;
            this.kifizetesOsszegLbl.Location = new System.Drawing.Point(300, 12);
            this.kifizetesOsszegLbl.Name = "hielementekLb2";
            this.kifizetesOsszegLbl.Size = new System.Drawing.Size(75, 13);
            this.kifizetesOsszegLbl.TabIndex = 7;
            this.kifizetesOsszegLbl.Text = "Hitelt bevétel:";
            this.nyitoEgyenlegLbl.AutoSize = true;
            this.nyitoEgyenlegLbl.Location = new System.Drawing.Point(584, 41);
            this.nyitoEgyenlegLbl.Name = "hielementekLb3";
            this.nyitoEgyenlegLbl.Size = new System.Drawing.Size(90, 13);
            this.nyitoEgyenlegLbl.TabIndex = 6;
            this.nyitoEgyenlegLbl.Text = "Törölt tételek szám:";
            this.befizetesDbTbx.Enabled = false;
            this.befizetesDbTbx.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.befizetesDbTbx.Location = new System.Drawing.Point(164, 61);
            this.befizetesDbTbx.Name = "stornoDbMaszk";
            this.befizetesDbTbx.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.befizetesDbTbx.Size = new System.Drawing.Size(100, 23);
            this.befizetesDbTbx.TabIndex = 5;
            this.kifizetesDbTbx.Enabled = false;
            this.kifizetesDbTbx.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.kifizetesDbTbx.Location = new System.Drawing.Point(164, 35);
            this.kifizetesDbTbx.Name = "leteteleloDbMaszk";
            this.kifizetesDbTbx.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.kifizetesDbTbx.Size = new System.Drawing.Size(100, 23);
            this.kifizetesDbTbx.TabIndex = 4;
            this.osszesDbTbx.Enabled = false;
            this.osszesDbTbx.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.osszesDbTbx.Location = new System.Drawing.Point(164, 9);
            this.osszesDbTbx.Name = "tegDbMaszk";
            this.osszesDbTbx.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.osszesDbTbx.Size = new System.Drawing.Size(100, 23);
            this.osszesDbTbx.TabIndex = 3;
            this.befizetesDbLbl.AutoSize = true;
            this.befizetesDbLbl.Location = new System.Drawing.Point(24, 64);
            this.befizetesDbLbl.Name = "label2";
            this.befizetesDbLbl.Size = new System.Drawing.Size(134, 13);
            this.befizetesDbLbl.TabIndex = 2;
            this.befizetesDbLbl.Text = "Rekordok száma szerint: ";
            this.kifizetesDbLbl.AutoSize = true;
            this.kifizetesDbLbl.Location = new System.Drawing.Point(24, 38);
            this.kifizetesDbLbl.Name = "hielementekLb7";
            this.kifizetesDbLbl.Size = new System.Drawing.Size(130, 13);
            this.kifizetesDbLbl.TabIndex = 1;
            this.kifizetesDbLbl.Text = "Törölt rekordok szemere:";
            this.osszesDbLbl.AutoSize = true;
            this.osszesDbLbl.Location = new System.Drawing.Point(24, 12);
            this.osszesDbLbl.Name = "hielementekLb8";
            this.osszesDbLbl.Size = new System.Drawing.Size(118, 13);
            this.osszesDbLbl.TabIndex = 0;
            this.osszesDbLbl.Text = "Aktív rekordok szemere:";
            this.kozepPanel.Controls.Add(this.dgwPenztarBizonylat);
            this.kozepPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kozepPanel.Location = new System.Drawing.Point(0, 64);
            this.kozepPanel.Name = "kozepPanel";
            this.kozepPanel.Size = new System.Drawing.Size(1153, 345);
            this.kozepPanel.TabIndex = 2;
            this.dgwPenztarBizonylat.AllowUserToAddRows = false;
            this.dgwPenztarBizonylat.AllowUserToDeleteRows = false;
            this.dgwPenztarBizonylat.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgwPenztarBizonylat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgwPenztarBizonylat.Location = new System.Drawing.Point(0, 0);
            this.dgwPenztarBizonylat.Name = "dgwPenztarBizonylat";
            this.dgwPenztarBizonylat.ReadOnly = true;
            this.dgwPenztarBizonylat.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgwPenztarBizonylat.Size = new System.Drawing.Size(1153, 345);
            this.dgwPenztarBizonylat.TabIndex = 0;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1153, 505);
            this.Controls.Add(this.kozepPanel);
            this.Controls.Add(this.alsoPanel);
            this.Controls.Add(this.felsoPanel);
            this.Name = "PenztarbizonylatLista";
            this.Text = "Pénztárbizonylat karbantartási ablak";
            this.felsoPanel.ResumeLayout(false);
            this.felsoPanel.PerformLayout();
            this.alsoPanel.ResumeLayout(false);
            this.alsoPanel.PerformLayout();
            this.kozepPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgwPenztarBizonylat)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
