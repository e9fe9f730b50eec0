/*
 * A payment dialog for one or more invoices. The constructor sums their totals, looks up the cash
 * register for the first invoice's currency, builds one line per invoice, and prepares a
 * petty-cash document whose number comes from the data store. If the grand total is zero or more,
 * the document is a ComponentResolver; a negative total selects CommandResolver, assigned to the
 * same field. Typing a handed-over amount recomputes the change, and the pay button executes the
 * prepared document and closes the form. Any failure during setup is shown as a message and
 * disables the pay button.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelsaVia.Szamlak;
namespace ElveRo
{
internal class PaneFactory : Form
{
/// <summary>
/// The cash document built in the constructor and executed on payment; it is never assigned if
/// setup throws before it is created.
/// </summary>
private readonly ComponentResolver maximaletrbb;
/// <summary>
/// Cash register for the invoices' currency; a null lookup stops setup with an error message.
/// </summary>
private readonly ClientLayout egyeskoltpenz;
/// <summary>
/// Kept so the change calculation can sum the totals again on every keystroke.
/// </summary>
private readonly IEnumerable<AbsztraktSzamla> beszedesSzamlalan;
private System.ComponentModel.IContainer components = null;
private Label label1;
private TextBox txtAtadottOsszeg;
private Label lblAtadott;
private TextBox txtVisszajaro;
private Label lblSzamlaosszeg;
private Label lblPenznem;
private Label lblVisszajaro;
private Button btnBefizet;
private Button btnBezar;
/// <summary>
/// Convenience overload that wraps a single invoice in a one-element list.
/// </summary>
public PaneFactory(AbsztraktSzamla szamla, bool visszaru)
: this(new List<AbsztraktSzamla>() { szamla }, visszaru)
{ }
public PaneFactory(IEnumerable<AbsztraktSzamla> szamlak, bool visszaru)
{
try
{
this.InicializalKomponensek();
this.beszedesSzamlalan = szamlak;
double EGYEGSZOSSZEG = szamlak.Sum(p => p.TeljesOsszeg);
lblSzamlaosszeg.Text = EGYEGSZOSSZEG.ToString();
// The currency comes from the first invoice only; First throws on an empty collection, and the
// catch below turns that into a message.
this.egyeskoltpenz = BelsaVia.Adattar.FetchCurrency(BelsaVia.MainWindow.Adatbazis.PsqlQueryUtility, szamlak.First().Penznem);
if (this.egyeskoltpenz == null)
{
btnBefizet.Enabled = false;
throw new Exception("Nincs a számlák pénznemében beállított alapértelmezett pénztár!");
}
else
{
btnBefizet.Enabled = true;
}
bool elszamolasiranyero = true;
string szoveg1 = szamlak.First().Uzletadatok.SzamlaSorszamElotag;
// A negative grand total flips the direction flag. For example, totals of 500 and -800 sum to
// -300, so the lines get the credit-redemption caption and CommandResolver is used.
if (EGYEGSZOSSZEG < 0)
{
elszamolasiranyero = false;
}
if (BelsaVia.Alaposztalyok.SzamlaSzuro.MinositSzamlatipus(szamlak.First()) == BelsaVia.Szamlatipus.visszaru)
{
szoveg1 = "Kiegyenlítő bizonylatszám";
}
List<ProjectEditor> lista;
lista = new List<ProjectEditor>();
foreach (AbsztraktSzamla szamla in szamlak)
{
// Each line holds the invoice number and the absolute value of that invoice's own total. The
// caption follows the overall direction, not the sign of the individual invoice.
lista.Add(new ProjectEditor("Bizonylatszám: ", szamla.SorszamTeljes,
elszamolasiranyero ? "Számla összegéből levonva: " : "Beváltott jóváírás összege: ",
Math.Abs(szamla.TeljesOsszeg)));
}
if (this.egyeskoltpenz == null)
throw new Exception("Nincs a számlák pénznemében beállított alapértelmezett pénztár!");
if (elszamolasiranyero)
{
// The first invoice supplies the partner name, tax number and settlement date; the cast to Szamla
// throws if that item is another AbsztraktSzamla type, and the catch below reports it.
this.maximaletrbb = new ComponentResolver(elszamolasiranyero, this.egyeskoltpenz,
BelsaVia.Adattar.Adatbazis.CegNev,
szamlak.First().Vevo.Partnernev,
szamlak.First().Vevo.Adoszam,
((Szamla)szamlak.First()).KiegyenlitesDatuma,
Math.Abs(EGYEGSZOSSZEG),
lista);
}
else
{
this.maximaletrbb = new CommandResolver(this.egyeskoltpenz,
BelsaVia.Adattar.Adatbazis.CegNev,
szamlak.First().Vevo.Partnernev,
szamlak.First().Vevo.Adoszam,
((Szamla)szamlak.First()).KiegyenlitesDatuma,
Math.Abs(EGYEGSZOSSZEG),
lista);
}
lblPenznem.Text = szamlak.First().Penznem.Jel;
// The number is fetched only after the document exists, because the lookup takes the document
// itself as its argument.
this.maximaletrbb.Sorszam =
BelsaVia.Adattar.FetchPettyCashMaxDocumentNumber(this.maximaletrbb);
}
catch (Exception ex)
{
// The null check covers a failure inside InicializalKomponensek, which can happen before the
// button has been created.
if (btnBefizet != null)
btnBefizet.Enabled = false;
BelsaVia.MainWindow.ShowMessage(ex.Message);
}
}
private void TextChanged(object sender, EventArgs e)
{
try
{
// The text is normalised through QuoteNode and written back, which raises this handler again.
// Parse failures such as an empty box are swallowed, so the previous change value stays shown.
txtAtadottOsszeg.Text = BelsaVia.MainWindow.QuoteNode(txtAtadottOsszeg.Text);
double atadott = Convert.ToDouble(txtAtadottOsszeg.Text);
// Change equals the handed-over amount minus the grand total: with a total of 1000 and 1500 handed
// over, -(1000 - 1500) = 500.
double VISSZAJARO = -(beszedesSzamlalan.Sum(p => p.TeljesOsszeg) - atadott);
txtVisszajaro.Text = VISSZAJARO.ToString();
}
catch { }
}
private void Close(object sender, EventArgs e)
{
this.Close();
}
private void BtnBefizetClick(object sender, EventArgs e)
{
try
{
// If execution throws, the form stays open and shows the message, so the payment can be tried
// again.
this.maximaletrbb.ExecutePapi();
this.Close();
}
catch (Exception ex)
{
BelsaVia.MainWindow.ShowMessage(ex.Message);
}
}
protected override void Dispose(bool disposing)
{
if (disposing && (components != null))
{
components.Dispose();
}
base.Dispose(disposing);
}
private void InicializalKomponensek()
{
this.label1 = new Label();
this.txtAtadottOsszeg = new TextBox();
this.lblAtadott = new Label();
this.txtVisszajaro = new TextBox();
this.lblSzamlaosszeg = new Label();
this.lblPenznem = new Label();
this.lblVisszajaro = new Label();
this.btnBefizet = new Button();
this.btnBezar = new Button();
this.SuspendLayout();
this.label1.AutoSize = true;
this.label1.Location = new System.Drawing.Point(12, 16);
this.label1.Name = "label1";
this.label1.Size = new System.Drawing.Size(53, 13);
this.label1.TabIndex = 1;
this.label1.Text = "Összeg:";
this.txtAtadottOsszeg.Location = new System.Drawing.Point(112, 49);
this.txtAtadottOsszeg.Name = "txtAtadottOsszeg";
this.txtAtadottOsszeg.Size = new System.Drawing.Size(183, 20);
this.txtAtadottOsszeg.TabIndex = 1;
this.txtAtadottOsszeg.TextChanged += new EventHandler(this.TextChanged);
this.lblAtadott.AutoSize = true;
this.lblAtadott.Location = new System.Drawing.Point(12, 52);
this.lblAtadott.Name = "lblAtadott";
this.lblAtadott.Size = new System.Drawing.Size(94, 13);
this.lblAtadott.TabIndex = 3;
this.lblAtadott.Text = "Átadott összeg:";
this.txtVisszajaro.Enabled = false;
this.txtVisszajaro.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
this.txtVisszajaro.Location = new System.Drawing.Point(112, 75);
this.txtVisszajaro.Name = "txtVisszajaro";
this.txtVisszajaro.Size = new System.Drawing.Size(183, 29);
this.txtVisszajaro.TabIndex = 4;
this.lblSzamlaosszeg.AutoSize = true;
this.lblSzamlaosszeg.Font = new System.Drawing.Font("Microsoft Sans Serif", 18.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
this.lblSzamlaosszeg.Location = new System.Drawing.Point(112, 7);
this.lblSzamlaosszeg.Name = "lblSzamlaosszeg";
this.lblSzamlaosszeg.RightToLeft = RightToLeft.No;
this.lblSzamlaosszeg.Size = new System.Drawing.Size(111, 29);
this.lblSzamlaosszeg.TabIndex = 5;
this.lblSzamlaosszeg.Text = "0";
this.lblPenznem.AutoSize = true;
this.lblPenznem.Font = new System.Drawing.Font("Microsoft Sans Serif", 18.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
this.lblPenznem.Location = new System.Drawing.Point(236, 7);
this.lblPenznem.Name = "lblPenznem";
this.lblPenznem.Size = new System.Drawing.Size(35, 29);
this.lblPenznem.TabIndex = 6;
this.lblPenznem.Text = "Ft";
this.lblVisszajaro.AutoSize = true;
this.lblVisszajaro.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
this.lblVisszajaro.Location = new System.Drawing.Point(12, 86);
this.lblVisszajaro.Name = "lblVisszajaro";
this.lblVisszajaro.Size = new System.Drawing.Size(54, 13);
this.lblVisszajaro.TabIndex = 7;
this.lblVisszajaro.Text = "Visszajáró:";
this.btnBefizet.Location = new System.Drawing.Point(15, 116);
this.btnBefizet.Name = "btnBefizet";
this.btnBefizet.Size = new System.Drawing.Size(158, 23);
this.btnBefizet.TabIndex = 8;
this.btnBefizet.Text = "Befizetés";
this.btnBefizet.UseVisualStyleBackColor = true;
this.btnBefizet.Click += new EventHandler(this.BtnBefizetClick);
this.btnBezar.Location = new System.Drawing.Point(179, 116);
this.btnBezar.Name = "btnBezar";
this.btnBezar.Size = new System.Drawing.Size(75, 23);
this.btnBezar.TabIndex = 9;
this.btnBezar.Text = "Bezár";
this.btnBezar.UseVisualStyleBackColor = true;
// Wired to the private Close overload that takes event arguments and only calls Form.Close.
this.btnBezar.Click += new EventHandler(this.Close);
// Enter triggers the close button, not the pay button.
this.AcceptButton = this.btnBezar;
this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
this.AutoScaleMode = AutoScaleMode.Font;
this.ClientSize = new System.Drawing.Size(304, 142);
this.Controls.Add(this.btnBezar);
this.Controls.Add(this.btnBefizet);
this.Controls.Add(this.lblVisszajaro);
this.Controls.Add(this.lblPenznem);
this.Controls.Add(this.lblSzamlaosszeg);
this.Controls.Add(this.txtVisszajaro);
this.Controls.Add(this.lblAtadott);
this.Controls.Add(this.txtAtadottOsszeg);
this.Controls.Add(this.label1);
// Equal minimum and maximum sizes fix the dialog at 320×180.
this.MaximumSize = new System.Drawing.Size(320, 180);
this.MinimumSize = new System.Drawing.Size(320, 180);
this.Name = "PaneFactory";
this.StartPosition = FormStartPosition.CenterScreen;
this.Text = "Befizetés";
this.ResumeLayout(false);
this.PerformLayout();
}
}
}
