namespace BelsaVia.Ablakok.EgyebMuveletek.CsomagExport2
{
    partial class Csomagexport2
    {
        private System.ComponentModel.IContainer components = null;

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
            this._panelTop = new System.Windows.Forms.Panel();
            this._lblBeolvasas = new System.Windows.Forms.Label();
            this._txbBeolvasas = new System.Windows.Forms.TextBox();
            this._btnHozzaadas = new System.Windows.Forms.Button();
            this._btnTorles = new System.Windows.Forms.Button();
            this._ckbElonezet = new System.Windows.Forms.CheckBox();
            this._btnFeladas = new System.Windows.Forms.Button();
            this._btnAtveteli = new System.Windows.Forms.Button();
            this._lblAllapot = new System.Windows.Forms.Label();
            this._dgwElemek = new System.Windows.Forms.DataGridView();
            this._panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dgwElemek)).BeginInit();
            this.SuspendLayout();
            // 
            // _panelTop
            // 
            this._panelTop.Controls.Add(this._lblBeolvasas);
            this._panelTop.Controls.Add(this._txbBeolvasas);
            this._panelTop.Controls.Add(this._btnHozzaadas);
            this._panelTop.Controls.Add(this._btnTorles);
            this._panelTop.Controls.Add(this._ckbElonezet);
            this._panelTop.Controls.Add(this._btnFeladas);
            this._panelTop.Controls.Add(this._btnAtveteli);
            this._panelTop.Controls.Add(this._lblAllapot);
            this._panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this._panelTop.Location = new System.Drawing.Point(0, 0);
            this._panelTop.Name = "_panelTop";
            this._panelTop.Size = new System.Drawing.Size(784, 80);
            this._panelTop.TabIndex = 0;
            // 
            // _lblBeolvasas
            // 
            this._lblBeolvasas.AutoSize = true;
            this._lblBeolvasas.Location = new System.Drawing.Point(12, 15);
            this._lblBeolvasas.Name = "_lblBeolvasas";
            this._lblBeolvasas.Size = new System.Drawing.Size(170, 13);
            this._lblBeolvasas.TabIndex = 0;
            this._lblBeolvasas.Text = "Bizonylat sorszáma / rendelés kódja:";
            // 
            // _txbBeolvasas
            // 
            this._txbBeolvasas.Location = new System.Drawing.Point(200, 12);
            this._txbBeolvasas.Name = "_txbBeolvasas";
            this._txbBeolvasas.Size = new System.Drawing.Size(200, 20);
            this._txbBeolvasas.TabIndex = 1;
            this._txbBeolvasas.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxbBeolvasasKeyDown);
            // 
            // _btnHozzaadas
            // 
            this._btnHozzaadas.Location = new System.Drawing.Point(410, 10);
            this._btnHozzaadas.Name = "_btnHozzaadas";
            this._btnHozzaadas.Size = new System.Drawing.Size(90, 23);
            this._btnHozzaadas.TabIndex = 2;
            this._btnHozzaadas.Text = "Hozzáadás";
            this._btnHozzaadas.UseVisualStyleBackColor = true;
            this._btnHozzaadas.Click += new System.EventHandler(this.BtnHozzaadasClick);
            // 
            // _btnTorles
            // 
            this._btnTorles.Location = new System.Drawing.Point(506, 10);
            this._btnTorles.Name = "_btnTorles";
            this._btnTorles.Size = new System.Drawing.Size(90, 23);
            this._btnTorles.TabIndex = 3;
            this._btnTorles.Text = "Törlés";
            this._btnTorles.UseVisualStyleBackColor = true;
            this._btnTorles.Click += new System.EventHandler(this.BtnTorlesClick);
            // 
            // _ckbElonezet
            // 
            this._ckbElonezet.AutoSize = true;
            this._ckbElonezet.Checked = true;
            this._ckbElonezet.CheckState = System.Windows.Forms.CheckState.Checked;
            this._ckbElonezet.Location = new System.Drawing.Point(15, 48);
            this._ckbElonezet.Name = "_ckbElonezet";
            this._ckbElonezet.Size = new System.Drawing.Size(150, 17);
            this._ckbElonezet.TabIndex = 4;
            this._ckbElonezet.Text = "Nyomtatási előnézet";
            this._ckbElonezet.UseVisualStyleBackColor = true;
            // 
            // _btnFeladas
            // 
            this._btnFeladas.Location = new System.Drawing.Point(200, 44);
            this._btnFeladas.Name = "_btnFeladas";
            this._btnFeladas.Size = new System.Drawing.Size(150, 23);
            this._btnFeladas.TabIndex = 5;
            this._btnFeladas.Text = "Csomagok feladása";
            this._btnFeladas.UseVisualStyleBackColor = true;
            this._btnFeladas.Click += new System.EventHandler(this.BtnFeladasClick);
            // 
            // _btnAtveteli
            // 
            this._btnAtveteli.Location = new System.Drawing.Point(356, 44);
            this._btnAtveteli.Name = "_btnAtveteli";
            this._btnAtveteli.Size = new System.Drawing.Size(144, 23);
            this._btnAtveteli.TabIndex = 6;
            this._btnAtveteli.Text = "Átvételi elismervény";
            this._btnAtveteli.UseVisualStyleBackColor = true;
            this._btnAtveteli.Click += new System.EventHandler(this.BtnAtveteliClick);
            // 
            // _lblAllapot
            // 
            this._lblAllapot.AutoSize = true;
            this._lblAllapot.Location = new System.Drawing.Point(506, 49);
            this._lblAllapot.Name = "_lblAllapot";
            this._lblAllapot.Size = new System.Drawing.Size(0, 13);
            this._lblAllapot.TabIndex = 7;
            // 
            // _dgwElemek
            // 
            this._dgwElemek.AllowUserToAddRows = false;
            this._dgwElemek.AllowUserToDeleteRows = false;
            this._dgwElemek.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this._dgwElemek.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._dgwElemek.Dock = System.Windows.Forms.DockStyle.Fill;
            this._dgwElemek.Location = new System.Drawing.Point(0, 80);
            this._dgwElemek.MultiSelect = false;
            this._dgwElemek.Name = "_dgwElemek";
            this._dgwElemek.ReadOnly = true;
            this._dgwElemek.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._dgwElemek.Size = new System.Drawing.Size(784, 381);
            this._dgwElemek.TabIndex = 8;
            // 
            // Csomagexport2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 461);
            this.Controls.Add(this._dgwElemek);
            this.Controls.Add(this._panelTop);
            this.Name = "Csomagexport2";
            this.Text = "Csomagküldő API";
            this._panelTop.ResumeLayout(false);
            this._panelTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dgwElemek)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel _panelTop;
        private System.Windows.Forms.Label _lblBeolvasas;
        private System.Windows.Forms.TextBox _txbBeolvasas;
        private System.Windows.Forms.Button _btnHozzaadas;
        private System.Windows.Forms.Button _btnTorles;
        private System.Windows.Forms.CheckBox _ckbElonezet;
        private System.Windows.Forms.Button _btnFeladas;
        private System.Windows.Forms.Button _btnAtveteli;
        private System.Windows.Forms.Label _lblAllapot;
        private System.Windows.Forms.DataGridView _dgwElemek;
    }
}
