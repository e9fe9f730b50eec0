namespace BelsaVia.Ablakok.Raktarozas
{
    partial class Raktarhelykezelo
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
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.button1 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this._eleresiut = new System.Windows.Forms.TextBox();
            this._atnevezes = new System.Windows.Forms.Button();
            this._dbbeszuras = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // treeView1
            // 
            this.treeView1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.treeView1.LabelEdit = true;
            this.treeView1.Location = new System.Drawing.Point(12, 12);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(363, 426);
            this.treeView1.TabIndex = 0;
            this.treeView1.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeView1_AfterLabelEdit);
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(392, 171);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(111, 50);
            this.button1.TabIndex = 1;
            this.button1.Text = "Hely hozzáadása";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(387, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(241, 25);
            this.label1.TabIndex = 2;
            this.label1.Text = "Termékhely elérési útja:";
            // 
            // _eleresiut
            // 
            this._eleresiut.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this._eleresiut.Location = new System.Drawing.Point(392, 45);
            this._eleresiut.Name = "_eleresiut";
            this._eleresiut.Size = new System.Drawing.Size(581, 31);
            this._eleresiut.TabIndex = 3;
            // 
            // _atnevezes
            // 
            this._atnevezes.Location = new System.Drawing.Point(392, 227);
            this._atnevezes.Name = "_atnevezes";
            this._atnevezes.Size = new System.Drawing.Size(111, 50);
            this._atnevezes.TabIndex = 1;
            this._atnevezes.Text = "Hely átnevezése";
            this._atnevezes.UseVisualStyleBackColor = true;
            this._atnevezes.Click += new System.EventHandler(this._atnevezes_Click);
            // 
            // _dbbeszuras
            // 
            this._dbbeszuras.Location = new System.Drawing.Point(517, 171);
            this._dbbeszuras.Name = "_dbbeszuras";
            this._dbbeszuras.Size = new System.Drawing.Size(111, 50);
            this._dbbeszuras.TabIndex = 1;
            this._dbbeszuras.Text = "Adatbázisba beszúrás";
            this._dbbeszuras.UseVisualStyleBackColor = true;
            this._dbbeszuras.Click += new System.EventHandler(this._dbbeszuras_Click);
            // 
            // Raktarhelykezelo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1274, 450);
            this.Controls.Add(this._eleresiut);
            this.Controls.Add(this.label1);
            this.Controls.Add(this._atnevezes);
            this.Controls.Add(this._dbbeszuras);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.treeView1);
            this.Name = "Raktarhelykezelo";
            this.Text = "Raktarhely kezelő";
            this.Load += new System.EventHandler(this.Raktarhelykezelo_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox _eleresiut;
        private System.Windows.Forms.Button _atnevezes;
        private System.Windows.Forms.Button _dbbeszuras;
    }
}
