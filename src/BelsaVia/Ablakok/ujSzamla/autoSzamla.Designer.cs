namespace BelsaVia.Ablakok.ujSzamla
{
    partial class autoSzamla
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TextBox respConsole;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Timer _tmrAutoSzamla;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(autoSzamla));
            this.respConsole = new System.Windows.Forms.TextBox();
            this.button9 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this._tmrAutoSzamla = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // respConsole
            // 
            this.respConsole.Font = new System.Drawing.Font("Lucida Console", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.respConsole.Location = new System.Drawing.Point(12, 12);
            this.respConsole.Multiline = true;
            this.respConsole.Name = "respConsole";
            this.respConsole.ReadOnly = true;
            this.respConsole.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.respConsole.Size = new System.Drawing.Size(620, 348);
            this.respConsole.TabIndex = 11;
            // 
            // button9
            // 
            this.button9.Location = new System.Drawing.Point(638, 310);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(138, 46);
            this.button9.TabIndex = 10;
            this.button9.Text = "Automatikus számlázás";
            this.button9.UseVisualStyleBackColor = true;
            this.button9.Click += new System.EventHandler(this.button9_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(638, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(258, 144);
            this.label1.TabIndex = 12;
            this.label1.Text = resources.GetString("label1.Text");
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // _tmrAutoSzamla
            // 
            this._tmrAutoSzamla.Interval = 10000;
            this._tmrAutoSzamla.Tick += new System.EventHandler(this._tmrAutoSzamla_Tick);
            // 
            // autoSzamla
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(898, 442);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.respConsole);
            this.Controls.Add(this.button9);
            this.Name = "autoSzamla";
            this.Text = "Automatikus számlázás";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.autoSzamla_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
