/*
 * Holds one language's label texts for printing an invoice. The constructor fills most labels with
 * empty strings, and each property reads and writes either its own automatic storage or one of the
 * backing fields. Magyar searches the languages that Adattar.GetSzamlaNyelvek returns for the
 * Hungarian entry, comparing the _nyelvNeve field. Clone builds an independent instance by copying
 * the labels one property at a time. FizetesiModIdegenNyelven turns a payment method's enum name
 * into the matching label, reading the backing fields and some automatic properties directly, so a
 * value set through a property is what that method later returns.
 */
using System;

namespace BelsaVia.Szamlak
{
    /// <summary>
    /// Label texts for printing an invoice in one language, including payment method names.
    /// </summary>
    public class SzamlaNyelv : ICloneable
    {
        /// <summary>
        /// The payment method labels are kept in fields so FizetesiModIdegenNyelven can read them
        /// without the properties. Each property only wraps its field, so writing either one
        /// changes the same value.
        /// </summary>
        private string _atutalas;
        private string _hitelkartya;
        private string _keszpenz;
        /// <summary>
        /// Magyar calls ToLower on this field and ToString returns it, so a stored language with a
        /// null name makes the Magyar lookup throw.
        /// </summary>
        private string _nyelvNeve;
        private string _sztBrListaar;
        private string _sztNeListaar;
        /// <summary>
        /// This field has no start value, so until Utanvet is assigned, FizetesiModIdegenNyelven
        /// returns null for the Utanvet method, not an empty string.
        /// </summary>
        private string _utanvet;
        private string _keszpenz_utanvet;
        /// <summary>
        /// The label for the buyer's delivery name and address, reached through
        /// VasarloSzallitasiNeveCime. Clone copies it through this field.
        /// </summary>
        private string _vasarloSzallitasiNeveCime;

        /// <summary>
        /// Almost every label starts empty, so printing does not meet null. Proforma, hitel,
        /// SztKedvezmeny, EredetivelMegegyezoMasolat, _utanvet and _hitelkartya are not set and
        /// stay null until assigned.
        /// </summary>
        public SzamlaNyelv()
        {
            // Because of these defaults, a fresh instance answers
            // FizetesiModIdegenNyelven("Keszpenz") with an empty string but answers "Utanvet" and
            // "Bankkartya" with null.
            Adoalap = string.Empty;
            AdoalapOsszesen = string.Empty;
            Afa = string.Empty;
            Afakulcs = string.Empty;
            AfaOsszesen = string.Empty;
            AfaReszletezese = string.Empty;
            AfaTartalom = string.Empty;
            Atutalas = string.Empty;
            AtveteliFeljegyzes = string.Empty;
            Atvevo = string.Empty;
            BruttoAr = string.Empty;
            BruttoErtek = string.Empty;
            BruttoOsszes = string.Empty;
            Egyseg = string.Empty;
            EredetiPeldany = string.Empty;
            Fizetendo = string.Empty;
            FizetesiHatarido = string.Empty;
            FizetesiModP = string.Empty;
            Kedvezmeny = string.Empty;
            KeszletkonyvelesiHivatkozas = string.Empty;
            Keszpenz = string.Empty;
            Kiallito = string.Empty;
            Masolat = string.Empty;
            Megnevezes = string.Empty;
            Mennyiseg = string.Empty;
            NettoAr = string.Empty;
            NettoOsszesen = string.Empty;
            NyelvNeve = string.Empty;
            Oldal = string.Empty;
            Osszesen1 = string.Empty;
            Peldany = string.Empty;
            Szamla = string.Empty;
            SzamlaKelte = string.Empty;
            SzamlakibocsatoAdoszam = string.Empty;
            SzamlakibocsatoNeveCime = string.Empty;
            SzamlakibocsatoSzamalszam = string.Empty;
            SzamlakibocsatoSzamlavezeto = string.Empty;
            SzamlaSorszama = string.Empty;
            TeljesitesIdopontja = string.Empty;
            Termekkod = string.Empty;
            VasarloNeveCime = string.Empty;
            // Assigning a backing field directly gives the same result as using its property,
            // because those accessors only pass the value through.
            _vasarloSzallitasiNeveCime = string.Empty;
            VtszSzj = string.Empty;
            // Azonosito is the only numeric member. Zero is already its default, so this line only
            // makes the start value explicit.
            Azonosito = 0;
            _sztBrListaar = string.Empty;
            _sztNeListaar = string.Empty;
            Teteladatok = string.Empty;
            GyariKod = string.Empty;
            Rogzitette = string.Empty;
            Csekk = string.Empty;
            // The field behind KeszpenzUtanvet. It is returned for the Keszpenz_utanvet payment
            // method, so that method yields an empty string until a label is loaded.
            _keszpenz_utanvet = string.Empty;
            _online = string.Empty;
        }

