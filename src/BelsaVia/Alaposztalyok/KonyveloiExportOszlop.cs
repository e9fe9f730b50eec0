namespace BelsaVia.Alaposztalyok
{
    /// <summary>
    /// A könyvelői export oszlopai. A tag neve a számla azonos nevű tulajdonsága (a fejléc
    /// oszlopainál), és ezen a néven tárolódik a beállítás; a MegjegyzesN a számlatétel N-edik
    /// megjegyzése.
    /// </summary>
    public enum KonyveloiExportOszlop
    {
        EddigiTorlesztes,
        Felhasznalo,
        FizetesiHatarido,
        FizetesiMod,
        Kelt,
        KiegyenlitesDatuma,
        Kiegyenlitett,
        Penznem,
        SorszamTeljes,
        TeljesitesDatuma,
        TeljesNettoKedvezmennyel,
        TeljesOsszeg,
        TipusNev,
        Vevo,
        VevoCime,
        VevoAdoszama,
        Mennyiseg,
        Megjegyzes0,
        Megjegyzes1,
        Megjegyzes2,
        Megjegyzes3,
        Megjegyzes4,
        Megjegyzes5
    }
}
