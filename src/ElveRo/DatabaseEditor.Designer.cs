namespace ElveRo
{
	partial class DatabaseEditor
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Form felépítése.
		/// </summary>
		private void InitializeComponent() {
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.LabelErtekesites = new System.Windows.Forms.Label();
			this.comboBoxNevErtekesites = new System.Windows.Forms.ComboBox();
			this.textBoxNevAtvaltV = new System.Windows.Forms.TextBox();
			this.textBoxNevAtvaltE = new System.Windows.Forms.TextBox();
			this.comboBoxNevAtvalt = new System.Windows.Forms.ComboBox();
			this.buttonSztornozas = new System.Windows.Forms.Button();
			this.buttonUjCikkKarton = new System.Windows.Forms.Button();
			this.dataGridViewArfolyamok = new System.Windows.Forms.DataGridView();
			this.buttonCikkKarton = new System.Windows.Forms.Button();
			this.AutomatikusUpdateCheckBox = new System.Windows.Forms.CheckBox();
			this.buttonCikkFileFeltolt = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewArfolyamok)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.LabelErtekesites);
			this.groupBox1.Controls.Add(this.comboBoxNevErtekesites);
			this.groupBox1.Controls.Add(this.textBoxNevAtvaltV);
			this.groupBox1.Controls.Add(this.textBoxNevAtvaltE);
			this.groupBox1.Controls.Add(this.comboBoxNevAtvalt);
			this.groupBox1.Location = new System.Drawing.Point(11, 312);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(351, 51);
			this.groupBox1.TabIndex = 12;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Valutaátváltás";
			this.groupBox1.Visible = false;
			// 
			// LabelErtekesites
			// 
			this.LabelErtekesites.AutoSize = true;
			this.LabelErtekesites.Location = new System.Drawing.Point(168, 22);
			this.LabelErtekesites.Name = "LabelErtekesites";
			this.LabelErtekesites.Size = new System.Drawing.Size(13, 13);
			this.LabelErtekesites.TabIndex = 9;
			this.LabelErtekesites.Text = "=";
			// 
			// comboBoxNevErtekesites
			// 
			this.comboBoxNevErtekesites.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxNevErtekesites.FormattingEnabled = true;
			this.comboBoxNevErtekesites.Location = new System.Drawing.Point(293, 18);
			this.comboBoxNevErtekesites.Name = "comboBoxNevErtekesites";
			this.comboBoxNevErtekesites.Size = new System.Drawing.Size(52, 21);
			this.comboBoxNevErtekesites.TabIndex = 6;
			this.comboBoxNevErtekesites.SelectedIndexChanged += new System.EventHandler(this.comboBoxNevErtekesites_SelectedIndexChanged);
			// 
			// textBoxNevAtvaltV
			// 
			this.textBoxNevAtvaltV.Location = new System.Drawing.Point(6, 19);
			this.textBoxNevAtvaltV.Name = "textBoxNevAtvaltV";
			this.textBoxNevAtvaltV.Size = new System.Drawing.Size(100, 20);
			this.textBoxNevAtvaltV.TabIndex = 5;
			this.textBoxNevAtvaltV.Text = "0";
			this.textBoxNevAtvaltV.TextChanged += new System.EventHandler(this.textBoxNevAtvaltVErtekesites_TextChanged);
			// 
			// textBoxNevAtvaltE
			// 
			this.textBoxNevAtvaltE.Location = new System.Drawing.Point(187, 19);
			this.textBoxNevAtvaltE.Name = "textBoxNevAtvaltE";
			this.textBoxNevAtvaltE.Size = new System.Drawing.Size(100, 20);
			this.textBoxNevAtvaltE.TabIndex = 4;
			this.textBoxNevAtvaltE.TextChanged += new System.EventHandler(this.textBoxNevAtvaltEErtekesites_TextChanged);
			// 
			// comboBoxNevAtvalt
			// 
			this.comboBoxNevAtvalt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxNevAtvalt.FormattingEnabled = true;
			this.comboBoxNevAtvalt.Location = new System.Drawing.Point(112, 19);
			this.comboBoxNevAtvalt.Name = "comboBoxNevAtvalt";
			this.comboBoxNevAtvalt.Size = new System.Drawing.Size(50, 21);
			this.comboBoxNevAtvalt.TabIndex = 7;
			this.comboBoxNevAtvalt.SelectedIndexChanged += new System.EventHandler(this.comboBoxNevAtvalt_SelectedIndexChanged);
			// 
			// buttonSztornozas
			// 
			this.buttonSztornozas.Location = new System.Drawing.Point(335, 245);
			this.buttonSztornozas.Name = "buttonSztornozas";
			this.buttonSztornozas.Size = new System.Drawing.Size(75, 23);
			this.buttonSztornozas.TabIndex = 3;
			this.buttonSztornozas.Text = "Új pénznem";
			this.buttonSztornozas.UseVisualStyleBackColor = true;
			this.buttonSztornozas.Click += new System.EventHandler(this.buttonAdd_Click);
			// 
			// buttonUjCikkKarton
			// 
			this.buttonUjCikkKarton.Location = new System.Drawing.Point(11, 245);
			this.buttonUjCikkKarton.Name = "buttonUjCikkKarton";
			this.buttonUjCikkKarton.Size = new System.Drawing.Size(104, 23);
			this.buttonUjCikkKarton.TabIndex = 1;
			this.buttonUjCikkKarton.Text = "Pénznem törlése";
			this.buttonUjCikkKarton.UseVisualStyleBackColor = true;
			this.buttonUjCikkKarton.Click += new System.EventHandler(this.buttonDelete_Click);
			// 
			// dataGridViewArfolyamok
			// 
			this.dataGridViewArfolyamok.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewArfolyamok.Location = new System.Drawing.Point(12, 12);
			this.dataGridViewArfolyamok.Name = "dataGridViewArfolyamok";
			this.dataGridViewArfolyamok.ReadOnly = true;
			this.dataGridViewArfolyamok.Size = new System.Drawing.Size(398, 227);
			this.dataGridViewArfolyamok.TabIndex = 9;
			// 
			// buttonCikkKarton
			// 
			this.buttonCikkKarton.Location = new System.Drawing.Point(159, 245);
			this.buttonCikkKarton.Name = "buttonCikkKarton";
			this.buttonCikkKarton.Size = new System.Drawing.Size(75, 23);
			this.buttonCikkKarton.TabIndex = 2;
			this.buttonCikkKarton.Text = "Módosítás";
			this.buttonCikkKarton.UseVisualStyleBackColor = true;
			this.buttonCikkKarton.Click += new System.EventHandler(this.buttonEdit_Click);
			// 
			// AutomatikusUpdateCheckBox
			// 
			this.AutomatikusUpdateCheckBox.AutoSize = true;
			this.AutomatikusUpdateCheckBox.Location = new System.Drawing.Point(12, 278);
			this.AutomatikusUpdateCheckBox.Name = "AutomatikusUpdateCheckBox";
			this.AutomatikusUpdateCheckBox.Size = new System.Drawing.Size(216, 17);
			this.AutomatikusUpdateCheckBox.TabIndex = 13;
			this.AutomatikusUpdateCheckBox.Text = "Automatikus indításkori árfolyam frissítés";
			this.AutomatikusUpdateCheckBox.UseVisualStyleBackColor = true;
			this.AutomatikusUpdateCheckBox.CheckedChanged += new System.EventHandler(this.AutomatikusUpdateCheckBox_CheckedChanged);
			// 
			// buttonCikkFileFeltolt
			// 
			this.buttonCikkFileFeltolt.Location = new System.Drawing.Point(324, 274);
			this.buttonCikkFileFeltolt.Name = "buttonCikkFileFeltolt";
			this.buttonCikkFileFeltolt.Size = new System.Drawing.Size(87, 23);
			this.buttonCikkFileFeltolt.TabIndex = 14;
			this.buttonCikkFileFeltolt.Text = "Frissítés";
			this.buttonCikkFileFeltolt.UseVisualStyleBackColor = true;
			this.buttonCikkFileFeltolt.Click += new System.EventHandler(this.buttonCikkFileFeltolt_Click);
			// 
			// ArfolyamRogzites
			// 
			this.AcceptButton = this.buttonSztornozas;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(422, 304);
			this.Controls.Add(this.buttonCikkFileFeltolt);
			this.Controls.Add(this.AutomatikusUpdateCheckBox);
			this.Controls.Add(this.buttonCikkKarton);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.dataGridViewArfolyamok);
			this.Controls.Add(this.buttonSztornozas);
			this.Controls.Add(this.buttonUjCikkKarton);
			this.Name = "ArfolyamRogzites";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Valutaárfolyamok";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewArfolyamok)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label LabelErtekesites;
		private System.Windows.Forms.ComboBox comboBoxNevErtekesites;
		private System.Windows.Forms.TextBox textBoxNevAtvaltV;
		private System.Windows.Forms.TextBox textBoxNevAtvaltE;
		private System.Windows.Forms.ComboBox comboBoxNevAtvalt;
		private System.Windows.Forms.Button buttonSztornozas;
		private System.Windows.Forms.Button buttonUjCikkKarton;
		private System.Windows.Forms.DataGridView dataGridViewArfolyamok;
		private System.Windows.Forms.Button buttonCikkKarton;
		private System.Windows.Forms.CheckBox AutomatikusUpdateCheckBox;
		private System.Windows.Forms.Button buttonCikkFileFeltolt;
	}
}
