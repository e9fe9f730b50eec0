/*
 * Shared enumerations: payment methods, each with a Hungarian display label in its Description
 * attribute, and the internal import kinds. All members have explicit numbers, so reordering them
 * keeps each value.
 */
using System.ComponentModel;

namespace BelsaVia
{
    public enum FizetesiMod
    {
        /// <summary>
        /// Value 0 means all methods, a filter choice rather than a real payment method.
        /// </summary>
        [Description("Összes")] Osszes = 0,
        [Description("Készpénz")] Keszpenz = 1,
        [Description("Átutalás")] Atutalas = 2,
        [Description("Utánvét")] Utanvet = 3,
        [Description("Bankkártya")] Bankkartya = 4,
        [Description("Csekk")] Csekk = 5,
        [Description("Készpénz/utánvét")] Keszpenz_utanvet = 6,
        [Description("Online")] Online = 7,
        [Description("Hitel")] Hitel = 8,
        [Description("Nyeremény")] Nyeremeny = 9,
    }

    internal enum ImportTipus
    {
        Arfrissites = 0,
        Letezokeszlet = 1,
        Ujkeszlet = 2,
        Partnerek = 3,
        Csopmodfeltolt = 4,
        MozgatasRaktarakKozott = 5,
        TermekRendelese = 6,
        PartnerModositas = 7,
        Vtszszj = 8,
        Kapcsolattartok = 9,
        Bizomanyi = 10,
        PartnerTermekKedvezmeny = 11
    }
}
