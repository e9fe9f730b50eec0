/*
 * Edits three message templates kept on Adattar.ChangeDatabase in one multiline box. The combo
 * index picks the template, and switching entries reloads the box from the stored value,
 * discarding unsaved edits. Saving writes the box to the selected template and passes the whole
 * settings object to Adattar.EditForm. It then shows a message through MainWindow.eyb.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Npgsql;
using BelsaVia;

namespace ElveRo
{
    class OutlineLayout : Form
    {
        private System.ComponentModel.IContainer components;
        private Label label10;
        private Button submit;
        private Panel panel3;
        private Panel panel4;
        private Label labelView;
        private ComboBox comboBoxCsereTipis;
        private TextBox textWebReadyStatusUpdated;

        /// <summary>
        /// Setting SelectedIndex to 0 raises SelectedIndexChanged, which already loads the first
        /// template; the next line loads it again.
        /// </summary>
        public OutlineLayout()
        {
            InitializeComponent();
            comboBoxCsereTipis.SelectedIndex = 0;
            textWebReadyStatusUpdated.Text = Adattar.ChangeDatabase.sablonwebesrendelesstatusmodosult;
        }
        /// <summary>
        /// Case numbers follow the order of comboBoxCsereTipis's three items in
        /// InitializeComponent; any other index stores nothing but still calls Adattar.EditForm.
        /// </summary>
        private void OK_Click(object previousAddress, EventArgs variablePosition)
        {
            switch (comboBoxCsereTipis.SelectedIndex)
            {
                case 0:
                    Adattar.ChangeDatabase.sablonwebesrendelesstatusmodosult = textWebReadyStatusUpdated.Text;
                    break;
                case 1:
                    Adattar.ChangeDatabase.sabloncsomagkuldoAPIemail = textWebReadyStatusUpdated.Text;
                    break;
                case 2:
                    Adattar.ChangeDatabase.sabloncsomagkuldoAPIsms = textWebReadyStatusUpdated.Text;
                    break;
            }


            Adattar.EditForm(Adattar.ChangeDatabase);
            MainWindow.eyb(ImageToken.ChangeDatabase(448401));
        }

        private void Rendszervalaszto_SelectedIndexChanged(object previousAddress, EventArgs variablePosition)
        {
            switch (comboBoxCsereTipis.SelectedIndex)
            {
                case 0:
                    textWebReadyStatusUpdated.Text = Adattar.ChangeDatabase.sablonwebesrendelesstatusmodosult;
                    break;
                case 1:
                    textWebReadyStatusUpdated.Text = Adattar.ChangeDatabase.sabloncsomagkuldoAPIemail;
                    break;
                case 2:
                    textWebReadyStatusUpdated.Text = Adattar.ChangeDatabase.sabloncsomagkuldoAPIsms;
                    break;
            }
        }

        /// <summary>
        ///    Clean up any resources being used.
        /// </summary>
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

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label10 = new System.Windows.Forms.Label();
            this.submit = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.labelView = new System.Windows.Forms.Label();
            this.comboBoxCsereTipis = new System.Windows.Forms.ComboBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.textWebReadyStatusUpdated = new System.Windows.Forms.TextBox();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(12, 75);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(94, 13);
            this.label10.TabIndex = 1;
            this.label10.Text = "Bolt URL változók";
            // 
            // submit
            // 
            this.submit.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.submit.Location = new System.Drawing.Point(1005, 12);
            this.submit.Name = ImageToken.ChangeDatabase(299302);
            this.submit.Size = new System.Drawing.Size(136, 44);
            this.submit.TabIndex = 2;
            this.submit.Text = "Mentés";
            this.submit.UseVisualStyleBackColor = false;
            this.submit.Click += OK_Click;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.labelView);
            this.panel3.Controls.Add(this.comboBoxCsereTipis);
            this.panel3.Controls.Add(this.submit);
            this.panel3.Controls.Add(this.label10);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1153, 100);
            this.panel3.TabIndex = 3;
            // 
            // labelView
            // 
            this.labelView.AutoSize = true;
            this.labelView.Location = new System.Drawing.Point(12, 15);
            this.labelView.Name = "label3";
            this.labelView.Size = new System.Drawing.Size(43, 13);
            this.labelView.TabIndex = 4;
            this.labelView.Text = "Sablon: ";
            // 
            // comboBoxCsereTipis
            // 
            this.comboBoxCsereTipis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCsereTipis.FormattingEnabled = true;
            this.comboBoxCsereTipis.Items.AddRange(new object[] {
            "Web rendelés - Csomag állapot lekérő link",
            "Email küldő szolgáltatás",
            "SMS üzenetküldő API"});
            this.comboBoxCsereTipis.Location = new System.Drawing.Point(15, 31);
            this.comboBoxCsereTipis.Name = "comboBoxCsereTipis";
            this.comboBoxCsereTipis.Size = new System.Drawing.Size(216, 21);
            this.comboBoxCsereTipis.TabIndex = 3;
            this.comboBoxCsereTipis.SelectedIndexChanged += Rendszervalaszto_SelectedIndexChanged;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.textWebReadyStatusUpdated);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 100);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1153, 481);
            this.panel4.TabIndex = 4;
            // 
            // textWebReadyStatusUpdated
            // 
            this.textWebReadyStatusUpdated.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textWebReadyStatusUpdated.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.textWebReadyStatusUpdated.Location = new System.Drawing.Point(0, 0);
            this.textWebReadyStatusUpdated.Margin = new System.Windows.Forms.Padding(10);
            this.textWebReadyStatusUpdated.Multiline = true;
            this.textWebReadyStatusUpdated.Name = "textWebReadyStatusUpdated";
            this.textWebReadyStatusUpdated.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textWebReadyStatusUpdated.Size = new System.Drawing.Size(1153, 481);
            this.textWebReadyStatusUpdated.TabIndex = 1;
            // 
            // BoxPointSablonForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1153, 581);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Name = "BoxPointSablonForm";
            this.Text = "Internet megrendelések kiszállítása";
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
