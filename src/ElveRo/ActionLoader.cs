/*
 * Configures a ComponentInfo form for one partner and one status string. The constructor switches
 * on a fixed set of inherited controls, keeps the partner in aof, shows it in apg and hides apj.
 * It then reads allapot as ';'-separated parts to set aod and preselect an apb entry.
 */
using System;
using System.Windows.Forms;
using BelsaVia;
using ElveRo.adattarak;
using BelsaVia.Alaposztalyok;
using ElveRo.Alaposztalyok;
using BelsaVia.Szamla;

namespace ElveRo
{
    internal class ActionLoader : ComponentInfo
    {
        public ActionLoader(Szamlatipus szamlatipus, Partner partner, string allapot) : base(szamlatipus)
        {
            aoz.Enabled = true;
            ape.Enabled = true;
            apg.Enabled = true;
            apc.Enabled = true;
            apa.Enabled = true;
            apd.Enabled = true;
            apb.Enabled = true;
            apf.Enabled = true;
            apu.Visible = true;
            nextUrl.Visible = true;
            apu.Enabled = true;
            nextUrl.Enabled = true;
            aph.Visible = true;
            nextUrl.Visible = true;
            apu.Visible = true;
            nextUrl.Enabled = true;
            aof = partner;
            apg.Text = partner.ToString();
            apj.Visible = false;
            
            try
            {
                
                // allapot needs at least two ';'-separated parts. With "X;Folyamatban",
                // PrintNetwork(apb, true) runs, aod becomes "X teljesítése" and the apb item equal
                // to "Folyamatban" is selected. A null or single-part value throws, the empty
                // catch swallows it, and aod and the selection stay as they were.
                if (allapot.Split(';')[1].ToString() == "Folyamatban")
                {
                    PrintNetwork(apb, true);               
                }
                aod = allapot.Split(';')[0] + " teljesítése";
                foreach (var thisItem in apb.Items)
                {
                    if (thisItem.ToString() == allapot.Split(';')[1].ToString())
                        apb.SelectedItem = thisItem;
                }


            }
            catch (Exception)
            {
            }
        }

       

    }
}
