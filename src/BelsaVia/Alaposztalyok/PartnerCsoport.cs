/*
 * Keeps a group's members as partner ids. Tagja, AddPartner and RemovePartner match partners only
 * by Azonosito, so two Partner objects with the same id count as one member.
 */
using System;
using System.Collections.Generic;

namespace BelsaVia.Alaposztalyok
{
    /// <summary>
    /// Partnercsoport: név és a tag partnerek azonosítói. Két csoport azonos, ha az azonosítójuk az.
    /// </summary>
    public class PartnerCsoport
    {
        public PartnerCsoport(int azonosito, string nev, List<int> tagok)
        {
            Azonosito = azonosito;
            Nev = nev;
            // A null member list becomes an empty one, so Tagok is never null after construction.
            Tagok = tagok ?? new List<int>();
        }

        public int Azonosito { get; set; }
        public string Nev { get; set; }
        public List<int> Tagok { get; set; }

        public bool Tagja(Partner p)
        {
            return p != null && Tagok.Contains(p.Azonosito);
        }

        public void AddPartner(Partner p)
        {
            // Adding an existing member does nothing, so AddPartner never adds a second copy of an
            // id.
            if (!Tagja(p)) Tagok.Add(p.Azonosito);
        }

        public void RemovePartner(Partner p)
        {
            // RemoveAll drops every copy of the id, and a null partner is ignored.
            if (p != null) Tagok.RemoveAll(t => t == p.Azonosito);
        }

        public override bool Equals(object obj)
        {
            PartnerCsoport other = obj as PartnerCsoport;
            return other != null && other.Azonosito == Azonosito;
        }

        public override int GetHashCode()
        {
            return Azonosito.GetHashCode();
        }

        public override string ToString()
        {
            return Nev;
        }
    }
}
