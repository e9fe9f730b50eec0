/*
 * Shows a two-button choice form where both buttons close the window, and only the format button
 * sets formatszerint first, so the flag alone tells the caller which button was used.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
namespace ElveRo
{
/// <summary>
/// Asks whether processing goes by database or by format; callers read formatszerint after the
/// dialog closes.
/// </summary>
internal class PluginDesigner : Form
{
private System.ComponentModel.IContainer components = null;
private Button btnAdatbazis;
private Label label1;
private Button btnForma;
private Label label2;
public PluginDesigner()
{
InitializeComponent();
}
private void btnAdatbazis_Click(object sender, EventArgs e)
{
this.Close();
}
/// <summary>
/// Stays false unless the format button is pressed, so closing the window any other way counts as
/// the database choice.
/// </summary>
internal bool formatszerint = false;
private void btnForma_Click(object sender, EventArgs e)
{
// The flag is set before closing so that the value is already in place when the caller reads it
// after the window closes.
formatszerint = true;
this.Close();
}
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
this.btnAdatbazis = new Button();
this.label1 = new Label();
this.btnForma = new Button();
this.label2 = new Label();
this.SuspendLayout();
this.btnAdatbazis.Location = new Point(39, 66);
this.btnAdatbazis.Name = "btnAdatbazis";
this.btnAdatbazis.Size = new Size(123, 23);
this.btnAdatbazis.TabIndex = 0;
this.btnAdatbazis.Text = "Adatbázis szerint";
this.btnAdatbazis.UseVisualStyleBackColor = true;
this.btnAdatbazis.Click += new EventHandler(this.btnAdatbazis_Click);
this.label1.AutoSize = true;
this.label1.Location = new Point(13, 13);
this.label1.Name = "label1";
this.label1.Size = new Size(312, 13);
this.label1.TabIndex = 1;
this.label1.Text = "Válassza ki, mi szerint történjen a feldolgozás!";
this.btnForma.Location = new Point(206, 66);
this.btnForma.Name = "btnForma";
this.btnForma.Size = new Size(152, 23);
this.btnForma.TabIndex = 2;
this.btnForma.Text = "Formátum szerint";
this.btnForma.UseVisualStyleBackColor = true;
this.btnForma.Click += new EventHandler(this.btnForma_Click);
this.label2.AutoSize = true;
this.label2.Location = new Point(13, 33);
this.label2.Name = "label2";
this.label2.Size = new Size(230, 13);
this.label2.TabIndex = 3;
this.label2.Text = "Adatbázis vagy formátum szerint?";
this.AutoScaleDimensions = new SizeF(6F, 13F);
this.AutoScaleMode = AutoScaleMode.Font;
this.ClientSize = new Size(397, 101);
this.Controls.Add(this.label2);
this.Controls.Add(this.btnForma);
this.Controls.Add(this.label1);
this.Controls.Add(this.btnAdatbazis);
this.Name = "PluginDesigner";
this.Text = "Feldolgozás módja";
this.ResumeLayout(false);
this.PerformLayout();
}
}
}
