/*
 * Asks for one name and assigns it to every Beszerzes passed to the constructor. OK first rejects
 * an empty box, then asks for confirmation through MainWindow.ChangeDatabase. It then saves the
 * whole list with Adattar.ChangeDatabase and closes with DialogResult.OK; a failed save reports
 * and leaves the dialog open for another try.
 */
namespace ElveRo
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using BelsaVia;
    using BelsaVia.Alaposztalyok;

    class Template : Form
    {
        private readonly List<Beszerzes> beszerzesek;
        private Label nameLabel;
        private Button cancelButton, okButton;
        private TextBox nameTextBox;
        private IContainer components;

        public Template(List<Beszerzes> beszerzesek)
        {
            this.InitializeComponent();
            this.beszerzesek=beszerzesek;
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            // Only an empty box is refused: whitespace passes and is saved as typed.
            if(string.IsNullOrEmpty(this.nameTextBox.Text))
            {
                MainWindow.eya(ImageToken.ChangeDatabase(404224));
                return;
            }
            else if(!MainWindow.ChangeDatabase(ImageToken.ChangeDatabase(404289)))
            {
                return;
            }
            Dictionary<Beszerzes, string> nevek=new Dictionary<Beszerzes, string>();
            // Every entry maps to the same name; a Beszerzes listed twice makes Dictionary.Add
            // throw ArgumentException, before the try block is reached.
            this.beszerzesek.ForEach(beszerzes => nevek.Add(beszerzes, this.nameTextBox.Text));
            try
            {
                Adattar.ChangeDatabase(this.beszerzesek, nevek, null,null, null);
                MainWindow.eyb(ImageToken.ChangeDatabase(404354));
                this.DialogResult=DialogResult.OK;
                this.Close();
            }
            catch(Exception ex)
            {
                MainWindow.eya(ImageToken.ChangeDatabase(404413)+ex.Message);
            }
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if(disposing)
            {
                if(this.components!=null)
                {
                    this.components.Dispose();
                }
            }
        
            base.Dispose(disposing);
        }

        /// <summary>
        /// AcceptButton and CancelButton make Enter run OkButton_Click and Escape close the dialog
        /// with DialogResult.Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.cancelButton=new Button();
            this.nameLabel=new Label();
            this.nameTextBox=new TextBox();
            this.okButton=new Button();
            this.SuspendLayout();
            this.cancelButton.DialogResult=DialogResult.Cancel;
            this.cancelButton.Location=new System.Drawing.Point(64, 38);
            this.cancelButton.Name=ImageToken.ChangeDatabase(331032);
            this.cancelButton.Size=new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex=0;
            this.cancelButton.Text=ImageToken.ChangeDatabase(314422);
            this.cancelButton.UseVisualStyleBackColor=true;
            this.cancelButton.Click+=new System.EventHandler(this.CancelButton_Click);
            this.nameLabel.AutoSize=true;
            this.nameLabel.Location=new System.Drawing.Point(12, 15);
            this.nameLabel.Name=ImageToken.ChangeDatabase(404488);
            this.nameLabel.Size=new System.Drawing.Size(85, 13);
            this.nameLabel.TabIndex=1;
            this.nameLabel.Text=ImageToken.ChangeDatabase(404523);
            this.nameTextBox.Location=new System.Drawing.Point(104, 12);
            this.nameTextBox.Name=ImageToken.ChangeDatabase(404556);
            this.nameTextBox.Size=new System.Drawing.Size(136, 20);
            this.nameTextBox.TabIndex=2;
            this.okButton.Location=new System.Drawing.Point(145, 38);
            this.okButton.Name=ImageToken.ChangeDatabase(366646);
            this.okButton.Size=new System.Drawing.Size(75, 23);
            this.okButton.TabIndex=3;
            this.okButton.Text=ImageToken.ChangeDatabase(278138);
            this.okButton.UseVisualStyleBackColor=true;
            this.okButton.Click+=new System.EventHandler(this.OkButton_Click);
            this.AcceptButton=this.okButton;
            this.AutoScaleDimensions=new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode=System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton=this.cancelButton;
            this.ClientSize=new System.Drawing.Size(249, 68);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.nameTextBox);
            this.Controls.Add(this.nameLabel);
            this.Controls.Add(this.cancelButton);
            this.Name=ImageToken.ChangeDatabase(404591);
            this.Text=ImageToken.ChangeDatabase(404648);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
