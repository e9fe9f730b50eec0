/*
 * Shows the partner groups held by Adattar in a read-only grid and lets the user add, rename or
 * delete them. The grid's DataSource is the partnercsoportok BindingList, so each handler first
 * writes the change through Adattar and then edits that list, which updates the grid's rows. The
 * grid row's DataBoundItem is the object held in the list, which is how delete and rename find the
 * group to change. Add and delete failures are reported through MainWindow.HibaKiiro.
 */
using BelsaVia;
using BelsaVia.Alaposztalyok;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ElveRo
{
    partial class ViewLayout : Form
    {
        /// <summary>
        /// Form listing partner groups, with buttons to rename (button3), delete (button1) and add
        /// (button2) a group.
        /// </summary>
        readonly BindingList<PartnerCsoport> partnercsoportok;

        /// <summary>
        /// No component is added to this container in InitializeComponent, so it stays null, and
        /// Dispose checks for that.
        /// </summary>
        private IContainer components = null;
        private Button button3;
        private Button button1;
        private Button button2;
        private DataGridView dataGridView1;

        public ViewLayout()
        {
            // Must run first, because it creates dataGridView1, which the next lines bind and
            // size.
            InitializeComponent();

            // Wrapping the stored groups in a BindingList lets Add and Remove on it update the
            // grid without reloading from Adattar.
            partnercsoportok = new BindingList<PartnerCsoport>(Adattar.PartnerCsoportLista());
            dataGridView1.DataSource = partnercsoportok;

            // Columns are generated from the bound type when DataSource is set, so these names can
            // only be looked up after the binding above.
            dataGridView1.Columns[NxMId].Width = 200;
            dataGridView1.Columns[PartnerCsoportoMId].Width = 200;
        }

        private void Button1_Click(object sender, EventArgs e)
        {
            int index = MainWindow.DataGridQHasSelectedd(dataGridView1);

            // A negative index means no row is selected, and nothing happens.
            if (index >= 0)
            {
                // This is the same object held in partnercsoportok, so Remove below removes this
                // row.
                PartnerCsoport torlendo = (PartnerCsoport)dataGridView1.Rows[index].DataBoundItem;

                try
                {
                    // The row is removed from the list only after the store delete succeeds; on
                    // failure it stays visible.
                    Adattar.PartnerekTorlese(torlendo.Azonosito);
                    bool process = partnercsoportok.Remove(torlendo);
                }
                catch (Exception ex)
                {
                    MainWindow.HibaKiiro("Ezt a csoportot nem sikerült törölni a következő hiba miatt:\r\n" + ex.Message);
                }
            }
        }

        private void Button2_Click(object sender, EventArgs e)
        {
            BelsaVia.InputDialogBox hozzaadasForm = new BelsaVia.InputDialogBox("Cég hozzáadás", "Adja meg a cégnek a becenevét", false);
            DialogResult dresult = hozzaadasForm.ShowDialog();

            // The group is created with an empty member list and is shown only after it has been
            // stored.
            if (hozzaadasForm.DialogResult == DialogResult.OK)
            {
                PartnerCsoport ujcsoport = new PartnerCsoport(hozzaadasForm.textBox1.Text, new System.Collections.Generic.List<int>());

                try
                {
                    Adattar.PartnerCsoportRogzites(ujcsoport);
                    partnercsoportok.Add(ujcsoport);
                    // The success message is shown only when both the store call and the list add
                    // have completed.
                    MainWindow.Uzenet("A csoport rögzítése sikeresen lezajlódott");
                }
                catch (Exception ex)
                {
                    MainWindow.HibaKiiro("A csoport nem lett rögzítve a következő probléma miatt:\r\n" + ex.Message);
                }
            }
        }

        private void Button3_Click(object sender, EventArgs e)
        {
            int index = MainWindow.DataGridQHasSelectedd(dataGridView1);

            if (index >= 0)
            {
                // The dialog is filled with the current name on the next lines, so the user edits
                // it rather than typing it anew.
                BelsaVia.InputDialogBox modmondForm = new BelsaVia.InputDialogBox("Cég módosítása", "Írja át a cég becenevét", true);

                PartnerCsoport eredeti = (PartnerCsoport)dataGridView1.Rows[index].DataBoundItem;
                modmondForm.textBox1.Text = eredeti.Nev;

                DialogResult dRes = modmondForm.ShowDialog();

                // Any other result leaves both the stored group and the grid unchanged.
                if (modmondForm.DialogResult == DialogResult.OK)
                {
                    // Removing and adding the item again makes the grid show the new name, and
                    // moves the row to the end of the list.
                    bool process = partnercsoportok.Remove(eredeti);
                    // The new name is stored with the group's members unchanged.
                    eredeti.Nev = modmondForm.textBox1.Text;
                    Adattar.modifyPartnerCsoport(eredeti);
                    partnercsoportok.Add(eredeti);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid is read-only and blocks user adds and deletes, so rows change only through the
        /// three handlers. FullRowSelect makes a selection cover a whole row, and AcceptButton
        /// makes Enter start an add.
        /// </summary>
        private void InitializeComponent()
        {
            this.button3 = new Button();
            this.button1 = new Button();
            this.button2 = new Button();
            this.dataGridView1 = new DataGridView();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(12, 286);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(75, 23);
            this.button3.TabIndex = 0;
            this.button3.Text = "";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new EventHandler(this.Button3_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(108, 286);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 1;
            this.button1.Text = "";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.Button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(202, 286);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 2;
            this.button2.Text = "";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.Button2_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(12, 14);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(597, 266);
            this.dataGridView1.TabIndex = 3;
            // 
            // ViewLayout
            // 
            this.AcceptButton = this.button2;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(621, 320);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button3);
            this.Name = "ViewLayout";
            this.Text = "";
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
