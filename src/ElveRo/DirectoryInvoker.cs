/*
 * A user control edits one invoice line item: net and gross price, VAT rate, discount percent and
 * quantity. SetSzamlaTetel keeps the item it is given and edits a clone of it. Each field handler
 * parses its box, writes the value into the clone, then calls RefreshFields to rewrite every box
 * from the clone. Writing those boxes raises the handlers again, so the frissitesFolyamatban flag
 * makes nested calls return early. A discount above alapKedvezmeny + engedelyezettKedvezmeny is
 * rejected unless engedelyezettKedvezmeny is 100 or more. GetValtozas hands back the original and
 * the edited item as a pair.
 */
using System;
using System.Collections.Generic;
using BelsaVia;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using System.Windows.Forms;
using System.Drawing;

namespace ElveRo
{
    /// <summary>
    /// Holds one line item at a time; SetSzamlaTetel must run before the price, VAT and discount
    /// handlers can use szamlaTetel.
    /// </summary>
    internal class DirectoryInvoker : UserControl
    {
        private Label lblMennyisegiEgyseg;
        private Label lblKedvezmenySzazalek;
        private TextBox txtKedvezmenySzazalek;
        private TextBox txtTermekdij;
        private Label lblTermekdij;
        private TextBox txtNetto;
        private Label lblMennyiseg;
        private TextBox txtBrutto;
        private Label lblAfaJel;
        private Label lblNetto;
        private TextBox txtAfa;
        public TextBox txtMennyiseg;
        private Label lblAfakulcs;
        private Label lblBrutto;
        private ComboBox cmbAfakulcs;
        public CheckBox chkKedvTermekdij;
        private Label lblSzAfa;
        private TextBox txtSzAfa;
        private TextBox txtSzBrutto;
        private readonly CheckBox chkOsszevonas;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Filled once in the constructor; the combo box items are the Mertek values of these
        /// entries, in the same order.
        /// </summary>
        private readonly List<Afakulcs> afakulcsok;
        /// <summary>
        /// The item passed to SetSzamlaTetel; this control never writes to it, so it keeps the
        /// values from before editing.
        /// </summary>
        private SzamlaTetel eredetiTetel;
        /// <summary>
        /// The clone that every handler changes and that GetSzamlaTetel and GetValtozas return.
        /// </summary>
        private SzamlaTetel szamlaTetel;
        /// <summary>
        /// Set while a handler is changing the item and rewriting the boxes, so events raised by
        /// that rewrite do not start a second update.
        /// </summary>
        private bool frissitesFolyamatban;
        
        /// <summary>
        /// Extra discount percent allowed on top of alapKedvezmeny; at 100 or more no limit check
        /// is made.
        /// </summary>
        internal int engedelyezettKedvezmeny = 100;
        
        /// <summary>
        /// The item's discount as shown right after SetSzamlaTetel, used as the base of the limit
        /// and of GetPluszKedvezmeny.
        /// </summary>
        internal double alapKedvezmeny;
        
        public DirectoryInvoker()
        {
            // Any exception during construction is swallowed, which can leave the control only
            // partly set up.
            try
            {
                InitializeComponent();

                // Created outside InitializeComponent, so it is not on the control until
                // ArrangeVertically adds it; its Checked value still feeds Osszevonas.
                chkOsszevonas = new CheckBox();
                chkOsszevonas.Checked = Adattar.ChangeDatabase.SzamlatetelekOsszevonasa;

                afakulcsok = Adattar.eqe();
                foreach (Afakulcs afa in afakulcsok)
                {
                    cmbAfakulcs.Items.Add(afa.Mertek);
                }


                // A click on any of these four boxes goes to MainWindow.ChangeDatabase.QuoteNode.
                txtMennyiseg.Click += MainWindow.ChangeDatabase.QuoteNode;
                txtKedvezmenySzazalek.Click += MainWindow.ChangeDatabase.QuoteNode;
                txtBrutto.Click += MainWindow.ChangeDatabase.QuoteNode;
                txtNetto.Click += MainWindow.ChangeDatabase.QuoteNode;

                txtBrutto.Validating += txtBrutto_Validating;
                txtNetto.Validating += txtNetto_Validating;
                txtKedvezmenySzazalek.Validating += txtKedvezmenySzazalek_Validating;

            }
            catch(Exception)
            {
            }
        }
        

