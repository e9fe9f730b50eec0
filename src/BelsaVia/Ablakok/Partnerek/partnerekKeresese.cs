/*
 * Hosts a PartnerekKeresese search control in the top panel and builds a PartnerSzuroFront over
 * its text boxes, check boxes and combo, then moves that filter's grid into the fill panel between
 * the top and bottom panels. The constructor's option string picks the mode. Selection modes hide
 * modify and delete, and a double click sets DialogResult.OK so the caller can read
 * getSelectedPartner or getSelectedPartnerek. "csopmod" reveals the bottom panel for bulk changes,
 * and the default mode hides the select button. Every mode shares the grid held by
 * PartnerSzuroFront.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;
using BelsaVia.Controls;

namespace BelsaVia.Ablakok.Partnerek {
internal partial class partnerekKeresese : Form
{
    /// <summary>
    /// Maps each label shown in ckblMuvelet to its bulk operation; it is filled only in csopmod
    /// mode, and btnModositAdatokat_Click looks up checked item texts here, so labels and keys must
    /// stay identical.
    /// </summary>
    readonly private Dictionary<string, partnerCsoportosModositasai> _partnerCsoportokModistasanakNevei = new Dictionary<string, partnerCsoportosModositasai>();
    /// <summary>
    /// Created only in the csopmod and tobbetkivalaszt modes; it stays null in every other mode.
    /// </summary>
    private CheckBox _ckb;
    /// <summary>
    /// Loaded in csopmodraFormaz only, alongside the group names listed in ckblCsoportok.
    /// </summary>
    private List<PartnerCsoport> _partnercsoportok;

    /// <summary>
    /// Owns the result grid DGW; every selection, refresh and export in this form goes through it.
    /// </summary>
    protected readonly PartnerSzuroFront PartnerSzuroFront;

    public partnerekKeresese(string option) 
    {
        InitializeComponent();
        // The search control is created here rather than in InitializeComponent, so it exists only
        // after the designer layout is built.
        this.partnerekKeresese1 = new BelsaVia.Controls.PartnerekKeresese();
        this.panelKereses.Controls.Add(this.partnerekKeresese1);

        // "Összes" sits at index 0 ahead of the group names, so selecting index 0 means no group
        // restriction.
        this.partnerekKeresese1.cbPartnerCsoportok.Items.Add("Összes");
        foreach (BelsaVia.Alaposztalyok.PartnerCsoport pcs in Adattar.getPartnerCsoportok(false))
        {
            this.partnerekKeresese1.cbPartnerCsoportok.Items.Add(pcs.Nev);
        }
        this.partnerekKeresese1.cbPartnerCsoportok.SelectedIndex = 0;
        // The bound is inclusive, so it checks KATEGORIAK_SZAMA + 1 items; with a value of 5,
        // items 0 through 5 are checked, and the list must hold that many.
        for (int ii = 0; ii <= KedvezmenyKategoria.KATEGORIAK_SZAMA; ii++)
        {
            this.partnerekKeresese1.ckbArkategoria.SetItemChecked(ii, true);
        }

        // The string, not the control name, picks the filtered field; for example txbMobilszam
        // filters on "adoszam" and txbFax on "partnerazonosito".
        var textBoxes = new Dictionary<TextBox, string>();
        var checkBoxes = new Dictionary<CheckBox, string>();
        textBoxes.Add(this.partnerekKeresese1.txbPartnerNev, "partnerNev");
        textBoxes.Add(this.partnerekKeresese1.txbMegjegyzes, "megjegyzes");
        textBoxes.Add(this.partnerekKeresese1.txbOrszag, "viszontelado");
        textBoxes.Add(this.partnerekKeresese1.txbVaros, "varos");
        textBoxes.Add(this.partnerekKeresese1.txbIrszam, "irszam");
        textBoxes.Add(this.partnerekKeresese1.txbTelefonszam, "telefonszam");
        textBoxes.Add(this.partnerekKeresese1.txbMobilszam, "adoszam");
        textBoxes.Add(this.partnerekKeresese1.txbFax, "partnerazonosito");
        textBoxes.Add(this.partnerekKeresese1.txbEmail, "email");
        textBoxes.Add(this.partnerekKeresese1.txbUtcaHazszam, "utcaHazszam");
        textBoxes.Add(this.partnerekKeresese1.txbKapcsolattarto, "kapcsolattarto");

        checkBoxes.Add(this.partnerekKeresese1.ckbAtutalassalFizethet, "atutalassalFizethet");
        checkBoxes.Add(this.partnerekKeresese1.chbGyarto, "gyarto");
        checkBoxes.Add(this.partnerekKeresese1.chbBizomanyi, "bizomanyi");
        checkBoxes.Add(this.partnerekKeresese1.chbCimlistabanSzerepel, "cimlistabanSzerepel");

        // Both trailing flags come from option: the first is true only for csopmod, the second for
        // csopmod or tobbetkivalaszt, the two modes that add the select-all check box.
        PartnerSzuroFront = new PartnerSzuroFront(this, new Point(15, 168), new Size(835, 304), textBoxes, checkBoxes, this.partnerekKeresese1.cbPartnerCsoportok, partnerekKeresese1.lblTulcsordulas, partnerekKeresese1.ckbArkategoria, option == "csopmod", option == "csopmod" || option=="tobbetkivalaszt");
        // Reparenting into panel3 with Fill docking makes the grid take the space left between the
        // top search panel and the bottom panel.
        PartnerSzuroFront.DGW.Parent = this.panel3;
        PartnerSzuroFront.DGW.Dock = DockStyle.Fill;

        switch (option)
        {
            case "gyarto":
                this.partnerekKeresese1.chbGyarto.Checked = true;
                this.partnerekKeresese1.btnModosit.Visible = false ;
                this.partnerekKeresese1.btnTorol.Visible = false;
                AcceptButton = partnerekKeresese1.btnKivalaszt;
                PartnerSzuroFront.DGW.CellDoubleClick += DGW_CellDoubleClick;
                // Only the gyarto and bizomanyi modes load results at once, with their preset
                // filter; the other modes wait for a search.
                Frissit();
                break;
            case "bizomanyi":
                this.partnerekKeresese1.chbBizomanyi.Checked = true;
                // Disabling the box keeps the bizomanyi filter fixed for this mode.
                this.partnerekKeresese1.chbBizomanyi.Enabled = false;
                this.partnerekKeresese1.btnModosit.Visible = false;
                this.partnerekKeresese1.btnTorol.Visible = false;
                AcceptButton = partnerekKeresese1.btnKivalaszt;
                Frissit();
                break;
            case "szamlakimutatas":
                this.partnerekKeresese1.chbBizomanyi.Checked = false;
                this.partnerekKeresese1.chbBizomanyi.Enabled = false;
                this.partnerekKeresese1.btnModosit.Visible = false;
                this.partnerekKeresese1.btnTorol.Visible = false;
                AcceptButton = partnerekKeresese1.btnKivalaszt;
                PartnerSzuroFront.DGW.CellDoubleClick += DGW_CellDoubleClick;
                break;
            case("csopmod"):
                csopmodraFormaz();
                this._ckb = new CheckBox();
                this._ckb.Text = "Összeset kijelöl";
                this._ckb.CheckedChanged += new System.EventHandler(this.ckb_CheckedChanged);
                this.Controls.Add(this._ckb);
                this._ckb.Location = new System.Drawing.Point(525, 90);
                this._ckb.BringToFront();
                break;
            case ("tobbetkivalaszt"):
                // The extra 30 pixels make room for the select-all box at y 150, just below the
                // panel's original 145-pixel height.
                this.panelKereses.Height+=30;
                this._ckb = new CheckBox();
                this._ckb.Text = "Összeset kijelöl";
                this._ckb.CheckedChanged += new System.EventHandler(this.ckb_CheckedChanged);
                this.Controls.Add(this._ckb);
                this._ckb.Location = new System.Drawing.Point(55, 150);
                this._ckb.BringToFront();
                this.partnerekKeresese1.btnModosit.Visible = false;
                this.partnerekKeresese1.btnTorol.Visible = false;
                this.AcceptButton = this.partnerekKeresese1.btnKivalaszt;
                PartnerSzuroFront.DGW.CellDoubleClick += DGW_CellDoubleClick;
                this.partnerekKeresese1.btnKivalaszt.Visible = true;
                break;
            case ("kivalaszt"):
                this.partnerekKeresese1.btnModosit.Visible = false;
                this.partnerekKeresese1.btnTorol.Visible = false;
                this.AcceptButton = this.partnerekKeresese1.btnKivalaszt;
                PartnerSzuroFront.DGW.CellDoubleClick += DGW_CellDoubleClick;
                this.partnerekKeresese1.btnKivalaszt.Visible = true;
                break;
            // Browsing mode keeps modify and delete and hides only the select button.
            default: this.partnerekKeresese1.btnKivalaszt.Visible = false;
                break;
        }
        // Handlers are attached after the switch in every mode, including for buttons the switch
        // hid.
        this.partnerekKeresese1.btnModosit.Click += this.btnModosit_Click;
        this.partnerekKeresese1.btnTorol.Click += this.btnTorol_Click;
        this.partnerekKeresese1.btnKivalaszt.Click += this.btnKivalaszt_Click;
        this.partnerekKeresese1.btnExport.Click += this.btnExport_Click;
        this.partnerekKeresese1.btnKereses.Click += this.BtnKeresesClick;
        // This replaces any AcceptButton set in the switch, so Enter runs a search in every mode.
        this.AcceptButton = this.partnerekKeresese1.btnKereses;
        this.partnerekKeresese1.txbPartnerNev.Select();
    }
    private void DGW_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {
        // Routes a double click through the select button's logic, so both end the dialog with OK.
        btnKivalaszt_Click(this, new EventArgs());
    }
    internal void Frissit() {
        // Re-runs the current filter into the grid; btnTorol_Click and btnModositAdatokat_Click
        // make the same call after they change data.
        this.PartnerSzuroFront.updateDgw(false);
    }

    internal Partner getSelectedPartner() {
        return PartnerSzuroFront.DGW.getSelectedPartner();
    }
    internal List<Partner> getSelectedPartnerek()
    {
        return PartnerSzuroFront.DGW.getSelectedPartnerek();
    }
    private void csopmodraFormaz() {
        // Enlarges the form and shows the bottom panel, which the designer hides.
        this.Size = new System.Drawing.Size(865, 650);
        this.panel1.Visible=true;
        this._partnerCsoportokModistasanakNevei.Add("Bizományi", partnerCsoportosModositasai.legyenBizomanyi);
        this._partnerCsoportokModistasanakNevei.Add("Átutalással fizethet", partnerCsoportosModositasai.legyenAtutalassalFizethet);
        this._partnerCsoportokModistasanakNevei.Add("Címlistában szerepel", partnerCsoportosModositasai.legyenCimlistabanszerepel);
        this._partnerCsoportokModistasanakNevei.Add("Gyártó", partnerCsoportosModositasai.legyenGyarto);
        this._partnerCsoportokModistasanakNevei.Add("Akciós árakra jogosult", partnerCsoportosModositasai.akciosArakraJogosult);

        foreach (var pair in this._partnerCsoportokModistasanakNevei)
        {
            this.ckblMuvelet.Items.Add(pair.Key);
        }

        this._partnercsoportok = Adattar.getPartnerCsoportok(false);
        foreach (PartnerCsoport pcs in this._partnercsoportok)
        {
            this.ckblCsoportok.Items.Add(pcs.Nev);
        }
        this.cbArkategoria.Items.Add("Nincs kiválasztva");
        // Index 0 means "no category", and categories 0 to KATEGORIAK_SZAMA sit at indices 1
        // upward, which is why the click handler subtracts one.
        for (int ii = 0; ii <= KedvezmenyKategoria.KATEGORIAK_SZAMA; ii++)
        {
            this.cbArkategoria.Items.Add(ii.ToString() + ". árkategória");
        }
        this.cbArkategoria.SelectedIndex = 0;
        this.partnerekKeresese1.btnModosit.Visible = false;
        this.partnerekKeresese1.btnKivalaszt.Visible = false;
        this.partnerekKeresese1.btnTorol.Visible = false;
        this.partnerekKeresese1.btnExport.Visible = false;
        this.partnerekKeresese1.btnKereses.Visible = true;
    }

    private void ckb_CheckedChanged(object sender, System.EventArgs e) {
        // Applies the box state to all grid rows at once, selecting or deselecting them.
        this.PartnerSzuroFront.DGW.kijelol(this._ckb.Checked);
    }

    private void btnModosit_Click(object sender, System.EventArgs e) {
        this.partnertModositReszletesAdatlap();
    }

    private void partnertModositReszletesAdatlap() {
        // Nothing opens when no row is selected; otherwise the detail form gets this form, the
        // partner and the grid's whole partner list.
        var partner = this.PartnerSzuroFront.DGW.getSelectedPartner();
        if (partner != null) {
            MainWindow.CurrentApp.MDIShow(typeof(partnerAdatai), new object[] { this, partner, PartnerSzuroFront.DGW.getPartnerek() });
        }
    }

    private void btnTorol_Click(object sender, System.EventArgs e)
    {
        // Steps run in order: a selection, user confirmation, then the torolheto check, and only
        // then the delete. Any step that fails returns without deleting.
        Partner partner = this.PartnerSzuroFront.DGW.getSelectedPartner();

        if (partner == null)
        {
            return;
        }
        if (!MainWindow.Biztosan("Biztosan törölni kívánja ezt a partner?"))
        {
            return;
        }
        if (!BelsaVia.Alaposztalyok.Partner.torolheto(partner.Azonosito))
        {
            MainWindow.HibaUzenet("Ez a partner nem törölhető, mert már készítettünk hozzá bizonylatot, vagy valamilyen csoporthoz van rendelve!");
            return;
        }
        try
        {
            Adattar.deletePartner(partner.Azonosito);
            // The grid refreshes only after a successful delete; ArtException failures are shown
            // as a message.
            PartnerSzuroFront.updateDgw(false);
        }
        catch (ArtException ex)
        {
            MainWindow.HibaUzenet("A partner törlése nem sikerült!\n" + ex.Message);
        }
    }

    private void btnKivalaszt_Click(object sender, System.EventArgs e)
    {
        // Setting DialogResult on a modally shown form closes it; the caller then reads the
        // selection.
        this.DialogResult = DialogResult.OK;
    }

    private void btnExport_Click(object sender, System.EventArgs e)
    {
        // Exports the grid as it currently shows, with "partnerek" passed as the list name.
        MainWindow.ListaExportalasa("partnerek", PartnerSzuroFront.DGW);
    }

    private void btnModositAdatokat_Click(object sender, EventArgs e)
    {
        try
        {
            List<partnerCsoportosModositasai> muveletek = new List<partnerCsoportosModositasai>();
            // Each checked label becomes its operation through the dictionary filled in
            // csopmodraFormaz.
            foreach (string s in this.ckblMuvelet.CheckedItems)
            {
                muveletek.Add(this._partnerCsoportokModistasanakNevei[s]);
            }
            // Turns the combo index into a category number: index 0, "Nincs kiválasztva", gives
            // -1, and index 3 gives category 2.
            int arkateg = this.cbArkategoria.SelectedIndex - 1;
            List<PartnerCsoport> partnercsoportok = new List<PartnerCsoport>();
            foreach (string s in this.ckblCsoportok.CheckedItems)
            {
                // Groups are found again by display name, so the name must identify the group.
                partnercsoportok.Add(Adattar.getPartnerCsoportByNev(s));
            }
            // The two radio flags choose adding versus removing, for the operations and for the
            // groups; the change applies to the selected grid rows.
            Adattar.modifyPartnerCsoportosan(this.PartnerSzuroFront.DGW.getSelectedPartnerek(), muveletek, this.rbMuveletHozzaadasa.Checked, partnercsoportok, this.rbCsoporthozHozzaadas.Checked, arkateg);
            this.PartnerSzuroFront.updateDgw(false);
            MainWindow.Sikerult("A partnereket sikeresen módosítottuk!");

        }
        catch (Exception ex)
        {
            // Any exception from lookup or saving is shown as a message, and the grid is not
            // refreshed then.
            MainWindow.HibaUzenet(ex.Message);
        }
    }

    private void BtnKeresesClick(object sender, EventArgs e) {
        // The wait indicator wraps the search; the database call counter is reset before the
        // filter runs.
        Varakoztatas.start();
        DBCore.NumberOfCalls = 0;
        PartnerSzuroFront.autoSetSzuroData(true);
        Varakoztatas.end();
    }

    private void BtnTerkepClick(object sender, EventArgs e) {
        // Opens a map search for the selected partner's concatenated address; with nothing
        // selected, nothing happens.
        Partner partner = PartnerSzuroFront.DGW.getSelectedPartner();
        if (partner != null)
            MainWindow.OpenLink("https://maps.google.com?q=" + partner.CimetKonkatenal());
    }
}
}
