/*
 * Presents a partner search dialog whose buttons and extra controls depend on the mode string
 * passed to the constructor, and in one mode adds a bulk editing panel. The constructor first
 * builds the panels. It then embeds a PartnerekKeresese search control in the top panel and hands
 * that control's text boxes, check boxes, group combo and label to a BitmapStack, whose r_ member
 * is docked into the results panel. Clicks on the search control's buttons route to handlers here
 * that search, edit, delete, export, or close the dialog with OK, and callers then read the
 * selection through fbf or fbg. In bulk mode the apply button sends the checked properties, groups
 * and category, with the selected partners, to Adattar.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BelsaVia;
using BelsaVia.Alaposztalyok;
using BelsaVia.Controls;

namespace ElveRo
{
    /// <summary>
    /// Several handlers share a name but differ in parameters, and the event's delegate type picks
    /// which one runs. A CellDoubleClick subscription binds the DataGridViewCellEventArgs overload,
    /// while a Click or CheckedChanged subscription binds the one taking EventArgs.
    /// </summary>
    internal class DialogSerializer : Form
    {
        /// <summary>
        /// Maps each label shown in clbProperties to its SymbolConverter value; only EditForm fills
        /// it, and DetachResource turns the checked labels back into values through it.
        /// </summary>
        private readonly Dictionary<string, SymbolConverter> propertyOptions = new Dictionary<string, SymbolConverter>();
        /// <summary>
        /// Created only in the two modes that add the grid option check box and null in every other
        /// mode; only its own CheckedChanged handler reads it.
        /// </summary>
        private CheckBox chkGridOption;
        private List<PartnerCsoport> partnerGroups;
        /// <summary>
        /// Set once in the constructor; its r_ member supplies the selected partners and the
        /// partner list used by the handlers below.
        /// </summary>
        protected readonly BitmapStack clc;
        private System.ComponentModel.IContainer components;
        private Panel pnlBulkEdit;
        private Label lblGroups;
        private CheckedListBox clbGroups;
        private Button btnApply;
        private Label lblCategory;
        private CheckedListBox clbProperties;
        private Label lblProperties;
        private ComboBox cbCategory;
        private Panel pnlSearch;
        private Panel pnlResults;
        protected BelsaVia.Controls.PartnerekKeresese clm;
        private System.Windows.Forms.GroupBox grpPropertyMode;
        private RadioButton rbPropertySecond;
        private RadioButton rbPropertyFirst;
        private GroupBox grpGroupMode;
        private RadioButton rbGroupSecond;
        private RadioButton rbGroupFirst;
        private Label lblAddress;
        private Button btnAddress;

        public DialogSerializer(string previousAddress)
        {
            // Builds all panels and controls first; pnlSearch is used on the next lines and would
            // still be null without this call.
            UpdateMenuItem();
            clm = new PartnerekKeresese();
            pnlSearch.Controls.Add(clm);

            // The token string becomes item 0, ahead of the group names, so the group at list
            // position n sits at combo index n + 1, and selecting index 0 below picks that leading
            // entry.
            int a = clm.cbPartnerCsoportok.Items.Add(ImageToken.ChangeDatabase(84229));
            foreach (PartnerCsoport q in Adattar.eql())
            {
                int il = clm.cbPartnerCsoportok.Items.Add(q.Nev);
            }
            clm.cbPartnerCsoportok.SelectedIndex = 0;

            // Checks items 0 through 10, eleven in all, so the list must already hold at least
            // eleven items or SetItemChecked throws.
            for (int i = 0; i <= 10; i++)
            {
                clm.ckbArkategoria.SetItemChecked(i, true);
            }



            // Both maps pair a search control field with a token string and go to BitmapStack;
            // their content is fixed here and does not depend on the mode.
            Dictionary<TextBox, string> a2 = new Dictionary<TextBox, string>();
            Dictionary<CheckBox, string> b2 = new Dictionary<CheckBox, string>();

            a2.Add(clm.txbPartnerNev, ImageToken.ChangeDatabase(291092));
            a2.Add(clm.txbMegjegyzes, ImageToken.ChangeDatabase(5739));
            a2.Add(clm.txbOrszag, ImageToken.ChangeDatabase(111481));
            a2.Add(clm.txbVaros, ImageToken.ChangeDatabase(20218));
            a2.Add(clm.txbIrszam, ImageToken.ChangeDatabase(20205));
            a2.Add(clm.txbTelefonszam, ImageToken.ChangeDatabase(112633));
            a2.Add(clm.txbMobilszam, ImageToken.ChangeDatabase(60218));
            a2.Add(clm.txbFax, ImageToken.ChangeDatabase(109612));
            a2.Add(clm.txbEmail, ImageToken.ChangeDatabase(60240));
            a2.Add(clm.txbUtcaHazszam, ImageToken.ChangeDatabase(291113));
            a2.Add(clm.txbKapcsolattarto, ImageToken.ChangeDatabase(109576));

            b2.Add(clm.ckbAtutalassalFizethet, ImageToken.ChangeDatabase(291244));
            b2.Add(clm.chbGyarto, ImageToken.ChangeDatabase(60280));
            b2.Add(clm.chbBizomanyi, ImageToken.ChangeDatabase(60296));
            b2.Add(clm.chbCimlistabanSzerepel, ImageToken.ChangeDatabase(291205));


            // The first flag is true only in the bulk edit mode handled below; the second is true
            // in that mode or in the other mode that adds the grid option check box.
            clc = new BitmapStack(this, new System.Drawing.Point(15, 168), new System.Drawing.Size(835, 304), a2, b2,
                clm.cbPartnerCsoportok, clm.lblTulcsordulas, clm.ckbArkategoria,
                previousAddress == ImageToken.ChangeDatabase(227299), previousAddress == ImageToken.ChangeDatabase(227299) || previousAddress == ImageToken.ChangeDatabase(392829));
            // r_ is moved into pnlResults and fills it, so it takes whatever height the docked top
            // and bottom panels leave.
            clc.r_.Parent = pnlResults;
            clc.r_.Dock = DockStyle.Fill;


            // The mode string is compared with token strings in turn; the first match decides
            // which buttons stay visible and which events are wired. This branch and the next
            // compare against the same tokens used above as the labels for chbGyarto and
            // chbBizomanyi.
            if (previousAddress == ImageToken.ChangeDatabase(60280))
            {
                clm.chbGyarto.Checked = true;
                clm.btnModosit.Visible = false;
                clm.btnTorol.Visible = false;
                AcceptButton = clm.btnKivalaszt;
                // Double-clicking a cell runs the DataGridViewCellEventArgs overload, which sets
                // DialogResult to OK just as the select button does.
                clc.r_.CellDoubleClick += ChangeDatabase;
                // Calls clc.ChangeDatabase(false) at once, so this mode does it on opening without
                // a search click; the next branch does the same.
                ChangeDatabase();
            }
            else if (previousAddress == ImageToken.ChangeDatabase(60296))
            {
                clm.chbBizomanyi.Checked = true;
                // In this mode the box stays checked and the user cannot change it; the next
                // branch locks it unchecked instead.
                clm.chbBizomanyi.Enabled = false;
                clm.btnModosit.Visible = false;
                clm.btnTorol.Visible = false;
                AcceptButton = clm.btnKivalaszt;
                ChangeDatabase();
            }
            else if (previousAddress == ImageToken.ChangeDatabase(315419))
            {
                clm.chbBizomanyi.Checked = false;
                clm.chbBizomanyi.Enabled = false;
                clm.btnModosit.Visible = false;
                clm.btnTorol.Visible = false;
                AcceptButton = clm.btnKivalaszt;
                clc.r_.CellDoubleClick += ChangeDatabase;
            }
            else if (previousAddress == ImageToken.ChangeDatabase(227299))
            {
                // Shows the bulk panel and fills its lists. It must run only once, because a
                // second call would add duplicate keys to propertyOptions and throw
                // ArgumentException.
                EditForm();
                chkGridOption = new CheckBox();
                chkGridOption.Text = ImageToken.ChangeDatabase(319748);
                // Binds the EventArgs overload, which passes the box's Checked state to
                // clc.r_.kijelol on each change.
                chkGridOption.CheckedChanged += ChangeDatabase;
                Controls.Add(chkGridOption);
                chkGridOption.Location = new System.Drawing.Point(525, 90);
                chkGridOption.BringToFront();
            }
            else if (previousAddress == ImageToken.ChangeDatabase(392829))
            {
                // Grows the top panel from 145 to 175 pixels so the check box placed at y 150
                // below has room inside the search area.
                pnlSearch.Height += 30;
                chkGridOption = new CheckBox();
                chkGridOption.Text = ImageToken.ChangeDatabase(319748);
                chkGridOption.CheckedChanged += ChangeDatabase;
                Controls.Add(chkGridOption);
                chkGridOption.Location = new System.Drawing.Point(55, 150);
                chkGridOption.BringToFront();

                clm.btnModosit.Visible = false;
                clm.btnTorol.Visible = false;
                AcceptButton = clm.btnKivalaszt;
                clc.r_.CellDoubleClick += ChangeDatabase;
                clm.btnKivalaszt.Visible = true;
            }
            else if (previousAddress == ImageToken.ChangeDatabase(323138))
            {
                clm.btnModosit.Visible = false;
                clm.btnTorol.Visible = false;
                AcceptButton = clm.btnKivalaszt;
                clc.r_.CellDoubleClick += ChangeDatabase;
                clm.btnKivalaszt.Visible = true;
            }
            else
            {
                // Any unmatched mode string, including null, keeps edit and delete visible and
                // hides only the select button.
                clm.btnKivalaszt.Visible = false;
            }

            // These subscriptions are made in every mode; buttons hidden above still carry their
            // handlers but cannot be clicked while hidden.
            clm.btnModosit.Click += EditForm;
            clm.btnTorol.Click += QuoteNode;
            clm.btnKivalaszt.Click += UpdateMenuItem;
            clm.btnExport.Click += PrintNetwork;
            clm.btnKereses.Click += PublishWindow;

            // Assigned after the mode branches, so this is the accept button the form ends with in
            // every mode.
            AcceptButton = clm.btnKereses;
            clm.txbPartnerNev.Select();
        }

        private void ChangeDatabase(object sender, DataGridViewCellEventArgs e)
        {
            // Reuses the select button's handler, so a double click closes the dialog with OK.
            UpdateMenuItem(this, new EventArgs());
        }

        internal void ChangeDatabase()
        {
            // This is the same call that the delete and bulk apply handlers make after they change
            // data.
            clc.ChangeDatabase(false);
        }

        internal Partner fbf()
        {
            // Callers read this after the dialog returns OK; the handlers here treat a null result
            // as "no selection", so null is possible.
            return clc.r_.getSelectedPartner();
        }

        internal List<Partner> fbg()
        {
            // Multi-selection counterpart of fbf; DetachResource passes the same kind of list to
            // the bulk update.
            return clc.r_.getSelectedPartnerek();
        }

        private void EditForm()
        {
            // Resizes the form to 865 by 650 so the now visible bottom panel has room below the
            // results.
            Size = new System.Drawing.Size(865, 650);
            pnlBulkEdit.Visible = true;
            // The keys become the labels listed in clbProperties; Add throws on a repeated key, so
            // the five token strings must differ.
            propertyOptions.Add(ImageToken.ChangeDatabase(391714), SymbolConverter.previousAddress);
            propertyOptions.Add(ImageToken.ChangeDatabase(391733), SymbolConverter.parentValues);
            propertyOptions.Add(ImageToken.ChangeDatabase(391774), SymbolConverter.variablePosition);
            propertyOptions.Add(ImageToken.ChangeDatabase(391815), SymbolConverter.valuesCache);
            propertyOptions.Add(ImageToken.ChangeDatabase(391828), SymbolConverter.activeId);

            // Each item is the exact key string, so DetachResource can look the checked items up
            // again.
            foreach (KeyValuePair<string, SymbolConverter> keyValuePair in propertyOptions)
            {
                int id = clbProperties.Items.Add(keyValuePair.Key);
            }

            partnerGroups = Adattar.eql();
            foreach (PartnerCsoport group in partnerGroups)
            {
                int mj = clbGroups.Items.Add(group.Nev);
            }

            // Item 0 is the token string, and items 1 to 11 are the numbers 0 to 10 with a token
            // suffix. DetachResource's SelectedIndex - 1 therefore gives -1 for the first item and
            // the number itself otherwise; for example, the item at index 4 starts with 3 and
            // yields 3.
            int pd = cbCategory.Items.Add(ImageToken.ChangeDatabase(286751));

            for (int m = 0; m <= 10; m++)
            {
                int ahk = cbCategory.Items.Add(m + ImageToken.ChangeDatabase(391873));
            }

            cbCategory.SelectedIndex = 0;

            // Only the search button stays visible in bulk mode; changes go through the apply
            // button instead.
            clm.btnModosit.Visible = false;
            clm.btnKivalaszt.Visible = false;
            clm.btnTorol.Visible = false;
            clm.btnExport.Visible = false;
            clm.btnKereses.Visible = true;
        }

        private void ChangeDatabase(object sender, EventArgs e)
        {
            // chkGridOption is non-null here because this overload is subscribed only to its own
            // CheckedChanged event.
            clc.r_.kijelol(chkGridOption.Checked);
        }

        private void EditForm(object sender, EventArgs e)
        {
            // Delegates to the parameterless QuoteNode, which shows a MethodQueue form; the Click
            // handler that is also named QuoteNode is the delete handler.
            QuoteNode();
        }

        private void QuoteNode()
        {
            // Nothing happens without a selection; otherwise the MethodQueue form receives this
            // dialog, the selected partner and the full partner list from clc.r_.
            Partner tmp = clc.r_.getSelectedPartner();
            if (tmp != null)
            {
                Form y = MainWindow.ChangeDatabase.MDIShow(typeof(MethodQueue), this, tmp, clc.r_.getPartnerek());
            }
        }

        private void QuoteNode(object sender, EventArgs e)
        {
            // A null selection returns quietly, before any prompt is shown.
            Partner tmp = clc.r_.getSelectedPartner();
            if (tmp == null)
            {
                return;
            }

            // Continues only when this call returns true for the token message; a false result
            // leaves the partner untouched.
            if (!MainWindow.ChangeDatabase(ImageToken.ChangeDatabase(391900)))
                return;

            // When the partner is reported as not deletable, a message appears and the method
            // stops before the delete. Any other refusal surfaces as an ArtException caught
            // below.
            if (!Partner.torolheto(tmp.Azonosito))
            {
                MainWindow.eya(ImageToken.ChangeDatabase(391979));
                return;
            }

            try
            {
                // clc is refreshed only when the delete did not throw; on ArtException the message
                // is shown after a token prefix and no refresh happens.
                Adattar.PrintNetwork(tmp.Azonosito);
                clc.ChangeDatabase(false);
            }
            catch (ArtException err)
            {
                MainWindow.eya(ImageToken.ChangeDatabase(392199) + err.Message);
            }
        }

        private void UpdateMenuItem(object sender, EventArgs e)
        {
            // Setting DialogResult on a form shown with ShowDialog closes it and returns OK, after
            // which the caller reads fbf or fbg.
            this.DialogResult = DialogResult.OK;
        }

        private void PrintNetwork(object sender, EventArgs e)
        {
            // Hands a token string and clc.r_ to MainWindow.ChangeDatabase; the export button is
            // hidden in bulk edit mode.
            MainWindow.ChangeDatabase(ImageToken.ChangeDatabase(89156), clc.r_);
        }


        private void DetachResource(object sender, EventArgs e)
        {
            try
            {
                // CheckedItems holds the label strings added in EditForm, so each one is a key of
                // propertyOptions and the lookup finds it.
                List<SymbolConverter> checkedProperties = new List<SymbolConverter>();
                foreach (string s in clbProperties.CheckedItems)
                {
                    checkedProperties.Add(propertyOptions[s]);
                }

                // The first category item maps to -1 and later items to the number they show, as
                // laid out in EditForm.
                int i = cbCategory.SelectedIndex - 1;
                List<PartnerCsoport> selectedGroups = new List<PartnerCsoport>();

                // Groups are resolved through Adattar.euh by the name shown in the list, not by
                // their position.
                foreach (string s in clbGroups.CheckedItems)
                {
                    selectedGroups.Add(Adattar.euh(s));
                }

                // The two booleans come from radio groups whose first button is checked when the
                // form is built, so both are true unless the user picks the second option.
                Adattar.ChangeDatabase(clc.r_.getSelectedPartnerek(), checkedProperties, rbPropertyFirst.Checked, selectedGroups, rbGroupFirst.Checked, i);

                // The refresh and the message run only when the update returns normally; any
                // exception skips both, and its message is shown instead.
                clc.ChangeDatabase(false);
                MainWindow.eyb(ImageToken.ChangeDatabase(392264));
            }
            catch (Exception err)
            {
                MainWindow.eya(err.Message);
            }
        }

        private void PublishWindow(object sender, EventArgs e)
        {
            // The clc.EditForm(true) call runs between the two FormResolver calls, and
            // DBCore.NumberOfCalls is zeroed before it so that counter starts from zero for each
            // search.
            FormResolver.ChangeDatabase();
            DBCore.NumberOfCalls = 0;
            clc.EditForm(true);
            FormResolver.QuoteNode();
        }

        private void BatchBuildMemory(object sender, EventArgs e)
        {
            // Does nothing without a selection; otherwise it passes a token string followed by the
            // partner's CimetKonkatenal result to MainWindow.UpdateMenuItem.
            Partner loPartner = clc.r_.getSelectedPartner();
            if (loPartner != null)
            {
                MainWindow.UpdateMenuItem(ImageToken.ChangeDatabase(311241) + loPartner.CimetKonkatenal());
            }
        }


        protected override void Dispose(bool disposing)
        {
            // components is released only on an explicit dispose, not from a finalizer, while base
            // disposal runs in both cases.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void UpdateMenuItem()
        {
            // Builds the whole control tree, and the constructor calls it before touching any
            // panel; the resource manager supplies the address button's image.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogSerializer));
            pnlBulkEdit = new Panel();
            grpGroupMode = new GroupBox();
            rbGroupSecond = new RadioButton();
            rbGroupFirst = new RadioButton();
            grpPropertyMode = new System.Windows.Forms.GroupBox();
            rbPropertySecond = new RadioButton();
            rbPropertyFirst = new RadioButton();
            cbCategory = new ComboBox();
            lblProperties = new Label();
            clbProperties = new CheckedListBox();
            lblCategory = new Label();
            lblGroups = new Label();
            clbGroups = new CheckedListBox();
            btnApply = new Button();
            pnlSearch = new Panel();
            lblAddress = new Label();
            btnAddress = new Button();
            pnlResults = new Panel();
            // Layout is suspended on each container while children and sizes are set, then resumed
            // at the end so the form lays out once.
            pnlBulkEdit.SuspendLayout();
            grpGroupMode.SuspendLayout();
            grpPropertyMode.SuspendLayout();
            pnlSearch.SuspendLayout();
            SuspendLayout();
            // 
            // Panel1
            // 
            pnlBulkEdit.Controls.Add(grpGroupMode);
            pnlBulkEdit.Controls.Add(grpPropertyMode);
            pnlBulkEdit.Controls.Add(cbCategory);
            pnlBulkEdit.Controls.Add(lblProperties);
            pnlBulkEdit.Controls.Add(clbProperties);
            pnlBulkEdit.Controls.Add(lblCategory);
            pnlBulkEdit.Controls.Add(lblGroups);
            pnlBulkEdit.Controls.Add(clbGroups);
            pnlBulkEdit.Controls.Add(btnApply);
            // Docked to the bottom but hidden, so it takes no space until EditForm makes it
            // visible.
            pnlBulkEdit.Dock = DockStyle.Bottom;
            pnlBulkEdit.Location = new System.Drawing.Point(0, 355);
            pnlBulkEdit.Name = ImageToken.ChangeDatabase(298998);
            pnlBulkEdit.Size = new System.Drawing.Size(1357, 134);
            pnlBulkEdit.TabIndex = 142;
            pnlBulkEdit.Visible = false;
            // 
            // GroupBox2
            // 
            grpGroupMode.Controls.Add(rbGroupSecond);
            grpGroupMode.Controls.Add(rbGroupFirst);
            grpGroupMode.Location = new System.Drawing.Point(504, 7);
            grpGroupMode.Name = ImageToken.ChangeDatabase(392339);
            grpGroupMode.Size = new System.Drawing.Size(127, 61);
            grpGroupMode.TabIndex = 148;
            grpGroupMode.TabStop = false;
            grpGroupMode.Text = ImageToken.ChangeDatabase(291717);
            // 
            // RadioButton4
            // 
            rbGroupSecond.AutoSize = true;
            rbGroupSecond.Location = new System.Drawing.Point(6, 38);
            rbGroupSecond.Name = ImageToken.ChangeDatabase(392362);
            rbGroupSecond.Size = new System.Drawing.Size(81, 17);
            rbGroupSecond.TabIndex = 1;
            rbGroupSecond.Text = ImageToken.ChangeDatabase(392409);
            rbGroupSecond.UseVisualStyleBackColor = true;
            // 
            // RadioButton3
            // 
            rbGroupFirst.AutoSize = true;
            // Preselected, so the rbGroupFirst.Checked value passed to the bulk update is true by
            // default; rbPropertyFirst below is set the same way.
            rbGroupFirst.Checked = true;
            rbGroupFirst.Location = new System.Drawing.Point(6, 19);
            rbGroupFirst.Name = ImageToken.ChangeDatabase(392434);
            rbGroupFirst.Size = new System.Drawing.Size(84, 17);
            rbGroupFirst.TabIndex = 0;
            rbGroupFirst.TabStop = true;
            rbGroupFirst.Text = ImageToken.ChangeDatabase(392477);
            rbGroupFirst.UseVisualStyleBackColor = true;
            // 
            // GroupBox1
            // 
            grpPropertyMode.Controls.Add(rbPropertySecond);
            grpPropertyMode.Controls.Add(rbPropertyFirst);
            grpPropertyMode.Location = new System.Drawing.Point(150, 7);
            grpPropertyMode.Name = ImageToken.ChangeDatabase(392498);
            grpPropertyMode.Size = new System.Drawing.Size(127, 61);
            grpPropertyMode.TabIndex = 147;
            grpPropertyMode.TabStop = false;
            grpPropertyMode.Text = ImageToken.ChangeDatabase(392535);
            // 
            // RadioButton2
            // 
            rbPropertySecond.AutoSize = true;
            rbPropertySecond.Location = new System.Drawing.Point(6, 38);
            rbPropertySecond.Name = ImageToken.ChangeDatabase(392550);
            rbPropertySecond.Size = new System.Drawing.Size(81, 17);
            rbPropertySecond.TabIndex = 1;
            rbPropertySecond.Text = ImageToken.ChangeDatabase(392409);
            rbPropertySecond.UseVisualStyleBackColor = true;
            // 
            // RadioButton1
            // 
            rbPropertyFirst.AutoSize = true;
            rbPropertyFirst.Checked = true;
            rbPropertyFirst.Location = new System.Drawing.Point(6, 19);
            rbPropertyFirst.Name = ImageToken.ChangeDatabase(392593);
            rbPropertyFirst.Size = new System.Drawing.Size(84, 17);
            rbPropertyFirst.TabIndex = 0;
            rbPropertyFirst.TabStop = true;
            rbPropertyFirst.Text = ImageToken.ChangeDatabase(392477);
            rbPropertyFirst.UseVisualStyleBackColor = true;
            // 
            // ComboBox1
            // 
            cbCategory.DropDownStyle = ComboBoxStyle.DropDownList;
            cbCategory.FormattingEnabled = true;
            cbCategory.Location = new System.Drawing.Point(702, 23);
            cbCategory.Name = ImageToken.ChangeDatabase(392632);
            cbCategory.Size = new System.Drawing.Size(160, 21);
            cbCategory.TabIndex = 19;
            // 
            // Label1
            // 
            lblProperties.AutoSize = true;
            lblProperties.Location = new System.Drawing.Point(12, 7);
            lblProperties.Name = ImageToken.ChangeDatabase(275702);
            lblProperties.Size = new System.Drawing.Size(45, 13);
            lblProperties.TabIndex = 146;
            lblProperties.Text = ImageToken.ChangeDatabase(392535);
            // 
            // CheckedListBox1
            // 
            clbProperties.CheckOnClick = true;
            clbProperties.FormattingEnabled = true;
            clbProperties.Location = new System.Drawing.Point(15, 23);
            clbProperties.Name = ImageToken.ChangeDatabase(392659);
            clbProperties.Size = new System.Drawing.Size(129, 109);
            clbProperties.TabIndex = 17;
            // 
            // Label3
            // 
            lblCategory.AutoSize = true;
            lblCategory.Location = new System.Drawing.Point(699, 7);
            lblCategory.Name = ImageToken.ChangeDatabase(296922);
            lblCategory.Size = new System.Drawing.Size(61, 13);
            lblCategory.TabIndex = 143;
            lblCategory.Text = ImageToken.ChangeDatabase(392682);
            // 
            // Label2
            // 
            lblGroups.AutoSize = true;
            lblGroups.Location = new System.Drawing.Point(307, 7);
            lblGroups.Name = ImageToken.ChangeDatabase(295323);
            lblGroups.Size = new System.Drawing.Size(55, 13);
            lblGroups.TabIndex = 4;
            lblGroups.Text = ImageToken.ChangeDatabase(291717);
            // 
            // CheckedListBox2
            // 
            clbGroups.CheckOnClick = true;
            clbGroups.FormattingEnabled = true;
            clbGroups.Location = new System.Drawing.Point(310, 22);
            clbGroups.Name = ImageToken.ChangeDatabase(392705);
            clbGroups.Size = new System.Drawing.Size(188, 109);
            clbGroups.TabIndex = 18;
            // 
            // Button2
            // 
            btnApply.Location = new System.Drawing.Point(765, 73);
            btnApply.Name = ImageToken.ChangeDatabase(392732);
            btnApply.Size = new System.Drawing.Size(97, 49);
            btnApply.TabIndex = 20;
            btnApply.Text = ImageToken.ChangeDatabase(278138);
            btnApply.UseVisualStyleBackColor = true;
            // This is the only subscriber of the apply button, which sits inside the bulk panel.
            btnApply.Click += DetachResource;
            // 
            // Panel2
            // 
            pnlSearch.Controls.Add(lblAddress);
            pnlSearch.Controls.Add(btnAddress);
            pnlSearch.Dock = DockStyle.Top;
            pnlSearch.Location = new System.Drawing.Point(0, 0);
            pnlSearch.Name = ImageToken.ChangeDatabase(392769);
            pnlSearch.Size = new System.Drawing.Size(1357, 145);
            pnlSearch.TabIndex = 143;
            // 
            // Label4
            // 
            lblAddress.AutoSize = true;
            lblAddress.Location = new System.Drawing.Point(1104, 65);
            lblAddress.Name = ImageToken.ChangeDatabase(312591);
            lblAddress.Size = new System.Drawing.Size(41, 13);
            lblAddress.TabIndex = 399;
            lblAddress.Text = ImageToken.ChangeDatabase(312612);
            // 
            // Button3
            // 
            btnAddress.BackgroundImage = (System.Drawing.Image)(resources.GetObject(ImageToken.ChangeDatabase(312625)));
            btnAddress.Location = new System.Drawing.Point(1100, 12);
            btnAddress.Name = ImageToken.ChangeDatabase(312678);
            btnAddress.Size = new System.Drawing.Size(49, 50);
            btnAddress.TabIndex = 398;
            btnAddress.UseVisualStyleBackColor = true;
            // Wired to BatchBuildMemory, which acts on the currently selected partner.
            btnAddress.Click += BatchBuildMemory;
            // 
            // Panel3
            // 
            pnlResults.Dock = DockStyle.Fill;
            pnlResults.Location = new System.Drawing.Point(0, 145);
            pnlResults.Name = ImageToken.ChangeDatabase(301416);
            pnlResults.Size = new System.Drawing.Size(1357, 210);
            pnlResults.TabIndex = 142;
            // 
            // DialogSerializer
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            // The 145-pixel top panel, the 210-pixel results panel and the 134-pixel bottom panel
            // add up to this 489-pixel client height.
            ClientSize = new System.Drawing.Size(1357, 489);
            // Docking is applied from the last added control back to the first. pnlBulkEdit and
            // pnlSearch therefore claim their edges first, and pnlResults, added first, fills
            // whatever remains.
            Controls.Add(pnlResults);
            Controls.Add(pnlSearch);
            Controls.Add(pnlBulkEdit);
            Name = ImageToken.ChangeDatabase(392794);
            StartPosition = FormStartPosition.CenterScreen;
            Text = ImageToken.ChangeDatabase(235394);
            pnlBulkEdit.ResumeLayout(false);
            pnlBulkEdit.PerformLayout();
            grpGroupMode.ResumeLayout(false);
            grpGroupMode.PerformLayout();
            grpPropertyMode.ResumeLayout(false);
            grpPropertyMode.PerformLayout();
            pnlSearch.ResumeLayout(false);
            pnlSearch.PerformLayout();
            ResumeLayout(false);

        }
    }
}
