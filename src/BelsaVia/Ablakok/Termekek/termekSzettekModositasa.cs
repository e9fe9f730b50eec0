/*
 * Edit window for one product set. It loads the set's name, active flag and either its fixed price
 * or its discount percent into the controls. A grid lists the set's products, with an extra
 * quantity column filled on demand from the set's product-to-quantity dictionary. Saving writes
 * the controls back onto the same TermekSzett object and then persists it through
 * Adattar.ModifyTermekSzett. Deleting calls Adattar.DeleteSzett and closes the form only when that
 * call succeeds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;

namespace BelsaVia.Ablakok.Termekek;

internal class termekSzettekModositasa : Form
{
    /// <summary>
    /// The object is edited in place. btnSzettMentes_Click assigns its properties directly, and the
    /// grid reads quantities from its Termekek dictionary.
    /// </summary>
    private readonly TermekSzett termekSzett;

    public termekSzettekModositasa(TermekSzett termekSzett)
    {
        InitializeComponent();
        this.termekSzett = termekSzett;

        ckbActive.Checked = termekSzett.Aktiv;

        txbSzettMegnevezes.Text = termekSzett.Nev;
        // Only the field for the active pricing mode is filled; the other text box stays empty.
        if (termekSzett.Fixaras)
        {
            rbSzettFixAras.Checked = true;
            txbSzettFixAr.Text = termekSzett.Fixar.ToString();
        }
        else
        {
            rbSzettSzazalekos.Checked = true;
            txbSzettSzazalek.Text = termekSzett.KedvezmenySzazalek.ToString();
        }

        // The grid rows are a new list made from the dictionary's keys, one row per product in the
        // set.
        termekDgw1.InitFront(new List<Termek>(termekSzett.Termekek.Keys), this,
            termekDgw1.Location, termekDgw1.Size, false, false, true);
        termekDgw1.Columns.Add("Mennyiseg", "Mennyiség");
        // The column is added after InitFront and then moved to display position 0, so the
        // quantity appears as the first visible column.
        termekDgw1.Columns["Mennyiseg"].DisplayIndex = 0;
        termekDgw1.CellValueNeeded += termekDgw1_CellValueNeeded;
    }

    /// <summary>
    /// Only the Mennyiseg column is handled here; other column names fall through the switch
    /// without setting a value.
    /// </summary>
    private void termekDgw1_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
    {
        var columnName = termekDgw1.Columns[e.ColumnIndex].Name;
        switch (columnName)
        {
            case "Mennyiseg":
                e.Value = getSzettTermekMennyisege((Termek) termekDgw1.Rows[e.RowIndex].DataBoundItem);
                break;
        }
    }

    /// <summary>
    /// Scans the keys comparing with == and returns the matching dictionary value. A product that
    /// is not in the set yields 0. For example, with {A: 2, B: 5}, asking for B returns 5.
    /// </summary>
    private object getSzettTermekMennyisege(Termek termek)
    {
        foreach (var item in termekSzett.Termekek.Keys)
            if (item == termek)
                return termekSzett.Termekek[item];
        return 0;
    }

    private void btnSzettTorlese_Click(object sender, EventArgs e)
    {
        try
        {
            // On failure the message is shown and the form stays open, so the user can retry.
            Adattar.DeleteSzett(termekSzett);
            MainWindow.Sikerult("A termékszett törlése sikerült!");
            Close();
        }
        catch (Exception exc)
        {
            MainWindow.HibaUzenet("A termékszett törlése nem sikerült!\n" + exc.Message);
        }
    }

    private void btnSzettMentes_Click(object sender, EventArgs e)
    {
        try
        {
            // Name and Aktiv are assigned before the price text is parsed. A parse failure
            // therefore leaves them changed on the in-memory object, and ModifyTermekSzett is not
            // reached.
            termekSzett.Nev = txbSzettMegnevezes.Text;
            termekSzett.Aktiv = ckbActive.Checked;

            if (rbSzettFixAras.Checked)
            {
                termekSzett.Fixaras = true;
                termekSzett.Fixar = Convert.ToDouble(txbSzettFixAr.Text);
            }
            else
            {
                termekSzett.Fixaras = false;
                termekSzett.KedvezmenySzazalek = Convert.ToDouble(txbSzettSzazalek.Text);
            }

            // The form stays open after a successful save; only deletion closes it.
            Adattar.ModifyTermekSzett(termekSzett);
            MainWindow.Sikerult("A szett módosítása sikerült!");
        }
        catch (Exception exc)
        {
            MainWindow.HibaUzenet("Hiba történt!\n" + exc.Message);
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null) components.Dispose();
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code Windows

    private IContainer components;

    private Panel panel1;
    private Panel panel2;
    private GroupBox groupBox2;
    private Button btnSzettMentes;
    /// <summary>
    /// Disabled in the designer, so the name written back on save is the one loaded in the
    /// constructor.
    /// </summary>
    private TextBox txbSzettMegnevezes;
    private Label label25;
    private Label label22;
    private Label label23;
    private RadioButton rbSzettFixAras;
    private RadioButton rbSzettSzazalekos;
    private TextBox txbSzettSzazalek;
    private TextBox txbSzettFixAr;
    private Button btnSzettTorlese;
    private TermekDgw termekDgw1;
    private Button btnMegse;
    private CheckBox ckbActive;

    private void InitializeComponent()
    {
        this.panel1 = new System.Windows.Forms.Panel();
        this.btnSzettMentes = new System.Windows.Forms.Button();
        this.btnMegse = new System.Windows.Forms.Button();
        this.groupBox2 = new System.Windows.Forms.GroupBox();
        this.txbSzettMegnevezes = new System.Windows.Forms.TextBox();
        this.label25 = new System.Windows.Forms.Label();
        this.label22 = new System.Windows.Forms.Label();
        this.label23 = new System.Windows.Forms.Label();
        this.rbSzettFixAras = new System.Windows.Forms.RadioButton();
        this.rbSzettSzazalekos = new System.Windows.Forms.RadioButton();
        this.txbSzettSzazalek = new System.Windows.Forms.TextBox();
        this.txbSzettFixAr = new System.Windows.Forms.TextBox();
        this.btnSzettTorlese = new System.Windows.Forms.Button();
        this.panel2 = new System.Windows.Forms.Panel();
        this.termekDgw1 = new BelsaVia.Alaposztalyok.TermekDgw();
        this.ckbActive = new System.Windows.Forms.CheckBox();
        this.panel1.SuspendLayout();
        this.groupBox2.SuspendLayout();
        this.panel2.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.termekDgw1)).BeginInit();
        this.SuspendLayout();
        // 
        // panel1
        // 
        this.panel1.Controls.Add(this.btnSzettMentes);
        this.panel1.Controls.Add(this.btnMegse);
        this.panel1.Controls.Add(this.groupBox2);
        this.panel1.Controls.Add(this.btnSzettTorlese);
        this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
        this.panel1.Location = new System.Drawing.Point(0, 0);
        this.panel1.Name = "panel1";
        this.panel1.Size = new System.Drawing.Size(253, 580);
        this.panel1.TabIndex = 0;
        // 
        // btnSzettMentes
        // 
        this.btnSzettMentes.Location = new System.Drawing.Point(12, 135);
        this.btnSzettMentes.Name = "btnSzettMentes";
        this.btnSzettMentes.Size = new System.Drawing.Size(75, 23);
        this.btnSzettMentes.TabIndex = 21;
        this.btnSzettMentes.Text = "Mentés";
        this.btnSzettMentes.UseVisualStyleBackColor = true;
        this.btnSzettMentes.Click += new System.EventHandler(this.btnSzettMentes_Click);
        // 
        // btnMegse
        // 
        this.btnMegse.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.btnMegse.Location = new System.Drawing.Point(167, 165);
        this.btnMegse.Name = "btnMegse";
        this.btnMegse.Size = new System.Drawing.Size(75, 23);
        this.btnMegse.TabIndex = 22;
        this.btnMegse.Text = "Mégse";
        this.btnMegse.UseVisualStyleBackColor = true;
        // 
        // groupBox2
        // 
        this.groupBox2.Controls.Add(this.ckbActive);
        this.groupBox2.Controls.Add(this.txbSzettMegnevezes);
        this.groupBox2.Controls.Add(this.label25);
        this.groupBox2.Controls.Add(this.label22);
        this.groupBox2.Controls.Add(this.label23);
        this.groupBox2.Controls.Add(this.rbSzettFixAras);
        this.groupBox2.Controls.Add(this.rbSzettSzazalekos);
        this.groupBox2.Controls.Add(this.txbSzettSzazalek);
        this.groupBox2.Controls.Add(this.txbSzettFixAr);
        this.groupBox2.Location = new System.Drawing.Point(12, 12);
        this.groupBox2.Name = "groupBox2";
        this.groupBox2.Size = new System.Drawing.Size(230, 117);
        this.groupBox2.TabIndex = 22;
        this.groupBox2.TabStop = false;
        this.groupBox2.Text = "Szett adatai";
        // 
        // txbSzettMegnevezes
        // 
        this.txbSzettMegnevezes.Enabled = false;
        this.txbSzettMegnevezes.Location = new System.Drawing.Point(111, 19);
        this.txbSzettMegnevezes.Name = "txbSzettMegnevezes";
        this.txbSzettMegnevezes.Size = new System.Drawing.Size(100, 20);
        this.txbSzettMegnevezes.TabIndex = 20;
        // 
        // label25
        // 
        this.label25.AutoSize = true;
        this.label25.Location = new System.Drawing.Point(10, 22);
        this.label25.Name = "label25";
        this.label25.Size = new System.Drawing.Size(68, 13);
        this.label25.TabIndex = 19;
        this.label25.Text = "Megnevezés";
        // 
        // label22
        // 
        this.label22.AutoSize = true;
        this.label22.Location = new System.Drawing.Point(211, 72);
        this.label22.Name = "label22";
        this.label22.Size = new System.Drawing.Size(16, 13);
        this.label22.TabIndex = 16;
        this.label22.Text = "Ft";
        // 
        // label23
        // 
        this.label23.AutoSize = true;
        this.label23.Location = new System.Drawing.Point(211, 49);
        this.label23.Name = "label23";
        this.label23.Size = new System.Drawing.Size(15, 13);
        this.label23.TabIndex = 15;
        this.label23.Text = "%";
        // 
        // rbSzettFixAras
        // 
        this.rbSzettFixAras.AutoSize = true;
        this.rbSzettFixAras.Location = new System.Drawing.Point(13, 70);
        this.rbSzettFixAras.Name = "rbSzettFixAras";
        this.rbSzettFixAras.Size = new System.Drawing.Size(97, 17);
        this.rbSzettFixAras.TabIndex = 14;
        this.rbSzettFixAras.Text = "Fix áras (bruttó)";
        this.rbSzettFixAras.UseVisualStyleBackColor = true;
        // 
        // rbSzettSzazalekos
        // 
        this.rbSzettSzazalekos.AutoSize = true;
        this.rbSzettSzazalekos.Checked = true;
        this.rbSzettSzazalekos.Location = new System.Drawing.Point(13, 47);
        this.rbSzettSzazalekos.Name = "rbSzettSzazalekos";
        this.rbSzettSzazalekos.Size = new System.Drawing.Size(79, 17);
        this.rbSzettSzazalekos.TabIndex = 13;
        this.rbSzettSzazalekos.TabStop = true;
        this.rbSzettSzazalekos.Text = "Százalékos";
        this.rbSzettSzazalekos.UseVisualStyleBackColor = true;
        // 
        // txbSzettSzazalek
        // 
        this.txbSzettSzazalek.Location = new System.Drawing.Point(111, 46);
        this.txbSzettSzazalek.Name = "txbSzettSzazalek";
        this.txbSzettSzazalek.Size = new System.Drawing.Size(100, 20);
        this.txbSzettSzazalek.TabIndex = 12;
        // 
        // txbSzettFixAr
        // 
        this.txbSzettFixAr.Location = new System.Drawing.Point(111, 69);
        this.txbSzettFixAr.Name = "txbSzettFixAr";
        this.txbSzettFixAr.Size = new System.Drawing.Size(100, 20);
        this.txbSzettFixAr.TabIndex = 11;
        // 
        // btnSzettTorlese
        // 
        this.btnSzettTorlese.Location = new System.Drawing.Point(141, 133);
        this.btnSzettTorlese.Name = "btnSzettTorlese";
        this.btnSzettTorlese.Size = new System.Drawing.Size(101, 26);
        this.btnSzettTorlese.TabIndex = 21;
        this.btnSzettTorlese.Text = "Szett törlése";
        this.btnSzettTorlese.UseVisualStyleBackColor = true;
        this.btnSzettTorlese.Click += new System.EventHandler(this.btnSzettTorlese_Click);
        // 
        // panel2
        // 
        this.panel2.Controls.Add(this.termekDgw1);
        this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panel2.Location = new System.Drawing.Point(253, 0);
        this.panel2.Name = "panel2";
        this.panel2.Size = new System.Drawing.Size(717, 580);
        this.panel2.TabIndex = 1;
        // 
        // termekDgw1
        // 
        this.termekDgw1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.termekDgw1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.termekDgw1.Location = new System.Drawing.Point(0, 0);
        this.termekDgw1.Name = "termekDgw1";
        this.termekDgw1.ReadOnly = true;
        this.termekDgw1.Size = new System.Drawing.Size(717, 580);
        this.termekDgw1.TabIndex = 0;
        // 
        // ckbActive
        // 
        this.ckbActive.AutoSize = true;
        this.ckbActive.Location = new System.Drawing.Point(13, 94);
        this.ckbActive.Name = "ckbActive";
        this.ckbActive.Size = new System.Drawing.Size(52, 17);
        this.ckbActive.TabIndex = 21;
        this.ckbActive.Text = "Aktív";
        this.ckbActive.UseVisualStyleBackColor = true;
        // 
        // termekSzettekModositasa
        // 
        this.AcceptButton = this.btnSzettMentes;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.btnMegse;
        this.ClientSize = new System.Drawing.Size(970, 580);
        this.Controls.Add(this.panel2);
        this.Controls.Add(this.panel1);
        this.Name = "termekSzettekModositasa";
        this.Text = "termekSzettekModositasa";
        this.panel1.ResumeLayout(false);
        this.groupBox2.ResumeLayout(false);
        this.groupBox2.PerformLayout();
        this.panel2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.termekDgw1)).EndInit();
        this.ResumeLayout(false);

    }

    #endregion
}
