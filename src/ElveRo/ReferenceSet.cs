/*
 * A credit-note dialog for one invoice. It lists only the items with zero warranty years in an
 * editable grid. On confirm, each changed gross price becomes an item triple, and these build a
 * credit document. The document is saved to get its identifier and number, stamped with copy count
 * and fulfilment date, optionally passed through EmulatorSite.StartTail and stored again, then
 * handed to AssemblyHelper.UpdateMenuItem before the form closes. Any other error in that chain is
 * reported and leaves the form open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelsaVia.Szamlak;
namespace ElveRo
{
internal class ReferenceSet : Form
{
private readonly Szamla ContextId;
private System.ComponentModel.IContainer components = null;
private Panel pnlAlso;
private BelsaVia.Controls.SzamlatetelModositoDgw dgwSzamlatetelek;
private Button btnMegsem;
private Button btnSAJOVA;
protected Label lblPeldanyszam;
private NumericUpDown nudPeldanyszam;
protected Label label1;
private DateTimePicker dtpTeljesites;
public ReferenceSet(Szamla Szamla)
{
this.InitializeComponent();
// The spinner's upper bound is the total copy count for the invoice type, and it starts at the
// default count.
nudPeldanyszam.Maximum =
BelsaVia.Adattar.Adatbazis.Peldanyszamok
[BelsaVia.Szamlatipus.szamla].Osszpeldanyszam;
nudPeldanyszam.Value =
BelsaVia.Adattar.Adatbazis.Peldanyszamok
[BelsaVia.Szamlatipus.szamla].Alapertelmezettpeldanyszam;
this.ContextId = Szamla;
dgwSzamlatetelek.Elokeszit(Szamla.Tetelek
.Where(p => p.GarancialisEvekSzama == 0));
// When no item is eligible, the user is told and Close is called from inside the constructor.
if (Szamla.Tetelek.Count(p => p.GarancialisEvekSzama == 0) == 0)
{
BelsaVia.MainWindow.ShowMessage("Nem lehet 0 számlatételes jóváírást létrehozni! " +
"Nincs olyan számlatétel amely visszamenőhatállyal javítható lenne.");
this.Close();
}
}
private void btnSAJOVA_Click(object sender, EventArgs e)
{
try
{
List<AssistantHelper> lista
= ConvertAndJoinCollectionInfo(dgwSzamlatetelek.UjBruttoEladasiArak);
// An empty list is turned into an exception so it reaches the shared error message below.
if (lista.Count > 0)
{
MemoryProvider tet = new MemoryProvider(this.ContextId, lista);
// The credited invoice number is prepended to any existing note.
tet.ExtraMegjegyzes = "Jóváírt számla:" + this.ContextId.SorszamTeljes + "\n"
+ tet.ExtraMegjegyzes;
// Saving comes first because it yields the identifier and credit number copied onto the document.
ContextType reh = BelsaVia.Adattar.UpdateIdOf(tet, null, false, null, true);
tet.Azonosito = reh.QueryApplicatorReference;
tet.Sorszam = reh.JovairasSorszam;
tet.Peldanyszam = BelsaVia.Adattar.Adatbazis.Peldanyszamok
[BelsaVia.Szamlatipus.szamla].Osszpeldanyszam;
tet.TeljesitesDatuma = dtpTeljesites.Value;
// A spinner value of zero skips the block below.
int garev = Convert.ToInt32(nudPeldanyszam.Value);
if (garev > 0)
{
//garancialis evek felvasarlasa
try
{
EmulatorSite.StartTail(tet, garev, true, false, false, false);
BelsaVia.Adattar.RunSqlQuery(tet);
}
catch (Exception xc)
{
// This error is reported on its own, and the credit is still passed on and the form closed
// afterwards.
BelsaVia.MainWindow.ShowMessage("Hiba történt a garanciális évek felvásárlása során!\n" +
"Hiba: " + xc.Message);
}
}
AssemblyHelper.UpdateMenuItem(tet);
this.Close();
}
else
{
throw new Exception("Nem került számlatétel hozzáadásra!");
}
}
catch (Exception ex)
{
BelsaVia.MainWindow.ShowMessage("Hiba történt jóváírás létrehozása közben, a jóváírás el nem készült!" +
"\nTovábbi információ:\n" + ex.Message);
}
}
/// <summary>
/// For each edited item and its new gross price, makes one clone reset by JelenertekesitesiTermekAr
/// and another clone set to the new price. The pair is kept unless the new-price net without
/// warranty equals the negated net of the reset copy.
/// </summary>
internal static List<AssistantHelper>
ConvertAndJoinCollectionInfo(Dictionary<SzamlaTetel, double> lista)
{
List<AssistantHelper> fellist = new List<AssistantHelper>();
foreach (KeyValuePair<SzamlaTetel, double> item in lista)
{
double ORIGGAR = item.Key.GarancialisFelar;
SzamlaTetel origCopy = (SzamlaTetel)item.Key.Clone();
origCopy.JelenertekesitesiTermekAr(origCopy);
SzamlaTetel peldatetel = (SzamlaTetel)item.Key.Clone();
peldatetel.PeldanyBruttoArBeallit(item.Value);
// Restores the surcharge read before the price change, so the new-price copy carries the original
// item's surcharge.
peldatetel.GarancialisFelar = ORIGGAR;
if (peldatetel.NettoArGaranciaNelkul != -origCopy.NettoArGaranciaNelkul)
{
fellist.Add(new AssistantHelper(item.Key, origCopy, peldatetel));
}
}
return fellist;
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
this.pnlAlso = new Panel();
this.nudPeldanyszam = new NumericUpDown();
this.lblPeldanyszam = new Label();
this.btnMegsem = new Button();
this.btnSAJOVA = new Button();
this.dgwSzamlatetelek = new BelsaVia.Controls.SzamlatetelModositoDgw();
this.dtpTeljesites = new DateTimePicker();
this.label1 = new Label();
this.pnlAlso.SuspendLayout();
((System.ComponentModel.ISupportInitialize)(this.nudPeldanyszam)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.dgwSzamlatetelek)).BeginInit();
this.SuspendLayout();
this.pnlAlso.Controls.Add(this.label1);
this.pnlAlso.Controls.Add(this.dtpTeljesites);
this.pnlAlso.Controls.Add(this.nudPeldanyszam);
this.pnlAlso.Controls.Add(this.lblPeldanyszam);
this.pnlAlso.Controls.Add(this.btnMegsem);
this.pnlAlso.Controls.Add(this.btnSAJOVA);
this.pnlAlso.Dock = DockStyle.Bottom;
this.pnlAlso.Location = new System.Drawing.Point(0, 372);
this.pnlAlso.Name = "pnlAlso";
this.pnlAlso.Size = new System.Drawing.Size(761, 100);
this.pnlAlso.TabIndex = 1;
this.nudPeldanyszam.Location = new System.Drawing.Point(357, 9);
this.nudPeldanyszam.Name = "nudPeldanyszam";
this.nudPeldanyszam.Size = new System.Drawing.Size(36, 20);
this.nudPeldanyszam.TabIndex = 113;
this.lblPeldanyszam.AutoSize = true;
this.lblPeldanyszam.Location = new System.Drawing.Point(282, 11);
this.lblPeldanyszam.Name = "lblPeldanyszam";
this.lblPeldanyszam.Size = new System.Drawing.Size(69, 13);
this.lblPeldanyszam.TabIndex = 112;
this.lblPeldanyszam.Text = "Példányszám:";
this.btnMegsem.DialogResult = DialogResult.Cancel;
this.btnMegsem.Location = new System.Drawing.Point(425, 6);
this.btnMegsem.Name = "btnMegsem";
this.btnMegsem.Size = new System.Drawing.Size(75, 23);
this.btnMegsem.TabIndex = 1;
this.btnMegsem.Text = "Mégsem";
this.btnMegsem.UseVisualStyleBackColor = true;
this.btnSAJOVA.Location = new System.Drawing.Point(506, 6);
this.btnSAJOVA.Name = "btnSAJOVA";
this.btnSAJOVA.Size = new System.Drawing.Size(75, 23);
this.btnSAJOVA.TabIndex = 0;
this.btnSAJOVA.Text = "Jóváírás";
this.btnSAJOVA.UseVisualStyleBackColor = true;
this.btnSAJOVA.Click += new EventHandler(this.btnSAJOVA_Click);
this.dgwSzamlatetelek.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
this.dgwSzamlatetelek.Dock = DockStyle.Fill;
this.dgwSzamlatetelek.Location = new System.Drawing.Point(0, 0);
this.dgwSzamlatetelek.Name = "dgwSzamlatetelek";
this.dgwSzamlatetelek.Size = new System.Drawing.Size(761, 372);
this.dgwSzamlatetelek.TabIndex = 2;
this.dtpTeljesites.Format = DateTimePickerFormat.Short;
this.dtpTeljesites.Location = new System.Drawing.Point(114, 9);
this.dtpTeljesites.Name = "dtpTeljesites";
this.dtpTeljesites.Size = new System.Drawing.Size(101, 20);
this.dtpTeljesites.TabIndex = 114;
this.label1.AutoSize = true;
this.label1.Location = new System.Drawing.Point(12, 11);
this.label1.Name = "label1";
this.label1.Size = new System.Drawing.Size(96, 13);
this.label1.TabIndex = 115;
this.label1.Text = "Teljesítés dátuma:";
this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
this.AutoScaleMode = AutoScaleMode.Font;
this.CancelButton = this.btnMegsem;
this.ClientSize = new System.Drawing.Size(761, 472);
this.Controls.Add(this.dgwSzamlatetelek);
this.Controls.Add(this.pnlAlso);
this.Name = "ReferenceSet";
this.Text = "ReferenceSet";
this.pnlAlso.ResumeLayout(false);
this.pnlAlso.PerformLayout();
((System.ComponentModel.ISupportInitialize)(this.nudPeldanyszam)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.dgwSzamlatetelek)).EndInit();
this.ResumeLayout(false);
}
}
}
