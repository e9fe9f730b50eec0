namespace BelsaVia.Ablakok.Keresesek
{
    partial class csomagexportValasztoPanel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(csomagexportValasztoPanel));
            this._exportTOF = new System.Windows.Forms.Button();
            this._exportGLS = new System.Windows.Forms.Button();
            this._exportMPL = new System.Windows.Forms.Button();
            this._exportSPR = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this._exportDPD = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // _exportTOF
            // 
            this._exportTOF.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_exportTOF.BackgroundImage")));
            this._exportTOF.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._exportTOF.Location = new System.Drawing.Point(30, 97);
            this._exportTOF.Name = "_exportTOF";
            this._exportTOF.Size = new System.Drawing.Size(131, 67);
            this._exportTOF.TabIndex = 0;
            this._exportTOF.Tag = "TOF";
            this._exportTOF.UseVisualStyleBackColor = true;
            this._exportTOF.Click += new System.EventHandler(this._export_Click);
            // 
            // _exportGLS
            // 
            this._exportGLS.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_exportGLS.BackgroundImage")));
            this._exportGLS.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._exportGLS.Location = new System.Drawing.Point(167, 97);
            this._exportGLS.Name = "_exportGLS";
            this._exportGLS.Size = new System.Drawing.Size(131, 67);
            this._exportGLS.TabIndex = 0;
            this._exportGLS.Tag = "GLS";
            this._exportGLS.UseVisualStyleBackColor = true;
            this._exportGLS.Click += new System.EventHandler(this._export_Click);
            // 
            // _exportMPL
            // 
            this._exportMPL.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_exportMPL.BackgroundImage")));
            this._exportMPL.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._exportMPL.Location = new System.Drawing.Point(304, 97);
            this._exportMPL.Name = "_exportMPL";
            this._exportMPL.Size = new System.Drawing.Size(131, 67);
            this._exportMPL.TabIndex = 0;
            this._exportMPL.Tag = "MPL";
            this._exportMPL.UseVisualStyleBackColor = true;
            this._exportMPL.Click += new System.EventHandler(this._export_Click);
            // 
            // _exportSPR
            // 
            this._exportSPR.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_exportSPR.BackgroundImage")));
            this._exportSPR.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._exportSPR.Location = new System.Drawing.Point(441, 97);
            this._exportSPR.Name = "_exportSPR";
            this._exportSPR.Size = new System.Drawing.Size(131, 67);
            this._exportSPR.TabIndex = 0;
            this._exportSPR.Tag = "SPR";
            this._exportSPR.UseVisualStyleBackColor = true;
            this._exportSPR.Click += new System.EventHandler(this._export_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(88, 43);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(260, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Milyen formátumban szeretné elkészíteni az Exportot?";
            // 
            // pictureBox
            // 
            this.pictureBox.Location = new System.Drawing.Point(30, 29);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(43, 45);
            this.pictureBox.TabIndex = 3;
            this.pictureBox.TabStop = false;
            // 
            // _exportDPD
            // 
            this._exportDPD.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_exportDPD.BackgroundImage")));
            this._exportDPD.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._exportDPD.Location = new System.Drawing.Point(578, 97);
            this._exportDPD.Name = "_exportDPD";
            this._exportDPD.Size = new System.Drawing.Size(131, 67);
            this._exportDPD.TabIndex = 0;
            this._exportDPD.Tag = "DPD";
            this._exportDPD.UseVisualStyleBackColor = true;
            this._exportDPD.Click += new System.EventHandler(this._export_Click);
            // 
            // csomagexportValasztoPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(738, 198);
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this._exportDPD);
            this.Controls.Add(this._exportSPR);
            this.Controls.Add(this._exportMPL);
            this.Controls.Add(this._exportGLS);
            this.Controls.Add(this._exportTOF);
            this.Name = "csomagexportValasztoPanel";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Csomagküldő export";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button _exportTOF;
        private System.Windows.Forms.Button _exportGLS;
        private System.Windows.Forms.Button _exportMPL;
        private System.Windows.Forms.Button _exportSPR;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox;
        private System.Windows.Forms.Button _exportDPD;
    }
}