        /// <summary>
        /// Csekk, hitel and _online are automatic properties that FizetesiModIdegenNyelven returns
        /// for the Csekk, Hitel and Online methods. hitel gets no start value, so the Hitel lookup
        /// returns null until it is set.
        /// </summary>
        public string Csekk { get; set; }
        public string hitel { get; set; }
        public string _online { get; set; }
        public string Rogzitette { get; set; }
        public int Azonosito { get; set; }
        /// <summary>
        /// This is the name that Magyar matches against and that ToString shows.
        /// </summary>
        public string NyelvNeve { get { return _nyelvNeve; } set { _nyelvNeve = value; } }
        public string AdoalapOsszesen { get; set; }
        public string Adoalap { get; set; }
        public string AfaReszletezese { get; set; }
        public string Megnevezes { get; set; }
        public string Oldal { get; set; }
        public string Masolat { get; set; }
        public string EredetiPeldany { get; set; }
        public string Peldany { get; set; }
        public string KeszletkonyvelesiHivatkozas { get; set; }
        public string AtveteliFeljegyzes { get; set; }
        public string Atvevo { get; set; }
        public string Kiallito { get; set; }
        public string Fizetendo { get; set; }
        public string Kedvezmeny { get; set; }
        public string Osszesen1 { get; set; }
        public string BruttoErtek { get; set; }
        public string AfaOsszesen { get; set; }
        public string NettoOsszesen { get; set; }
        public string Afakulcs { get; set; }
        public string VtszSzj { get; set; }
        public string BruttoOsszes { get; set; }
        public string BruttoAr { get; set; }
        public string AfaTartalom { get; set; }
        public string Afa { get; set; }
        public string NettoAr { get; set; }
        public string Egyseg { get; set; }
        public string Mennyiseg { get; set; }
        public string Termekkod { get; set; }
        public string Szamla { get; set; }
        public string SzamlakibocsatoNeveCime { get; set; }
        public string SzamlakibocsatoAdoszam { get; set; }
        public string SzamlakibocsatoSzamlavezeto { get; set; }
        public string SzamlakibocsatoSzamalszam { get; set; }
        public string GyariKod { get; set; }
        public string VasarloNeveCime { get; set; }
        public string FizetesiModP { get; set; }
        public string TeljesitesIdopontja { get; set; }
        public string SzamlaKelte { get; set; }
        public string FizetesiHatarido { get; set; }
        public string SzamlaSorszama { get; set; }
        public string Proforma { get; set; }
        /// <summary>
        /// Keszpenz, Atutalas, Utanvet, KeszpenzUtanvet and Hitelkartya are the payment labels that
        /// FizetesiModIdegenNyelven also reads through their fields.
        /// </summary>
        public string Keszpenz
        {
            get { return _keszpenz; }
            set { _keszpenz = value; }
        }
        public string Atutalas
        {
            get { return _atutalas; }
            set { _atutalas = value; }
        }
        public string SztKedvezmeny { get; set; }
        /// <summary>
        /// SztBrListaar and SztNeListaar start empty through their fields in the constructor. Clone
        /// also reads the fields to copy them.
        /// </summary>
        public string SztBrListaar
        {
            get { return _sztBrListaar; }
            set { _sztBrListaar = value; }
        }
        public string Utanvet
        {
            get { return _utanvet; }
            set { _utanvet = value; }
        }

