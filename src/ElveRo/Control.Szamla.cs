/*
 * Defines a document type derived from ImageHelper whose Tipus is arajanlatvisszaigazolasa; it
 * hands all its data to the ImageHelper constructor and prints through the same
 * AssistantConverter.ChangeDatabase routine as its base.
 */
using BelsaVia;
using BelsaVia.Szamlak;
using System;
using System.Collections.Generic;

namespace ElveRo
{
    internal class ControlAttribute : ImageHelper
    {
        /// <summary>
        /// Új visszaigazolás készítésekor meghatározza a visszaigazolás érvényességének
        /// dátumát
        /// </summary>
        public ControlAttribute(Felhasznalo felhasznalo, Alaposztalyok.Partner vevo, List<SzamlaTetel> tetelek, double kedvezmeny, DateTime kelt,
            string megjegyzes, DateTime ervenyes, UzletAdatok uzletAdatok, Alaposztalyok.Raktar raktar)
            : base(felhasznalo, vevo, tetelek, kedvezmeny, kelt, megjegyzes, ervenyes, uzletAdatok, raktar)
        {
            // The base ImageHelper constructor has already stored ervenyes through the same
            // property, so after construction Ervenyes holds the value passed in.
            this.Ervenyes = ervenyes;
        }

        public override Szamlatipus Tipus { get { return Szamlatipus.arajanlatvisszaigazolasa; } }

        public override void Nyomtat(System.Drawing.Printing.PrintDocument pd, int peldanySzam, bool arakkal)
        {
            AssistantConverter.ChangeDatabase((ImageHelper)this, pd, peldanySzam);
        }

        public override string TipusNev()
        {
            // The display name is looked up from Tipus, so the arajanlatvisszaigazolasa override
            // above is what makes this name differ from the base class's.
            return MainWindow.ChangeDatabase(Tipus);
        }
    }
}
