/*
 * Lists delivery modes, each with a Hungarian display label in its Description attribute.
 */
using System.ComponentModel;

namespace BelsaVia
{
    public enum SzallitasiMod
    {
        /// <summary>
        /// Zero is the enum's default, so an uninitialized or default SzallitasiMod reads as
        /// Osszes.
        /// </summary>
        [Description("Összes")] Osszes = 0,
        [Description("Személyes átvétel")] SzemelyesAtvetel = 1,
        [Description("Házhozszállítás: SPRINTER")] hazhozSprinter = 2,
        [Description("Házhozszállítás: GLS")] hazhozGLS = 3,
        [Description("Házhozszállítás: DPD")] hazhozDPD = 4,
        [Description("Házhozszállítás: MPL")] hazhozMPL = 5,
        [Description("Házhozszállítás: TOF")] hazhozTOF = 6,
        [Description("Fixpont: PPP")] fixPPP = 7,
        [Description("Fixpont: GLS")] fixGLS = 8,
        [Description("Fixpont: FoxPost")] fixFoxPost = 9,
        /// <summary>
        /// Values 10 through 1022 are unnamed, so casting those integers gives values without a
        /// Description.
        /// </summary>
        [Description("Egyéb")] egyeb = 1023,
    }
}