        public string KeszpenzUtanvet
        {
            get { return _keszpenz_utanvet; }
            set { _keszpenz_utanvet = value; }
        }

        public string Hitelkartya
        {
            get { return _hitelkartya; }
            set { _hitelkartya = value; }
        }
        public string SztNeListaar
        {
            get { return _sztNeListaar; }
            set { _sztNeListaar = value; }
        }
        public string VasarloSzallitasiNeveCime
        {
            get { return _vasarloSzallitasiNeveCime; }
            set { _vasarloSzallitasiNeveCime = value; }
        }

        public string Teteladatok { get; set; }
        public string EredetivelMegegyezoMasolat { get; set; }

        /// <summary>
        /// Each read searches again, calling Adattar.GetSzamlaNyelvek once for the loop and once
        /// more for the fallback. It hands back the object from the returned list itself, not a
        /// clone.
        /// </summary>
        public static SzamlaNyelv Magyar
        {
            get
            {
                // Looks up the entry named "magyar", case-insensitively through ToLower. A null
                // name in any entry throws before a match is found. Without a match the first
                // stored language is returned, so at least one language must exist.
                foreach (SzamlaNyelv sznyelv in Adattar.GetSzamlaNyelvek())
                {
                    // For example, stored names "Magyar" and "MAGYAR" both lower-case to "magyar"
                    // and match. The first match in list order wins.
                    if (sznyelv._nyelvNeve.ToLower() == "magyar")
                    {
                        return sznyelv;
                    }
                }
                return Adattar.GetSzamlaNyelvek()[0];
            }
        }
        #region ICloneable Members

        /// <summary>
        /// The new object first runs the constructor, which sets most labels to empty, and the
        /// initializer then overwrites each listed label. A label that is null in the source is
        /// therefore null in the copy too, not empty. Callers must cast the returned object to
        /// SzamlaNyelv.
        /// </summary>
        public object Clone()
        {
            // Strings are immutable, so sharing the references is enough.
            SzamlaNyelv szn = new SzamlaNyelv()
                                  {
                                      Adoalap = Adoalap,
                                      AdoalapOsszesen = AdoalapOsszesen,
                                      Afa = Afa,
                                      Afakulcs = Afakulcs,
                                      AfaOsszesen = AfaOsszesen,
                                      AfaReszletezese = AfaReszletezese,
                                      AfaTartalom = AfaTartalom,
                                      Atutalas = Atutalas,
                                      AtveteliFeljegyzes = AtveteliFeljegyzes,
                                      Atvevo = Atvevo,
                                      BruttoAr = BruttoAr,
                                      BruttoErtek = BruttoErtek,
                                      BruttoOsszes = BruttoOsszes,
                                      Egyseg = Egyseg,
                                      EredetiPeldany = EredetiPeldany,
                                      Fizetendo = Fizetendo,
                                      FizetesiHatarido = FizetesiHatarido,
                                      FizetesiModP = FizetesiModP,
                                      Kedvezmeny = Kedvezmeny,
                                      KeszletkonyvelesiHivatkozas = KeszletkonyvelesiHivatkozas,
                                      Keszpenz = Keszpenz,
                                      Kiallito = Kiallito,
                                      Masolat = Masolat,
                                      Megnevezes = Megnevezes,
                                      Mennyiseg = Mennyiseg,
                                      NettoAr = NettoAr,
                                      NettoOsszesen = NettoOsszesen,
                                      NyelvNeve = NyelvNeve,
                                      Oldal = Oldal,
                                      Osszesen1 = Osszesen1,
                                      Peldany = Peldany,
                                      Szamla = Szamla,
                                      SzamlaKelte = SzamlaKelte,
                                      SzamlakibocsatoAdoszam = SzamlakibocsatoAdoszam,
                                      SzamlakibocsatoNeveCime = SzamlakibocsatoNeveCime,
                                      SzamlakibocsatoSzamalszam = SzamlakibocsatoSzamalszam,
                                      SzamlakibocsatoSzamlavezeto = SzamlakibocsatoSzamlavezeto,
                                      SzamlaSorszama = SzamlaSorszama,
                                      TeljesitesIdopontja = TeljesitesIdopontja,
                                      Termekkod = Termekkod,
                                      VasarloNeveCime = VasarloNeveCime,
                                      VasarloSzallitasiNeveCime = _vasarloSzallitasiNeveCime,
                                      VtszSzj = VtszSzj,
                                      Azonosito = Azonosito,
                                      SztBrListaar = _sztBrListaar,
                                      SztNeListaar = _sztNeListaar,
                                      GyariKod=GyariKod,
                                      Rogzitette=Rogzitette,
                                      KeszpenzUtanvet = KeszpenzUtanvet,
                                      Utanvet = Utanvet,
                                      Hitelkartya = Hitelkartya,
                                      Csekk = Csekk,
                                      hitel = hitel,
                                      _online = _online,
                                      Proforma = Proforma,
                                      Teteladatok = Teteladatok,
                                      SztKedvezmeny = SztKedvezmeny,
                                      EredetivelMegegyezoMasolat = EredetivelMegegyezoMasolat
                                  };
            // The copy shares no mutable state with the source. Changing a label on one later does
            // not affect the other.
            return szn;
        }

