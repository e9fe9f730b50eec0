using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BelsaVia.Properties;


namespace ElveRo
{
    internal partial class MethodQueue
    {
        private IContainer components = null;
        private CheckBox konyvszamlazhatoCheckBox;
        private Label emailLabel;
        private TextBox emailTextBox;
        private CheckBox listabanCheckBox;
        private Label partnerNevLabel;
        private Label karbantartasLabel;
        private TextBox nevTextBox;
        private TextBox telefonTextBox;
        private Label parentValues;
        private ComboBox arkategoriaComboBox;
        private TextBox megjegyzesTextBox;
        private Label activeId;
        private TextBox varosTextBox;
        private TextBox nameHandle;
        private Label internetLabel;
        private TextBox activeData;
        private CheckBox bizomanyiCheckBox;
        private TextBox pathHeader;
        private CheckBox gyartoCheckBox;
        private Label cimInfoLabel;
        private Label orszagLabel;
        private TextBox optionsHandle;
        private Label telefonLabel;
        private Button mentesButton;
        private Label filterDisposed;
        private CheckedListBox partnerCsoportList;
        private Label lineToken;
        private DataGridView keszletGrid;
        private Panel leftPanel;
        private Panel rightPanel;
        private TextBox adoszamTextBox;
        protected Button closeButton;
        private CheckBox akciosCheckBox;
        private Button nextButton;
        private Button previousButton;
        private Panel rightContainerPanel;
        private Panel rightFilterPanel;
        private Panel headerPanel;
        private DataGridView kapcsolatGrid;
        private Button deleteContactButton;
        private Button newContactButton;
        private Label firstLog;
        private Panel fillPanel;
        private Button editContactButton;
        private Label nextUrl;
        private TextBox megyeTextBox;
        private TextBox szallitasiNevTextBox;
        private Label valuesID;
        private TextBox szallitasiCegnevTextBox;
        private Label previousPath;
        private TextBox szallitasiVarosTextBox;
        private Label urlSet;
        private TextBox szallitasiUtcaTextBox;
        private Label nameMap;
        private TextBox szallitasiIrszamTextBox;
        private TextBox mobilTextBox;
        private Label queryToken;
        private TextBox faxTextBox;
        private Label containerSet;
        private TextBox internetesNevTextBox;
        private Label parentTimer;
        private TextBox internetesJelszoTextBox;
        private Label urlMap;
        private Label currentUrl;
        private TextBox azonositoTextBox;
        private NumericUpDown atutalasiNapszamUpDown;
        private Label handlerMap;
        private Label nextNames;
        private Panel kapcsolatPanel;
        private TextBox levelezesiNevTextBox;
        private Label addressAvailable;
        private TextBox levelezesiCegnevTextBox;
        private Label captionHeader;
        private TextBox levelezesiVarosTextBox;
        private Label idAvailable;
        private TextBox levelezesiUtcaTextBox;
        private Label parentPropStore;
        private TextBox levelezesiIrszamTextBox;
        private Label parentUrl;
        private ComboBox kedvezmenyComboBox;
        private Label cancelCount;
        private Label dataPosition;
        private TextBox bankszamlaTextBox;
        private Label activeTimer;
        private Button mapButton;
        private Button mailButton;
        private Button webButton;
        private Label parentHandler;
        private TextBox weboldalTextBox;
        private CheckBox alanyiAdoMentesCheckBox;
        private GroupBox szallitasiGroupBox;
        private GroupBox levelezesiGroupBox;
        private Label lineSet;
        private CheckBox logisztikaiCheckBox;
        private Button cegLekerdezesButton;
        private Button envelopeButton;

