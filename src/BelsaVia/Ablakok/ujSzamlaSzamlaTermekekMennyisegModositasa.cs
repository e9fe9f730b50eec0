/*
 * Edits one invoice line through a dialog. The constructor loads the VAT rates from Adattar into
 * the combo and shows the line through adatokatFrissit. Each editable control's handler then
 * parses its value into szamlaTetel and, except for quantity, calls adatokatFrissit again so the
 * net, gross and VAT boxes follow. The shared updating flag keeps those redisplays from
 * re-entering the handlers. The gross price is taken only when its box is left, and Enter in the
 * quantity, price or discount box acts like the OK button.
 */
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BelsaVia.Ablakok
{
  /// <summary>
  /// Edits one invoice line. Every change is written straight into szamlaTetel as it is made; OK
  /// and Cancel only set the dialog result.
  /// </summary>
  internal class ujSzamlaSzamlaTermekekMennyisegModositasa : Form
  {
    private readonly List<Afakulcs> afak;
    private double keszlet;
    internal SzamlaTetel szamlaTetel;
    /// <summary>
    /// True only while adatokatFrissit writes the controls; every change handler checks it first.
    /// </summary>
    private bool updating;
    /// <summary>
    /// Its Tizedesjegy gives the number of decimals the amounts are rounded to for display.
    /// </summary>
    private Penznem _penznem;
    private System.ComponentModel.IContainer components;
    private Button btnModosit;
    private Label label1;
    private TextBox txbCikkszam;
    private Label label35;
    private TextBox txbTKedvezmeny;
    private TextBox txbTTermekDij;
    private Label label32;
    private CheckBox ckbTKedvezmenyTermekdijra;
    private TextBox txbTNettoAr;
    private Label label13;
    private Label label9;
    private TextBox txbTListaAr;
    private TextBox txbTAfaErtek;
    private Label label11;
    private Label label12;
    private TextBox txbTAfaSzazalek;
    private Label label2;
    private TextBox txbMennyiseg;
    private Label lblMEnnyEgys;
    private Label lblAfa;
    private Label label4;
    private ComboBox cbAfa;
    private Button btnMegse;

    /// <summary>
    /// modosit only chooses the caption of the confirm button ("Módosít" or "Hozzáad"); szt is the
    /// line that every edit is written into.
    /// </summary>
    public ujSzamlaSzamlaTermekekMennyisegModositasa(Penznem penznem, SzamlaTetel szt, bool modosit, double keszlet)
    {
      this._penznem = penznem;
      this.InitializeComponent();
      if (modosit)
        this.btnModosit.Text = "Módosít";
      else
        this.btnModosit.Text = "Hozzáad";
      this.szamlaTetel = szt;
      this.keszlet = keszlet;
      // szamlaTetel and afak must both be assigned before adatokatFrissit runs below, because it
      // reads both.
      this.afak = Adattar.GetAfaKulcsok();
      // The combo holds the bare Mertek numbers in Adattar order, not Afakulcs objects, so
      // getAfaBySzazalek has to map a selection back to its rate.
      foreach (Afakulcs afa in this.afak)
        this.cbAfa.Items.Add(afa.Mertek);
      this.adatokatFrissit();
      this.btnModosit.Focus();
      this.txbTKedvezmeny.Click += new EventHandler(MainWindow.CurrentApp.TxbClickSelect);
      this.txbTListaAr.Click += new EventHandler(MainWindow.CurrentApp.TxbClickSelect);
      this.txbMennyiseg.Click += new EventHandler(MainWindow.CurrentApp.TxbClickSelect);
      // The price box's Leave handler is attached here rather than in InitializeComponent, and it
      // is the only place the price is committed.
      this.txbTListaAr.Leave += new EventHandler(this.txbTListaAr_Leave);
      // Called after btnModosit.Focus, so the quantity box ends up as the selected control.
      this.txbMennyiseg.Select();
    }

    /// <summary>
    /// Example: "1234," is skipped, while "1234,5" is converted with the current culture and stored
    /// through SetBruttoAr.
    /// </summary>
    private void txbTListaAr_Leave(object sender, EventArgs e)
    {
      // Skips an empty box and text ending in a comma (decimal separator typed, no digits yet), so
      // half-typed prices are not parsed.
      if (this.updating || !(this.txbTListaAr.Text != string.Empty) || !(this.txbTListaAr.Text.Substring(this.txbTListaAr.Text.Length - 1, 1) != ","))
        return;
      try
      {
        // The gross price is parsed only when the box loses focus; its TextChanged handler does
        // nothing.
        this.szamlaTetel.SetBruttoAr(Convert.ToDouble(this.txbTListaAr.Text));
        this.adatokatFrissit();
      }
      catch (Exception ex)
      {
        if (!(this.txbTKedvezmeny.Text != string.Empty))
          return;
        MainWindow.HibaUzenet("Hiba történt!\n" + ex.Message);
      }
    }

    /// <summary>
    /// Rereads every displayed value from szamlaTetel, so the boxes show whatever the line now
    /// holds after an edit.
    /// </summary>
    private void adatokatFrissit()
    {
      // Raised before any control is written, because setting Text or SelectedItem fires the
      // TextChanged and SelectedIndexChanged handlers; they return early while this is true
      // instead of writing back into the line.
      this.updating = true;
      this.txbCikkszam.Text = this.szamlaTetel.Tetel.Cikkszam;
      this.lblMEnnyEgys.Text = this.szamlaTetel.Tetel.MennyisegiEgyseg.Nev;
      // Quantity is shown unrounded, unlike the money amounts below.
      this.txbMennyiseg.Text = this.szamlaTetel.Mennyiseg.ToString();
      // Amounts are rounded to the currency's decimal places, e.g. 2 places turns 1234.567 into
      // 1234.57.
      this.txbTNettoAr.Text = Math.Round(this.szamlaTetel.NettoAr, this._penznem.Tizedesjegy).ToString();
      this.txbTListaAr.Text = Math.Round(this.szamlaTetel.BruttoErtek, this._penznem.Tizedesjegy).ToString();
      this.txbTAfaSzazalek.Text = this.szamlaTetel.AfaSzazalek.ToString();
      this.txbTAfaErtek.Text = Math.Round(this.szamlaTetel.AfaErtek, this._penznem.Tizedesjegy).ToString();
      this.txbTTermekDij.Text = this.szamlaTetel.Tetel.Termekdij.ToString();
      // The discount is shown to one decimal, e.g. 12.34 as 12.3, unless the user is typing in
      // that box.
      if (!this.txbTKedvezmeny.Focused)
        this.txbTKedvezmeny.Text = Math.Round(this.szamlaTetel.KedvezmenySzazalek, 1).ToString();
      this.ckbTKedvezmenyTermekdijra.Checked = this.szamlaTetel.KedvezmenyTermekDijraIs;
      // When the line's percentage matches no loaded rate, the combo selection is cleared to null.
      Afakulcs aktAfa = this.getAfaBySzazalek(this.szamlaTetel.AfaSzazalek);
      this.cbAfa.SelectedItem = aktAfa != null ? (object) aktAfa.Mertek : null;
      this.updating = false;
    }

    /// <summary>
    /// Linear search with exact equality; if two rates share a Mertek value, the first in list
    /// order wins.
    /// </summary>
    private Afakulcs getAfaBySzazalek(double p)
    {
      foreach (Afakulcs afa in this.afak)
      {
        // Exact double comparison; returns null when no rate matches.
        if (p == afa.Mertek)
          return afa;
      }
      return null;
    }

    /// <summary>
    /// Also reached from the KeyPress handlers when Enter is typed, and the form's AcceptButton
    /// points here too.
    /// </summary>
    private void btnModosit_Click(object sender, EventArgs e)
    {
      this.DialogResult = DialogResult.OK;
      this.Close();
    }

    private void txbTKedvezmeny_TextChanged(object sender, EventArgs e)
    {
      if (this.updating)
        return;
      try
      {
        this.szamlaTetel.KedvezmenySzazalek = Convert.ToDouble(this.txbTKedvezmeny.Text);
        this.adatokatFrissit();
      }
      catch (Exception ex)
      {
        // A cleared discount box fails conversion without any message.
        if (!(this.txbTKedvezmeny.Text != ""))
          return;
        MainWindow.HibaUzenet("Nem megfelelő kedvezmény érték");
      }
    }

    private void ckbTKedvezmenyTermekdijra_CheckedChanged(object sender, EventArgs e)
    {
      if (this.updating)
        return;
      this.szamlaTetel.KedvezmenyTermekDijraIs = this.ckbTKedvezmenyTermekdijra.Checked;
      this.adatokatFrissit();
    }

    private void txbTListaAr_TextChanged(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Unlike the other change handlers, this one does not call adatokatFrissit, so the derived
    /// amount boxes keep their old values until another edit refreshes them.
    /// </summary>
    private void tbMennyiseg_TextChanged(object sender, EventArgs e)
    {
      if (this.updating)
        return;
      try
      {
        // An empty quantity box counts as quantity 1.
        if (this.txbMennyiseg.Text == "")
        {
          this.szamlaTetel.Mennyiseg = 1.0;
        }
        else
        {
          // When the returned text differs, writing it back raises TextChanged again while
          // updating is false. This handler then runs once more on that text before this pass
          // converts it.
          this.txbMennyiseg.Text = MainWindow.JustDoublePositiveAndNegative(this.txbMennyiseg.Text);
          this.szamlaTetel.Mennyiseg = Convert.ToDouble(this.txbMennyiseg.Text);
        }
      }
      catch (Exception ex)
      {
        MainWindow.HibaUzenet("Nem megfelelő mennyiség");
      }
    }

    private void cbAfa_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (this.updating)
        return;
      try
      {
        // The items are the rates' Mertek values, so the selection is mapped back to its Afakulcs
        // by value.
        this.szamlaTetel.Afa = this.getAfaBySzazalek(Convert.ToDouble(this.cbAfa.SelectedItem));
        this.adatokatFrissit();
      }
      catch (Exception ex)
      {
        MainWindow.HibaUzenet(ex.Message);
      }
    }

    private void tbMennyiseg_KeyPress(object sender, KeyPressEventArgs e)
    {
      // Enter in this box confirms the dialog like the OK button.
      if (e.KeyChar != '\r')
        return;
      this.btnModosit_Click(this, e);
    }

    private void txbTListaAr_KeyPress(object sender, KeyPressEventArgs e)
    {
      if (e.KeyChar != '\r')
        return;
      this.btnModosit_Click(this, e);
    }

    private void txbTKedvezmeny_KeyPress(object sender, KeyPressEventArgs e)
    {
      if (e.KeyChar != '\r')
        return;
      this.btnModosit_Click(this, e);
    }

    /// <summary>
    /// The designer gives this button DialogResult.Cancel and makes it the form's CancelButton, so
    /// Escape ends the dialog the same way.
    /// </summary>
    private void btnMegse_Click(object sender, EventArgs e)
    {
      this.Close();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the layout and wires the TextChanged, KeyPress, CheckedChanged and
    /// SelectedIndexChanged handlers. The read-only boxes (net price, VAT percent and amount,
    /// product fee) and the disabled item-number box are display-only.
    /// </summary>
    private void InitializeComponent()
    {
      this.btnModosit = new System.Windows.Forms.Button();
      this.label1 = new System.Windows.Forms.Label();
      this.txbCikkszam = new System.Windows.Forms.TextBox();
      this.label35 = new System.Windows.Forms.Label();
      this.txbTKedvezmeny = new System.Windows.Forms.TextBox();
      this.txbTTermekDij = new System.Windows.Forms.TextBox();
      this.label32 = new System.Windows.Forms.Label();
      this.ckbTKedvezmenyTermekdijra = new System.Windows.Forms.CheckBox();
      this.txbTNettoAr = new System.Windows.Forms.TextBox();
      this.label13 = new System.Windows.Forms.Label();
      this.label9 = new System.Windows.Forms.Label();
      this.txbTListaAr = new System.Windows.Forms.TextBox();
      this.txbTAfaErtek = new System.Windows.Forms.TextBox();
      this.label11 = new System.Windows.Forms.Label();
      this.label12 = new System.Windows.Forms.Label();
      this.txbTAfaSzazalek = new System.Windows.Forms.TextBox();
      this.label2 = new System.Windows.Forms.Label();
      this.txbMennyiseg = new System.Windows.Forms.TextBox();
      this.lblMEnnyEgys = new System.Windows.Forms.Label();
      this.lblAfa = new System.Windows.Forms.Label();
      this.label4 = new System.Windows.Forms.Label();
      this.cbAfa = new System.Windows.Forms.ComboBox();
      this.btnMegse = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // btnModosit
      // 
      this.btnModosit.Location = new System.Drawing.Point(340, 78);
      this.btnModosit.Name = "btnModosit";
      this.btnModosit.Size = new System.Drawing.Size(97, 28);
      this.btnModosit.TabIndex = 0;
      this.btnModosit.Text = "10";
      this.btnModosit.UseVisualStyleBackColor = true;
      this.btnModosit.Click += new System.EventHandler(this.btnModosit_Click);
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.label1.Location = new System.Drawing.Point(11, 15);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(60, 13);
      this.label1.TabIndex = 1;
      this.label1.Text = "Cikkszám";
      // 
      // txbCikkszam
      // 
      this.txbCikkszam.Enabled = false;
      this.txbCikkszam.Location = new System.Drawing.Point(76, 12);
      this.txbCikkszam.Name = "txbCikkszam";
      this.txbCikkszam.Size = new System.Drawing.Size(141, 20);
      this.txbCikkszam.TabIndex = 1;
      // 
      // label35
      // 
      this.label35.AutoSize = true;
      this.label35.Location = new System.Drawing.Point(11, 164);
      this.label35.Name = "label35";
      this.label35.Size = new System.Drawing.Size(105, 13);
      this.label35.TabIndex = 83;
      this.label35.Text = "Tétel kedvezmény %";
      // 
      // txbTKedvezmeny
      // 
      this.txbTKedvezmeny.Location = new System.Drawing.Point(125, 161);
      this.txbTKedvezmeny.Name = "txbTKedvezmeny";
      this.txbTKedvezmeny.Size = new System.Drawing.Size(36, 20);
      this.txbTKedvezmeny.TabIndex = 2;
      this.txbTKedvezmeny.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.txbTKedvezmeny.TextChanged += new System.EventHandler(this.txbTKedvezmeny_TextChanged);
      this.txbTKedvezmeny.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbTKedvezmeny_KeyPress);
      // 
      // txbTTermekDij
      // 
      this.txbTTermekDij.ForeColor = System.Drawing.SystemColors.WindowText;
      this.txbTTermekDij.Location = new System.Drawing.Point(92, 103);
      this.txbTTermekDij.Name = "txbTTermekDij";
      this.txbTTermekDij.ReadOnly = true;
      this.txbTTermekDij.Size = new System.Drawing.Size(94, 20);
      this.txbTTermekDij.TabIndex = 7;
      this.txbTTermekDij.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // label32
      // 
      this.label32.AutoSize = true;
      this.label32.Location = new System.Drawing.Point(14, 106);
      this.label32.Name = "label32";
      this.label32.Size = new System.Drawing.Size(51, 13);
      this.label32.TabIndex = 82;
      this.label32.Text = "termékdíj";
      // 
      // ckbTKedvezmenyTermekdijra
      // 
      this.ckbTKedvezmenyTermekdijra.AutoSize = true;
      this.ckbTKedvezmenyTermekdijra.Location = new System.Drawing.Point(168, 163);
      this.ckbTKedvezmenyTermekdijra.Name = "ckbTKedvezmenyTermekdijra";
      this.ckbTKedvezmenyTermekdijra.Size = new System.Drawing.Size(129, 17);
      this.ckbTKedvezmenyTermekdijra.TabIndex = 3;
      this.ckbTKedvezmenyTermekdijra.Text = "Kedv. a termékdíjra is";
      this.ckbTKedvezmenyTermekdijra.UseVisualStyleBackColor = true;
      this.ckbTKedvezmenyTermekdijra.CheckedChanged += new System.EventHandler(this.ckbTKedvezmenyTermekdijra_CheckedChanged);
      // 
      // txbTNettoAr
      // 
      this.txbTNettoAr.ForeColor = System.Drawing.SystemColors.WindowText;
      this.txbTNettoAr.Location = new System.Drawing.Point(92, 46);
      this.txbTNettoAr.Name = "txbTNettoAr";
      this.txbTNettoAr.ReadOnly = true;
      this.txbTNettoAr.Size = new System.Drawing.Size(94, 20);
      this.txbTNettoAr.TabIndex = 6;
      this.txbTNettoAr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // label13
      // 
      this.label13.AutoSize = true;
      this.label13.Location = new System.Drawing.Point(167, 137);
      this.label13.Name = "label13";
      this.label13.Size = new System.Drawing.Size(15, 13);
      this.label13.TabIndex = 80;
      this.label13.Text = "%";
      // 
      // label9
      // 
      this.label9.AutoSize = true;
      this.label9.Location = new System.Drawing.Point(12, 49);
      this.label9.Name = "label9";
      this.label9.Size = new System.Drawing.Size(46, 13);
      this.label9.TabIndex = 70;
      this.label9.Text = "Nettó Ár";
      // 
      // txbTListaAr
      // 
      this.txbTListaAr.Location = new System.Drawing.Point(92, 75);
      this.txbTListaAr.Name = "txbTListaAr";
      this.txbTListaAr.Size = new System.Drawing.Size(94, 20);
      this.txbTListaAr.TabIndex = 1;
      this.txbTListaAr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.txbTListaAr.TextChanged += new System.EventHandler(this.txbTListaAr_TextChanged);
      this.txbTListaAr.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbTListaAr_KeyPress);
      // 
      // txbTAfaErtek
      // 
      this.txbTAfaErtek.ForeColor = System.Drawing.SystemColors.WindowText;
      this.txbTAfaErtek.Location = new System.Drawing.Point(190, 134);
      this.txbTAfaErtek.Name = "txbTAfaErtek";
      this.txbTAfaErtek.ReadOnly = true;
      this.txbTAfaErtek.Size = new System.Drawing.Size(78, 20);
      this.txbTAfaErtek.TabIndex = 9;
      this.txbTAfaErtek.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // label11
      // 
      this.label11.AutoSize = true;
      this.label11.Location = new System.Drawing.Point(14, 137);
      this.label11.Name = "label11";
      this.label11.Size = new System.Drawing.Size(108, 13);
      this.label11.TabIndex = 75;
      this.label11.Text = "ÁFA tartalom és érték";
      // 
      // label12
      // 
      this.label12.AutoSize = true;
      this.label12.Location = new System.Drawing.Point(12, 78);
      this.label12.Name = "label12";
      this.label12.Size = new System.Drawing.Size(74, 13);
      this.label12.TabIndex = 78;
      this.label12.Text = "Bruttó (lista) ár";
      // 
      // txbTAfaSzazalek
      // 
      this.txbTAfaSzazalek.ForeColor = System.Drawing.SystemColors.WindowText;
      this.txbTAfaSzazalek.Location = new System.Drawing.Point(128, 134);
      this.txbTAfaSzazalek.Name = "txbTAfaSzazalek";
      this.txbTAfaSzazalek.ReadOnly = true;
      this.txbTAfaSzazalek.Size = new System.Drawing.Size(33, 20);
      this.txbTAfaSzazalek.TabIndex = 8;
      this.txbTAfaSzazalek.Text = "20";
      this.txbTAfaSzazalek.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(270, 14);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(58, 13);
      this.label2.TabIndex = 85;
      this.label2.Text = "Mennyiség";
      // 
      // txbMennyiseg
      // 
      this.txbMennyiseg.Location = new System.Drawing.Point(340, 11);
      this.txbMennyiseg.Name = "txbMennyiseg";
      this.txbMennyiseg.Size = new System.Drawing.Size(78, 20);
      this.txbMennyiseg.TabIndex = 4;
      this.txbMennyiseg.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.txbMennyiseg.TextChanged += new System.EventHandler(this.tbMennyiseg_TextChanged);
      this.txbMennyiseg.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMennyiseg_KeyPress);
      // 
      // lblMEnnyEgys
      // 
      this.lblMEnnyEgys.AutoSize = true;
      this.lblMEnnyEgys.Location = new System.Drawing.Point(424, 15);
      this.lblMEnnyEgys.Name = "lblMEnnyEgys";
      this.lblMEnnyEgys.Size = new System.Drawing.Size(38, 13);
      this.lblMEnnyEgys.TabIndex = 87;
      this.lblMEnnyEgys.Text = "menny";
      // 
      // lblAfa
      // 
      this.lblAfa.AutoSize = true;
      this.lblAfa.Location = new System.Drawing.Point(270, 43);
      this.lblAfa.Name = "lblAfa";
      this.lblAfa.Size = new System.Drawing.Size(23, 13);
      this.lblAfa.TabIndex = 88;
      this.lblAfa.Text = "Áfa";
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Location = new System.Drawing.Point(424, 43);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(15, 13);
      this.label4.TabIndex = 90;
      this.label4.Text = "%";
      // 
      // cbAfa
      // 
      this.cbAfa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbAfa.FormattingEnabled = true;
      this.cbAfa.Location = new System.Drawing.Point(340, 40);
      this.cbAfa.Name = "cbAfa";
      this.cbAfa.Size = new System.Drawing.Size(78, 21);
      this.cbAfa.TabIndex = 5;
      this.cbAfa.SelectedIndexChanged += new System.EventHandler(this.cbAfa_SelectedIndexChanged);
      // 
      // btnMegse
      // 
      this.btnMegse.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnMegse.Location = new System.Drawing.Point(353, 127);
      this.btnMegse.Name = "btnMegse";
      this.btnMegse.Size = new System.Drawing.Size(75, 23);
      this.btnMegse.TabIndex = 91;
      this.btnMegse.Text = "Mégse";
      this.btnMegse.UseVisualStyleBackColor = true;
      this.btnMegse.Click += new System.EventHandler(this.btnMegse_Click);
      // 
      // ujSzamlaSzamlaTermekekMennyisegModositasa
      // 
      this.AcceptButton = this.btnModosit;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnMegse;
      this.ClientSize = new System.Drawing.Size(476, 203);
      this.Controls.Add(this.btnMegse);
      this.Controls.Add(this.cbAfa);
      this.Controls.Add(this.label4);
      this.Controls.Add(this.lblAfa);
      this.Controls.Add(this.lblMEnnyEgys);
      this.Controls.Add(this.txbMennyiseg);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.label35);
      this.Controls.Add(this.txbTKedvezmeny);
      this.Controls.Add(this.txbTTermekDij);
      this.Controls.Add(this.label32);
      this.Controls.Add(this.ckbTKedvezmenyTermekdijra);
      this.Controls.Add(this.txbTNettoAr);
      this.Controls.Add(this.label13);
      this.Controls.Add(this.label9);
      this.Controls.Add(this.txbTListaAr);
      this.Controls.Add(this.txbTAfaErtek);
      this.Controls.Add(this.label11);
      this.Controls.Add(this.label12);
      this.Controls.Add(this.txbTAfaSzazalek);
      this.Controls.Add(this.txbCikkszam);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.btnModosit);
      this.Name = "ujSzamlaSzamlaTermekekMennyisegModositasa";
      this.Text = "Számlatétel módosítása";
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
