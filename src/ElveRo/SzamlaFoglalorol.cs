/*
 * Collects invoice header data and hands it, with a stored AspectDesigner reservation, to a new
 * szamlafoglaloval window. ChangeDatabase closes this form first and then opens that window
 * through MDIShow.
 */
using System;
using BelsaVia;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ElveRo
{
    class SzamlaFoglalorol : File
    {
        protected AspectDesigner foglalas;
        private System.ComponentModel.IContainer components;

        public SzamlaFoglalorol()
        {
            InitializeComponent();
        }

        public SzamlaFoglalorol(AspectDesigner foglalas) : base(Szamlatipus.szamla)
        {
            InitializeComponent();
            this.foglalas = foglalas;
            this.Text = ImageToken.ChangeDatabase(229990);
        }

        internal override void ChangeDatabase(object sender, EventArgs e)
        {
            this.Close();
            // The eleven arguments follow the szamlafoglaloval constructor order: partner, month
            // start, fulfilment date, payment deadline, payment method, currency, note,
            // reservation, language, store data, warehouse.
            Form f = MainWindow.ChangeDatabase.MDIShow
                           (typeof(szamlafoglaloval), new object[] {
                           aof,
                           aob,
                           aoj,
                           anz,
                           aoa,
                           aoh,
                           anw,
                           this.foglalas,
                           aoe,
                           Adattar.ChangeDatabase[((KeyValuePair<int, string>)aqh.SelectedItem).Key],
                           aqi.SelectedItem });
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Text = ImageToken.ChangeDatabase(334288);
        }
    }
}
