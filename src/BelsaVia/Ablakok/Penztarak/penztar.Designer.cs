namespace BelsaVia.Ablakok.Penztarak
{
    partial class penztar
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOk = new System.Windows.Forms.Button();
            this.txbNev = new System.Windows.Forms.TextBox();
            this.lblNev = new System.Windows.Forms.Label();
            this.lblPenznem = new System.Windows.Forms.Label();
            this.cbPenznem = new System.Windows.Forms.ComboBox();
            this.lblNyitoOsszeg = new System.Windows.Forms.Label();
            this.txbNyitoOsszeg = new System.Windows.Forms.TextBox();
            this._lblTizedesjegy = new System.Windows.Forms.Label();
            this._txbTizedesjegy = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(90, 115);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.BtnOkClick);
            // 
            // txbNev
            // 
            this.txbNev.Location = new System.Drawing.Point(90, 6);
            this.txbNev.Name = "txbNev";
            this.txbNev.Size = new System.Drawing.Size(196, 20);
            this.txbNev.TabIndex = 1;
            // 
            // lblNev
            // 
            this.lblNev.AutoSize = true;
            this.lblNev.Location = new System.Drawing.Point(12, 9);
            this.lblNev.Name = "lblNev";
            this.lblNev.Size = new System.Drawing.Size(27, 13);
            this.lblNev.TabIndex = 2;
            this.lblNev.Text = "Név";
            // 
            // lblPenznem
            // 
            this.lblPenznem.AutoSize = true;
            this.lblPenznem.Location = new System.Drawing.Point(12, 35);
            this.lblPenznem.Name = "lblPenznem";
            this.lblPenznem.Size = new System.Drawing.Size(51, 13);
            this.lblPenznem.TabIndex = 4;
            this.lblPenznem.Text = "Pénznem";
            // 
            // cbPenznem
            // 
            this.cbPenznem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPenznem.FormattingEnabled = true;
            this.cbPenznem.Location = new System.Drawing.Point(90, 32);
            this.cbPenznem.Name = "cbPenznem";
            this.cbPenznem.Size = new System.Drawing.Size(196, 21);
            this.cbPenznem.TabIndex = 5;
            // 
            // lblNyitoOsszeg
            // 
            this.lblNyitoOsszeg.AutoSize = true;
            this.lblNyitoOsszeg.Location = new System.Drawing.Point(12, 60);
            this.lblNyitoOsszeg.Name = "lblNyitoOsszeg";
            this.lblNyitoOsszeg.Size = new System.Drawing.Size(67, 13);
            this.lblNyitoOsszeg.TabIndex = 7;
            this.lblNyitoOsszeg.Text = "Nyitó összeg";
            // 
            // txbNyitoOsszeg
            // 
            this.txbNyitoOsszeg.Location = new System.Drawing.Point(90, 57);
            this.txbNyitoOsszeg.Name = "txbNyitoOsszeg";
            this.txbNyitoOsszeg.Size = new System.Drawing.Size(196, 20);
            this.txbNyitoOsszeg.TabIndex = 6;
            this.txbNyitoOsszeg.TextChanged += new System.EventHandler(this.TxbNyitoOsszegTextChanged);
            // 
            // _lblTizedesjegy
            // 
            this._lblTizedesjegy.AutoSize = true;
            this._lblTizedesjegy.Location = new System.Drawing.Point(12, 86);
            this._lblTizedesjegy.Name = "_lblTizedesjegy";
            this._lblTizedesjegy.Size = new System.Drawing.Size(63, 13);
            this._lblTizedesjegy.TabIndex = 9;
            this._lblTizedesjegy.Text = "Tizedesjegy";
            // 
            // _txbTizedesjegy
            // 
            this._txbTizedesjegy.Location = new System.Drawing.Point(90, 83);
            this._txbTizedesjegy.Name = "_txbTizedesjegy";
            this._txbTizedesjegy.Size = new System.Drawing.Size(196, 20);
            this._txbTizedesjegy.TabIndex = 8;
            this._txbTizedesjegy.Text = "0";
            this._txbTizedesjegy.TextChanged += new System.EventHandler(this.TxbTizedesjegyTextChanged);
            // 
            // penztar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(298, 149);
            this.Controls.Add(this._lblTizedesjegy);
            this.Controls.Add(this._txbTizedesjegy);
            this.Controls.Add(this.lblNyitoOsszeg);
            this.Controls.Add(this.txbNyitoOsszeg);
            this.Controls.Add(this.cbPenznem);
            this.Controls.Add(this.lblPenznem);
            this.Controls.Add(this.lblNev);
            this.Controls.Add(this.txbNev);
            this.Controls.Add(this.btnOk);
            this.Name = "penztar";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Pénztár";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.TextBox txbNev;
        private System.Windows.Forms.Label lblNev;
        private System.Windows.Forms.Label lblPenznem;
        private System.Windows.Forms.ComboBox cbPenznem;
        private System.Windows.Forms.Label lblNyitoOsszeg;
        private System.Windows.Forms.TextBox txbNyitoOsszeg;
        private System.Windows.Forms.Label _lblTizedesjegy;
        private System.Windows.Forms.TextBox _txbTizedesjegy;
    }
}
