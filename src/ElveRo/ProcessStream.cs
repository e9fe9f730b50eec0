/*
 * Abstract base for report forms: a top panel holds a product search panel, start and end dates,
 * two checkboxes and two buttons above a DatabaseAttribute grid. Subclasses implement EditForm,
 * which the Képernyő button runs and Enter also triggers as the accept button. They read the
 * product filter through QuoteNode() and column positions through QuoteNode(string).
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BelsaVia.Controls;
using BelsaVia;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;

namespace ElveRo
{
    internal abstract class ProcessStream : Form
    {
        private bool loaded = false;

        protected string[] dcd;
        private readonly TermekSzuro productFilter = new TermekSzuro();
        private OptionsDictionary optionsDictionary = null;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label labelStartDate;
        private System.Windows.Forms.Label labelEndDate;
        protected System.Windows.Forms.Button dci;
        protected System.Windows.Forms.DateTimePicker dcj;
        protected System.Windows.Forms.DateTimePicker dck;
        protected System.Windows.Forms.CheckBox dcl;
        protected System.Windows.Forms.Panel dcm;
        private System.Windows.Forms.Button buttonClearData;
        private BelsaVia.Controls.TermekekKereseseGp productSearchPanel;
        protected DatabaseAttribute dcp;
        protected System.Windows.Forms.Panel dcq;
        protected System.Windows.Forms.CheckBox dcr;

        public ProcessStream(string title)
        {
            InitializeComponent();
            productSearchPanel.btnKeres.Visible = false;
            Text = title;
            // The start date defaults to day 1 of the current month and year; the end date keeps
            // the picker's own default.
            dcj.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            dcj.Select();
        }

        #region User Methods

        /// <summary>
        /// Reads the search panel's text box, checkbox and group selection into productFilter, then
        /// returns the matching product ids, or an empty list when the filter holds nothing.
        /// </summary>
        protected List<int> QuoteNode()
        {
            OptionsDictionary.ChangeDatabase(productFilter, productSearchPanel.txbes, productSearchPanel.ckbes, productSearchPanel.cbTermekcsoport);
            if (!productFilter.isEmpty())
            {
                return productFilter.getTermekekAzonositoi(true);
            }
            return new List<int>();
        }

        protected abstract void EditForm(object sender, EventArgs e);

        /// <summary>
        /// Linear search over the first 12 entries of dcd, which a subclass must assign with at
        /// least 12 elements; returns the first matching index, or -1.
        /// </summary>
        protected int QuoteNode(string name)
        {
            for (int index = 0; index < 12; index++)
            {
                if (dcd[index] == name)
                {
                    return index;
                }
            }
            return -1;
        }

        /// <summary>
        /// Hands the grid to MainWindow.ChangeDatabase together with a value from
        /// ImageToken.ChangeDatabase.
        /// </summary>
        private void buttonClearData_Click(object sender, EventArgs e)
        {
            MainWindow.ChangeDatabase(ImageToken.ChangeDatabase(404799), dcp);
        }

        #endregion User Methods

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Windows Form Designer generated code

        private void InitializeComponent()
        {
            dci = new System.Windows.Forms.Button();
            dcj = new System.Windows.Forms.DateTimePicker();
            dck = new System.Windows.Forms.DateTimePicker();
            labelStartDate = new System.Windows.Forms.Label();
            labelEndDate = new System.Windows.Forms.Label();
            dcm = new Panel();
            dcr = new CheckBox();
            productSearchPanel = new BelsaVia.Controls.TermekekKereseseGp();
            buttonClearData = new Button();
            dcl = new CheckBox();
            dcq = new Panel();
            dcp = new DatabaseAttribute();
            dcm.SuspendLayout();
            dcq.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(dcp)).BeginInit();
            SuspendLayout();

            dci.Location = new System.Drawing.Point(566, 115);
            dci.Name = "Képernyő";
            dci.Size = new System.Drawing.Size(75, 23);
            dci.TabIndex = 2;
            dci.Text = "Képernyő";
            dci.UseVisualStyleBackColor = true;
            dci.Click += new System.EventHandler(EditForm);

            dcj.Format = DateTimePickerFormat.Short;
            dcj.Location = new Point(105, 116);
            dcj.Name = "Kezdő dátum";
            dcj.Size = new System.Drawing.Size(89, 20);
            dcj.TabIndex = 0;

            dck.Format = DateTimePickerFormat.Short;
            dck.Location = new Point(273, 116);
            dck.Name = "Záró dátum";
            dck.Size = new System.Drawing.Size(89, 20);
            dck.TabIndex = 1;

            labelStartDate.AutoSize = true;
            labelStartDate.Location = new Point(14, 120);
            labelStartDate.Name = "label1";
            labelStartDate.Size = new System.Drawing.Size(83, 13);
            labelStartDate.TabIndex = 3;
            labelStartDate.Text = "Kezdő dátum:";

            labelEndDate.AutoSize = true;
            labelEndDate.Location = new Point(200, 120);
            labelEndDate.Name = "label2";
            labelEndDate.Size = new System.Drawing.Size(67, 13);
            labelEndDate.TabIndex = 4;
            labelEndDate.Text = "Záró dátum:";

            dcm.Controls.Add(dcr);
            dcm.Controls.Add(productSearchPanel);
            dcm.Controls.Add(buttonClearData);
            dcm.Controls.Add(dcl);
            dcm.Controls.Add(labelStartDate);
            dcm.Controls.Add(labelEndDate);
            dcm.Controls.Add(dci);
            dcm.Controls.Add(dcj);
            dcm.Controls.Add(dck);
            dcm.Dock = DockStyle.Top;
            dcm.Location = new Point(0, 0);
            dcm.Name = "filterPanel";
            dcm.Size = new Size(1063, 144);
            dcm.TabIndex = 5;

            dcr.AutoSize = true;
            dcr.Checked = true;
            dcr.CheckState = CheckState.Checked;
            dcr.Location = new System.Drawing.Point(368, 119);
            dcr.Name = "checkBox_belulrol";
            dcr.Size = new System.Drawing.Size(73, 17);
            dcr.TabIndex = 158;
            dcr.Text = "Belülről";
            dcr.UseVisualStyleBackColor = true;

            productSearchPanel.Location = new Point(3, 3);
            productSearchPanel.Name = "termekSzuroPanel";
            productSearchPanel.Size = new Size(1052, 112);
            productSearchPanel.TabIndex = 1;

            buttonClearData.Location = new System.Drawing.Point(958, 115);
            buttonClearData.Name = "DelButton";
            buttonClearData.Size = new System.Drawing.Size(97, 23);
            buttonClearData.TabIndex = 157;
            buttonClearData.Text = "Adatok törlése";
            buttonClearData.UseVisualStyleBackColor = true;
            buttonClearData.Click += new System.EventHandler(buttonClearData_Click);

            dcl.AutoSize = true;
            dcl.Checked = true;
            dcl.CheckState = CheckState.Checked;
            dcl.Location = new System.Drawing.Point(448, 119);
            dcl.Name = "checkBox_kizarolagReszletezo";
            dcl.Size = new System.Drawing.Size(111, 17);
            dcl.TabIndex = 5;
            dcl.Text = "Kizárólag részletező";
            dcl.UseVisualStyleBackColor = true;

            dcq.Controls.Add(dcp);
            dcq.Dock = DockStyle.Fill;
            dcq.Location = new Point(0, 144);
            dcq.Name = "dataPanel";
            dcq.Size = new System.Drawing.Size(1063, 413);
            dcq.TabIndex = 6;

            dcp.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dcp.Dock = DockStyle.Fill;
            dcp.Location = new Point(0, 0);
            dcp.Name = "dataGridView";
            dcp.Size = new System.Drawing.Size(1063, 413);
            dcp.TabIndex = 0;

            AcceptButton = dci;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1063, 557);

            Controls.Add(dcq);
            Controls.Add(dcm);
            Name = "AbsztraktGondolatok";

            Text = "AbsztraktGondolatok";
            dcm.ResumeLayout(false);
            dcm.PerformLayout();
            dcq.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(dcp)).EndInit();
            ResumeLayout(false);
        }
    }
}
