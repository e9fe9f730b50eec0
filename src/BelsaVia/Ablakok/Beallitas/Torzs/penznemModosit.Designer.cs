namespace BelsaVia.Ablakok.Beallitas.Torzs
{
    internal partial class penznemModosit
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.btnModify = new System.Windows.Forms.Button();
            this.txbJele = new System.Windows.Forms.TextBox();
            this.txbNeve = new System.Windows.Forms.TextBox();
            this.txbArfolyama = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this._txbTizedesjegyek = new System.Windows.Forms.TextBox();
            this._lblTizedesjegyek = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnModify
            // 
            this.btnModify.Location = new System.Drawing.Point(155, 119);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(75, 23);
            this.btnModify.TabIndex = 5;
            this.btnModify.Text = "Módosít";
            this.btnModify.UseVisualStyleBackColor = true;
            this.btnModify.Click += new System.EventHandler(this.BtnModifyClick);
            // 
            // txbJele
            // 
            this.txbJele.Location = new System.Drawing.Point(135, 12);
            this.txbJele.Name = "txbJele";
            this.txbJele.ReadOnly = true;
            this.txbJele.Size = new System.Drawing.Size(100, 20);
            this.txbJele.TabIndex = 1;
            // 
            // txbNeve
            // 
            this.txbNeve.Location = new System.Drawing.Point(135, 38);
            this.txbNeve.Name = "txbNeve";
            this.txbNeve.Size = new System.Drawing.Size(100, 20);
            this.txbNeve.TabIndex = 2;
            // 
            // txbArfolyama
            // 
            this.txbArfolyama.Location = new System.Drawing.Point(135, 64);
            this.txbArfolyama.Name = "txbArfolyama";
            this.txbArfolyama.Size = new System.Drawing.Size(100, 20);
            this.txbArfolyama.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(11, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(26, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = "Jele";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(33, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "Neve";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 67);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(121, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "Árfolyama (1 db hány Ft)";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(12, 119);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Mégse";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.BtnCancelClick);
            // 
            // _txbTizedesjegyek
            // 
            this._txbTizedesjegyek.Location = new System.Drawing.Point(135, 90);
            this._txbTizedesjegyek.Name = "_txbTizedesjegyek";
            this._txbTizedesjegyek.Size = new System.Drawing.Size(100, 20);
            this._txbTizedesjegyek.TabIndex = 10;
            this._txbTizedesjegyek.TextChanged += new System.EventHandler(this.TxbTizedesjegyekTextChanged);
            // 
            // _lblTizedesjegyek
            // 
            this._lblTizedesjegyek.AutoSize = true;
            this._lblTizedesjegyek.Location = new System.Drawing.Point(11, 93);
            this._lblTizedesjegyek.Name = "_lblTizedesjegyek";
            this._lblTizedesjegyek.Size = new System.Drawing.Size(75, 13);
            this._lblTizedesjegyek.TabIndex = 11;
            this._lblTizedesjegyek.Text = "Tizedesjegyek";
            // 
            // penznemModosit
            // 
            this.AcceptButton = this.btnModify;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(242, 151);
            this.Controls.Add(this._txbTizedesjegyek);
            this.Controls.Add(this._lblTizedesjegyek);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnModify);
            this.Controls.Add(this.txbJele);
            this.Controls.Add(this.txbNeve);
            this.Controls.Add(this.txbArfolyama);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "penznemModosit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Pénznem, árfolyam módosítása";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btnModify;
        private System.Windows.Forms.TextBox txbJele;
        private System.Windows.Forms.TextBox txbNeve;
        private System.Windows.Forms.TextBox txbArfolyama;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TextBox _txbTizedesjegyek;
        private System.Windows.Forms.Label _lblTizedesjegyek;
    }
}
