/*
 * Dialog that collects a quantity and a note for reducing one product's stock in one warehouse,
 * and hands the result back through the tetel field. The constructor rejects products without a
 * non-negative stock entry for that warehouse and shows that stock. The quantity box's change
 * handler then uses the shown stock as its upper limit. Clicking Hozzáad parses the quantity,
 * builds the item and closes with DialogResult.OK, so callers should read tetel only after an OK
 * result.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;

namespace BelsaVia.Ablakok.Termekek;

internal class selejtezesHozzaadas : Form
{
    private readonly Termek termek;
    /// <summary>
    /// Assigned only in btnHozzaad_Click just before the dialog closes with OK; it remains null if
    /// the dialog is closed any other way.
    /// </summary>
    internal TermekKeszletCsokkentesTetel tetel;
    private IContainer components;
    private Button btnHozzaad;

    private TextBox txbMegjegyzes;

    private TextBox txbMennyiseg;

    private Label lblMennyiseg;

    private Label lblMegjegyzes;

    private Label lblTermek;

    private TextBox txbTermek;
    private Label lblMennyisegiEgyseg;
    private TextBox txbRaktarbanLevoMennyiseg;

    public selejtezesHozzaadas(Termek termek, Raktar raktar)
    {
        InitializeComponent();
        this.termek = termek;
        var keszlet = termek.Keszletek;
        // A missing key or a negative stock throws before any field is filled, but a stock of
        // exactly zero passes.
        if (!keszlet.ContainsKey(raktar) || keszlet[raktar] < 0)
            throw new Exception("A termékből nincs pozitív készlet raktáron!");

        lblMennyisegiEgyseg.Text = termek.MennyisegiEgyseg.Nev;

        txbTermek.Text = termek.Megnevezes;
        // The stock is stored as text here and parsed back in txbMennyiseg_TextChanged to serve as
        // the quantity limit.
        txbRaktarbanLevoMennyiseg.Text = termek.Keszletek[raktar].ToString();
        // With less than one unit in stock, for example 0.5, the box keeps its designer default of
        // "0".
        if (termek.Keszletek[raktar] >= 1) txbMennyiseg.Text = "1";

        txbMennyiseg.Select();
    }

    private void txbMennyiseg_TextChanged(object sender, EventArgs e)
    {
        txbMennyiseg.Text = MainWindow.JustDoublePositive(txbMennyiseg.Text);
        // Example: with 12 in stock, typing 15 shows the error and resets the box. Assigning "0"
        // raises TextChanged again, and that pass succeeds because 0 never exceeds a non-negative
        // stock.
        if (Convert.ToDouble(txbMennyiseg.Text) > Convert.ToDouble(txbRaktarbanLevoMennyiseg.Text))
        {
            MainWindow.HibaUzenet("Nincs ennyi raktáron lévő készlet!");
            txbMennyiseg.Text = "0";
        }
    }

    private void btnHozzaad_Click(object sender, EventArgs e)
    {
        double tmpMennyiseg;
        try
        {
            tmpMennyiseg = Convert.ToDouble(txbMennyiseg.Text);
        }
        catch (Exception)
        {
            MainWindow.HibaUzenet("A tételhez tartozó mennyiséget töltse ki helyesen!\n");
            return;
        }

        // The warehouse is not passed to the item; only the product, the parsed quantity and the
        // note are.
        tetel = new TermekKeszletCsokkentesTetel(termek, tmpMennyiseg, txbMegjegyzes.Text);
        DialogResult = DialogResult.OK;
        Close();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null) components.Dispose();
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.btnHozzaad = new System.Windows.Forms.Button();
        this.txbMegjegyzes = new System.Windows.Forms.TextBox();
        this.txbMennyiseg = new System.Windows.Forms.TextBox();
        this.lblMennyiseg = new System.Windows.Forms.Label();
        this.lblMegjegyzes = new System.Windows.Forms.Label();
        this.lblTermek = new System.Windows.Forms.Label();
        this.txbTermek = new System.Windows.Forms.TextBox();
        this.lblMennyisegiEgyseg = new System.Windows.Forms.Label();
        this.txbRaktarbanLevoMennyiseg = new System.Windows.Forms.TextBox();
        this.SuspendLayout();
        // 
        // btnHozzaad
        // 
        this.btnHozzaad.Location = new System.Drawing.Point(129, 89);
        this.btnHozzaad.Name = "btnHozzaad";
        this.btnHozzaad.Size = new System.Drawing.Size(75, 23);
        this.btnHozzaad.TabIndex = 0;
        this.btnHozzaad.Text = "Hozzáad";
        this.btnHozzaad.UseVisualStyleBackColor = true;
        this.btnHozzaad.Click += new System.EventHandler(this.btnHozzaad_Click);
        // 
        // txbMegjegyzes
        // 
        this.txbMegjegyzes.Location = new System.Drawing.Point(82, 63);
        this.txbMegjegyzes.Name = "txbMegjegyzes";
        this.txbMegjegyzes.Size = new System.Drawing.Size(244, 20);
        this.txbMegjegyzes.TabIndex = 1;
        // 
        // txbMennyiseg
        // 
        this.txbMennyiseg.Location = new System.Drawing.Point(82, 37);
        this.txbMennyiseg.Name = "txbMennyiseg";
        this.txbMennyiseg.Size = new System.Drawing.Size(100, 20);
        this.txbMennyiseg.TabIndex = 2;
        this.txbMennyiseg.Text = "0";
        this.txbMennyiseg.TextChanged += new System.EventHandler(this.txbMennyiseg_TextChanged);
        // 
        // lblMennyiseg
        // 
        this.lblMennyiseg.AutoSize = true;
        this.lblMennyiseg.Location = new System.Drawing.Point(12, 40);
        this.lblMennyiseg.Name = "lblMennyiseg";
        this.lblMennyiseg.Size = new System.Drawing.Size(58, 13);
        this.lblMennyiseg.TabIndex = 3;
        this.lblMennyiseg.Text = "Mennyiség";
        // 
        // lblMegjegyzes
        // 
        this.lblMegjegyzes.AutoSize = true;
        this.lblMegjegyzes.Location = new System.Drawing.Point(12, 66);
        this.lblMegjegyzes.Name = "lblMegjegyzes";
        this.lblMegjegyzes.Size = new System.Drawing.Size(63, 13);
        this.lblMegjegyzes.TabIndex = 4;
        this.lblMegjegyzes.Text = "Megjegyzés";
        // 
        // lblTermek
        // 
        this.lblTermek.AutoSize = true;
        this.lblTermek.Location = new System.Drawing.Point(12, 19);
        this.lblTermek.Name = "lblTermek";
        this.lblTermek.Size = new System.Drawing.Size(43, 13);
        this.lblTermek.TabIndex = 5;
        this.lblTermek.Text = "Termék";
        // 
        // txbTermek
        // 
        this.txbTermek.Location = new System.Drawing.Point(82, 11);
        this.txbTermek.Name = "txbTermek";
        this.txbTermek.ReadOnly = true;
        this.txbTermek.Size = new System.Drawing.Size(244, 20);
        this.txbTermek.TabIndex = 6;
        // 
        // lblMennyisegiEgyseg
        // 
        this.lblMennyisegiEgyseg.AutoSize = true;
        this.lblMennyisegiEgyseg.Location = new System.Drawing.Point(188, 40);
        this.lblMennyisegiEgyseg.Name = "lblMennyisegiEgyseg";
        this.lblMennyisegiEgyseg.Size = new System.Drawing.Size(35, 13);
        this.lblMennyisegiEgyseg.TabIndex = 7;
        this.lblMennyisegiEgyseg.Text = "label1";
        // 
        // txbRaktarbanLevoMennyiseg
        // 
        this.txbRaktarbanLevoMennyiseg.Location = new System.Drawing.Point(243, 37);
        this.txbRaktarbanLevoMennyiseg.Name = "txbRaktarbanLevoMennyiseg";
        this.txbRaktarbanLevoMennyiseg.ReadOnly = true;
        this.txbRaktarbanLevoMennyiseg.Size = new System.Drawing.Size(83, 20);
        this.txbRaktarbanLevoMennyiseg.TabIndex = 8;
        // 
        // selejtezesHozzaadas
        // 
        this.AcceptButton = this.btnHozzaad;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(338, 117);
        this.Controls.Add(this.txbRaktarbanLevoMennyiseg);
        this.Controls.Add(this.lblMennyisegiEgyseg);
        this.Controls.Add(this.txbTermek);
        this.Controls.Add(this.lblTermek);
        this.Controls.Add(this.lblMegjegyzes);
        this.Controls.Add(this.lblMennyiseg);
        this.Controls.Add(this.txbMennyiseg);
        this.Controls.Add(this.txbMegjegyzes);
        this.Controls.Add(this.btnHozzaad);
        this.Name = "selejtezesHozzaadas";
        this.Text = "Tétel hozzáadása";
        this.ResumeLayout(false);
        this.PerformLayout();

    }
}
