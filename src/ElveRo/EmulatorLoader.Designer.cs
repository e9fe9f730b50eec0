using System.ComponentModel;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;

namespace ElveRo
{
    partial class EmulatorLoader
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button removeButton;
        private System.Windows.Forms.Button addButton;
        private System.Windows.Forms.DataGridView groupGrid;
        private System.Windows.Forms.Button modifyButton;

        /// <summary>
        /// Clean up the resources which are used.
        /// </summary>
        /// <param name="disposing">is true if the managing resources must be disposed; else false if not</param>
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

        /// <summary>
        /// Required designer start method. 
        /// Do not modify the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.removeButton = new System.Windows.Forms.Button();
            this.addButton = new System.Windows.Forms.Button();
            this.groupGrid = new System.Windows.Forms.DataGridView();
            this.modifyButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // button2
            // 
            this.removeButton.Location = new System.Drawing.Point(438, 251);
            this.removeButton.Name = "button2";
            this.removeButton.Size = new System.Drawing.Size(106, 23);
            this.removeButton.TabIndex = 32;
            this.removeButton.Text = "Bezárás";
            this.removeButton.UseVisualStyleBackColor = true;
            this.removeButton.Click += new System.EventHandler(this.OnRemoveClick);
            // 
            // buttonadd
            // 
            this.addButton.Location = new System.Drawing.Point(12, 251);
            this.addButton.Name = "buttonadd";
            this.addButton.Size = new System.Drawing.Size(137, 23);
            this.addButton.TabIndex = 31;
            this.addButton.Text = "Permet csoport hozzáadása";
            this.addButton.UseVisualStyleBackColor = true;
            this.addButton.Click += new System.EventHandler(this.OnAddClick);
            // 
            // listBox1
            // 
            this.groupGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.groupGrid.Location = new System.Drawing.Point(12, 12);
            this.groupGrid.Name = "listBox1";
            this.groupGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.groupGrid.Size = new System.Drawing.Size(532, 233);
            this.groupGrid.TabIndex = 30;
            // 
            // ModifyGroupButton
            // 
            this.modifyButton.Location = new System.Drawing.Point(336, 251);
            this.modifyButton.Name = "ModifyGroupButton";
            this.modifyButton.Size = new System.Drawing.Size(96, 23);
            this.modifyButton.TabIndex = 33;
            this.modifyButton.Text = "Módosít";
            this.modifyButton.UseVisualStyleBackColor = true;
            this.modifyButton.Click += new System.EventHandler(this.OnModifyClick);
            // 
            // PresenterGroups
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(556, 286);
            this.Controls.Add(this.modifyButton);
            this.Controls.Add(this.removeButton);
            this.Controls.Add(this.addButton);
            this.Controls.Add(this.groupGrid);
            this.Name = "PresenterGroups";
            this.Text = "Nyomtató csoportok";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
