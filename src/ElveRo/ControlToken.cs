/*
 * Sets up a ComponentInfo form for the proforma Szamlatipus, with an extra tipusComboBox holding
 * five entries. The parameterless PrintNetwork builds on the controls the base class already
 * created and rewires apa, apb and api to this class's handlers. The constructor then selects
 * entry 2. Changes in apa reach the inherited PrintClient, while the apb and api handlers here
 * have empty bodies.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ElveRo.adattarak;
using ElveRo.belso.Inicializalas.Modok;

namespace ElveRo
{
    internal class ControlToken : ComponentInfo
    {
        private IContainer components;
        private ComboBox tipusComboBox;


        /// <summary>
        /// PrintNetwork must run before SelectedIndex is set, because it creates tipusComboBox.
        /// Index 2 selects "áfa tartalmú", the third of the five items added there.
        /// </summary>
        public ControlToken()
            : base(BelsaVia.Szamlatipus.proforma)
        {
            PrintNetwork();
           
            tipusComboBox.SelectedIndex = 2;
        }

        /// <summary>
        /// This overload is picked by its (object, EventArgs) signature as the apa ValueChanged
        /// handler, and it passes the event on unchanged to the inherited PrintClient.
        /// </summary>
        private void PrintNetwork(object sender, EventArgs e)
        {
            PrintClient(sender, e);
        }

        /// <summary>
        /// Hooked to apb.SelectedIndexChanged below; with this empty override a selection change in
        /// apb runs nothing in this form.
        /// </summary>
        protected override void UpdateMenuItem(object sender, EventArgs e)
        {
            
        }

      

        /// <summary>
        /// Hooked to api.Click; the empty override makes the click do nothing here.
        /// </summary>
        protected override void QuoteNode(object sender, EventArgs e)
        {
            
        }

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
        /// apk, aqe and the form suspend layout first, so the many property changes below lead to
        /// one relayout at the end instead of one per change.
        /// </summary>
        private void PrintNetwork()
        {
            this.tipusComboBox = new System.Windows.Forms.ComboBox();
            this.apk.SuspendLayout();
            this.aqe.SuspendLayout();
            this.SuspendLayout();
            // 
            // apa
            // 
            this.apa.Enabled = true;
            this.apa.Location = new System.Drawing.Point(97, 45);
            this.apa.ValueChanged += new System.EventHandler(this.PrintNetwork);
            // 
            // apb
            // 
            this.apb.Enabled = true;
            this.apb.SelectedIndexChanged += new System.EventHandler(this.UpdateMenuItem);
            // 
            // apc
            // 
            this.apc.Value = new System.DateTime(2014, 10, 7, 12, 56, 3, 0);
            // 
            // apd
            // 
            this.apd.Location = new System.Drawing.Point(97, 214);
            this.apd.Visible = false;
            // 
            // ape
            // 
            this.ape.Enabled = true;
            this.ape.Text = "Megrendelés";
            // 
            // apf
            // 
            this.apf.Visible = false;
            // 
            // api
            // 
            this.api.Click += new System.EventHandler(this.QuoteNode);
            // 
            // apk
            // 
            this.apk.Controls.Add(this.tipusComboBox);
            // Each SetChildIndex(x, 0) moves x to the front of apk's z-order, so the last call
            // wins. tipusComboBox ends frontmost, aqb second, and apq, moved first, ends furthest
            // back among these.
            this.apk.Controls.SetChildIndex(this.apq, 0);
            this.apk.Controls.SetChildIndex(this.apg, 0);
            this.apk.Controls.SetChildIndex(this.apr, 0);
            this.apk.Controls.SetChildIndex(this.apf, 0);
            this.apk.Controls.SetChildIndex(this.ape, 0);
            this.apk.Controls.SetChildIndex(this.app, 0);
            this.apk.Controls.SetChildIndex(this.apd, 0);
            this.apk.Controls.SetChildIndex(this.apc, 0);
            this.apk.Controls.SetChildIndex(this.apb, 0);
            this.apk.Controls.SetChildIndex(this.queryToken, 0);
            this.apk.Controls.SetChildIndex(this.apo, 0);
            this.apk.Controls.SetChildIndex(this.apa, 0);
            this.apk.Controls.SetChildIndex(this.apn, 0);
            this.apk.Controls.SetChildIndex(this.nextUrl, 0);
            this.apk.Controls.SetChildIndex(this.apu, 0);
            this.apk.Controls.SetChildIndex(this.aqb, 0);
            this.apk.Controls.SetChildIndex(this.tipusComboBox, 0);
            // 
            // apo
            // 
            this.apo.Enabled = true;
            // 
            // app
            // 
            this.app.Visible = false;
            // 
            // apr
            // 
            this.apr.Location = new System.Drawing.Point(4, 48);
            this.apr.Size = new System.Drawing.Size(73, 13);
            this.apr.Text = "Státusz/teljesítve";
            // 
            // aqb
            // 
            this.aqb.Visible = false;
            // 
            // urlSet
            // 
            this.urlSet.Location = new System.Drawing.Point(285, 36);
            this.urlSet.Size = new System.Drawing.Size(72, 17);
            this.urlSet.Text = "Min. 0 érték";
            // 
            // queryToken
            // 
            this.queryToken.Size = new System.Drawing.Size(57, 13);
            this.queryToken.Text = "Szám. típus";
            // 
            // tipusComboBox
            // 
            this.tipusComboBox.FormattingEnabled = true;
            // The constructor selects by index, so inserting an entry before "áfa tartalmú" would
            // change which entry starts selected.
            this.tipusComboBox.Items.AddRange(new object[] {
            "rendelés",
            "proforma",
            "áfa tartalmú",
            "fuvarlevél",
            "nyugta"});
            this.tipusComboBox.Location = new System.Drawing.Point(97, 71);
            this.tipusComboBox.Name = "ape";
            this.tipusComboBox.Size = new System.Drawing.Size(154, 21);
            this.tipusComboBox.TabIndex = 61;
            // 
            // ControlToken
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(969, 599);
            this.Name = "ControlToken";
            this.Text = "𝗖𝗗𝗖 𝗧𝗲𝗮𝗺 𝗘𝘅𝗽𝗲𝗿𝗶𝗲𝗻𝗰𝗲-𝗔 𝗣𝗿𝗲𝗺𝗶𝘂𝗺 𝗘𝗿𝗽 𝗦𝗼𝗹𝘂𝘁𝗶𝗼𝗻";
            // The panels resume in the order they were suspended, and PerformLayout applies their
            // deferred changes. The form resumes last without forcing a layout pass.
            this.apk.ResumeLayout(false);
            this.apk.PerformLayout();
            this.aqe.ResumeLayout(false);
            this.aqe.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
