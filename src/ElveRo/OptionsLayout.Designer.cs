namespace ElveRo
{
    partial class OptionsLayout
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button uploadButton;
        private System.Windows.Forms.Label barcodeLabel;
        public System.Windows.Forms.TextBox cix;
        private System.Windows.Forms.Label noteLabel;
        public System.Windows.Forms.TextBox ciy;
        private System.Windows.Forms.PictureBox photoBox;
        private System.Windows.Forms.Panel rightPanel;

        /// <summary>
        /// Clean up the resources which are used.
        /// </summary>
        /// <param name="disposing">is true if the managing resources must be disposed; else false if not</param>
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

        /// <summary>
        /// Required designer start method. 
        /// Do not modify the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.uploadButton = new System.Windows.Forms.Button();
            this.cix = new System.Windows.Forms.TextBox();
            this.barcodeLabel = new System.Windows.Forms.Label();
            this.noteLabel = new System.Windows.Forms.Label();
            this.ciy = new System.Windows.Forms.TextBox();
            this.photoBox = new System.Windows.Forms.PictureBox();
            this.rightPanel = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.photoBox)).BeginInit();
            this.rightPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.uploadButton.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.uploadButton.Location = new System.Drawing.Point(3, 111);
            this.uploadButton.Name = "button1";
            this.uploadButton.Size = new System.Drawing.Size(269, 44);
            this.uploadButton.TabIndex = 3;
            this.uploadButton.Text = "Feltöltés";
            this.uploadButton.UseVisualStyleBackColor = false;
            this.uploadButton.Click += new System.EventHandler(this.OnUploadClick);
            // 
            // textBox1
            // 
            this.cix.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cix.Location = new System.Drawing.Point(69, 20);
            this.cix.Name = "textBox1";
            this.cix.Size = new System.Drawing.Size(155, 39);
            this.cix.TabIndex = 1;
            this.cix.Text = "1";
            this.cix.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.cix.TextChanged += new System.EventHandler(this.OnBarcodeTextChanged);
            this.cix.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnBarcodeKeyDown);
            // 
            // label1
            // 
            this.barcodeLabel.AutoSize = true;
            this.barcodeLabel.Location = new System.Drawing.Point(5, 32);
            this.barcodeLabel.Name = "label1";
            this.barcodeLabel.Size = new System.Drawing.Size(58, 13);
            this.barcodeLabel.TabIndex = 2;
            this.barcodeLabel.Text = "Vonalkód:";
            // 
            // label2
            // 
            this.noteLabel.AutoSize = true;
            this.noteLabel.Location = new System.Drawing.Point(0, 78);
            this.noteLabel.Name = "label2";
            this.noteLabel.Size = new System.Drawing.Size(63, 13);
            this.noteLabel.TabIndex = 4;
            this.noteLabel.Text = "Megjegyzés:";
            // 
            // textBox2
            // 
            this.ciy.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ciy.Location = new System.Drawing.Point(69, 65);
            this.ciy.Multiline = true;
            this.ciy.Name = "textBox2";
            this.ciy.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.ciy.Size = new System.Drawing.Size(203, 40);
            this.ciy.TabIndex = 2;
            // 
            // pictureBox1
            // 
            this.photoBox.Location = new System.Drawing.Point(12, 14);
            this.photoBox.Name = "pictureBox1";
            this.photoBox.Size = new System.Drawing.Size(150, 150);
            this.photoBox.TabIndex = 5;
            this.photoBox.TabStop = false;
            // 
            // panel1
            // 
            this.rightPanel.Controls.Add(this.barcodeLabel);
            this.rightPanel.Controls.Add(this.uploadButton);
            this.rightPanel.Controls.Add(this.noteLabel);
            this.rightPanel.Controls.Add(this.cix);
            this.rightPanel.Controls.Add(this.ciy);
            this.rightPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.rightPanel.Location = new System.Drawing.Point(14, 0);
            this.rightPanel.Name = "panel1";
            this.rightPanel.Size = new System.Drawing.Size(300, 176);
            this.rightPanel.TabIndex = 6;
            // 
            // OptionsLayout
            // 
            this.AcceptButton = this.uploadButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(314, 176);
            this.Controls.Add(this.rightPanel);
            this.Controls.Add(this.photoBox);
            this.Name = "OptionsLayout";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Vonalkód:";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OptionsLayout_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.photoBox)).EndInit();
            this.rightPanel.ResumeLayout(false);
            this.rightPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
