namespace BelsaVia.Ablakok.Beallitas
{
    partial class felhasznalok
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
            this.lblRaktarak = new System.Windows.Forms.Label();
            this.dgwRaktarJogok = new System.Windows.Forms.DataGridView();
            this.dgwFelhasznalok = new System.Windows.Forms.DataGridView();
            this.btnUj = new System.Windows.Forms.Button();
            this.btnModosit = new System.Windows.Forms.Button();
            this.btnTorol = new System.Windows.Forms.Button();
            this._lblJogokLbl = new System.Windows.Forms.Label();
            this._lblJogKat = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgwRaktarJogok)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgwFelhasznalok)).BeginInit();
            this.SuspendLayout();
            // 
            // lblRaktarak
            // 
            this.lblRaktarak.AutoSize = true;
            this.lblRaktarak.Location = new System.Drawing.Point(9, 259);
            this.lblRaktarak.Name = "lblRaktarak";
            this.lblRaktarak.Size = new System.Drawing.Size(343, 26);
            this.lblRaktarak.TabIndex = 14;
            this.lblRaktarak.Text = "Az alábbi táblázatban beállíthatja, hogy az adott felhasználó jogosult-e\n a raktá" +
    "r készletét megtekinteni, abba tételt felvenni, illetve abból eladni";
            // 
            // dgwRaktarJogok
            // 
            this.dgwRaktarJogok.AllowUserToAddRows = false;
            this.dgwRaktarJogok.AllowUserToDeleteRows = false;
            this.dgwRaktarJogok.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgwRaktarJogok.Location = new System.Drawing.Point(12, 288);
            this.dgwRaktarJogok.Name = "dgwRaktarJogok";
            this.dgwRaktarJogok.ReadOnly = true;
            this.dgwRaktarJogok.Size = new System.Drawing.Size(612, 189);
            this.dgwRaktarJogok.TabIndex = 13;
            this.dgwRaktarJogok.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgwRaktarJogok_DataError);
            // 
            // dgwFelhasznalok
            // 
            this.dgwFelhasznalok.AllowUserToAddRows = false;
            this.dgwFelhasznalok.AllowUserToDeleteRows = false;
            this.dgwFelhasznalok.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgwFelhasznalok.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgwFelhasznalok.Location = new System.Drawing.Point(12, 12);
            this.dgwFelhasznalok.MultiSelect = false;
            this.dgwFelhasznalok.Name = "dgwFelhasznalok";
            this.dgwFelhasznalok.ReadOnly = true;
            this.dgwFelhasznalok.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgwFelhasznalok.Size = new System.Drawing.Size(612, 206);
            this.dgwFelhasznalok.TabIndex = 11;
            this.dgwFelhasznalok.VirtualMode = true;
            this.dgwFelhasznalok.SelectionChanged += new System.EventHandler(this.dgwFelhasznalok_SelectionChanged);
            // 
            // btnUj
            // 
            this.btnUj.Location = new System.Drawing.Point(421, 483);
            this.btnUj.Name = "btnUj";
            this.btnUj.Size = new System.Drawing.Size(60, 23);
            this.btnUj.TabIndex = 17;
            this.btnUj.Text = "Új";
            this.btnUj.UseVisualStyleBackColor = true;
            this.btnUj.Click += new System.EventHandler(this.btnUj_Click);
            // 
            // btnModosit
            // 
            this.btnModosit.Location = new System.Drawing.Point(487, 483);
            this.btnModosit.Name = "btnModosit";
            this.btnModosit.Size = new System.Drawing.Size(69, 23);
            this.btnModosit.TabIndex = 18;
            this.btnModosit.Text = "Módosít";
            this.btnModosit.UseVisualStyleBackColor = true;
            this.btnModosit.Click += new System.EventHandler(this.btnModosit_Click);
            // 
            // btnTorol
            // 
            this.btnTorol.Location = new System.Drawing.Point(562, 483);
            this.btnTorol.Name = "btnTorol";
            this.btnTorol.Size = new System.Drawing.Size(62, 23);
            this.btnTorol.TabIndex = 19;
            this.btnTorol.Text = "Töröl";
            this.btnTorol.UseVisualStyleBackColor = true;
            this.btnTorol.Click += new System.EventHandler(this.btnTorol_Click);
            // 
            // _lblJogokLbl
            // 
            this._lblJogokLbl.AutoSize = true;
            this._lblJogokLbl.Location = new System.Drawing.Point(17, 227);
            this._lblJogokLbl.Name = "_lblJogokLbl";
            this._lblJogokLbl.Size = new System.Drawing.Size(113, 13);
            this._lblJogokLbl.TabIndex = 21;
            this._lblJogokLbl.Text = "Jogosultság kategória:";
            // 
            // _lblJogKat
            // 
            this._lblJogKat.AutoSize = true;
            this._lblJogKat.Location = new System.Drawing.Point(156, 227);
            this._lblJogKat.Name = "_lblJogKat";
            this._lblJogKat.Size = new System.Drawing.Size(35, 13);
            this._lblJogKat.TabIndex = 22;
            this._lblJogKat.Text = "label2";
            // 
            // felhasznalok
            // 
            this.AcceptButton = this.btnUj;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(786, 518);
            this.Controls.Add(this._lblJogKat);
            this.Controls.Add(this._lblJogokLbl);
            this.Controls.Add(this.btnTorol);
            this.Controls.Add(this.btnModosit);
            this.Controls.Add(this.btnUj);
            this.Controls.Add(this.lblRaktarak);
            this.Controls.Add(this.dgwRaktarJogok);
            this.Controls.Add(this.dgwFelhasznalok);
            this.Name = "felhasznalok";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Felhasználók";
            ((System.ComponentModel.ISupportInitialize)(this.dgwRaktarJogok)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgwFelhasznalok)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblRaktarak;
        private System.Windows.Forms.DataGridView dgwRaktarJogok;
        private System.Windows.Forms.DataGridView dgwFelhasznalok;
        private System.Windows.Forms.Button btnUj;
        private System.Windows.Forms.Button btnModosit;
        private System.Windows.Forms.Button btnTorol;
        private System.Windows.Forms.Label _lblJogokLbl;
        private System.Windows.Forms.Label _lblJogKat;
    }
}