        #endregion
        /// <summary>
        /// Visszatér a fizetési mód idegen nyelvű szövegével. A fizetesiMod stringnek a FizetesiMod enum stringjeinek egyikétől.
        /// </summary>
        /// <param name="fizetesiMod"></param>
        /// <returns></returns>
        public string FizetesiModIdegenNyelven(string fizetesiMod)
        {
            // Compares exactly and case-sensitively against the enum member names. Bankkartya maps
            // to the card label and Hitel maps to hitel. An unknown or null name returns an empty
            // string.
            if (FizetesiMod.Atutalas.ToString() == fizetesiMod)
            {
                // Each comparison uses the enum value's ToString, which is its member name. For
                // example, "Atutalas" returns this field, while "atutalas" matches no branch and
                // falls through to the empty result.
                return _atutalas;
            }
            else if (FizetesiMod.Bankkartya.ToString() == fizetesiMod)
            {
                return _hitelkartya;
            }
            else if(FizetesiMod.Keszpenz.ToString() == fizetesiMod)
            {
                return _keszpenz;
            }
            // Every earlier branch returns, so this plain if does not change which label is
            // chosen.
            if (FizetesiMod.Keszpenz_utanvet.ToString() == fizetesiMod)
            {
                // For example, "Keszpenz_utanvet" passes the first three tests and returns this
                // field, which is empty unless a label was loaded.
                return _keszpenz_utanvet;
            }
            else if(FizetesiMod.Utanvet.ToString() == fizetesiMod)
            {
                return _utanvet;
            }
            else if (FizetesiMod.Csekk.ToString() == fizetesiMod)
            {
                // Csekk, hitel and _online are read through properties and the rest through
                // fields. Both routes return the same stored value.
                return Csekk;
            }
            else if (FizetesiMod.Hitel.ToString() == fizetesiMod)
            {
                return hitel;
            }
            else if (FizetesiMod.Online.ToString() == fizetesiMod)
            {
                return _online;
            }
            return string.Empty;
        }

        /// <summary>
        /// The language name is used as the display text. It is null only if NyelvNeve is set to
        /// null.
        /// </summary>
        public override string ToString()
        {
            return _nyelvNeve;
        }
    }
}
