/*
 * A small modal dialog that exposes the warranty-extension panel's year count and percentage flag
 * as two properties, and returns OK from ShowDialog only when the save button is clicked or Enter
 * is pressed.
 */
using System;
using System.Windows.Forms;
namespace ElveRo
{
internal class EmulatorSerializer : Form
{
private System.ComponentModel.IContainer components = null;
private BelsaVia.Controls.GaranciaKiterjesztesValasztasPanel garanciaKiterjesztesValasztasPanel;
private Button btnMentes;
private Button btnMegsem;
public EmulatorSerializer()
{
InitializeComponent();
}
/// <summary>
/// Reads and writes the panel directly, so a caller can preset the value before showing the dialog
/// and read the user's choice afterwards.
/// </summary>
internal int GarancialisEvekSzama
{
get
{
return this.garanciaKiterjesztesValasztasPanel.EvekSzama;
}
set
{
this.garanciaKiterjesztesValasztasPanel.EvekSzama = value;
}
}
internal bool SzazalekosGarancia
{
get
{
return this.garanciaKiterjesztesValasztasPanel.SzazalekosGarancia;
}
set
{
this.garanciaKiterjesztesValasztasPanel.SzazalekosGarancia = value;
}
}
private void btnMentes_Click(object sender, EventArgs e)
{
// Setting DialogResult before Close makes ShowDialog return OK.
this.DialogResult = DialogResult.OK;
this.Close();
}
private void btnMegsem_Click(object sender, EventArgs e)
{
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
this.btnMentes = new Button();
this.btnMegsem = new Button();
this.garanciaKiterjesztesValasztasPanel = new BelsaVia.Controls.GaranciaKiterjesztesValasztasPanel();
this.SuspendLayout();
this.btnMentes.Location = new System.Drawing.Point(80, 80);
this.btnMentes.Name = "btnMentes";
this.btnMentes.Size = new System.Drawing.Size(75, 23);
this.btnMentes.TabIndex = 1;
this.btnMentes.Text = "Mentés";
this.btnMentes.UseVisualStyleBackColor = true;
this.btnMentes.Click += new EventHandler(this.btnMentes_Click);
this.btnMegsem.DialogResult = DialogResult.Cancel;
this.btnMegsem.Location = new System.Drawing.Point(161, 80);
this.btnMegsem.Name = "btnMegsem";
this.btnMegsem.Size = new System.Drawing.Size(75, 23);
this.btnMegsem.TabIndex = 2;
this.btnMegsem.Text = "Mégsem";
this.btnMegsem.UseVisualStyleBackColor = true;
this.btnMegsem.Click += new EventHandler(this.btnMegsem_Click);
this.garanciaKiterjesztesValasztasPanel.Location = new System.Drawing.Point(0, 0);
this.garanciaKiterjesztesValasztasPanel.Name = "garanciaKiterjesztesValasztasPanel";
this.garanciaKiterjesztesValasztasPanel.Size = new System.Drawing.Size(299, 78);
this.garanciaKiterjesztesValasztasPanel.TabIndex = 0;
this.AcceptButton = this.btnMentes;
this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
this.AutoScaleMode = AutoScaleMode.Font;
this.CancelButton = this.btnMegsem;
this.ClientSize = new System.Drawing.Size(299, 109);
this.Controls.Add(this.btnMegsem);
this.Controls.Add(this.btnMentes);
this.Controls.Add(this.garanciaKiterjesztesValasztasPanel);
this.Name = "EmulatorSerializer";
this.StartPosition = FormStartPosition.CenterScreen;
this.Text = "EmulatorSerializer";
this.ResumeLayout(false);
}
}
}
