/*
 * Shows the warehouses in a read-only grid and lets the user add, modify, delete and export them,
 * and set their display order. The list is fetched from Adattar and bound to the grid through
 * bsRaktarak. A second grid holds one draggable column per warehouse, and saving the order writes
 * each column's on-screen position back as that warehouse's Sorrend. Add, modify, delete and save
 * all end by calling dgwRefresh. That call refetches the list, rebinds it and rebuilds the order
 * columns. The constructor must bind before calling dgwInit, because the column setup needs the
 * bound columns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;

namespace BelsaVia.Ablakok.Beallitas.Torzs
{
  internal class raktarakKezelese : Form
  {
    /// <summary>
    /// Feeds both grids and is replaced on every refresh. The order-save loop walks it, so it has
    /// to match the columns currently in _dgvSorrend.
    /// </summary>
    private List<Raktar> lstRaktarak;
    private IContainer components;
    private Button btnDelete;
    private Button btnAddRaktar;
    private DataGridView dgwRaktarak;
    private Button btnModify;
    private Button btnExport;
    private DataGridView _dgvSorrend;
    private Label _lblSorrend;
    private Button _btnSorrendMentese;
    /// <summary>
    /// The grid stays bound to this one source, so swapping its DataSource is enough to show a
    /// reloaded list.
    /// </summary>
    private readonly BindingSource bsRaktarak = new BindingSource();

    public raktarakKezelese()
    {
      InitializeComponent();
      // dgwRefresh immediately replaces this list using its own filter.
      lstRaktarak = Adattar.GetRaktarak(new RaktarSzuro() { Rejtettet = true });
      bsRaktarak.DataSource = lstRaktarak;
      dgwInit();
      dgwRefresh();
      this.btnAddRaktar.Select();
    }

    private void dgwRefresh()
    {
      lstRaktarak = Adattar.GetRaktarak(new RaktarSzuro() { Bizomanyisat = false, csakHaJogaVanHozza = false, Rejtettet = true, Virtualisat = true });
      bsRaktarak.DataSource = lstRaktarak;
      dgwRaktarak.Update();

      // One column per warehouse, named by its Azonosito, is rebuilt on every refresh; saving the
      // order looks columns up by that name.
      this._dgvSorrend.Columns.Clear();
      foreach (Raktar raktar in lstRaktarak)
      {
        this._dgvSorrend.Columns.Add(raktar.Azonosito.ToString(), raktar.Nev);
      }
    }
    private void dgwInit()
    {
      dgwRaktarak.DataSource = bsRaktarak;
      // Runs after the grid is bound, because these columns exist only once bound.
      dgwRaktarak.Columns["Azonosito"].Visible = false;
      dgwRaktarak.Columns["Nev"].DisplayIndex = 1;
      dgwRaktarak.Columns["Nev"].HeaderText = "Név";
      dgwRaktarak.Columns["Nev"].Width = 120;
      dgwRaktarak.Columns["Megjegyzes"].DisplayIndex = 2;
      dgwRaktarak.Columns["Megjegyzes"].HeaderText = "Megjegyzés";
      dgwRaktarak.Columns["Megjegyzes"].Width = 180;
      dgwRaktarak.Columns["email"].DisplayIndex = 3;
      dgwRaktarak.Columns["email"].HeaderText = "E-mail cím";
      dgwRaktarak.Columns["email"].Width = 180;
      dgwRaktarak.Columns["emailmegjegyzes"].DisplayIndex = 4;
      dgwRaktarak.Columns["emailmegjegyzes"].HeaderText = "E-mail megjegyzés";
      dgwRaktarak.Columns["emailmegjegyzes"].Width = 180;
    }
    private void RaktartFelvesz(object sender, EventArgs e)
    {
      raktarakFelvetele raktarFelvetele = new raktarakFelvetele();
      raktarFelvetele.ShowDialog();
      dgwRefresh();
    }
    private void RaktaratModosit(object sender, EventArgs e)
    {
      // Takes the row of the first selected cell. Its DataBoundItem is the Raktar object from
      // lstRaktarak, and that object is handed to the edit dialog.
      int selectedIndex = this.dgwRaktarak.SelectedCells[0].RowIndex;
      Raktar selraktar = (Raktar)dgwRaktarak.Rows[selectedIndex].DataBoundItem;
      raktarakModosit raktarMod = new raktarakModosit(selraktar);
      raktarMod.ShowDialog();
      dgwRefresh();
    }
    private void RaktartTorol(object sender, EventArgs e)
    {
      // At least one warehouse must always remain.
      if (bsRaktarak.Count > 1)
      {
        // Deletes only if MainWindow.Biztosan returns true. Otherwise nothing changes and no
        // reload happens.
        if (MainWindow.Biztosan())
        {
          int selectedIndex = this.dgwRaktarak.SelectedCells[0].RowIndex;
          // Reads the hidden Azonosito column, which still holds its value.
          int azon = Convert.ToInt32(dgwRaktarak.Rows[selectedIndex].Cells["Azonosito"].Value.ToString());
          try
          {
            Adattar.deleteRaktar(azon);
          }
          catch (ArtException exc)
          {
            MainWindow.HibaUzenet("A törlés nem sikerült:\n" + exc.Message);
          }
          // Reloads even after a failed delete, so the grid matches the stored state.
          this.dgwRefresh();
        }
      } else
      {
        MainWindow.HibaUzenet("Az összes raktárat nem lehet törölni!");
      }
    }

    private void btnExport_Click(object sender, EventArgs e)
    {
      // Passes the grid itself, so the export works from the grid rather than from lstRaktarak.
      MainWindow.ListaExportalasa("raktarak", this.dgwRaktarak);
    }

    private void _btnSorrendMentese_Click(object sender, EventArgs e)
    {
      try
      {
        // Each warehouse is saved separately, so if one fails, those before it stay saved.
        foreach (Raktar raktar in this.lstRaktarak)
        {
          // A warehouse's Sorrend becomes the current on-screen position of its column, found by
          // the Azonosito key. If the column for Azonosito 7 was dragged to the front, its Sorrend
          // is 0.
          raktar.Sorrend = this._dgvSorrend.Columns[raktar.Azonosito.ToString()].DisplayIndex;
          // Writes the whole Raktar object, not just its Sorrend.
          Adattar.modifyRaktar(raktar);
        }
        MainWindow.Sikerult("A sorrendet elmentettük!");
        // Rebuilding the columns adds them again in list order, so display positions restart from
        // that order.
        this.dgwRefresh();
      }
      catch (Exception ex)
      {
        MainWindow.HibaUzenet("A raktárak mentése nem sikerült!\n" + ex.Message);
      }
    }

    /// <summary>
    /// Handling DataError with an empty body stops the grid from showing its default error dialog.
    /// </summary>
    private void dgwRaktarak_DataError(object sender, DataGridViewDataErrorEventArgs e)
    {

    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// AllowUserToOrderColumns on _dgvSorrend lets the user drag columns, which changes the
    /// DisplayIndex values that the order save reads.
    /// </summary>
    private void InitializeComponent()
    {
      this.btnDelete = new Button();
      this.btnAddRaktar = new Button();
      this.dgwRaktarak = new DataGridView();
      this.btnModify = new Button();
      this.btnExport = new Button();
      this._dgvSorrend = new DataGridView();
      this._lblSorrend = new Label();
      this._btnSorrendMentese = new Button();
      ((ISupportInitialize)(this.dgwRaktarak)).BeginInit();
      ((ISupportInitialize)(this._dgvSorrend)).BeginInit();
      this.SuspendLayout();
      // 
      // btnDelete
      // 
      this.btnDelete.Location = new Point(829, 11);
      this.btnDelete.Name = "btnDelete";
      this.btnDelete.Size = new Size(122, 40);
      this.btnDelete.TabIndex = 32;
      this.btnDelete.Text = "Raktár törlése";
      this.btnDelete.UseVisualStyleBackColor = true;
      this.btnDelete.Click += new EventHandler(this.RaktartTorol);
      // 
      // btnAddRaktar
      // 
      this.btnAddRaktar.Location = new Point(829, 103);
      this.btnAddRaktar.Name = "btnAddRaktar";
      this.btnAddRaktar.Size = new Size(122, 40);
      this.btnAddRaktar.TabIndex = 31;
      this.btnAddRaktar.Text = "Új raktár hozzáadása";
      this.btnAddRaktar.UseVisualStyleBackColor = true;
      this.btnAddRaktar.Click += new EventHandler(this.RaktartFelvesz);
      // 
      // dgwRaktarak
      // 
      this.dgwRaktarak.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dgwRaktarak.Location = new Point(12, 12);
      this.dgwRaktarak.Name = "dgwRaktarak";
      this.dgwRaktarak.ReadOnly = true;
      this.dgwRaktarak.Size = new Size(811, 319);
      this.dgwRaktarak.TabIndex = 30;
      this.dgwRaktarak.DataError += new DataGridViewDataErrorEventHandler(this.dgwRaktarak_DataError);
      // 
      // btnModify
      // 
      this.btnModify.Location = new Point(829, 57);
      this.btnModify.Name = "btnModify";
      this.btnModify.Size = new Size(122, 40);
      this.btnModify.TabIndex = 33;
      this.btnModify.Text = "Raktár módosítása";
      this.btnModify.UseVisualStyleBackColor = true;
      this.btnModify.Click += new EventHandler(this.RaktaratModosit);
      // 
      // btnExport
      // 
      this.btnExport.Location = new Point(829, 149);
      this.btnExport.Name = "btnExport";
      this.btnExport.Size = new Size(122, 40);
      this.btnExport.TabIndex = 34;
      this.btnExport.Text = "Lista exportálása";
      this.btnExport.UseVisualStyleBackColor = true;
      this.btnExport.Click += new EventHandler(this.btnExport_Click);
      // 
      // _dgvSorrend
      // 
      this._dgvSorrend.AllowUserToAddRows = false;
      this._dgvSorrend.AllowUserToDeleteRows = false;
      this._dgvSorrend.AllowUserToOrderColumns = true;
      this._dgvSorrend.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this._dgvSorrend.Location = new Point(9, 479);
      this._dgvSorrend.Name = "_dgvSorrend";
      this._dgvSorrend.ReadOnly = true;
      this._dgvSorrend.Size = new Size(1158, 77);
      this._dgvSorrend.TabIndex = 35;
      // 
      // _lblSorrend
      // 
      this._lblSorrend.AutoSize = true;
      this._lblSorrend.Location = new Point(9, 463);
      this._lblSorrend.Name = "_lblSorrend";
      this._lblSorrend.Size = new Size(108, 13);
      this._lblSorrend.TabIndex = 36;
      this._lblSorrend.Text = "Megjelenítési sorrend";
      // 
      // _btnSorrendMentese
      // 
      this._btnSorrendMentese.Location = new Point(9, 562);
      this._btnSorrendMentese.Name = "_btnSorrendMentese";
      this._btnSorrendMentese.Size = new Size(122, 40);
      this._btnSorrendMentese.TabIndex = 37;
      this._btnSorrendMentese.Text = "Sorrend mentése";
      this._btnSorrendMentese.UseVisualStyleBackColor = true;
      this._btnSorrendMentese.Click += new EventHandler(this._btnSorrendMentese_Click);
      // 
      // raktarakKezelese
      // 
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ClientSize = new Size(1270, 676);
      this.Controls.Add(this._btnSorrendMentese);
      this.Controls.Add(this._lblSorrend);
      this.Controls.Add(this._dgvSorrend);
      this.Controls.Add(this.btnExport);
      this.Controls.Add(this.btnModify);
      this.Controls.Add(this.btnDelete);
      this.Controls.Add(this.btnAddRaktar);
      this.Controls.Add(this.dgwRaktarak);
      this.Name = "raktarakKezelese";
      this.StartPosition = FormStartPosition.CenterScreen;
      this.Text = "Raktárak kezelése";
      ((ISupportInitialize)(this.dgwRaktarak)).EndInit();
      ((ISupportInitialize)(this._dgvSorrend)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
