using System.ComponentModel;
using System.Windows.Forms;

namespace BelsaVia.Ablakok.BeallitasokA
{
    public partial class KonyveloiExportBeallitasok : Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button _buttonMentes;
        private System.Windows.Forms.Button _buttonMegse;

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
            this._buttonMentes = new System.Windows.Forms.Button();
            this._buttonMegse = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // _buttonMentes
            // 
            this._buttonMentes.Location = new System.Drawing.Point(93, 12);
            this._buttonMentes.Name = "_buttonMentes";
            this._buttonMentes.Size = new System.Drawing.Size(75, 23);
            this._buttonMentes.TabIndex = 0;
            this._buttonMentes.Text = "Mentés";
            this._buttonMentes.UseVisualStyleBackColor = true;
            this._buttonMentes.Click += new System.EventHandler(ButtonMentesClick);
            // 
            // _buttonMegse
            // 
            this._buttonMegse.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._buttonMegse.Location = new System.Drawing.Point(12, 12);
            this._buttonMegse.Name = "_buttonMegse";
            this._buttonMegse.Size = new System.Drawing.Size(75, 23);
            this._buttonMegse.TabIndex = 1;
            this._buttonMegse.Text = "Mégse";
            this._buttonMegse.UseVisualStyleBackColor = true;
            this._buttonMegse.Click += new System.EventHandler(ButtonMegseClick);
            // 
            // KonyveloiExportBeallitasok
            // 
            this.AcceptButton = _buttonMentes;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = _buttonMegse;
            this.ClientSize = new System.Drawing.Size(693, 521);
            this.Controls.Add(this._buttonMegse);
            this.Controls.Add(this._buttonMentes);
            this.Name = "KonyveloiExportBeallitasok";
            this.Text = "Könyvelői export beállítások";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