        // ReSharper disable once InconsistentNaming
        private void DetachResource()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(MethodQueue));
            konyvszamlazhatoCheckBox = new CheckBox();
            emailLabel = new Label();
            emailTextBox = new TextBox();
            listabanCheckBox = new CheckBox();
            partnerNevLabel = new Label();
            karbantartasLabel = new Label();
            nevTextBox = new TextBox();
            telefonTextBox = new TextBox();
            parentValues = new Label();
            arkategoriaComboBox = new ComboBox();
            megjegyzesTextBox = new TextBox();
            activeId = new Label();
            varosTextBox = new TextBox();
            nameHandle = new TextBox();
            internetLabel = new Label();
            activeData = new TextBox();
            bizomanyiCheckBox = new CheckBox();
            pathHeader = new TextBox();
            gyartoCheckBox = new CheckBox();
            cimInfoLabel = new Label();
            orszagLabel = new Label();
            optionsHandle = new TextBox();
            telefonLabel = new Label();
            mentesButton = new Button();
            filterDisposed = new Label();
            partnerCsoportList = new CheckedListBox();
            lineToken = new Label();
            keszletGrid = new DataGridView();
            leftPanel = new Panel();
            envelopeButton = new Button();
            cegLekerdezesButton = new Button();
            logisztikaiCheckBox = new CheckBox();
            lineSet = new Label();
            alanyiAdoMentesCheckBox = new CheckBox();
            szallitasiGroupBox = new GroupBox();
            valuesID = new Label();
            szallitasiIrszamTextBox = new TextBox();
            nameMap = new Label();
            szallitasiUtcaTextBox = new TextBox();
            urlSet = new Label();
            szallitasiVarosTextBox = new TextBox();
            previousPath = new Label();
            szallitasiCegnevTextBox = new TextBox();
            szallitasiNevTextBox = new TextBox();
            levelezesiGroupBox = new GroupBox();
            levelezesiNevTextBox = new TextBox();
            levelezesiIrszamTextBox = new TextBox();
            parentPropStore = new Label();
            levelezesiUtcaTextBox = new TextBox();
            idAvailable = new Label();
            levelezesiVarosTextBox = new TextBox();
            captionHeader = new Label();
            levelezesiCegnevTextBox = new TextBox();
            addressAvailable = new Label();
            webButton = new Button();
            parentHandler = new Label();
            weboldalTextBox = new TextBox();
            mailButton = new Button();
            dataPosition = new Label();
            bankszamlaTextBox = new TextBox();
            cancelCount = new Label();
            kedvezmenyComboBox = new ComboBox();
            parentUrl = new Label();
            akciosCheckBox = new CheckBox();
            nextNames = new Label();
            atutalasiNapszamUpDown = new NumericUpDown();
            currentUrl = new Label();
            azonositoTextBox = new TextBox();
            handlerMap = new Label();
            internetesNevTextBox = new TextBox();
            parentTimer = new Label();
            internetesJelszoTextBox = new TextBox();
            urlMap = new Label();
            mobilTextBox = new TextBox();
            queryToken = new Label();
            faxTextBox = new TextBox();
            containerSet = new Label();
            nextUrl = new Label();
            megyeTextBox = new TextBox();
            nextButton = new Button();
            previousButton = new Button();
            closeButton = new Button();
            adoszamTextBox = new TextBox();
            rightPanel = new Panel();
            rightContainerPanel = new Panel();
            fillPanel = new Panel();
            kapcsolatPanel = new Panel();
            firstLog = new Label();
            kapcsolatGrid = new DataGridView();
            rightFilterPanel = new Panel();
            activeTimer = new Label();
            mapButton = new Button();
            editContactButton = new Button();
            deleteContactButton = new Button();
            newContactButton = new Button();
            headerPanel = new Panel();
            ((System.ComponentModel.ISupportInitialize) keszletGrid).BeginInit();
            leftPanel.SuspendLayout();
            szallitasiGroupBox.SuspendLayout();
            levelezesiGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) atutalasiNapszamUpDown).BeginInit();
            rightPanel.SuspendLayout();
            rightContainerPanel.SuspendLayout();
            fillPanel.SuspendLayout();
            kapcsolatPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) kapcsolatGrid).BeginInit();
            rightFilterPanel.SuspendLayout();
            headerPanel.SuspendLayout();
            SuspendLayout();
            // 
            // Konyvszamlazhato
            // 
            konyvszamlazhatoCheckBox.AutoSize = true;
            konyvszamlazhatoCheckBox.Location = new System.Drawing.Point(478, 89);
            konyvszamlazhatoCheckBox.Name = "Konyvszamlazhato";
            konyvszamlazhatoCheckBox.Size = new System.Drawing.Size(15, 14);
            konyvszamlazhatoCheckBox.TabIndex = 33;
            konyvszamlazhatoCheckBox.UseVisualStyleBackColor = true;
            // 
            // Label14
            // 
            emailLabel.AutoSize = true;
            emailLabel.Location = new System.Drawing.Point(4, 216);
            emailLabel.Name = "Label14";
            emailLabel.Size = new System.Drawing.Size(35, 13);
            emailLabel.TabIndex = 108;
            emailLabel.Text = "e-mail";
            // 
            // Email
            // 
            emailTextBox.Location = new System.Drawing.Point(96, 213);
            emailTextBox.Name = "Email";
            emailTextBox.Size = new System.Drawing.Size(205, 20);
            emailTextBox.TabIndex = 12;
            // 
            // Listaban
            // 
            listabanCheckBox.AutoSize = true;
            listabanCheckBox.Location = new System.Drawing.Point(376, 354);
            listabanCheckBox.Name = "Listaban";
            listabanCheckBox.Size = new System.Drawing.Size(68, 17);
            listabanCheckBox.TabIndex = 35;
            listabanCheckBox.Text = "Listában";
            listabanCheckBox.UseVisualStyleBackColor = true;
            // 
            // Label1
            // 
            partnerNevLabel.AutoSize = true;
            partnerNevLabel.BackColor = System.Drawing.SystemColors.Control;
            partnerNevLabel.ForeColor = System.Drawing.SystemColors.HotTrack;
            partnerNevLabel.Location = new System.Drawing.Point(4, 4);
            partnerNevLabel.Name = "Label1";
            partnerNevLabel.Size = new System.Drawing.Size(72, 13);
            partnerNevLabel.TabIndex = 97;
            partnerNevLabel.Text = "Partner neve*";
            // 
            // Label10
            // 
            karbantartasLabel.AutoSize = true;
            karbantartasLabel.ForeColor = System.Drawing.SystemColors.HotTrack;
            karbantartasLabel.Location = new System.Drawing.Point(373, 131);
            karbantartasLabel.Name = "Label10";
            karbantartasLabel.Size = new System.Drawing.Size(65, 13);
            karbantartasLabel.TabIndex = 107;
            karbantartasLabel.Text = "Karbantartás";
            // 
            // NeviletE
            // 
            nevTextBox.Location = new System.Drawing.Point(96, 3);
            nevTextBox.Name = "NeviletE";
            nevTextBox.Size = new System.Drawing.Size(476, 20);
            nevTextBox.TabIndex = 1;
            nevTextBox.KeyDown += ChangeDatabase;
            // 
            // TelefonE
            // 
            telefonTextBox.Location = new System.Drawing.Point(96, 129);
            telefonTextBox.Name = "TelefonE";
            telefonTextBox.Size = new System.Drawing.Size(274, 20);
            telefonTextBox.TabIndex = 8;
            // 
            // Label3
            // 
            parentValues.AutoSize = true;
            parentValues.Location = new System.Drawing.Point(376, 153);
            parentValues.Name = "Label3";
            parentValues.Size = new System.Drawing.Size(63, 13);
            parentValues.TabIndex = 98;
            parentValues.Text = "Ávkategória";
            // 
            // AkategoriaE
            // 
            arkategoriaComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            arkategoriaComboBox.FormattingEnabled = true;
            arkategoriaComboBox.Location = new System.Drawing.Point(478, 128);
            arkategoriaComboBox.Name = "AkategoriaE";
            arkategoriaComboBox.Size = new System.Drawing.Size(201, 21);
            arkategoriaComboBox.TabIndex = 18;
            // 
            // MegejegyzesE
            // 
            megjegyzesTextBox.Location = new System.Drawing.Point(376, 171);
            megjegyzesTextBox.Multiline = true;
            megjegyzesTextBox.Name = "MegejegyzesE";
            megjegyzesTextBox.ScrollBars = ScrollBars.Vertical;
            megjegyzesTextBox.Size = new System.Drawing.Size(307, 146);
            megjegyzesTextBox.TabIndex = 16;
            // 
            // Label19
            // 
            activeId.AutoSize = true;
            activeId.ForeColor = System.Drawing.SystemColors.HotTrack;
            activeId.Location = new System.Drawing.Point(4, 90);
            activeId.Name = "Label19";
            activeId.Size = new System.Drawing.Size(77, 13);
            activeId.TabIndex = 102;
            activeId.Text = "Címadatai";
            // 
            // IrE
            // 
            varosTextBox.Location = new System.Drawing.Point(179, 87);
            varosTextBox.Name = "IrE";
            varosTextBox.Size = new System.Drawing.Size(191, 20);
            varosTextBox.TabIndex = 5;
            varosTextBox.TextChanged += PrintClient;
            // 
            // VarosE
            // 
            nameHandle.Location = new System.Drawing.Point(96, 87);
            nameHandle.Name = "VarosE";
            nameHandle.Size = new System.Drawing.Size(77, 20);
            nameHandle.TabIndex = 6;
            nameHandle.TextChanged += SelectIcon;
            // 
            // Label13
            // 
            internetLabel.AutoSize = true;
            internetLabel.Location = new System.Drawing.Point(4, 195);
            internetLabel.Name = "Label13";
            internetLabel.Size = new System.Drawing.Size(50, 13);
            internetLabel.TabIndex = 105;
            internetLabel.Text = "Internet";
            // 
            // AzonositoE
            // 
            activeData.Location = new System.Drawing.Point(96, 24);
            activeData.Name = "AzonositoE";
            activeData.Size = new System.Drawing.Size(274, 20);
            activeData.TabIndex = 2;
            // 
            // Bzomanyi
            // 
            bizomanyiCheckBox.AutoSize = true;
            bizomanyiCheckBox.Location = new System.Drawing.Point(376, 386);
            bizomanyiCheckBox.Name = "Bzomanyi";
            bizomanyiCheckBox.Size = new System.Drawing.Size(109, 17);
            bizomanyiCheckBox.TabIndex = 37;
            bizomanyiCheckBox.Text = "Bizományos lista";
            bizomanyiCheckBox.UseVisualStyleBackColor = true;
            // 
            // OrszagE
            // 
            pathHeader.Location = new System.Drawing.Point(96, 45);
            pathHeader.Name = "OrszagE";
            pathHeader.Size = new System.Drawing.Size(274, 20);
            pathHeader.TabIndex = 3;
            // 
            // Gyarto
            // 
            gyartoCheckBox.AutoSize = true;
            gyartoCheckBox.Location = new System.Drawing.Point(376, 338);
            gyartoCheckBox.Name = "Gyarto";
            gyartoCheckBox.Size = new System.Drawing.Size(72, 17);
            gyartoCheckBox.TabIndex = 34;
            gyartoCheckBox.Text = "Gyártó/BT";
            gyartoCheckBox.UseVisualStyleBackColor = true;
            // 
            // Label15
            // 
            cimInfoLabel.AutoSize = true;
            cimInfoLabel.ForeColor = System.Drawing.SystemColors.HotTrack;
            cimInfoLabel.Location = new System.Drawing.Point(3, 111);
            cimInfoLabel.Name = "Label15";
            cimInfoLabel.Size = new System.Drawing.Size(81, 13);
            cimInfoLabel.TabIndex = 103;
            cimInfoLabel.Text = "Címinformációk";
            // 
            // Label2
            // 
            orszagLabel.AutoSize = true;
            orszagLabel.Location = new System.Drawing.Point(3, 48);
            orszagLabel.Name = "Label2";
            orszagLabel.Size = new System.Drawing.Size(40, 13);
            orszagLabel.TabIndex = 106;
            orszagLabel.Text = "Országa";
            // 
            // CimadatokE
            // 
            optionsHandle.Location = new System.Drawing.Point(96, 108);
            optionsHandle.Name = "CimadatokE";
            optionsHandle.Size = new System.Drawing.Size(274, 20);
            optionsHandle.TabIndex = 7;
            // 
            // Label12
            // 
            telefonLabel.AutoSize = true;
            telefonLabel.Location = new System.Drawing.Point(4, 132);
            telefonLabel.Name = "Label12";
            telefonLabel.Size = new System.Drawing.Size(67, 13);
            telefonLabel.TabIndex = 100;
            telefonLabel.Text = "Közvetlen tel.";
            // 
            // BOk
            // 
            mentesButton.BackColor = System.Drawing.Color.DarkSalmon;
            mentesButton.ForeColor = System.Drawing.Color.Black;
            mentesButton.Location = new System.Drawing.Point(374, 540);
            mentesButton.Name = "BOk";
            mentesButton.Size = new System.Drawing.Size(132, 49);
            mentesButton.TabIndex = 42;
            mentesButton.Text = "Mentés";
            mentesButton.UseVisualStyleBackColor = false;
            mentesButton.Click += QuoteNode;
            // 
            // Label1
            // 
            filterDisposed.AutoSize = true;
            filterDisposed.Location = new System.Drawing.Point(5, 16);
            filterDisposed.Name = "Label1";
            filterDisposed.Size = new System.Drawing.Size(88, 13);
            filterDisposed.TabIndex = 112;
            filterDisposed.Text = "Partner csoportok";
            // 
            // ListPartnerCsop
            // 
            partnerCsoportList.FormattingEnabled = true;
            partnerCsoportList.Location = new System.Drawing.Point(99, 16);
            partnerCsoportList.Name = "ListPartnerCsop";
            partnerCsoportList.Size = new System.Drawing.Size(242, 109);
            partnerCsoportList.TabIndex = 32;
            // 
            // Label4
            // 
            lineToken.AutoSize = true;
            lineToken.Location = new System.Drawing.Point(6, 6);
            lineToken.Name = "Label4";
            lineToken.Size = new System.Drawing.Size(121, 13);
            lineToken.TabIndex = 114;
            lineToken.Text = "Telephetett kapcsolatok";
            // 
            // cimek
            // 
            keszletGrid.AllowUserToAddRows = false;
            keszletGrid.AllowUserToDeleteRows = false;
            keszletGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            keszletGrid.Dock = DockStyle.Fill;
            keszletGrid.Location = new System.Drawing.Point(0, 0);
            keszletGrid.Name = "cimek";
            keszletGrid.ReadOnly = true;
            keszletGrid.Size = new System.Drawing.Size(574, 218);
            keszletGrid.TabIndex = 115;
            // 
            // Pnl_left
            // 
            leftPanel.Controls.Add(envelopeButton);
            leftPanel.Controls.Add(cegLekerdezesButton);
            leftPanel.Controls.Add(logisztikaiCheckBox);
            leftPanel.Controls.Add(lineSet);
            leftPanel.Controls.Add(alanyiAdoMentesCheckBox);
            leftPanel.Controls.Add(szallitasiGroupBox);
            leftPanel.Controls.Add(levelezesiGroupBox);
            leftPanel.Controls.Add(webButton);
            leftPanel.Controls.Add(parentHandler);
            leftPanel.Controls.Add(weboldalTextBox);
            leftPanel.Controls.Add(mailButton);
            leftPanel.Controls.Add(dataPosition);
            leftPanel.Controls.Add(gyartoCheckBox);
            leftPanel.Controls.Add(bankszamlaTextBox);
            leftPanel.Controls.Add(bizomanyiCheckBox);
            leftPanel.Controls.Add(cancelCount);
            leftPanel.Controls.Add(listabanCheckBox);
            leftPanel.Controls.Add(kedvezmenyComboBox);
            leftPanel.Controls.Add(konyvszamlazhatoCheckBox);
            leftPanel.Controls.Add(parentUrl);
            leftPanel.Controls.Add(akciosCheckBox);
            leftPanel.Controls.Add(nextNames);
            leftPanel.Controls.Add(atutalasiNapszamUpDown);
            leftPanel.Controls.Add(currentUrl);
            leftPanel.Controls.Add(azonositoTextBox);
            leftPanel.Controls.Add(handlerMap);
            leftPanel.Controls.Add(internetesNevTextBox);
            leftPanel.Controls.Add(parentTimer);
            leftPanel.Controls.Add(internetesJelszoTextBox);
            leftPanel.Controls.Add(urlMap);
            leftPanel.Controls.Add(mobilTextBox);
            leftPanel.Controls.Add(queryToken);
            leftPanel.Controls.Add(faxTextBox);
            leftPanel.Controls.Add(containerSet);
            leftPanel.Controls.Add(nextUrl);
            leftPanel.Controls.Add(megyeTextBox);
            leftPanel.Controls.Add(nextButton);
            leftPanel.Controls.Add(previousButton);
            leftPanel.Controls.Add(closeButton);
            leftPanel.Controls.Add(adoszamTextBox);
            leftPanel.Controls.Add(emailLabel);
            leftPanel.Controls.Add(emailTextBox);
            leftPanel.Controls.Add(partnerNevLabel);
            leftPanel.Controls.Add(karbantartasLabel);
            leftPanel.Controls.Add(nevTextBox);
            leftPanel.Controls.Add(telefonTextBox);
            leftPanel.Controls.Add(parentValues);
            leftPanel.Controls.Add(arkategoriaComboBox);
            leftPanel.Controls.Add(megjegyzesTextBox);
            leftPanel.Controls.Add(activeId);
            leftPanel.Controls.Add(varosTextBox);
            leftPanel.Controls.Add(nameHandle);
            leftPanel.Controls.Add(internetLabel);
            leftPanel.Controls.Add(activeData);
            leftPanel.Controls.Add(pathHeader);
            leftPanel.Controls.Add(cimInfoLabel);
            leftPanel.Controls.Add(orszagLabel);
            leftPanel.Controls.Add(optionsHandle);
            leftPanel.Controls.Add(telefonLabel);
            leftPanel.Controls.Add(mentesButton);
            leftPanel.Dock = DockStyle.Left;
            leftPanel.Location = new System.Drawing.Point(0, 0);
            leftPanel.Name = "Pnl_left";
            leftPanel.Size = new System.Drawing.Size(690, 591);
            leftPanel.TabIndex = 116;
            // 
            // BoPrintEnvelope
            // 
            envelopeButton.BackgroundImage = Resources.LevelezesiCimlistaKesziteseToolStripMenuItem1Click;
            envelopeButton.BackgroundImageLayout = ImageLayout.Center;
            envelopeButton.Location = new System.Drawing.Point(635, 492);
            envelopeButton.Name = "BoPrintEnvelope";
            envelopeButton.Size = new System.Drawing.Size(48, 48);
            envelopeButton.TabIndex = 406;
            envelopeButton.UseVisualStyleBackColor = true;
            envelopeButton.Click += JoinCommand;
            // 
            // BosajatNezet
            // 
            cegLekerdezesButton.DialogResult = DialogResult.Cancel;
            cegLekerdezesButton.Location = new System.Drawing.Point(575, 2);
            cegLekerdezesButton.Name = "BosajatNezet";
            cegLekerdezesButton.Size = new System.Drawing.Size(105, 37);
            cegLekerdezesButton.TabIndex = 405;
            cegLekerdezesButton.Text = "Adatok website alapján!";
            cegLekerdezesButton.UseVisualStyleBackColor = true;
            cegLekerdezesButton.Click += TestPage;
            // 
            // Karbantartas_logisztikai
            // 
            logisztikaiCheckBox.AutoSize = true;
            logisztikaiCheckBox.Location = new System.Drawing.Point(376, 419);
            logisztikaiCheckBox.Name = "Karbantartas_logisztikai";
            logisztikaiCheckBox.Size = new System.Drawing.Size(196, 17);
            logisztikaiCheckBox.TabIndex = 404;
            logisztikaiCheckBox.Text = "Logisztikai adatokban megjeleníthető!";
            logisztikaiCheckBox.UseVisualStyleBackColor = true;
            // 
            // Label4
            // 
            lineSet.AutoSize = true;
            lineSet.Location = new System.Drawing.Point(373, 88);
            lineSet.Name = "Label4";
            lineSet.Size = new System.Drawing.Size(95, 13);
            lineSet.TabIndex = 403;
            lineSet.Text = "Adatvezérléshez";
            // 
            // Munkatars
            // 
            alanyiAdoMentesCheckBox.AutoSize = true;
            alanyiAdoMentesCheckBox.Location = new System.Drawing.Point(376, 402);
            alanyiAdoMentesCheckBox.Name = "Munkatars";
            alanyiAdoMentesCheckBox.Size = new System.Drawing.Size(109, 17);
            alanyiAdoMentesCheckBox.TabIndex = 38;
            alanyiAdoMentesCheckBox.Text = "Alanyi m. adóbanv.";
            alanyiAdoMentesCheckBox.UseVisualStyleBackColor = true;
            // 
            // Gb_szallitasicim
            // 
            szallitasiGroupBox.Controls.Add(valuesID);
            szallitasiGroupBox.Controls.Add(szallitasiIrszamTextBox);
            szallitasiGroupBox.Controls.Add(nameMap);
            szallitasiGroupBox.Controls.Add(szallitasiUtcaTextBox);
            szallitasiGroupBox.Controls.Add(urlSet);
            szallitasiGroupBox.Controls.Add(szallitasiVarosTextBox);
            szallitasiGroupBox.Controls.Add(previousPath);
            szallitasiGroupBox.Controls.Add(szallitasiCegnevTextBox);
            szallitasiGroupBox.Controls.Add(szallitasiNevTextBox);
            szallitasiGroupBox.Location = new System.Drawing.Point(7, 332);
            szallitasiGroupBox.Name = "Gb_szallitasicim";
            szallitasiGroupBox.Size = new System.Drawing.Size(363, 104);
            szallitasiGroupBox.TabIndex = 402;
            szallitasiGroupBox.TabStop = false;
            szallitasiGroupBox.Text = "Szállítási cím";
            // 
            // MaSZallitasiNev
            // 
            valuesID.AutoSize = true;
            valuesID.Location = new System.Drawing.Point(9, 16);
            valuesID.Name = "MaSZallitasiNev";
            valuesID.Size = new System.Drawing.Size(27, 13);
            valuesID.TabIndex = 374;
            valuesID.Text = "Név";
            // 
            // szSZallitasNeve1
            // 
            szallitasiIrszamTextBox.Location = new System.Drawing.Point(89, 58);
            szallitasiIrszamTextBox.Name = "szSZallitasNeve1";
            szallitasiIrszamTextBox.Size = new System.Drawing.Size(77, 20);
            szallitasiIrszamTextBox.TabIndex = 25;
            szallitasiIrszamTextBox.TextChanged += ProcessDirectory;
            // 
            // Label9
            // 
            nameMap.AutoSize = true;
            nameMap.ForeColor = System.Drawing.SystemColors.ControlDark;
            nameMap.Location = new System.Drawing.Point(9, 37);
            nameMap.Name = "Label9";
            nameMap.Size = new System.Drawing.Size(44, 13);
            nameMap.TabIndex = 370;
            nameMap.Text = "Cégnév";
            // 
            // szSZallitasNeve2
            // 
            szallitasiUtcaTextBox.Location = new System.Drawing.Point(89, 79);
            szallitasiUtcaTextBox.Name = "szSZallitasNeve2";
            szallitasiUtcaTextBox.Size = new System.Drawing.Size(266, 20);
            szallitasiUtcaTextBox.TabIndex = 26;
            // 
            // Label11
            // 
            urlSet.AutoSize = true;
            urlSet.Location = new System.Drawing.Point(9, 79);
            urlSet.Name = "Label11";
            urlSet.Size = new System.Drawing.Size(77, 13);
            urlSet.TabIndex = 368;
            urlSet.Text = "Utca házszám";
            // 
            // SzSzallitasVaros
            // 
            szallitasiVarosTextBox.Location = new System.Drawing.Point(172, 58);
            szallitasiVarosTextBox.Name = "SzSzallitasVaros";
            szallitasiVarosTextBox.Size = new System.Drawing.Size(183, 20);
            szallitasiVarosTextBox.TabIndex = 24;
            szallitasiVarosTextBox.TextChanged += UnregisterToolbox;
            // 
            // Label10
            // 
            previousPath.AutoSize = true;
            previousPath.Location = new System.Drawing.Point(9, 58);
            previousPath.Name = "Label10";
            previousPath.Size = new System.Drawing.Size(73, 13);
            previousPath.TabIndex = 371;
            previousPath.Text = "Irsz. és város";
            // 
            // szSZallitasCegNeve
            // 
            szallitasiCegnevTextBox.Location = new System.Drawing.Point(89, 37);
            szallitasiCegnevTextBox.Name = "szSZallitasCegNeve";
            szallitasiCegnevTextBox.Size = new System.Drawing.Size(266, 20);
            szallitasiCegnevTextBox.TabIndex = 23;
            // 
            // szSZallitasNeve
            // 
            szallitasiNevTextBox.Location = new System.Drawing.Point(89, 16);
            szallitasiNevTextBox.Name = "szSZallitasNeve";
            szallitasiNevTextBox.Size = new System.Drawing.Size(266, 20);
            szallitasiNevTextBox.TabIndex = 22;
            // 
            // Gb_levelezesicim
            // 
            levelezesiGroupBox.Controls.Add(levelezesiNevTextBox);
            levelezesiGroupBox.Controls.Add(levelezesiIrszamTextBox);
            levelezesiGroupBox.Controls.Add(parentPropStore);
            levelezesiGroupBox.Controls.Add(levelezesiUtcaTextBox);
            levelezesiGroupBox.Controls.Add(idAvailable);
            levelezesiGroupBox.Controls.Add(levelezesiVarosTextBox);
            levelezesiGroupBox.Controls.Add(captionHeader);
            levelezesiGroupBox.Controls.Add(levelezesiCegnevTextBox);
            levelezesiGroupBox.Controls.Add(addressAvailable);
            levelezesiGroupBox.Location = new System.Drawing.Point(7, 447);
            levelezesiGroupBox.Name = "Gb_levelezesicim";
            levelezesiGroupBox.Size = new System.Drawing.Size(363, 104);
            levelezesiGroupBox.TabIndex = 401;
            levelezesiGroupBox.TabStop = false;
            levelezesiGroupBox.Text = "Levelezési cím";
            // 
            // MaSZallitasiNev1
            // 
            levelezesiNevTextBox.Location = new System.Drawing.Point(89, 17);
            levelezesiNevTextBox.Name = "MaSZallitasiNev1";
            levelezesiNevTextBox.Size = new System.Drawing.Size(266, 20);
            levelezesiNevTextBox.TabIndex = 27;
            // 
            // SzLevelezesVaros
            // 
            levelezesiIrszamTextBox.Location = new System.Drawing.Point(89, 59);
            levelezesiIrszamTextBox.Name = "SzLevelezesVaros";
            levelezesiIrszamTextBox.Size = new System.Drawing.Size(77, 20);
            levelezesiIrszamTextBox.TabIndex = 30;
            levelezesiIrszamTextBox.TextChanged += ExtractForm;
            // 
            // Label15
            // 
            parentPropStore.AutoSize = true;
            parentPropStore.ForeColor = System.Drawing.SystemColors.ControlDark;
            parentPropStore.Location = new System.Drawing.Point(9, 41);
            parentPropStore.Name = "Label15";
            parentPropStore.Size = new System.Drawing.Size(44, 13);
            parentPropStore.TabIndex = 389;
            parentPropStore.Text = "Cégnév";
            // 
            // szLevelezesCimUtca
            // 
            levelezesiUtcaTextBox.Location = new System.Drawing.Point(89, 80);
            levelezesiUtcaTextBox.Name = "szLevelezesCimUtca";
            levelezesiUtcaTextBox.Size = new System.Drawing.Size(266, 20);
            levelezesiUtcaTextBox.TabIndex = 31;
            // 
            // Label8
            // 
            idAvailable.AutoSize = true;
            idAvailable.Location = new System.Drawing.Point(9, 83);
            idAvailable.Name = "Label8";
            idAvailable.Size = new System.Drawing.Size(77, 13);
            idAvailable.TabIndex = 388;
            idAvailable.Text = "Utca házszám";
            // 
            // szLevelezesCimVaros
            // 
            levelezesiVarosTextBox.Location = new System.Drawing.Point(172, 59);
            levelezesiVarosTextBox.Name = "szLevelezesCimVaros";
            levelezesiVarosTextBox.Size = new System.Drawing.Size(183, 20);
            levelezesiVarosTextBox.TabIndex = 29;
            levelezesiVarosTextBox.TextChanged += SelectBitmap;
            // 
            // Label9
            // 
            captionHeader.AutoSize = true;
            captionHeader.Location = new System.Drawing.Point(9, 62);
            captionHeader.Name = "Label9";
            captionHeader.Size = new System.Drawing.Size(73, 13);
            captionHeader.TabIndex = 390;
            captionHeader.Text = "Irsz. és város";
            // 
            // szLevelezesCimCegnev
            // 
            levelezesiCegnevTextBox.Location = new System.Drawing.Point(89, 38);
            levelezesiCegnevTextBox.Name = "szLevelezesCimCegnev";
            levelezesiCegnevTextBox.Size = new System.Drawing.Size(266, 20);
            levelezesiCegnevTextBox.TabIndex = 28;
            // 
            // Label7
            // 
            addressAvailable.AutoSize = true;
            addressAvailable.Location = new System.Drawing.Point(9, 20);
            addressAvailable.Name = "Label7";
            addressAvailable.Size = new System.Drawing.Size(27, 13);
            addressAvailable.TabIndex = 391;
            addressAvailable.Text = "Név";
            // 
            // BoWebPartnerMail
            // 
            webButton.DialogResult = DialogResult.Cancel;
            webButton.Location = new System.Drawing.Point(303, 233);
            webButton.Name = "BoWebPartnerMail";
            webButton.Size = new System.Drawing.Size(68, 22);
            webButton.TabIndex = 400;
            webButton.Text = "Honlap";
            webButton.UseVisualStyleBackColor = true;
            webButton.Click += CheckVector;
            // 
            // Label17
            // 
            parentHandler.AutoSize = true;
            parentHandler.Location = new System.Drawing.Point(4, 237);
            parentHandler.Name = "Label17";
            parentHandler.Size = new System.Drawing.Size(52, 13);
            parentHandler.TabIndex = 399;
            parentHandler.Text = "Weboldal";
            // 
            // Weboldal
            // 
            weboldalTextBox.Location = new System.Drawing.Point(96, 234);
            weboldalTextBox.Name = "Weboldal";
            weboldalTextBox.Size = new System.Drawing.Size(205, 20);
            weboldalTextBox.TabIndex = 13;
            // 
            // BoMailSend
            // 
            mailButton.DialogResult = DialogResult.Cancel;
            mailButton.Location = new System.Drawing.Point(303, 212);
            mailButton.Name = "BoMailSend";
            mailButton.Size = new System.Drawing.Size(68, 22);
            mailButton.TabIndex = 397;
            mailButton.Text = "Üzenet k.";
            mailButton.UseVisualStyleBackColor = true;
            mailButton.Click += RebuildDevice;
            // 
            // Label6
            // 
            dataPosition.AutoSize = true;
            dataPosition.Location = new System.Drawing.Point(4, 300);
            dataPosition.Name = "Label6";
            dataPosition.Size = new System.Drawing.Size(88, 13);
            dataPosition.TabIndex = 396;
            dataPosition.Text = "Banksz. számlaszám";
            // 
            // BankszamlaszamE
            // 
            bankszamlaTextBox.Location = new System.Drawing.Point(96, 297);
            bankszamlaTextBox.Name = "BankszamlaszamE";
            bankszamlaTextBox.Size = new System.Drawing.Size(274, 20);
            bankszamlaTextBox.TabIndex = 17;
            // 
            // Label16
            // 
            cancelCount.AutoSize = true;
            cancelCount.Location = new System.Drawing.Point(664, 109);
            cancelCount.Name = "Label16";
            cancelCount.Size = new System.Drawing.Size(15, 13);
            cancelCount.TabIndex = 394;
            cancelCount.Text = "%";
            // 
            // KeszpenzkedvKat
            // 
            kedvezmenyComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            kedvezmenyComboBox.FormattingEnabled = true;
            kedvezmenyComboBox.Location = new System.Drawing.Point(478, 106);
            kedvezmenyComboBox.Name = "KeszpenzkedvKat";
            kedvezmenyComboBox.Size = new System.Drawing.Size(180, 21);
            kedvezmenyComboBox.TabIndex = 21;
            // 
            // Label18
            // 
            parentUrl.AutoSize = true;
            parentUrl.Location = new System.Drawing.Point(373, 110);
            parentUrl.Name = "Label18";
            parentUrl.Size = new System.Drawing.Size(94, 13);
            parentUrl.TabIndex = 392;
            parentUrl.Text = "Készpénzes kedv.";
            // 
            // Fizethatatutalassal
            // 
            akciosCheckBox.AutoSize = true;
            akciosCheckBox.Location = new System.Drawing.Point(376, 370);
            akciosCheckBox.Name = "Fizethatatutalassal";
            akciosCheckBox.Size = new System.Drawing.Size(130, 17);
            akciosCheckBox.TabIndex = 36;
            akciosCheckBox.Text = "Átutalással fizethet";
            akciosCheckBox.UseVisualStyleBackColor = true;
            // 
            // Label12
            // 
            nextNames.AutoSize = true;
            nextNames.Location = new System.Drawing.Point(373, 46);
            nextNames.Name = "Label12";
            nextNames.Size = new System.Drawing.Size(55, 13);
            nextNames.TabIndex = 382;
            nextNames.Text = "Átut. nap";
            // 
            // AtutalasiNapszam
            // 
            atutalasiNapszamUpDown.Location = new System.Drawing.Point(478, 65);
            atutalasiNapszamUpDown.Maximum = new decimal(new int[] {365, 0, 0, 0});
            atutalasiNapszamUpDown.Name = "AtutalasiNapszam";
            atutalasiNapszamUpDown.Size = new System.Drawing.Size(201, 20);
            atutalasiNapszamUpDown.TabIndex = 19;
            // 
            // Label5
            // 
            currentUrl.AutoSize = true;
            currentUrl.Location = new System.Drawing.Point(4, 27);
            currentUrl.Name = "Label5";
            currentUrl.Size = new System.Drawing.Size(88, 13);
            currentUrl.TabIndex = 379;
            currentUrl.Text = "Partnertörzsszám";
            // 
            // TMaAzonosito
            // 
            azonositoTextBox.Enabled = false;
            azonositoTextBox.Location = new System.Drawing.Point(478, 43);
            azonositoTextBox.Name = "TMaAzonosito";
            azonositoTextBox.Size = new System.Drawing.Size(201, 20);
            azonositoTextBox.TabIndex = 20;
            // 
            // Label3
            // 
            handlerMap.AutoSize = true;
            handlerMap.Location = new System.Drawing.Point(373, 68);
            handlerMap.Name = "Label3";
            handlerMap.Size = new System.Drawing.Size(92, 13);
            handlerMap.TabIndex = 380;
            handlerMap.Text = "Átutalási napszám";
            // 
            // TelefaxE
            // 
            internetesNevTextBox.Location = new System.Drawing.Point(96, 255);
            internetesNevTextBox.Name = "TelefaxE";
            internetesNevTextBox.Size = new System.Drawing.Size(274, 20);
            internetesNevTextBox.TabIndex = 14;
            // 
            // Label4
            // 
            parentTimer.AutoSize = true;
            parentTimer.Location = new System.Drawing.Point(4, 279);
            parentTimer.Name = "Label4";
            parentTimer.Size = new System.Drawing.Size(83, 13);
            parentTimer.TabIndex = 377;
            parentTimer.Text = "Cim. fed. helyzet";
            // 
            // CimlistafedhelyzE
            // 
            internetesJelszoTextBox.Location = new System.Drawing.Point(96, 276);
            internetesJelszoTextBox.Name = "CimlistafedhelyzE";
            internetesJelszoTextBox.Size = new System.Drawing.Size(274, 20);
            internetesJelszoTextBox.TabIndex = 15;
            // 
            // Label3
            // 
            urlMap.AutoSize = true;
            urlMap.Location = new System.Drawing.Point(4, 258);
            urlMap.Name = "Label3";
            urlMap.Size = new System.Drawing.Size(81, 13);
            urlMap.TabIndex = 376;
            urlMap.Text = "Internetes név";
            // 
            // TelefaxE
            // 
            mobilTextBox.Location = new System.Drawing.Point(96, 150);
            mobilTextBox.Name = "TelefaxE";
            mobilTextBox.Size = new System.Drawing.Size(274, 20);
            mobilTextBox.TabIndex = 9;
            // 
            // Label11
            // 
            queryToken.AutoSize = true;
            queryToken.Location = new System.Drawing.Point(4, 153);
            queryToken.Name = "Label11";
            queryToken.Size = new System.Drawing.Size(32, 13);
            queryToken.TabIndex = 364;
            queryToken.Text = "Mobil";
            // 
            // TelefaxE
            // 
            faxTextBox.Location = new System.Drawing.Point(96, 171);
            faxTextBox.Name = "TelefaxE";
            faxTextBox.Size = new System.Drawing.Size(274, 20);
            faxTextBox.TabIndex = 10;
            // 
            // Label5
            // 
            containerSet.AutoSize = true;
            containerSet.Location = new System.Drawing.Point(4, 175);
            containerSet.Name = "Label5";
            containerSet.Size = new System.Drawing.Size(24, 13);
            containerSet.TabIndex = 362;
            containerSet.Text = "Fax";
            // 
            // Label6
            // 
            nextUrl.AutoSize = true;
            nextUrl.Location = new System.Drawing.Point(4, 69);
            nextUrl.Name = "Label6";
            nextUrl.Size = new System.Drawing.Size(39, 13);
            nextUrl.TabIndex = 360;
            nextUrl.Text = "Irsz. és";
            // 
            // MEgyeE
            // 
            megyeTextBox.Location = new System.Drawing.Point(96, 66);
            megyeTextBox.Name = "MEgyeE";
            megyeTextBox.Size = new System.Drawing.Size(274, 20);
            megyeTextBox.TabIndex = 4;
            // 
            // BtnUp
            // 
            nextButton.BackColor = System.Drawing.SystemColors.ControlLight;
            nextButton.Location = new System.Drawing.Point(63, 559);
            nextButton.Name = "BtnUp";
            nextButton.Size = new System.Drawing.Size(54, 30);
            nextButton.TabIndex = 45;
            nextButton.Text = "BtnUp";
            nextButton.UseVisualStyleBackColor = false;
            nextButton.Visible = false;
            nextButton.Click += PrintNetwork;
            // 
            // BtnDown
            // 
            previousButton.BackColor = System.Drawing.SystemColors.ControlLight;
            previousButton.Location = new System.Drawing.Point(5, 559);
            previousButton.Name = "BtnDown";
            previousButton.Size = new System.Drawing.Size(54, 30);
            previousButton.TabIndex = 44;
            previousButton.Text = "BtnDown";
            previousButton.UseVisualStyleBackColor = false;
            previousButton.Visible = false;
            previousButton.Click += DetachResource;
            // 
            // BoClose
            // 
            closeButton.BackColor = System.Drawing.Color.YellowGreen;
            closeButton.Location = new System.Drawing.Point(591, 540);
            closeButton.Name = "BoClose";
            closeButton.Size = new System.Drawing.Size(92, 49);
            closeButton.TabIndex = 46;
            closeButton.Text = "Bezár";
            closeButton.UseVisualStyleBackColor = false;
            closeButton.Click += UpdateMenuItem;
            // 
            // AdoszamE
            // 
            adoszamTextBox.Location = new System.Drawing.Point(96, 192);
            adoszamTextBox.Name = "AdoszamE";
            adoszamTextBox.Size = new System.Drawing.Size(274, 20);
            adoszamTextBox.TabIndex = 11;
            // 
            // Pnl_right
            // 
            rightPanel.Controls.Add(rightContainerPanel);
            rightPanel.Dock = DockStyle.Fill;
            rightPanel.Location = new System.Drawing.Point(690, 0);
            rightPanel.Name = "Pnl_right";
            rightPanel.Size = new System.Drawing.Size(574, 591);
            rightPanel.TabIndex = 117;
            // 
            // Pnl_right_container
            // 
            rightContainerPanel.Controls.Add(fillPanel);
            rightContainerPanel.Controls.Add(rightFilterPanel);
            rightContainerPanel.Controls.Add(headerPanel);
            rightContainerPanel.Dock = DockStyle.Fill;
            rightContainerPanel.Location = new System.Drawing.Point(0, 0);
            rightContainerPanel.Name = "Pnl_right_container";
            rightContainerPanel.Size = new System.Drawing.Size(574, 591);
            rightContainerPanel.TabIndex = 116;
            // 
            // Pnl_right_container_filling
            // 
            fillPanel.Controls.Add(keszletGrid);
            fillPanel.Controls.Add(kapcsolatPanel);
            fillPanel.Controls.Add(kapcsolatGrid);
            fillPanel.Dock = DockStyle.Fill;
            fillPanel.Location = new System.Drawing.Point(0, 28);
            fillPanel.Name = "Pnl_right_container_filling";
            fillPanel.Size = new System.Drawing.Size(574, 419);
            fillPanel.TabIndex = 117;
            // 
            // Pnl_Kapcsolat
            // 
            kapcsolatPanel.Controls.Add(firstLog);
            kapcsolatPanel.Dock = DockStyle.Bottom;
            kapcsolatPanel.Location = new System.Drawing.Point(0, 218);
            kapcsolatPanel.Name = "Pnl_Kapcsolat";
            kapcsolatPanel.Size = new System.Drawing.Size(574, 31);
            kapcsolatPanel.TabIndex = 116;
            // 
            // Lbl_kapcsolat
            // 
            firstLog.AutoSize = true;
            firstLog.Location = new System.Drawing.Point(6, 8);
            firstLog.Name = "Lbl_kapcsolat";
            firstLog.Size = new System.Drawing.Size(81, 13);
            firstLog.TabIndex = 0;
            firstLog.Text = "Kapcsolattartók";
            // 
            // Kapcsolat
            // 
            kapcsolatGrid.AllowUserToAddRows = false;
            kapcsolatGrid.AllowUserToDeleteRows = false;
            kapcsolatGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            kapcsolatGrid.Dock = DockStyle.Bottom;
            kapcsolatGrid.Location = new System.Drawing.Point(0, 249);
            kapcsolatGrid.Name = "Kapcsolat";
            kapcsolatGrid.ReadOnly = true;
            kapcsolatGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            kapcsolatGrid.Size = new System.Drawing.Size(574, 170);
            kapcsolatGrid.TabIndex = 0;
            // 
            // Pnl_right_filter
            // 
            rightFilterPanel.Controls.Add(activeTimer);
            rightFilterPanel.Controls.Add(mapButton);
            rightFilterPanel.Controls.Add(editContactButton);
            rightFilterPanel.Controls.Add(deleteContactButton);
            rightFilterPanel.Controls.Add(newContactButton);
            rightFilterPanel.Controls.Add(partnerCsoportList);
            rightFilterPanel.Controls.Add(filterDisposed);
            rightFilterPanel.Dock = DockStyle.Bottom;
            rightFilterPanel.Location = new System.Drawing.Point(0, 447);
            rightFilterPanel.Name = "Pnl_right_filter";
            rightFilterPanel.Size = new System.Drawing.Size(574, 144);
            rightFilterPanel.TabIndex = 0;
            // 
            // Label8
            // 
            activeTimer.AutoSize = true;
            activeTimer.Location = new System.Drawing.Point(516, 71);
            activeTimer.Name = "Label8";
            activeTimer.Size = new System.Drawing.Size(41, 13);
            activeTimer.TabIndex = 397;
            activeTimer.Text = "Térkép";
            // 
            // BtnPalyaszamlalo
            // 
            mapButton.BackgroundImage = (Image) resources.GetObject("BtnPalyaszamlalo.BackgroundImage");
            mapButton.ForeColor = System.Drawing.SystemColors.ControlText;
            mapButton.Location = new System.Drawing.Point(512, 16);
            mapButton.Name = "BtnPalyaszamlalo";
            mapButton.Size = new System.Drawing.Size(49, 52);
            mapButton.TabIndex = 397;
            mapButton.UseVisualStyleBackColor = true;
            mapButton.Click += SearchCondition;
            // 
            // BtnKitoltes
            // 
            editContactButton.Location = new System.Drawing.Point(357, 45);
            editContactButton.Name = "BtnKitoltes";
            editContactButton.Size = new System.Drawing.Size(127, 23);
            editContactButton.TabIndex = 40;
            editContactButton.Text = "A cég adatainak kitöltése";
            editContactButton.UseVisualStyleBackColor = true;
            editContactButton.Click += CheckPage;
            // 
            // BtnEditPartner
            // 
            deleteContactButton.Location = new System.Drawing.Point(357, 16);
            deleteContactButton.Name = "BtnEditPartner";
            deleteContactButton.Size = new System.Drawing.Size(127, 23);
            deleteContactButton.TabIndex = 39;
            deleteContactButton.Text = "Kapcsolattartó mentése";
            deleteContactButton.UseVisualStyleBackColor = true;
            deleteContactButton.Click += PublishWindow;
            // 
            // BtnTorol
            // 
            newContactButton.Location = new System.Drawing.Point(357, 74);
            newContactButton.Name = "BtnTorol";
            newContactButton.Size = new System.Drawing.Size(127, 23);
            newContactButton.TabIndex = 41;
            newContactButton.Text = "Kapcsolattartó törlése";
            newContactButton.UseVisualStyleBackColor = true;
            newContactButton.Click += BatchBuildMemory;
            // 
            // Pnl_Header
            // 
            headerPanel.Controls.Add(lineToken);
            headerPanel.Dock = DockStyle.Top;
            headerPanel.Location = new System.Drawing.Point(0, 0);
            headerPanel.Name = "Pnl_Header";
            headerPanel.Size = new System.Drawing.Size(574, 28);
            headerPanel.TabIndex = 116;
            // 
            // Fmpartner
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1264, 591);
            Controls.Add(rightPanel);
            Controls.Add(leftPanel);
            Name = "Fmpartner";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Partner adatlap";
            ((System.ComponentModel.ISupportInitialize) keszletGrid).EndInit();
            leftPanel.ResumeLayout(false);
            leftPanel.PerformLayout();
            szallitasiGroupBox.ResumeLayout(false);
            szallitasiGroupBox.PerformLayout();
            levelezesiGroupBox.ResumeLayout(false);
            levelezesiGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) atutalasiNapszamUpDown).EndInit();
            rightPanel.ResumeLayout(false);
            rightContainerPanel.ResumeLayout(false);
            fillPanel.ResumeLayout(false);
            kapcsolatPanel.ResumeLayout(false);
            kapcsolatPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) kapcsolatGrid).EndInit();
            rightFilterPanel.ResumeLayout(false);
            rightFilterPanel.PerformLayout();
            headerPanel.ResumeLayout(false);
            headerPanel.PerformLayout();
            ResumeLayout(false);

        }
    }
}
