/*
 * A small launcher form whose two buttons open forms through PcitureType: one opens
 * EditorType.pathHeader directly, the other first asks Opendialog for a save name and opens that
 * save in field-editing mode.
 */
using System;
using System.Windows.Forms;

namespace ElveRo
{
    class MenuSet : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Button btnMezoSzerk;
        private Button btnOpenFileDialog;
        private Label label1;

        public MenuSet()
        {
            InitializeComponent();
        }

        private void BtnOpenFileDialog_Click(object sender, EventArgs e)
        {
            PcitureType.megnyitasForm(EditorType.pathHeader);
        }

        private void BtnMezoSzerk_Click(object sender, EventArgs e)
        {
            //Ha nem tud mentést beolvasni akkor lép ki
            string mentesnev = PcitureType.Opendialog(false);

            // Null means no save was read, so nothing is opened.
            if (mentesnev == null)
                return;

            //Ha sikerült beolvasni a mentést akkor belép a mezőszerkesztésbe a mentés nevének megadásával
            PcitureType.megnyitasForm(mentesnev, true);
        }

        /// <summary>
        /// Disposes the designer container, then the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnMezoSzerk = new Button();
            this.btnOpenFileDialog = new Button();
            this.label1 = new Label();
            this.SuspendLayout();
            // 
            // btnMezoSzerk
            // 
            this.btnMezoSzerk.Location = new System.Drawing.Point(12, 36);
            this.btnMezoSzerk.Name = "btnMezoSzerk";
            this.btnMezoSzerk.Size = new System.Drawing.Size(75, 23);
            this.btnMezoSzerk.TabIndex = 0;
            this.btnMezoSzerk.Text = "";
            this.btnMezoSzerk.UseVisualStyleBackColor = true;
            this.btnMezoSzerk.Click += new EventHandler(this.BtnMezoSzerk_Click);
            // 
            // btnOpenFileDialog
            // 
            this.btnOpenFileDialog.Location = new System.Drawing.Point(93, 36);
            this.btnOpenFileDialog.Name = "btnOpenFileDialog";
            this.btnOpenFileDialog.Size = new System.Drawing.Size(75, 23);
            this.btnOpenFileDialog.TabIndex = 1;
            this.btnOpenFileDialog.Text = "";
            this.btnOpenFileDialog.UseVisualStyleBackColor = true;
            this.btnOpenFileDialog.Click += new EventHandler(this.BtnOpenFileDialog_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(250, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "";
            // 
            // MenuSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(281, 68);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnOpenFileDialog);
            this.Controls.Add(this.btnMezoSzerk);
            this.Name = "MenuSet";
            this.Text = "";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