        /// <summary>
        /// Kivalasztja a listaban a parameterben kapott erteku afakulcsot.
        /// </summary>
        /// <param name="afa">Afa ertek</param>
        public void SelectAfakulcs(double afa)
        {
            // Items hold boxed doubles, so IndexOf matches by value; a rate not in the list gives
            // -1 and clears the selection. A changed index raises
            // cmbAfakulcs_SelectedIndexChanged, which sets that rate on the item.
            cmbAfakulcs.SelectedIndex = cmbAfakulcs.Items.IndexOf(afa);
        }

        
        public bool Osszevonas
        {
            get { return chkOsszevonas.Checked; }
        }

        
        /// <summary>
        /// Beallitja a focust az osszegre
        /// </summary>
        public void FocusBrutto()
        {
            txtBrutto.Select();
        }

        
        /// <summary>
        /// Beallitja a focust a darabszamra
        /// </summary>
        public void FocusMennyiseg()
        {
            txtMennyiseg.Select();
        }

        private void txtKedvezmenySzazalek_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Returns when this runs because RefreshFields or another handler is rewriting the
            // boxes.
            if (frissitesFolyamatban) return;

            try
            {
                frissitesFolyamatban = true;
                // The text goes through MainWindow.QuoteNode before it is parsed.
                txtKedvezmenySzazalek.Text = MainWindow.QuoteNode(txtKedvezmenySzazalek.Text);
                

                if (engedelyezettKedvezmeny < 100)
                {

                    // A non-numeric entry makes double.Parse throw here, which goes to the catch
                    // below without changing the item.
                    if (txtKedvezmenySzazalek.Text != "" && double.Parse(txtKedvezmenySzazalek.Text) > engedelyezettKedvezmeny + alapKedvezmeny)
                    {
                        // An over-limit value is replaced with the limit itself, the sum of the
                        // two parts. In the example above, an entry of 20 becomes 15.
                        txtKedvezmenySzazalek.Text = (alapKedvezmeny + engedelyezettKedvezmeny).ToString();

                        MainWindow.eya("A bevitt kedvezmény nagyobb, mint a partner eladási szintjéhez engedélyezett " +
                            "kedvezmény: " + alapKedvezmeny + "+" + engedelyezettKedvezmeny + "=" + "!");
                    }
                }

                // An empty box means a discount of 0.
                szamlaTetel.KedvezmenySzazalek = txtKedvezmenySzazalek.Text == "" ? 0 : Convert.ToDouble(txtKedvezmenySzazalek.Text);
                RefreshFields();
            }
            catch (Exception)
            {
                // The error message is shown only when the box is not empty; the finally block
                // still clears the flag so later edits are handled.
                if (txtKedvezmenySzazalek.Text != "")
                    MainWindow.eya("A kedvezményt csak számmal lehet megadni!");
            }
            finally
            {
                frissitesFolyamatban = false;
            }
        }

        private void txtBrutto_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Runs before the re-entry check, so the text is rewritten even during a refresh:
            // service items go through QuoteNode, other items through EditForm.
            txtBrutto.Text = this.szamlaTetel.Tetel.Szolgaltatas ? MainWindow.QuoteNode(txtBrutto.Text) : MainWindow.EditForm(txtBrutto.Text);
            
            if (frissitesFolyamatban) return;

