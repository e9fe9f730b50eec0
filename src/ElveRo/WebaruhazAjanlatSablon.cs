/*
 * Sets up the header for a web-shop price offer and then opens WebaruhazAjanlat with it. The
 * constructor adds a shipping-method combo box, sets which base controls show and fills the combo
 * from the SzallitasiMod enum. ChangeDatabase closes this form and opens the offer window. The
 * shipping method goes across as the enum value converted back from the chosen description text.
 */
using BelsaVia;
using BelsaVia.Alaposztalyok;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ElveRo
{
    class WebaruhazAjanlatSablon : ComponentInfo
    {
        private ComboBox szallitasiModComboBox;

        /// <summary>
        /// The combo must exist before SzallitasiModokBetoltese fills it, so it is created first.
        /// </summary>
        public WebaruhazAjanlatSablon() : base(Szamlatipus.proforma)
        {
            SzallitasiModComboBoxLetrehozasa();
            apn.Visible = false;
            apn.Text = ImageToken.ChangeDatabase(306139);
            apc.Visible = false;
            ape.Visible = false;
            // apr and apd are hidden here and shown again a few lines down; each ends up visible.
            apr.Visible = false;
            apd.Visible = false;
            apq.Visible = true;
            apb.Visible = true;
            apr.Visible = true;
            apr.Text = ImageToken.ChangeDatabase(334224);
            apd.Visible = true;
            // Sets the default expected arrival date five days from now.
            apd.Value = DateTime.Now.AddDays(5);
            apf.Visible = true;
            SzallitasiModokBetoltese();
            app.Visible = true;
            nextUrl.Text = ImageToken.ChangeDatabase(334259);
            apo.Visible = false;
            aph.Visible = false;
            aoz.Enabled = false;
            aqb.Visible = true;
            
            this.Text = ImageToken.ChangeDatabase(334077);
        }

        internal void SzallitasiModokBetoltese()
        {
            // Each enum value except the default is listed by its description text, in enum
            // declaration order.
            foreach (SzallitasiMod mod in Enum.GetValues(typeof(SzallitasiMod)))
            {
                if (mod != default(SzallitasiMod))
                {
                    int kod = szallitasiModComboBox.Items.Add(EnumHelper<SzallitasiMod>.GetEnumDescription(mod.ToString()));
                }
            }
            // Selects the last listed item. With no non-default values the index is -1, which
            // leaves nothing selected.
            szallitasiModComboBox.SelectedIndex = szallitasiModComboBox.Items.Count - 1;
        }

        internal override void ChangeDatabase(object sender, EventArgs e)
        {
            // The argument order must match the WebaruhazAjanlat constructor: partner, expected
            // arrival date, payment method, shop data, warehouse, shipping method, currency.
            this.Close();
            Form f = MainWindow.ChangeDatabase.MDIShow
                       (typeof(WebaruhazAjanlat), new object[] {
                       aof,
                       fulfillmentDate,
                       aoa,
                       Adattar.ChangeDatabase[((KeyValuePair<int, string>)aqh.SelectedItem).Key],
                       aqi.SelectedItem,
                       EnumHelper<SzallitasiMod>.GetValueFromDescription(szallitasiModComboBox.SelectedItem.ToString()),
                       apf.SelectedItem });
        }

        private void SzallitasiModComboBoxLetrehozasa()
        {
            szallitasiModComboBox = new ComboBox();
            apk.SuspendLayout();
            aqe.SuspendLayout();
            SuspendLayout();
            // 
            // apk
            // 
            apk.Controls.Add(szallitasiModComboBox);
            // Each SetChildIndex(x, 0) moves that control to the front. The calls run in sequence,
            // so the last one, the new combo, ends up at index 0 and each earlier control is
            // pushed one place back.
            apk.Controls.SetChildIndex(apq, 0);
            apk.Controls.SetChildIndex(apg, 0);
            apk.Controls.SetChildIndex(apr, 0);
            apk.Controls.SetChildIndex(apf, 0);
            apk.Controls.SetChildIndex(ape, 0);
            apk.Controls.SetChildIndex(app, 0);
            apk.Controls.SetChildIndex(apd, 0);
            apk.Controls.SetChildIndex(apc, 0);
            apk.Controls.SetChildIndex(apb, 0);
            apk.Controls.SetChildIndex(queryToken, 0);
            apk.Controls.SetChildIndex(apo, 0);
            apk.Controls.SetChildIndex(apa, 0);
            apk.Controls.SetChildIndex(apn, 0);
            apk.Controls.SetChildIndex(nextUrl, 0);
            apk.Controls.SetChildIndex(apu, 0);
            apk.Controls.SetChildIndex(aqb, 0);
            apk.Controls.SetChildIndex(aqh, 0);
            apk.Controls.SetChildIndex(aqi, 0);
            apk.Controls.SetChildIndex(szallitasiModComboBox, 0);
            // 
            // szallitasiModComboBox
            // 
            szallitasiModComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            szallitasiModComboBox.FormattingEnabled = true;
            szallitasiModComboBox.Location = new System.Drawing.Point(97, 254);
            szallitasiModComboBox.Name = ImageToken.ChangeDatabase(334120);
            szallitasiModComboBox.Size = new System.Drawing.Size(154, 21);
            szallitasiModComboBox.TabIndex = 123;
            // 
            // WebaruhazAjanlatSablon
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            ClientSize = new System.Drawing.Size(969, 599);
            Name = ImageToken.ChangeDatabase(334155);
            apk.ResumeLayout(false);
            apk.PerformLayout();
            aqe.ResumeLayout(false);
            aqe.PerformLayout();
            ResumeLayout(false);
        }
    }
}
