namespace BelsaVia.Alaposztalyok
{
    /// <summary>
    /// A termék történetének eseményei; a termektortenet táblában a neve tárolódik.
    /// </summary>
    public enum TermekTortenetEsemenyek
    {
        Osszes,
        Bevetelezes,
        BevetelezesTorlese,
        Eladas,
        Visszaru,
        Sztorno,
        Foglalas,
        FoglalastFelold,
        Szallitolevel,
        SzallitolevelbolSzamla,
        SzallitolevelbolVisszahelyezes,
        Gyujtoszamla,
        GyujtoszamlaLezaras,
        GyujtoszamlaTorlese,
        GyujtoszamlarolVisszahelyezes,
        BizomanyiKihelyezes,
        BizomanyiVisszavetelezes,
        BeszallitoiVisszaru,
        SzallitoiVisszaru,
        Selejtezes,
        SajatFelhasznalas,
        RendelesGyartotol,
        // getTermekTortenete lists the transfers between warehouses under this name
        MozgatasRaktarakKozott
    }
}
