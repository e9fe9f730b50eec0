/*
 * Turns a Sprinter home-delivery package into a pickup-point (FX) package. The base constructor
 * runs first, and this one then overrides the direction label, writes the destination location id
 * into the recipient's second name line and turns off the COD lines on the label. It looks the
 * pickup shop up in a static location list and sets CimzettRejtett, so the base Nyomtat prints the
 * shop's name and address in place of the recipient's street address.
 */
using System;
using System.Collections.Generic;
using BelsaVia.Nyomtatas;
using BelsaVia.PartnerPudoService;

namespace BelsaVia.Alaposztalyok.Csomagexport2
{
    class SprinterFXCsomag : SprinterHDCsomag
    {
        private PudoLocation selectedShop = new PudoLocation();
        /// <summary>
        /// The list is shared by every instance and loaded on the first lookup that finds it empty;
        /// if the load returns no locations, each later lookup loads again.
        /// </summary>
        static List<PudoLocation> locations = new List<PudoLocation>();
        /// <summary>
        /// Uses a linear scan with exact, case-sensitive string comparison, and returns null when
        /// no ShopID matches.
        /// </summary>
        public static PudoLocation getShopNameFromID(string shopID)
        {
            PudoLocation fill = null;
            if (locations.Count <= 0)
                locations = PudoLocation.GetAllLocations();

            foreach (PudoLocation sh in locations)
            {
                if (shopID == sh.ShopID)
                    return sh;
            }

            return fill;
        }
        public SprinterFXCsomag(Parcel p, ParcelResult pr, Cimadat felado) : base(p, pr, felado)
        {
            // Replaces the "HD " label that the base constructor set.
            Iranyszam = "FX " + pr.DirectionNumber;
            Cimzett.Nev2 = "Átvételi pont: " + p.DestinationLocationId;
            utanvetMegjelenhet = false;

            selectedShop = getShopNameFromID(p.DestinationLocationId);            
            CimzettEgyebAdatok = selectedShop.ShopName + Environment.NewLine + selectedShop.Address;
            CimzettRejtett = true;
        }
        
        public override string SzallitasiMod { get { return "PickPackPont FX"; } }
    }
}
