using BelsaVia.Szamlak;

namespace BelsaVia.Ablakok.EgyebMuveletek
{
    /// <summary>
    /// Kiszállítás készítése egy bizonylatból (a bizonylat adatai ablakból, "üzletből kiviszik"):
    /// a bizonylat vevője a partner, a pozitív mennyiségű tételei a kiszállítás tételei, és a
    /// kiszállítás a bizonylathoz kötődik. Minden más a KiszallitasKeszitese szerint működik.
    /// </summary>
    class KiszallitasGUI2 : KiszallitasKeszitese
    {
        public KiszallitasGUI2(AbsztraktSzamla szamla)
        {
            szamlaazon = szamla.Azonosito;
            _kivalasztottPartner = szamla.Vevo;
            if (_kivalasztottPartner != null)
            {
                _txbSzallitasiCim.Text = _kivalasztottPartner.CimetKonkatenal();
            }
            foreach (var tetel in szamla.Tetelek)
            {
                // A nulla vagy negatív mennyiségű sorok kimaradnak, ahogy a tételek beolvasásánál.
                if (tetel.Mennyiseg > 0)
                {
                    AddTermekToDgw(tetel.Tetel, tetel.Mennyiseg);
                }
            }
            Text = "Kiszállítás készítése - " + szamla.SorszamTeljes;
        }
    }
}
