using System.ComponentModel;
using System.Windows.Forms;
using BelsaVia.Controls;

namespace BelsaVia.Ablakok.Partnerek {
internal partial class partnerekKeresese
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BelsaVia.Ablakok.Partnerek.partnerekKeresese));
            this.panel1 = new System.Windows.Forms.Panel();
            this.gpCsoportok = new System.Windows.Forms.GroupBox();
            this.rbCsoportbolEltavolitas = new System.Windows.Forms.RadioButton();
            this.rbCsoporthozHozzaadas = new System.Windows.Forms.RadioButton();
            this.gpMuveletEldontese = new System.Windows.Forms.GroupBox();
            this.rbMuveletEltavolitasa = new System.Windows.Forms.RadioButton();
            this.rbMuveletHozzaadasa = new System.Windows.Forms.RadioButton();
            this.cbArkategoria = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.ckblMuvelet = new System.Windows.Forms.CheckedListBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.ckblCsoportok = new System.Windows.Forms.CheckedListBox();
            this.btnModositAdatokat = new System.Windows.Forms.Button();
            this.panelKereses = new System.Windows.Forms.Panel();
            this._lblTerkep = new System.Windows.Forms.Label();
            this._btnTerkep = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.gpCsoportok.SuspendLayout();
            this.gpMuveletEldontese.SuspendLayout();
            this.panelKereses.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.gpCsoportok);
            this.panel1.Controls.Add(this.gpMuveletEldontese);
            this.panel1.Controls.Add(this.cbArkategoria);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.ckblMuvelet);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.ckblCsoportok);
            this.panel1.Controls.Add(this.btnModositAdatokat);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 355);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1357, 134);
            this.panel1.TabIndex = 142;
            this.panel1.Visible = false;
            // 
            // gpCsoportok
            // 
            this.gpCsoportok.Controls.Add(this.rbCsoportbolEltavolitas);
            this.gpCsoportok.Controls.Add(this.rbCsoporthozHozzaadas);
            this.gpCsoportok.Location = new System.Drawing.Point(504, 7);
            this.gpCsoportok.Name = "gpCsoportok";
            this.gpCsoportok.Size = new System.Drawing.Size(127, 61);
            this.gpCsoportok.TabIndex = 148;
            this.gpCsoportok.TabStop = false;
            this.gpCsoportok.Text = "Csoportok";
            // 
            // rbCsoportbolEltavolitas
            // 
            this.rbCsoportbolEltavolitas.AutoSize = true;
            this.rbCsoportbolEltavolitas.Location = new System.Drawing.Point(6, 38);
            this.rbCsoportbolEltavolitas.Name = "rbCsoportbolEltavolitas";
            this.rbCsoportbolEltavolitas.Size = new System.Drawing.Size(81, 17);
            this.rbCsoportbolEltavolitas.TabIndex = 1;
            this.rbCsoportbolEltavolitas.Text = "Eltávolítása";
            this.rbCsoportbolEltavolitas.UseVisualStyleBackColor = true;
            // 
            // rbCsoporthozHozzaadas
            // 
            this.rbCsoporthozHozzaadas.AutoSize = true;
            this.rbCsoporthozHozzaadas.Checked = true;
            this.rbCsoporthozHozzaadas.Location = new System.Drawing.Point(6, 19);
            this.rbCsoporthozHozzaadas.Name = "rbCsoporthozHozzaadas";
            this.rbCsoporthozHozzaadas.Size = new System.Drawing.Size(84, 17);
            this.rbCsoporthozHozzaadas.TabIndex = 0;
            this.rbCsoporthozHozzaadas.TabStop = true;
            this.rbCsoporthozHozzaadas.Text = "Hozzáadása";
            this.rbCsoporthozHozzaadas.UseVisualStyleBackColor = true;
            // 
            // gpMuveletEldontese
            // 
            this.gpMuveletEldontese.Controls.Add(this.rbMuveletEltavolitasa);
            this.gpMuveletEldontese.Controls.Add(this.rbMuveletHozzaadasa);
            this.gpMuveletEldontese.Location = new System.Drawing.Point(150, 7);
            this.gpMuveletEldontese.Name = "gpMuveletEldontese";
            this.gpMuveletEldontese.Size = new System.Drawing.Size(127, 61);
            this.gpMuveletEldontese.TabIndex = 147;
            this.gpMuveletEldontese.TabStop = false;
            this.gpMuveletEldontese.Text = "Művelet";
            // 
            // rbMuveletEltavolitasa
            // 
            this.rbMuveletEltavolitasa.AutoSize = true;
            this.rbMuveletEltavolitasa.Location = new System.Drawing.Point(6, 38);
            this.rbMuveletEltavolitasa.Name = "rbMuveletEltavolitasa";
            this.rbMuveletEltavolitasa.Size = new System.Drawing.Size(81, 17);
            this.rbMuveletEltavolitasa.TabIndex = 1;
            this.rbMuveletEltavolitasa.Text = "Eltávolítása";
            this.rbMuveletEltavolitasa.UseVisualStyleBackColor = true;
            // 
            // rbMuveletHozzaadasa
            // 
            this.rbMuveletHozzaadasa.AutoSize = true;
            this.rbMuveletHozzaadasa.Checked = true;
            this.rbMuveletHozzaadasa.Location = new System.Drawing.Point(6, 19);
            this.rbMuveletHozzaadasa.Name = "rbMuveletHozzaadasa";
            this.rbMuveletHozzaadasa.Size = new System.Drawing.Size(84, 17);
            this.rbMuveletHozzaadasa.TabIndex = 0;
            this.rbMuveletHozzaadasa.TabStop = true;
            this.rbMuveletHozzaadasa.Text = "Hozzáadása";
            this.rbMuveletHozzaadasa.UseVisualStyleBackColor = true;
            // 
            // cbArkategoria
            // 
            this.cbArkategoria.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbArkategoria.FormattingEnabled = true;
            this.cbArkategoria.Location = new System.Drawing.Point(702, 23);
            this.cbArkategoria.Name = "cbArkategoria";
            this.cbArkategoria.Size = new System.Drawing.Size(160, 21);
            this.cbArkategoria.TabIndex = 19;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 13);
            this.label2.TabIndex = 146;
            this.label2.Text = "Művelet";
            // 
            // ckblMuvelet
            // 
            this.ckblMuvelet.CheckOnClick = true;
            this.ckblMuvelet.FormattingEnabled = true;
            this.ckblMuvelet.Location = new System.Drawing.Point(15, 23);
            this.ckblMuvelet.Name = "ckblMuvelet";
            this.ckblMuvelet.Size = new System.Drawing.Size(129, 109);
            this.ckblMuvelet.TabIndex = 17;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(699, 7);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(61, 13);
            this.label4.TabIndex = 143;
            this.label4.Text = "Árkategória";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(307, 7);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(55, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Csoportok";
            // 
            // ckblCsoportok
            // 
            this.ckblCsoportok.CheckOnClick = true;
            this.ckblCsoportok.FormattingEnabled = true;
            this.ckblCsoportok.Location = new System.Drawing.Point(310, 22);
            this.ckblCsoportok.Name = "ckblCsoportok";
            this.ckblCsoportok.Size = new System.Drawing.Size(188, 109);
            this.ckblCsoportok.TabIndex = 18;
            // 
            // btnModositAdatokat
            // 
            this.btnModositAdatokat.Location = new System.Drawing.Point(765, 73);
            this.btnModositAdatokat.Name = "btnModositAdatokat";
            this.btnModositAdatokat.Size = new System.Drawing.Size(97, 49);
            this.btnModositAdatokat.TabIndex = 20;
            this.btnModositAdatokat.Text = "Módosít";
            this.btnModositAdatokat.UseVisualStyleBackColor = true;
            this.btnModositAdatokat.Click += new System.EventHandler(this.btnModositAdatokat_Click);
            // 
            // panelKereses
            // 
            this.panelKereses.Controls.Add(this._lblTerkep);
            this.panelKereses.Controls.Add(this._btnTerkep);
            this.panelKereses.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelKereses.Location = new System.Drawing.Point(0, 0);
            this.panelKereses.Name = "panelKereses";
            this.panelKereses.Size = new System.Drawing.Size(1357, 145);
            this.panelKereses.TabIndex = 143;
            // 
            // _lblTerkep
            // 
            this._lblTerkep.AutoSize = true;
            this._lblTerkep.Location = new System.Drawing.Point(1104, 65);
            this._lblTerkep.Name = "_lblTerkep";
            this._lblTerkep.Size = new System.Drawing.Size(41, 13);
            this._lblTerkep.TabIndex = 399;
            this._lblTerkep.Text = "Térkép";
            // 
            // _btnTerkep
            // 
            this._btnTerkep.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_btnTerkep.BackgroundImage")));
            this._btnTerkep.Location = new System.Drawing.Point(1100, 12);
            this._btnTerkep.Name = "_btnTerkep";
            this._btnTerkep.Size = new System.Drawing.Size(49, 50);
            this._btnTerkep.TabIndex = 398;
            this._btnTerkep.UseVisualStyleBackColor = true;
            this._btnTerkep.Click += new System.EventHandler(this.BtnTerkepClick);
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 145);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1357, 210);
            this.panel3.TabIndex = 142;
            // 
            // partnerekKeresese
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1357, 489);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panelKereses);
            this.Controls.Add(this.panel1);
            this.Name = "partnerekKeresese";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Partnerek";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.gpCsoportok.ResumeLayout(false);
            this.gpCsoportok.PerformLayout();
            this.gpMuveletEldontese.ResumeLayout(false);
            this.gpMuveletEldontese.PerformLayout();
            this.panelKereses.ResumeLayout(false);
            this.panelKereses.PerformLayout();
            this.ResumeLayout(false);

        }

    #endregion
    private Panel panel1;
    private Label label3;
    private CheckedListBox ckblCsoportok;
    private Button btnModositAdatokat;
    private Label label4;
    private CheckedListBox ckblMuvelet;
    private Label label2;
    private ComboBox cbArkategoria;
    private Panel panelKereses;
    private Panel panel3;
    protected PartnerekKeresese partnerekKeresese1;
    private GroupBox gpMuveletEldontese;
    private RadioButton rbMuveletEltavolitasa;
    private RadioButton rbMuveletHozzaadasa;
    private GroupBox gpCsoportok;
    private RadioButton rbCsoportbolEltavolitas;
    private RadioButton rbCsoporthozHozzaadas;
    private Label _lblTerkep;
    private Button _btnTerkep;
}
}
