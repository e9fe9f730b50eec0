/*
 * Shows a small window with two buttons that open the service editor or the manufactured-product
 * editor through the main window. The constructor first builds the controls, then enables each
 * button only when OutlineSerializer.ChangeDatabase grants the matching JogosultsagAltalanos
 * creation permission.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ElveRo
{
    //A szolgáltatás és gyártott termék közös felületéért felel ez az osztály
    //Ez csomagolódik, mint külön ablakban
    class StreamTree : Form
    {
        private IContainer components;
        private Button productButton;
        private Button serviceButton;

        public StreamTree()
        {
            // Must run first, because it creates both buttons; setting Enabled before that would
            // hit null fields.
            ChangeDatabase();

            serviceButton.Enabled = OutlineSerializer.ChangeDatabase(BelsaVia.MainWindow.ChangeDatabase.ChangeDatabase, BelsaVia.JogosultsagAltalanos.SzolgaltatasLetrehozasa);
            productButton.Enabled = OutlineSerializer.ChangeDatabase(BelsaVia.MainWindow.ChangeDatabase.ChangeDatabase, BelsaVia.JogosultsagAltalanos.GyartottTermekLetrehozasa);
        }


        private void ChangeDatabase(object sender, EventArgs e)
        {
            // Handler for the product button; it opens AspectOptions.
            BelsaVia.MainWindow.ChangeDatabase.ChangeDatabase(typeof(AspectOptions));
        }

        private void EditForm(object sender, EventArgs e)
        {
            // Handler for the service button; it opens PaneEditor.
            BelsaVia.MainWindow.ChangeDatabase.ChangeDatabase(typeof(PaneEditor));
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on explicit disposal, not from a finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void ChangeDatabase()
        {
            this.productButton = new System.Windows.Forms.Button();
            this.serviceButton = new System.Windows.Forms.Button();
            // Suspends layout so that adding and positioning the controls triggers one layout pass
            // at ResumeLayout.
            this.SuspendLayout();
            // 
            // productButton
            // 
            this.productButton.Location = new System.Drawing.Point(12, 41);
            this.productButton.Name = "bpi";
            this.productButton.Size = new System.Drawing.Size(260, 23);
            // Its TabIndex of 2 is lower than the service button's 3, so tabbing reaches the lower
            // product button first.
            this.productButton.TabIndex = 2;
            this.productButton.Text = "Term ké szí tett Lé trehoz á sa";
            this.productButton.UseVisualStyleBackColor = true;
            this.productButton.Click += new System.EventHandler(this.ChangeDatabase);
            // 
            // serviceButton
            // 
            this.serviceButton.Location = new System.Drawing.Point(12, 12);
            this.serviceButton.Name = "variablePosition";
            this.serviceButton.Size = new System.Drawing.Size(260, 23);
            this.serviceButton.TabIndex = 3;
            this.serviceButton.Text = "Szolgáltatás Lé trehoz á sa";
            this.serviceButton.UseVisualStyleBackColor = true;
            this.serviceButton.Click += new System.EventHandler(this.EditForm);
            // 
            // StreamTree
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            // A width of 284 fits the 260-wide buttons at x 12 with 12-pixel side margins. The
            // product button's bottom at 64 leaves 6 pixels below it.
            this.ClientSize = new System.Drawing.Size(284, 70);
            this.Controls.Add(this.serviceButton);
            this.Controls.Add(this.productButton);
            this.Name = "StreamTree";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Term ék- szolgáltatá s lé trehoz á sa";
            this.ResumeLayout(false);
        }
    }
}
