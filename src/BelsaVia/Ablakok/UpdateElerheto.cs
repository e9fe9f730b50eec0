/*
 * Modal Windows Forms prompt that shows a caller-supplied message and link, reports the user's
 * choice as Yes or No through DialogResult, opens the link through the shell when clicked, and can
 * open the settings window on a chosen tab.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace BelsaVia.Ablakok
{
  public class UpdateElerheto : Form
  {
    private readonly string _link;
    private IContainer components;
    private LinkLabel _linkLabel;
    private Label _label;
    private Button _btnYes;
    private Button _btnNo;
    private Button _btnFrissitesiBeallitasok;

    public UpdateElerheto(string msg, string link, string linkText, string yes, string no)
    {
      InitializeComponent();
      _link = link;
      _btnYes.Text = yes;
      _btnNo.Text = no;
      _label.Text = msg;
      _linkLabel.Text = linkText;
      // The link area covers the whole text, so clicking any character raises LinkClicked.
      _linkLabel.Links.Add(0, linkText.Length);
      _linkLabel.LinkClicked += LinkLabelLinkClicked;           
    }

    void LinkLabelLinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
    {
      // The shell opens _link with its default handler.
      Process.Start(_link);
    }

    void BtnYesClick(object sender, EventArgs e)
    {
      // A caller using ShowDialog reads this value as the answer.
      DialogResult = DialogResult.Yes;
      Close();
    }
    
    void BtnNoClick(object sender, EventArgs e)
    {
      DialogResult = DialogResult.No;
      Close();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
        components.Dispose();
      base.Dispose(disposing);
    }

    private void _btnFrissitesiBeallitasok_Click(object sender, EventArgs e)
    {
      BelsaVia.Ablakok.Beallitas.beallitasok f = new BelsaVia.Ablakok.Beallitas.beallitasok();
      f.SelectEgyebBeallitasokTab();
      // The settings window opens modally on top of this one, and its result is ignored.
      f.ShowDialog();
    }    

    private void InitializeComponent()
    {
      this._linkLabel = new System.Windows.Forms.LinkLabel();
      this._label = new System.Windows.Forms.Label();
      this._btnYes = new System.Windows.Forms.Button();
      this._btnNo = new System.Windows.Forms.Button();
      this._btnFrissitesiBeallitasok = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // _linkLabel
      // 
      this._linkLabel.AutoSize = true;
      this._linkLabel.Location = new System.Drawing.Point(13, 83);
      this._linkLabel.Name = "_linkLabel";
      this._linkLabel.Size = new System.Drawing.Size(55, 13);
      this._linkLabel.TabIndex = 0;
      this._linkLabel.TabStop = true;
      this._linkLabel.Text = "linkLabel1";
      // 
      // _label
      // 
      this._label.AutoSize = true;
      this._label.Location = new System.Drawing.Point(13, 13);
      this._label.Name = "_label";
      this._label.Size = new System.Drawing.Size(35, 13);
      this._label.TabIndex = 1;
      this._label.Text = "label1";
      // 
      // _btnYes
      // 
      this._btnYes.AutoSize = true;
      this._btnYes.Location = new System.Drawing.Point(179, 105);
      this._btnYes.Name = "_btnYes";
      this._btnYes.Size = new System.Drawing.Size(110, 23);
      this._btnYes.TabIndex = 2;
      this._btnYes.Text = "Igen";
      this._btnYes.UseVisualStyleBackColor = true;
      this._btnYes.Click += new System.EventHandler(this.BtnYesClick);
      // 
      // _btnNo
      // 
      this._btnNo.AutoSize = true;
      this._btnNo.Location = new System.Drawing.Point(295, 105);
      this._btnNo.Name = "_btnNo";
      this._btnNo.Size = new System.Drawing.Size(118, 23);
      this._btnNo.TabIndex = 3;
      this._btnNo.Text = "Nem";
      this._btnNo.UseVisualStyleBackColor = true;
      this._btnNo.Click += new System.EventHandler(this.BtnNoClick);
      // 
      // _btnFrissitesiBeallitasok
      // 
      this._btnFrissitesiBeallitasok.AutoSize = true;
      this._btnFrissitesiBeallitasok.Location = new System.Drawing.Point(8, 105);
      this._btnFrissitesiBeallitasok.Name = "_btnFrissitesiBeallitasok";
      this._btnFrissitesiBeallitasok.Size = new System.Drawing.Size(165, 23);
      this._btnFrissitesiBeallitasok.TabIndex = 4;
      this._btnFrissitesiBeallitasok.Text = "Automatikus frissítés beállításai";
      this._btnFrissitesiBeallitasok.UseVisualStyleBackColor = true;
      this._btnFrissitesiBeallitasok.Click += new System.EventHandler(this._btnFrissitesiBeallitasok_Click);
      // 
      // UpdateElerheto
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(425, 134);
      this.Controls.Add(this._btnFrissitesiBeallitasok);
      this.Controls.Add(this._btnNo);
      this.Controls.Add(this._btnYes);
      this.Controls.Add(this._label);
      this.Controls.Add(this._linkLabel);
      this.Name = "UpdateElerheto";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Szoftver frissítése";
      this.ResumeLayout(false);
      this.PerformLayout();

    }
  }
}