            try
            {
                frissitesFolyamatban = true;
                if (txtBrutto.Text != string.Empty)
                {
                    // Text ending in '%' leaves the item unchanged and the text as it stands.
                    if (txtBrutto.Text[txtBrutto.Text.Length - 1] != '%')
                    {
                        //Csak ellenorizzuk, hogy a kedv. eltul van-e lepve
                        if (engedelyezettKedvezmeny < 100)
                        {
                            // Discount implied by the new gross price as a percent of the original
                            // price. Example: original 1000, entered 850 gives 15; with
                            // alapKedvezmeny 3 and engedelyezettKedvezmeny 10 the limit is 13, so
                            // the entry is refused.
                            if ((this.szamlaTetel.BruttoEredetiAr - Convert.ToDouble(txtBrutto.Text)) / this.szamlaTetel.BruttoEredetiAr * 100 > engedelyezettKedvezmeny + alapKedvezmeny)
                            {
                                MainWindow.eya(
                                    "A bevitt kedvezmény nagyobb, mint a partner eladási szintjéhez engedélyezett " +
                                    "kedvezmény: " + alapKedvezmeny + "+" + engedelyezettKedvezmeny + "=" + "!");
                                // Refreshing puts the item's current values back into the boxes,
                                // which discards the refused entry.
                                RefreshFields();
                                return;
                            }
                        }

                        double ar = Convert.ToDouble(txtBrutto.Text);
                        // The parsed gross price goes to szamlaTetel.eyl, and the refresh then
                        // shows the net, VAT and discount derived from it.
                        this.szamlaTetel.eyl(ar);

                        RefreshFields();
                    }
                }
            }
            catch (Exception exc)
            {
                if (txtKedvezmenySzazalek.Text != string.Empty)
                    MainWindow.eya("A bruttó árnak számmal számmal kell megegyeznie: " + exc.Message);
            }
            finally
            {
                frissitesFolyamatban = false;
            }
        }

        private void txtNetto_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Same text rewrite and the same rules as txtBrutto_Validating, but on the net price.
            txtNetto.Text = this.szamlaTetel.Tetel.Szolgaltatas ? MainWindow.QuoteNode(txtNetto.Text) : MainWindow.EditForm(txtNetto.Text);
            
            if (frissitesFolyamatban) return;

            try
            {
                frissitesFolyamatban = true;
                if (txtNetto.Text != string.Empty)
                {
                    if (txtNetto.Text[txtNetto.Text.Length - 1] != '%')
                    {
                        //Csak ellenorizzuk, hogy a kedv. eltul van-e lepve
                        if (engedelyezettKedvezmeny < 100)
                        {
                            // Same discount check as for gross, measured against NettoEredetiAr.
                            if ((this.szamlaTetel.NettoEredetiAr - Convert.ToDouble(txtNetto.Text)) / this.szamlaTetel.NettoEredetiAr * 100 > engedelyezettKedvezmeny + alapKedvezmeny)
                            {
                                MainWindow.eya("A bevitt kedvezmény nagyobb, mint a partner eladási szintjéhez engedélyezett " +
                                    "kedvezmény: " + alapKedvezmeny + "+" + engedelyezettKedvezmeny + "=" + "!");
                                RefreshFields();
                                return;
                            }
                        }
                        // The parsed net price goes to szamlaTetel.EditForm before the boxes are
                        // refreshed.
                        this.szamlaTetel.EditForm(Convert.ToDouble(txtNetto.Text));
                        RefreshFields();
                    }
                }
            }
            catch (Exception exc)
            {
                if (txtKedvezmenySzazalek.Text != string.Empty)
                    MainWindow.eya("A bruttó árnak számmal számmal kell megegyeznie: " + exc.Message);
            }
            finally
            {
                frissitesFolyamatban = false;
            }
        }



        public void SetSzamlaTetel(SzamlaTetel szamlaTetel)
        {
            eredetiTetel = szamlaTetel;
            // Editing a clone keeps eredetiTetel unchanged, so the caller can compare or drop the
            // edit.
            this.szamlaTetel = (SzamlaTetel)szamlaTetel.Clone();
            double raktaron = szamlaTetel.Tetel.GetKeszlet(MainWindow.ChangeDatabase.Raktar);
            lblMennyisegiEgyseg.Text = szamlaTetel.Tetel.MennyisegiEgyseg.Nev;
            // Only one of net and gross can be typed into: net when the price is fixed at net,
            // gross otherwise.
            txtNetto.Enabled = szamlaTetel.Ar.SzamlaTetelAr.NettoRogzitett;
            txtBrutto.Enabled = !szamlaTetel.Ar.SzamlaTetelAr.NettoRogzitett;
            // The extra gross box shows for items not fixed at net, the extra VAT box for items
            // fixed at net.
            txtSzBrutto.Visible = !szamlaTetel.Tetel.NettoArARogzitett;
            txtSzAfa.Visible = szamlaTetel.Tetel.NettoArARogzitett;

            RefreshFields();
            // Read after RefreshFields, so the base is the discount as formatted there: an item
            // discount of 7.456 becomes 7.46.
            alapKedvezmeny = double.Parse(txtKedvezmenySzazalek.Text);
        }


        public SzamlaTetel GetSzamlaTetel()
        {
            // Returns the live clone, so later edits in the control still show through this
            // reference.
            return szamlaTetel;
        }


        public KeyValuePair<SzamlaTetel, SzamlaTetel> GetValtozas()
        {
            // Key is the item as passed in, value the edited clone.
            return new KeyValuePair<SzamlaTetel, SzamlaTetel>(eredetiTetel, szamlaTetel);
        }


        public void ClearFields()
        {
            txtAfa.Text = "";
            txtKedvezmenySzazalek.Text = "";
            txtBrutto.Text = "";
            txtMennyiseg.Text = "";
            txtNetto.Text = "";
            txtTermekdij.Text = "";

            txtAfa.Text = "";
        }


        public void ArrangeVertically()
        {
            // Row height in pixels: each row sits 25 pixels below the one before it.
            int sor = 25;

            Point eleje = lblNetto.Location;
            // Moves the net box 60 pixels right to make room for labels, and every other box lines
            // up with it. Each call shifts it a further 60. Example: from (54,8) it goes to
            // (114,8), so the gross row is at (114,33) and the quantity row at (114,133).
            txtNetto.Location = new Point(txtNetto.Location.X + 60, txtNetto.Location.Y);
            Point kozepe = txtNetto.Location;

            lblBrutto.Location = new Point(eleje.X, eleje.Y + sor);
            txtBrutto.Location = new Point(kozepe.X, kozepe.Y + sor);
            txtBrutto.Size = txtNetto.Size;

            lblTermekdij.Location = new Point(eleje.X, eleje.Y + sor * 2);
            txtTermekdij.Location = new Point(kozepe.X, kozepe.Y + sor * 2);
            txtTermekdij.Size = txtNetto.Size;

            lblAfakulcs.Location = new Point(eleje.X, eleje.Y + sor * 3);
            cmbAfakulcs.Location = new Point(kozepe.X, kozepe.Y + (sor * 3));
            // Side labels use the label row's Y, boxes use the box row's Y, so both keep the
            // vertical offset they had in the designer.
            lblAfaJel.Location = new Point(kozepe.X + 60, eleje.Y + (sor * 3));
            txtAfa.Location = new Point(kozepe.X + 80, kozepe.Y + (sor * 3));

            lblKedvezmenySzazalek.Location = new Point(eleje.X, eleje.Y + (sor * 4));
            txtKedvezmenySzazalek.Location = new Point(kozepe.X, kozepe.Y + (sor * 4));
            chkKedvTermekdij.Location = new Point(kozepe.X + 60, eleje.Y + (sor * 4));

            lblMennyiseg.Location = new Point(eleje.X, eleje.Y + (sor * 5));
            txtMennyiseg.Location = new Point(kozepe.X, kozepe.Y + (sor * 5));
            lblMennyisegiEgyseg.Location = new Point(kozepe.X + 60, eleje.Y + (sor * 5));

            // The two extra boxes sit in a third column to the right of the net and gross rows.
            txtSzBrutto.Location = new Point(kozepe.X + 90, kozepe.Y);
            txtSzAfa.Location = new Point(kozepe.X + 90, kozepe.Y + sor);

            chkOsszevonas.AutoSize = true;
            chkOsszevonas.Text = "Termékdíj kedvezményezhető is";
            // Placed 20 pixels right of the unit label, in the quantity row, and added to Controls
            // here.
            chkOsszevonas.Location = new Point(lblMennyisegiEgyseg.Location.X + 20, lblMennyisegiEgyseg.Location.Y);
            Controls.Add(chkOsszevonas);
        }

        public void SetKedvezmenyTermekdijraIs(bool ertek)
        {
            // With the flag clear, a change raises chkKedvTermekdij_CheckedChanged, which copies
            // the value into the item and refreshes.
            chkKedvTermekdij.Checked = ertek;
        }


        /// <summary>
        /// Megkeresi a listából a paraméterben kapott értékű áfakulcsot, majd visszaadja azt    
        /// </summary>
        /// <param name="afa">AFa érték</param>
        /// <returns></returns>
        private Afakulcs FindAfakulcs(double afa)
        {
            foreach (Afakulcs afakulcs in afakulcsok)
            {
                // Exact double comparison; this works for combo items because they are the same
                // Mertek values taken from this list. No match returns null.
                if (afa == afakulcs.Mertek) return afakulcs;
            }

            return null;
        }

        private void txtMennyiseg_TextChanged(object sender, EventArgs e)
        {
            if (frissitesFolyamatban) return;

            try
            {
                // An empty box or a lone '.' counts as quantity 1, so the box can be cleared while
                // the user is typing.
                if (txtMennyiseg.Text == "" || txtMennyiseg.Text == ".")
                {
                    double mennyiseg = 1;
                    this.szamlaTetel.Mennyiseg = mennyiseg;
                }
                else
                {
                    // Setting Text inside TextChanged raises this handler again when the text
                    // changes; the nested call applies the same rewrite. A parse error is ignored
                    // and the item keeps its last quantity.
                    txtMennyiseg.Text = MainWindow.QuoteNode(txtMennyiseg.Text);
                    double mennyiseg = Convert.ToDouble(txtMennyiseg.Text);
                    this.szamlaTetel.Mennyiseg = mennyiseg;
                }
            }
            catch (Exception)
            {
            }
        }

        private void chkKedvTermekdij_CheckedChanged(object sender, EventArgs e)
        {
            if (frissitesFolyamatban) return;

            try
            {
                frissitesFolyamatban = true;
                // The item recomputes with or without a discount on the product fee, and the
                // refresh shows the result.
                this.szamlaTetel.KedvezmenyTermekDijraIs = chkKedvTermekdij.Checked;
                RefreshFields();
            }
            catch { }
            finally
            {
                frissitesFolyamatban = false;
            }
        }

        private void RefreshFields()
        {
            // Writing these boxes with the flag clear, as SetSzamlaTetel does, raises their
            // handlers. A changed combo index runs cmbAfakulcs_SelectedIndexChanged, which
            // refreshes once more; that nested pass sets the same index and raises nothing
            // further.
            txtNetto.Text = szamlaTetel.NettoAr.ToString();
            txtBrutto.Text = szamlaTetel.BruttoErtek.ToString();
            txtAfa.Text = szamlaTetel.AfaErtek.ToString();
            txtTermekdij.Text = szamlaTetel.Tetel.Termekdij.ToString();
            // Shows at most two decimals: 10 as "10", 12.5 as "12.5", 7.456 as "7.46".
            txtKedvezmenySzazalek.Text = string.Format("{0:0.##}", szamlaTetel.KedvezmenySzazalek);
            txtMennyiseg.Text = szamlaTetel.Mennyiseg.ToString();
            
            cmbAfakulcs.SelectedIndex = cmbAfakulcs.Items.IndexOf(szamlaTetel.Afa.Mertek);
            chkKedvTermekdij.Checked = szamlaTetel.KedvezmenyTermekDijraIs ? true : false;
        }


        private void cmbAfakulcs_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (frissitesFolyamatban) return;

            try
            {
                // Combo items are boxed doubles, and the matching Afakulcs entry becomes the
                // item's rate. Any failure, including in the refresh, is reported by message.
                this.szamlaTetel.Afa = FindAfakulcs(Convert.ToDouble(cmbAfakulcs.SelectedItem));
                RefreshFields();
            }
            catch (Exception exc)
            {
                MainWindow.eya(exc.Message);
            }
        }


        /// <summary>
        /// Visszaadja a szamlatetel rekordhoz kapcsolodo kedvezmeny ertek egesz resznek ertekét
        /// </summary>
        /// <returns>Egesz resz</returns>
        public int GetPluszKedvezmeny()
        {
            // Discount above the base, rounded to even at .5: with 12.5 typed and a base of 3 this
            // gives 9.5 and returns 10. An empty box makes double.Parse throw.
            return (int)Math.Round(double.Parse(txtKedvezmenySzazalek.Text) - alapKedvezmeny);
        }


        private void txtSzAfa_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                double ar = Convert.ToDouble(txtSzAfa.Text);
                // The typed value goes through the VAT rate's ChangeDatabase and is rounded to two
                // decimals (123.456 gives 123.46). It is then put in the net box and run through
                // the net handler, so the discount limit applies to it too.
                double netto = Math.Round(this.szamlaTetel.Afa.ChangeDatabase(ar), 2);
                txtNetto.Text = netto.ToString();
                txtNetto_Validating(this, null);
            }
            catch (Exception) { }
        }

        private void txtSzBrutto_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                double ar = Convert.ToDouble(txtSzBrutto.Text);
                // Same path as the VAT box, using the rate's EditForm to get a gross price and
                // passing it through the gross handler. Bad input is ignored and the boxes keep
                // their values.
                double brutto = Math.Round(szamlaTetel.Afa.EditForm(ar), 2);
                txtBrutto.Text = brutto.ToString();
                txtBrutto_Validating(this, null);
            }
            catch (Exception) { }
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container only on an explicit dispose, not during
            // finalization.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            lblMennyisegiEgyseg = new Label();
            lblKedvezmenySzazalek = new Label();
            txtKedvezmenySzazalek = new TextBox();
            txtTermekdij = new TextBox();
            lblTermekdij = new Label();
            chkKedvTermekdij = new CheckBox();
            txtNetto = new TextBox();
            lblMennyiseg = new Label();
            txtMennyiseg = new TextBox();
            lblAfaJel = new Label();
            lblNetto = new Label();
            txtBrutto = new TextBox();
            txtAfa = new TextBox();
            lblAfakulcs = new Label();
            lblBrutto = new Label();
            cmbAfakulcs = new ComboBox();
            lblSzAfa = new Label();
            txtSzAfa = new TextBox();
            txtSzBrutto = new TextBox();
            SuspendLayout();
            // 
            // label70
            // 
            lblMennyisegiEgyseg.AutoSize = true;
            lblMennyisegiEgyseg.Location = new Point(128, 35);
            lblMennyisegiEgyseg.Name = "label70";
            lblMennyisegiEgyseg.Size = new Size(42, 13);
            lblMennyisegiEgyseg.TabIndex = 84;
            lblMennyisegiEgyseg.Text = "mértékegység";
            // 
            // label69
            // 
            lblKedvezmenySzazalek.AutoSize = true;
            lblKedvezmenySzazalek.Location = new Point(168, 35);
            lblKedvezmenySzazalek.Name = "label69";
            lblKedvezmenySzazalek.Size = new Size(94, 13);
            lblKedvezmenySzazalek.TabIndex = 83;
            lblKedvezmenySzazalek.Text = "Kedvezmény (%):";
            // 
            // txtKedvezmenySzazalek
            // 
            txtKedvezmenySzazalek.Location = new Point(265, 32);
            txtKedvezmenySzazalek.Name = "txtKedvezmenySzazalek";
            txtKedvezmenySzazalek.Size = new Size(36, 20);
            txtKedvezmenySzazalek.TabIndex = 76;
            txtKedvezmenySzazalek.Text = "0";
            txtKedvezmenySzazalek.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtKedv
            // 
            txtTermekdij.ForeColor = SystemColors.WindowText;
            txtTermekdij.Location = new Point(600, 8);
            txtTermekdij.Name = "txtKedv";
            txtTermekdij.ReadOnly = true;
            txtTermekdij.Size = new Size(71, 20);
            txtTermekdij.TabIndex = 74;
            txtTermekdij.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label58
            // 
            lblTermekdij.AutoSize = true;
            lblTermekdij.Location = new Point(543, 11);
            lblTermekdij.Name = "label58";
            lblTermekdij.Size = new Size(55, 13);
            lblTermekdij.TabIndex = 82;
            lblTermekdij.Text = "Kedvezmény";
            // 
            // chkKedvTermekdij
            // 
            chkKedvTermekdij.AutoSize = true;
            chkKedvTermekdij.Location = new Point(324, 34);
            chkKedvTermekdij.Name = "chkKedvTermekdij";
            chkKedvTermekdij.Size = new Size(129, 17);
            chkKedvTermekdij.TabIndex = 77;
            chkKedvTermekdij.Text = "Termékdíj kedvezmény";
            chkKedvTermekdij.UseVisualStyleBackColor = true;
            chkKedvTermekdij.CheckedChanged += new System.EventHandler(chkKedvTermekdij_CheckedChanged);
            // 
            // txtNetto
            // 
            txtNetto.ForeColor = SystemColors.WindowText;
            txtNetto.Location = new Point(54, 8);
            txtNetto.Name = "txtNetto";
            txtNetto.Size = new Size(81, 20);
            txtNetto.TabIndex = 69;
            txtNetto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label64
            // 
            lblMennyiseg.AutoSize = true;
            lblMennyiseg.Location = new Point(2, 35);
            lblMennyiseg.Name = "label64";
            lblMennyiseg.Size = new Size(58, 13);
            lblMennyiseg.TabIndex = 68;
            lblMennyiseg.Text = "Mennyiség:";
            // 
            // txtdb
            // 
            txtMennyiseg.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)238);
            txtMennyiseg.Location = new Point(66, 32);
            txtMennyiseg.Name = "txtdb";
            txtMennyiseg.Size = new Size(56, 20);
            txtMennyiseg.TabIndex = 79;
            txtMennyiseg.Text = "1";
            txtMennyiseg.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            txtMennyiseg.TextChanged += new System.EventHandler(txtMennyiseg_TextChanged);
            // 
            // label61
            // 
            lblAfaJel.AutoSize = true;
            lblAfaJel.Location = new Point(307, 11);
            lblAfaJel.Name = "label61";
            lblAfaJel.Size = new Size(15, 13);
            lblAfaJel.TabIndex = 80;
            lblAfaJel.Text = "Áfa";
            // 
            // label65
            // 
            lblNetto.AutoSize = true;
            lblNetto.Location = new Point(2, 11);
            lblNetto.Name = "label65";
            lblNetto.Size = new Size(33, 13);
            lblNetto.TabIndex = 70;
            lblNetto.Text = "Nettó:";
            // 
            // txtBrutto
            // 
            txtBrutto.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)238);
            txtBrutto.Location = new Point(455, 8);
            txtBrutto.Name = "txtBrutto";
            txtBrutto.Size = new Size(81, 20);
            txtBrutto.TabIndex = 73;
            txtBrutto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtAfa
            // 
            txtAfa.ForeColor = SystemColors.WindowText;
            txtAfa.Location = new Point(330, 8);
            txtAfa.Name = "txtAfa";
            txtAfa.ReadOnly = true;
            txtAfa.Size = new Size(78, 20);
            txtAfa.TabIndex = 72;
            txtAfa.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label66
            // 
            lblAfakulcs.AutoSize = true;
            lblAfakulcs.Location = new Point(154, 11);
            lblAfakulcs.Name = "label66";
            lblAfakulcs.Size = new Size(89, 13);
            lblAfakulcs.TabIndex = 75;
            lblAfakulcs.Text = "Ár százalék bruttó:";
            // 
            // label67
            // 
            lblBrutto.AutoSize = true;
            lblBrutto.Location = new Point(414, 11);
            lblBrutto.Name = "label67";
            lblBrutto.Size = new Size(35, 13);
            lblBrutto.TabIndex = 78;
            lblBrutto.Text = "Bruttó";
            // 
            // cmbAfakulcs
            // 
            cmbAfakulcs.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbAfakulcs.FormattingEnabled = true;
            cmbAfakulcs.Location = new Point(241, 8);
            cmbAfakulcs.Name = "cmbAfakulcs";
            cmbAfakulcs.Size = new Size(60, 21);
            cmbAfakulcs.TabIndex = 85;
            cmbAfakulcs.SelectedIndexChanged += new System.EventHandler(cmbAfakulcs_SelectedIndexChanged);
            // 
            // label68
            // 
            lblSzAfa.AutoSize = true;
            lblSzAfa.Location = new Point(307, 35);
            lblSzAfa.Name = "label68";
            lblSzAfa.Size = new Size(15, 13);
            lblSzAfa.TabIndex = 86;
            lblSzAfa.Text = "Áfa";
            // 
            // szAfa
            // 
            txtSzAfa.Location = new Point(455, 31);
            txtSzAfa.Name = "szAfa";
            txtSzAfa.Size = new Size(78, 20);
            txtSzAfa.TabIndex = 87;
            txtSzAfa.Visible = false;
            txtSzAfa.Validating += new System.ComponentModel.CancelEventHandler(txtSzAfa_Validating);
            // 
            // szBrutto
            // 
            txtSzBrutto.Location = new Point(550, 32);
            txtSzBrutto.Name = "szBrutto";
            txtSzBrutto.Size = new Size(78, 20);
            txtSzBrutto.TabIndex = 88;
            txtSzBrutto.Visible = false;
            txtSzBrutto.Validating += new System.ComponentModel.CancelEventHandler(txtSzBrutto_Validating);
            // 
            // DirectoryInvoker
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(txtSzBrutto);
            Controls.Add(txtSzAfa);
            Controls.Add(lblSzAfa);
            Controls.Add(cmbAfakulcs);
            Controls.Add(lblMennyisegiEgyseg);
            Controls.Add(lblKedvezmenySzazalek);
            Controls.Add(txtKedvezmenySzazalek);
            Controls.Add(txtTermekdij);
            Controls.Add(lblTermekdij);
            Controls.Add(chkKedvTermekdij);
            Controls.Add(txtNetto);
            Controls.Add(lblMennyiseg);
            Controls.Add(txtMennyiseg);
            Controls.Add(lblAfaJel);
            Controls.Add(lblNetto);
            Controls.Add(txtBrutto);
            Controls.Add(txtAfa);
            Controls.Add(lblAfakulcs);
            Controls.Add(lblBrutto);
            Name = "UserControl1";
            Size = new Size(721, 77);
            ResumeLayout(false);
            PerformLayout();

        }
        #endregion
    }
}
