/*
 * Holds one user of the program: login name, display name, stored password value, permission
 * category, per-warehouse sale rights and a discount cap. The short constructor marks a user as
 * not yet stored by setting the id to -1, and the long constructor chains to it and then sets the
 * hidden flag and the price-category right. The warehouse-rights property reads the rights from
 * Adattar lazily, and only for a stored user with a positive id. Equality and hashing depend on
 * the id alone.
 */
using System;
using System.Collections.Generic;
using BelsaVia.Alaposztalyok;

namespace BelsaVia
{
    /// <summary>
    /// A program felhasználója (felhasznalok tábla). A jelszó MD5 kivonatként tárolódik
    /// (Titkosit.GetMD5Hash); egyenlőség és hash csak az azonosító szerint.
    /// </summary>
    public class Felhasznalo
    {
        /// <summary>
        /// "Összes" elem a felhasználó szerinti szűrők listáiban; nem valódi felhasználó.
        /// </summary>
        public static readonly Felhasznalo Osszes = new Felhasznalo(string.Empty, "Összes", string.Empty, null, null, 0) { Azonosito = -2 };

        public Felhasznalo(string username, string teljesNev, string jelszo, JogosultsagKategoria jogosultsagKategoria,
            Dictionary<Raktar, bool> raktarJogok, int maximumKedvezmeny)
        {
            // -1 marks a user that is not stored yet. The RaktarJogok getter never loads rights
            // for it, and because Equals compares only ids, any two unsaved users compare equal.
            Azonosito = -1;
            Username = username;
            TeljesNev = teljesNev;
            Jelszo = jelszo;
            JogosultsagKategoria = jogosultsagKategoria;
            raktarJogok_ = raktarJogok;
            MaximumKedvezmeny = maximumKedvezmeny;
            // Set to the moment the object is built; nothing in this class changes it afterwards.
            UtoljaraOnline = DateTime.Now;
        }

        public Felhasznalo(string username, string teljesNev, string jelszo, JogosultsagKategoria jogosultsagKategoria,
            Dictionary<Raktar, bool> raktarJogok, int maximumKedvezmeny, bool rejtett, bool arkatModosithat)
            : this(username, teljesNev, jelszo, jogosultsagKategoria, raktarJogok, maximumKedvezmeny)
        {
            this.rejtett = rejtett;
            ArkatModosithat = arkatModosithat;
        }

        public int Azonosito { get; set; }
        public string Username { get; set; }
        public string TeljesNev { get; set; }

        /// <summary>
        /// A jelszó MD5 kivonata.
        /// </summary>
        public string Jelszo { get; set; }
        public JogosultsagKategoria JogosultsagKategoria { get; set; }

        private Dictionary<Raktar, bool> raktarJogok_;

        /// <summary>
        /// Raktáranként: true, ha a raktárból eladhat. Az adatbázisból olvasott felhasználónál
        /// az első használatkor töltődik be (Adattar.getRaktarJogok).
        /// </summary>
        public Dictionary<Raktar, bool> RaktarJogok
        {
            get
            {
                // The rights are loaded at most once, and only when the field is still null and
                // the user has a positive id. For Osszes (-2) or an unsaved user (-1) the getter
                // returns whatever the constructor or setter stored, which may be null.
                if (raktarJogok_ == null && Azonosito > 0)
                    raktarJogok_ = Adattar.getRaktarJogok(Azonosito);
                return raktarJogok_;
            }
            set { raktarJogok_ = value; }
        }
        public int MaximumKedvezmeny { get; set; }
        public bool rejtett { get; set; }
        public bool ArkatModosithat { get; set; }
        public DateTime UtoljaraOnline { get; set; }
        public Raktar UtolsoRaktar { get; set; }
        public UzletAdatok AlapUzlet { get; set; }

        public override string ToString()
        {
            return TeljesNev;
        }

        public override bool Equals(object obj)
        {
            Felhasznalo masik = obj as Felhasznalo;
            return masik != null && masik.Azonosito == Azonosito;
        }

        /// <summary>
        /// The id is the hash so that it agrees with Equals. Changing Azonosito after the user has
        /// become a dictionary key or set member makes it unfindable there.
        /// </summary>
        public override int GetHashCode()
        {
            return Azonosito;
        }
    }
}
