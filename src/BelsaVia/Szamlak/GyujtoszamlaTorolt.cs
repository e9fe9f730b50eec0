/*
 * Deleted collective invoice: a Gyujtoszamla that also records when it was deleted and by whom,
 * and reports the gyujtoszamla_torolt type, which TipusNev turns into its display name.
 */
using System;
using BelsaVia;
using BelsaVia.Szamlak;

namespace BelsaVia.Szamlak
{
    internal class GyujtoszamlaTorolt : Gyujtoszamla
    {
        private DateTime torlesDatuma;
        private BelsaVia.Felhasznalo akiTorolte;


        /// <summary>
        /// This is the only constructor, so instances are filled property by property after
        /// creation.
        /// </summary>
        public GyujtoszamlaTorolt() : base()
        {

        }

        public DateTime TorlesDatuma { get => this.torlesDatuma; set => this.torlesDatuma = value; }
        public Felhasznalo AkiTorolte { get => this.akiTorolte; set => this.akiTorolte = value; }

        public override Szamlatipus Tipus
        {
            get
            {
                return Szamlatipus.gyujtoszamla_torolt;
            }
        }

        public override string TipusNev()
        {
            return MainWindow.GetDescription(this.Tipus);
        }

    }
}
