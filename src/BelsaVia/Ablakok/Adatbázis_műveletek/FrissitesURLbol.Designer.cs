namespace BelsaVia.Ablakok.Adatbázis_műveletek
{
    partial class FrissitesURLbol
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._tbxurl = new System.Windows.Forms.TextBox();
            this._tbxMappings = new System.Windows.Forms.RichTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.syncButton = new System.Windows.Forms.Button();
            this._dgv = new System.Windows.Forms.DataGridView();
            this._tbxTabla = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this._tbxNev = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this._btnModosit = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this._lblUtoljaraFuttatva = new System.Windows.Forms.Label();
            this._btnUjelem = new System.Windows.Forms.Button();
            this._btnTorles = new System.Windows.Forms.Button();
            this._txbAzon = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this._dgv)).BeginInit();
            this.SuspendLayout();
            // 
            // _tbxurl
            // 
            this._tbxurl.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this._tbxurl.Location = new System.Drawing.Point(482, 49);
            this._tbxurl.Name = "_tbxurl";
            this._tbxurl.Size = new System.Drawing.Size(516, 31);
            this._tbxurl.TabIndex = 0;
            this._tbxurl.Text = "D:\\Dokumentumok\\@Works\\Belsavia2024\\Source\\BelsaVia\\bin\\Debug\\products_20240409.xlsx";
            // 
            // _tbxMappings
            // 
            this._tbxMappings.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this._tbxMappings.Location = new System.Drawing.Point(484, 121);
            this._tbxMappings.Name = "_tbxMappings";
            this._tbxMappings.Size = new System.Drawing.Size(514, 220);
            this._tbxMappings.TabIndex = 1;
            this._tbxMappings.Text = "{\n  \"Cikkszam\": \"ID\",\n  \"Gyarikod\": \"Code\",\n  \"Megnevezes\": \"Title\",\n  \"Vonalkod\": \"EAN\",\n  \"Fenykep" +
    "\": \"Image URL\",\n  \"VTSZSZJ\": \"TARIC\",\n  \"Listaar\": \"Price retail\"\n}";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(423, 61);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "URL cím";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(425, 126);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Mappings";
            // 
            // syncButton
            // 
            this.syncButton.Location = new System.Drawing.Point(898, 347);
            this.syncButton.Name = "syncButton";
            this.syncButton.Size = new System.Drawing.Size(100, 47);
            this.syncButton.TabIndex = 3;
            this.syncButton.Text = "Futtatás";
            this.syncButton.UseVisualStyleBackColor = true;
            this.syncButton.Click += new System.EventHandler(this.syncButton_Click);
            // 
            // _dgv
            // 
            this._dgv.AllowUserToAddRows = false;
            this._dgv.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCellsExceptHeader;
            this._dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._dgv.Location = new System.Drawing.Point(12, 12);
            this._dgv.MultiSelect = false;
            this._dgv.Name = "_dgv";
            this._dgv.ReadOnly = true;
            this._dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._dgv.Size = new System.Drawing.Size(407, 382);
            this._dgv.TabIndex = 4;
            this._dgv.SelectionChanged += new System.EventHandler(this._dgv_SelectionChanged);
            this._dgv.KeyDown += new System.Windows.Forms.KeyEventHandler(this._dgv_KeyDown);
            this._dgv.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this._dgv_KeyPress);
            // 
            // _tbxTabla
            // 
            this._tbxTabla.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this._tbxTabla.Location = new System.Drawing.Point(484, 84);
            this._tbxTabla.Name = "_tbxTabla";
            this._tbxTabla.Size = new System.Drawing.Size(205, 31);
            this._tbxTabla.TabIndex = 0;
            this._tbxTabla.Text = "termekek";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(425, 96);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(34, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Tábla";
            // 
            // _tbxNev
            // 
            this._tbxNev.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this._tbxNev.Location = new System.Drawing.Point(482, 12);
            this._tbxNev.Name = "_tbxNev";
            this._tbxNev.Size = new System.Drawing.Size(400, 31);
            this._tbxNev.TabIndex = 0;
            this._tbxNev.Text = "Teszt";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(423, 24);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(27, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "Név";
            // 
            // _btnModosit
            // 
            this._btnModosit.Location = new System.Drawing.Point(484, 347);
            this._btnModosit.Name = "_btnModosit";
            this._btnModosit.Size = new System.Drawing.Size(100, 47);
            this._btnModosit.TabIndex = 3;
            this._btnModosit.Text = "Módosítás";
            this._btnModosit.UseVisualStyleBackColor = true;
            this._btnModosit.Click += new System.EventHandler(this._btnModosit_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(638, 364);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(85, 13);
            this.label5.TabIndex = 2;
            this.label5.Text = "Utoljára futtatva:";
            // 
            // _lblUtoljaraFuttatva
            // 
            this._lblUtoljaraFuttatva.AutoSize = true;
            this._lblUtoljaraFuttatva.Location = new System.Drawing.Point(729, 364);
            this._lblUtoljaraFuttatva.Name = "_lblUtoljaraFuttatva";
            this._lblUtoljaraFuttatva.Size = new System.Drawing.Size(27, 13);
            this._lblUtoljaraFuttatva.TabIndex = 2;
            this._lblUtoljaraFuttatva.Text = "N/A";
            // 
            // _btnUjelem
            // 
            this._btnUjelem.Location = new System.Drawing.Point(12, 400);
            this._btnUjelem.Name = "_btnUjelem";
            this._btnUjelem.Size = new System.Drawing.Size(100, 47);
            this._btnUjelem.TabIndex = 3;
            this._btnUjelem.Text = "Új elem hozzáadása";
            this._btnUjelem.UseVisualStyleBackColor = true;
            this._btnUjelem.Click += new System.EventHandler(this._btnUjelem_Click);
            // 
            // _btnTorles
            // 
            this._btnTorles.Location = new System.Drawing.Point(118, 400);
            this._btnTorles.Name = "_btnTorles";
            this._btnTorles.Size = new System.Drawing.Size(100, 47);
            this._btnTorles.TabIndex = 3;
            this._btnTorles.Text = "Elem törlése";
            this._btnTorles.UseVisualStyleBackColor = true;
            this._btnTorles.Click += new System.EventHandler(this._btnTorles_Click);
            // 
            // _txbAzon
            // 
            this._txbAzon.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this._txbAzon.Location = new System.Drawing.Point(888, 12);
            this._txbAzon.Name = "_txbAzon";
            this._txbAzon.ReadOnly = true;
            this._txbAzon.Size = new System.Drawing.Size(110, 31);
            this._txbAzon.TabIndex = 0;
            // 
            // FrissitesURLbol
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1376, 568);
            this.Controls.Add(this._dgv);
            this.Controls.Add(this._btnTorles);
            this.Controls.Add(this._btnUjelem);
            this.Controls.Add(this._btnModosit);
            this.Controls.Add(this.syncButton);
            this.Controls.Add(this._lblUtoljaraFuttatva);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label1);
            this.Controls.Add(this._tbxMappings);
            this.Controls.Add(this._txbAzon);
            this.Controls.Add(this._tbxTabla);
            this.Controls.Add(this._tbxNev);
            this.Controls.Add(this._tbxurl);
            this.Name = "FrissitesURLbol";
            this.Text = "Terméklista frissítése URL-ből";
            ((System.ComponentModel.ISupportInitialize)(this._dgv)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox _tbxurl;
        private System.Windows.Forms.RichTextBox _tbxMappings;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button syncButton;
        private System.Windows.Forms.DataGridView _dgv;
        private System.Windows.Forms.TextBox _tbxTabla;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox _tbxNev;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button _btnModosit;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label _lblUtoljaraFuttatva;
        private System.Windows.Forms.Button _btnUjelem;
        private System.Windows.Forms.Button _btnTorles;
        private System.Windows.Forms.TextBox _txbAzon;
    }
}
