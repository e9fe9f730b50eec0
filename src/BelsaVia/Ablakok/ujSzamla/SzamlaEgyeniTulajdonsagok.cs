/*
 * Builds an edit dialog with one row per custom invoice property, with ids running from 0 up to
 * SzamlaTulajdonsagokSzama. Each row is a label plus a check box for yes/no properties or a text
 * box otherwise. Each property object is mapped to its input control in _ertekek. GetTulajdonsagok
 * later finds each property by the same id lookup, writes the control's state back as text into
 * that object and returns the caller's list. In read-only mode the inputs are disabled, the cancel
 * button is hidden and OK is relabelled.
 */
using BelsaVia.Szamlak;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BelsaVia.Ablakok.ujSzamla
{
    public class SzamlaEgyeniTulajdonsagok : Form
    {
        /// <summary>
        /// Holds the caller's list itself, so GetTulajdonsagok changes the caller's objects in
        /// place.
        /// </summary>
        private List<SzamlaTulajdonsag> _szamlatulajdonsagok;
        /// <summary>
        /// Keys are the objects found by id in the constructor, so the same lookup in
        /// GetTulajdonsagok reaches the right control.
        /// </summary>
        private readonly Dictionary<SzamlaTulajdonsag, Control> _ertekek = new Dictionary<SzamlaTulajdonsag, Control>();
        private System.ComponentModel.IContainer components;
        private Button _btnMegse;
        private Button _btnOk;
        public SzamlaEgyeniTulajdonsagok(List<SzamlaTulajdonsag> egyeniTulajdonsagok, bool isReadonly = false)
        {
            this.InitializeComponent();
            this._szamlatulajdonsagok = egyeniTulajdonsagok;
            if (isReadonly)
            {
                this._btnMegse.Visible = false;
                this._btnOk.Text = "Bezár";
            }
            // The lambda below captures i, but FirstOrDefault runs at once, so each search uses
            // the current i.
            int i;
            for (i = 0; i < SzamlaTulajdonsag.SzamlaTulajdonsagokSzama; i++)
            {
                // Every id in the range must be in the list, or this gives null and the next line
                // throws. With duplicate ids only the first is shown.
                var item = egyeniTulajdonsagok.FirstOrDefault((SzamlaTulajdonsag t) => t.Azon == i);
                Label label = new Label();
                // Rows are 25 px apart and the input sits 5 px above its label. For example, row 2
                // puts the label at y 100 and the input at y 95.
                label.Location = new System.Drawing.Point(10, 50 + i * 25);
                label.Text = item.Megnevezes;
                label.Width = 130;
                Control control = null;
                if (item.Eldontendo)
                {
                    CheckBox obj = new CheckBox
                    {
                        Location = new System.Drawing.Point(150, 45 + i * 25)
                    };
                    // An empty value leaves the box unchecked. Otherwise the text must parse as a
                    // boolean, as the "True"/"False" written back by GetTulajdonsagok does.
                    if (!string.IsNullOrEmpty(item.Ertek))
                    {
                        obj.Checked = Convert.ToBoolean(item.Ertek);
                    }
                    control = obj;
                    Controls.Add(control);
                }
                else
                {
                    TextBox textBox = new TextBox();
                    textBox.Location = new System.Drawing.Point(150, 45 + i * 25);
                    textBox.Text = item.Ertek;
                    textBox.Width = 190;
                    control = textBox;
                    Controls.Add(control);
                }
                // Read-only mode only disables the inputs, and OK still closes with
                // DialogResult.OK.
                control.Enabled = !isReadonly;
                _ertekek.Add(item, control);
                Controls.Add(label);
            }
            // Replaces the designer's Gold colour with the user's setting, which needs
            // MainWindow.CurrentApp to be set before this form is built.
            _btnOk.BackColor = MainWindow.CurrentApp.FelhasznaloiBeallitasok.LezargombSzine;
        }

        /// <summary>
        /// Writes the values into the caller's own objects and returns that same list.
        /// </summary>
        internal List<SzamlaTulajdonsag> GetTulajdonsagok()
        {
            for (int i = 0; i < SzamlaTulajdonsag.SzamlaTulajdonsagokSzama; i++)
            {
                // Repeats the constructor's search, so it returns the first object for each id,
                // the one used as the key.
                SzamlaTulajdonsag szamlaTulajdonsag = _szamlatulajdonsagok.FirstOrDefault((SzamlaTulajdonsag s) => s.Azon == i);
                // A check box is stored as "True" or "False", which the constructor reads back
                // with Convert.ToBoolean. A text box is stored exactly as typed.
                szamlaTulajdonsag.Ertek = (szamlaTulajdonsag.Eldontendo ? ((CheckBox)_ertekek[szamlaTulajdonsag]).Checked.ToString() : _ertekek[szamlaTulajdonsag].Text);
            }
            return _szamlatulajdonsagok;
        }

        private void BtnOkClick(object sender, EventArgs e)
        {
            // Setting DialogResult before Close lets the caller's ShowDialog return OK.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void BtnMegseClick(object sender, EventArgs e)
        {
            // The button's own DialogResult.Cancel is the result the caller sees.
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

 /// <summary>
 /// Creates only the two buttons, which occupy y 9 to 41. Property row 0 therefore places its input
 /// just below them at y 45.
 /// </summary>
 private void InitializeComponent()
        {
            _btnMegse = new System.Windows.Forms.Button();
            _btnOk = new System.Windows.Forms.Button();
            SuspendLayout();
            
            _btnMegse.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            _btnMegse.Location = new System.Drawing.Point(93, 9);
            _btnMegse.Name = "_btnMegse";
            _btnMegse.Size = new System.Drawing.Size(75, 32);
            _btnMegse.TabIndex = 0;
            _btnMegse.Text = "Mégse";
            _btnMegse.UseVisualStyleBackColor = true;
            _btnMegse.Click += new System.EventHandler(BtnMegseClick);
            
            _btnOk.BackColor = System.Drawing.Color.Gold;
            _btnOk.Location = new System.Drawing.Point(12, 9);
            _btnOk.Name = "_btnOk";
            _btnOk.Size = new System.Drawing.Size(75, 32);
            _btnOk.TabIndex = 1;
            _btnOk.Text = "Mentés";
            _btnOk.UseVisualStyleBackColor = false;
            _btnOk.Click += new System.EventHandler(BtnOkClick);
            
            AcceptButton = _btnOk;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = _btnMegse;
            ClientSize = new System.Drawing.Size(610, 621);
            Controls.Add(_btnOk);
            Controls.Add(_btnMegse);
            Name = "SzamlaEgyeniTulajdonsagok";
            Text = "Számla egyéni tulajdonságok";
            ResumeLayout(false);
        }
    }
}
