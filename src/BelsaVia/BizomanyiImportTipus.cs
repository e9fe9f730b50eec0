namespace BelsaVia
{
    /// <summary>
    /// Bizományi kihelyezés importjánál a termék oszlopa mi alapján azonosít:
    /// cikkszám, vonalkód vagy (egyébként) megnevezés.
    /// </summary>
    internal enum BizomanyiImportTipus
    {
        cikkszam,
        vonalkod,
        megnevezes
    }
}
