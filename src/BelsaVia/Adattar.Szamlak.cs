/*
 * Writes invoice-like documents (AbsztraktSzamla and its subtypes) to PostgreSQL and reads them
 * back. Each AddSzamla overload puts its type-specific columns into an Ertekek and passes it to
 * the six-argument FinalizeSzamlaInsertion. That method takes ids from sequences, inserts the
 * szamlak header, assigns a sorszam, updates stock statistics, inserts the items and saves the
 * printed form and installments, in that order. It opens its own transaction unless belsohivas is
 * true, in which case the caller is expected to hold one. The lookups build a SzamlaSzuro and call
 * getSzamlak, while GetSzamlak_OLD reads rows directly and may switch to the connection of a
 * closing period for the duration of the read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Npgsql;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using BelsaVia.Nyomtatas;

namespace BelsaVia
{
    public partial class Adattar
    {

        #region Számlák

        #region AddSzamla
        /// <summary>
        /// Creates the invoice from a reservation and closes the webshop order in one transaction
        /// opened here. It passes belsohivas true, so FinalizeSzamlaInsertion does not begin a
        /// second one. A Hibas order is rejected before any database work starts.
        /// </summary>
        internal static SzamlaReturnVals AddSzamla(KeszletFoglalas foglalas, WebaruhazRendeles rendeles)
        {
            if (rendeles != null && rendeles.Hibas)
            {
                throw new Exception("Hibás rendelésből foglalás nem készíthető!");
            }

            SzamlaReturnVals ret = null;
            NpgsqlTransaction Transaction = null;
            try
            {
                // Uses the same getConnection(-1) call that FinalizeSzamlaInsertion uses, so the
                // insert and the order closing are committed or rolled back together.
                Transaction = ConnectionHandler.getConnection(-1).BeginTransaction();
                ret = AddSzamla(foglalas, true);

                if (rendeles != null)
                {
                    WebaruhazRendelesLezarasa(rendeles, foglalas);
                }

                if (Transaction != null)
                {
                    Transaction.Commit();
                }
            }
            catch (Exception)
            {
                // Transaction is still null here when BeginTransaction itself threw. The bare
                // throw rethrows the original exception with its stack trace.
                if (Transaction != null)
                {
                    Transaction.Rollback();
                }
                throw;
            }

            return ret;
        }

        /// <summary>
        /// Keeps the reservation path's default of reducing stock (levesziAKeszletbol true).
        /// </summary>
        internal static SzamlaReturnVals AddSzamla(BelsaVia.Szamlak.KeszletFoglalas foglalas, bool belsohivas)
        {
            return AddSzamla(foglalas, belsohivas, true);
        }

        private static SzamlaReturnVals AddSzamla(BelsaVia.Szamlak.KeszletFoglalas foglalas, bool belsohivas, bool levesziAKeszletbol)
        {
            Ertekek vals = new Ertekek();
            // Only the type column is set here; every other header column comes from
            // InsertSzamlaAlapAdatok.
            vals.Add("tipus", "foglalas");
            

            return FinalizeSzamlaInsertion(foglalas, vals, belsohivas, levesziAKeszletbol);
        }

        private static SzamlaReturnVals AddSzamla(BizomanyiKihelyezes bizomanyi, bool belsohivas)
        {
            
            return AddSzamla(bizomanyi, belsohivas, LezarTipusok.szamla, true);
        }
        /// <summary>
        /// Because osszpeldanyszam is already in vals, InsertSzamlaAlapAdatok skips its own
        /// szamla.Peldanyszam value, so the count stored is bizomanyi.Peldanyszam.
        /// </summary>
        private static SzamlaReturnVals AddSzamla(BizomanyiKihelyezes bizomanyi, bool belsohivas, LezarTipusok tipus, bool levesziAKeszletbol)
        {
            Ertekek vals = new Ertekek
                       {
                           {"tipus", "bizomanyikihelyezes"},
                           {"szallitasdatuma", bizomanyi.KihelyezesDatuma},
                           {"osszpeldanyszam", bizomanyi.Peldanyszam}
                       };
            // mentettSzamla is null, so no saved draft is deleted for this document.
            return FinalizeSzamlaInsertion(bizomanyi, null, vals, belsohivas, tipus, levesziAKeszletbol);
        }

        internal static SzamlaReturnVals AddSzamla(BelsaVia.Szamlak.beszallitoiVisszaru gari)
        {
            Ertekek vals = new Ertekek
                       {
                           {"tipus", "gyartoigarancia"},
                           {"osszpeldanyszam", gari.Peldanyszam}
                       };
            // The two-argument overload runs with its own transaction and reduces stock.
            return FinalizeSzamlaInsertion(gari, vals);
        }

        internal static SzamlaReturnVals AddSzamla(BizomanyiVisszavetelezese bizVissza)
        {
            Ertekek vals = new Ertekek();
            vals.Add("tipus", "bizomanyivisszahelyezes");
            vals.Add("szallitasdatuma", bizVissza.KihelyezesDatuma);
            
            // belsohivas is true, so FinalizeSzamlaInsertion opens no transaction of its own for
            // this document.
            return FinalizeSzamlaInsertion(bizVissza, vals, true, true);
        }

        internal static SzamlaReturnVals AddSzamla(BizomanyiKihelyezes bizomanyi)
        {
            // Runs with its own transaction, LezarTipusok.szamla and stock reduction.
            return AddSzamla(bizomanyi, false);
        }

        internal static SzamlaReturnVals AddSzamla(BelsaVia.Szamlak.Visszaru visszaru)
        {
            // A return whose goods are still in the shop is refused before anything is written.
            if (visszaru.UzletbenVanMeg)
            {
                throw new Exception("A tétel még az üzletben van! Először ki kell adnia az árut, utána " +
                    "végezhet a számlán egyéb műveletet!");
            }

            Ertekek values = new Ertekek();
            // The stored type depends on the source: a szamlatomboseladasvisszaru return keeps
            // that type, and every other return is stored as visszaru.
            if (visszaru.Tipus == Szamlatipus.szamlatomboseladasvisszaru)
            {
                values.Add("tipus", "szamlatomboseladasvisszaru");
            }
            else
            {
                values.Add("tipus", "visszaru");
            }
            values.Add("elozoszamlaazon", visszaru.AmibolVisszaruzott.Azonosito);
            values.Add("teljesitesdatuma", visszaru.TeljesitesDatuma);
            values.Add("fizetesihatarido", visszaru.FizetesiHatarido);
            // Header columns specific to a return are its link to the original invoice, its dates
            // and the payment method id.
            values.Add("fizetesimodazon", GetFizetesiModAzon(visszaru.FizetesiMod));

            Szamla visszaruzott = visszaru.AmibolVisszaruzott;


            // Only the first returned item is compared. An empty Tetelek list makes this index
            // throw ArgumentOutOfRangeException.
            SzamlaTetel firstTetelFromVisszaru = visszaru.Tetelek[0];
            foreach (SzamlaTetel szt in visszaruzott.Tetelek)
            {
                bool termekKod = SzamlaTetel.SzamlatetelekAzonosokaAzonositoNelkul(szt,firstTetelFromVisszaru,false,true);
                // For example, if the original invoice has a matching line of 2 pieces and the
                // first returned item has 3, the exception is thrown; with 2 or fewer it passes.
                if (termekKod && szt.Mennyiseg < firstTetelFromVisszaru.Mennyiseg)
                {
                    throw new Exception("Több termék van a visszárun mint amennyi eredetileg a számlán volt!");
                }
            }

          
            
            SzamlaReturnVals ret = FinalizeSzamlaInsertion(visszaru, values);
            // Cash returns are marked settled with the current time. This runs after
            // FinalizeSzamlaInsertion has returned, so it is outside that method's transaction.
            if (visszaru.FizetesiMod == FizetesiMod.Keszpenz)
            {
                kiegyenlitve(ret.Azon,DateTime.Now);
            }
            return ret;
        }

        /// <summary>
        /// Must run after AzonositokatLeker, because every row uses the item ids and the invoice id
        /// taken there. The sorted list is written back to szamla.Tetelek, so the in-memory order
        /// matches the inserted order.
        /// </summary>
        private static void InsertSzamlaTetelek(AbsztraktSzamla szamla)
        {
            List<SzamlaTetel> szamlatetelekList = szamla.Tetelek;
            SortSzamlatetelek(ref szamlatetelekList);            
            szamla.Tetelek = szamlatetelekList;
            foreach (SzamlaTetel szt in szamla.Tetelek)
            {
                Ertekek adatok = new Ertekek();
                adatok.Add("azon", szt.Azonosito);
                adatok.Add("szamlaazon", szamla.Azonosito);
                adatok.Add("mennyiseg", szt.Mennyiseg);
                adatok.Add("termekazon", szt.Tetel.Azonosito);
                // An infinite discount percentage cannot be stored, so int.MinValue is written in
                // its place.
                adatok.Add("kedvezmenyszazalek", double.IsInfinity(szt.KedvezmenySzazalek) ? int.MinValue : szt.KedvezmenySzazalek);
                adatok.Add("kedvezmenytdijrais", szt.KedvezmenyTermekDijraIs);
                adatok.Add("gyariszamok", list2string(szt.GyariSzamokList));
                adatok.Add("afaszazalek", szt.AfaSzazalek);
                adatok.Add("nettoeredetiar", szt.NettoEredetiAr);
                adatok.Add("bruttoeredetiar", szt.BruttoEredetiAr);
                adatok.Add("garanciaidotartam", szt.Garancia);
                adatok.Add("termekdij", szt.Tetel.Termekdij);
                adatok.Add("megnevezes", szt.Tetel.Megnevezes);
                adatok.Add("garancialisfelar", szt.GarancialisFelar);
                adatok.Add("garancialisevekszama", szt.GarancialisEvekSzama);

              
                adatok.Add("sorszam", szt.Sorszam);                                
                // The base price goes into only one of the two price columns, chosen by
                // NettoRogzitett. For example, with NettoRogzitett true and KerekitetlenAlapar
                // 1000, nettoegysegar is 1000 and bruttoegysegar is 0.
                adatok.Add("nettoegysegar", szt.Ar.SzamlaTetelAr.NettoRogzitett ? szt.Ar.SzamlaTetelAr.KerekitetlenAlapar : 0);
                adatok.Add("bruttoegysegar", szt.Ar.SzamlaTetelAr.NettoRogzitett ? 0 : szt.Ar.SzamlaTetelAr.KerekitetlenAlapar);
                
                adatok.Add("nettoarogzitett", szt.Ar.SzamlaTetelAr.NettoRogzitett);   

                DBCore.ExecuteInsert("szamlatetelek", adatok);

                // The item's note is saved right after its row, so the note can refer to an item
                // row that already exists.
                SaveSzamlatetelMegjegyzes(szt, true);
            
            }
        }

        /// <summary>
        /// Moves service items (Tetel.Szolgaltatas) towards the front of the list. For example, [A,
        /// S1, B, S2]: at i=1, S1 moves to index 0, giving [S1, A, B, S2], and the counter becomes
        /// 1; at i=3, S2 moves to index 1, giving [S1, S2, A, B].
        /// </summary>
        private static void SortSzamlatetelek(ref List<SzamlaTetel> list)
        {
            int szolgaltatasok = 0;
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].Tetel.Szolgaltatas)
                {
                    // A service already at index szolgaltatasok is left in place, and the counter
                    // is not advanced for it.
                    if (i > szolgaltatasok)
                    {
                        TeteltElorevisz(ref list, i, szolgaltatasok);
                        szolgaltatasok++;
                    }
                }
            }
        }

        /// <summary>
        /// Shifts the items from szolgaltatasok to i-1 one place to the right and puts the item
        /// from i at szolgaltatasok. For example, with i=3 and szolgaltatasok=1: list[3]=list[2],
        /// list[2]=list[1], list[1]=item.
        /// </summary>
        private static void TeteltElorevisz(ref List<SzamlaTetel> list, int i, int szolgaltatasok)
        {
            SzamlaTetel tetel = list[i];
            int idx;
            for (idx = i; idx > szolgaltatasok; idx--)
            {
                list[idx] = list[idx - 1];
            }
            list[idx] = tetel;
        }

        private static SzamlaReturnVals FinalizeSzamlaInsertion(AbsztraktSzamla szamla, Ertekek vals)
        {
            // Default path with its own transaction and stock reduction.
            return FinalizeSzamlaInsertion(szamla, vals, false, true);
        }
        /// <summary>
        /// db-be írni
        /// </summary>
        private static SzamlaReturnVals FinalizeSzamlaInsertion(AbsztraktSzamla szamla, Ertekek vals, bool belsohivas, bool levesziAKeszletbol)
        {
            // No saved draft is deleted, and stock statistics use LezarTipusok.szamla.
            return FinalizeSzamlaInsertion(szamla, null, vals, belsohivas, Adattar.LezarTipusok.szamla, levesziAKeszletbol);
        }

        /// <summary>
        /// The order of steps matters: ids come before the header insert, the header before the
        /// sorszam and the items, and the items before the printed form. A failure rolls back only
        /// when this method opened the transaction. Any exception is wrapped by DBCore.DBEx.
        /// </summary>
        private static SzamlaReturnVals FinalizeSzamlaInsertion(AbsztraktSzamla szamla, SzamlaMentes mentettSzamla, Ertekek vals, bool belsohivas, LezarTipusok tipus, bool levesziAKeszletbol)
        {
            NpgsqlConnection conn = ConnectionHandler.getConnection(-1);
            // A positive Sorszam set by the caller is kept. In that case no new number is drawn,
            // no printed form is built, and elozoszamlazarasazonja is stored as -1.
            bool sorszamlackezzel = szamla.Sorszam > 0;
            NpgsqlTransaction Transaction = null;
            try
            {               
                if (!belsohivas)
                {
                    Transaction = ConnectionHandler.getConnection(-1).BeginTransaction();
                }

                if (mentettSzamla != null)
                {
                    // A saved draft is deleted inside the same transaction as the insert, so a
                    // failed insert also restores the draft when this method owns the transaction.
                    DeleteSzamlaMentes(mentettSzamla, belsohivas);
                }

                AzonositokatLeker(szamla);
                Szamla visszaruzottSzamla = null;


                if (szamla is Szamlak.Szamla)
                {
                    // Set for every Szamla subtype, so the installment loop below runs for these
                    // documents and not for other AbsztraktSzamla types.
                    visszaruzottSzamla = (Szamla)szamla;
                }

                // Előzáráshoz szükséges feltételek
                if (sorszamlackezzel)
                {
                    // With -1 in this column, GetSzamlak_OLD's filter (elozoszamlazarasazonja >= 0
                    // OR szamlaamilezarta is not null) hides the document unless szamlaamilezarta
                    // is set.
                    vals.Add("elozoszamlazarasazonja", -1);
                }
                else if (szamla is Szamlak.Sztornoszamla sztornoszamla && sztornoszamla.AmitLezart.Zaras != null)
                {
                    // A storno of a document that belongs to a closing records that closing's
                    // Azon. Other documents with an automatic number do not get this column from
                    // here.
                    vals.Add("elozoszamlazarasazonja", sztornoszamla.AmitLezart.Zaras.Azon);
                }

                InsertSzamlaAlapAdatok(szamla, vals);

                if (!sorszamlackezzel)
                {
                    // Drawn after the header insert because the call takes szamla.Azonosito. The
                    // sequence is the one GetSorszamSeqNev picks for this document.
                    szamla.Sorszam = getSorszamLockkalAzonnal(GetSorszamSeqNev(szamla), szamla.Azonosito);
                }              

               
              

                // Stock statistics are written before the items are inserted; tipus and the Szamla
                // reference are passed through unchanged.
                if (levesziAKeszletbol)
        {
                KeszletcsokkentesStatisztikak(szamla, tipus, visszaruzottSzamla);
            }

                InsertSzamlaTetelek(szamla);


                if (szamla is BelsaVia.Szamlak.Szamla)
                {
                    if (!sorszamlackezzel)
                    {
                        // The printed form is built only for documents numbered just now;
                        // documents with a number set by the caller are saved as they are.
                        SzamlaNyomtatasa.NyomtatottSzamlatElkeszit((szamla as BelsaVia.Szamlak.Szamla));
                    }
                    SaveNyomtatottSzamla((szamla as BelsaVia.Szamlak.Szamla));

                    visszaruzottSzamla = (Szamla)szamla;
                    // Records the document's Kelt as the customer's utolsoszamlairas.
                    DBCore.ExecuteUpdate("partnerek", new Ertekek("utolsoszamlairas", visszaruzottSzamla.Kelt), visszaruzottSzamla.Vevo.Azonosito);

                        if (szamla is Szamlak.Visszaru visszaru)
                        {
                            // Currency and language are copied from the original after the header
                            // and printed form are written. They therefore reach later steps on
                            // this object, such as sendSzamlaToNAV, and not the rows already
                            // inserted.
                            visszaruzottSzamla.Penznem = visszaru.AmibolVisszaruzott.Penznem;
                            visszaruzottSzamla.Nyelv = visszaru.AmibolVisszaruzott.Nyelv;
                        }
                }

                UtolagosEgyeniBizonylatjellemzokMentese(szamla);

                if (visszaruzottSzamla != null)
                {
                    // Each Torlesztesek entry becomes one reszletfizetesek row, keyed by date with
                    // its amount.
                    foreach (KeyValuePair<DateTime,double> kvp in visszaruzottSzamla.Torlesztesek)
                    {
                        ReszletfizetestRegisztral(szamla.Azonosito, kvp.Key, kvp.Value);
                    }
                }

                if (!belsohivas)
                {
                    Transaction.Commit();
                }
            }
            catch (Exception e)
            {
                // Transaction is null when belsohivas is true or BeginTransaction failed. In those
                // cases rolling back is left to whoever owns the transaction.
                if (!belsohivas && Transaction != null)
                {
                    Transaction.Rollback();
                }
                throw DBCore.DBEx("A számlát nem sikerült felvenni az adatbázisba.", e);
            }

            // The NAV submission runs after commit and outside the try block, so a failure here
            // does not undo the stored document. The `as` cast passes null for a type that is not
            // a Szamla.
            if (Szamlak.Szamla.adougyiBizonylatTipusok.Contains(szamla.Tipus))
            {
                sendSzamlaToNAV(szamla as Szamlak.Szamla);
            }

            return new SzamlaReturnVals(szamla.Azonosito,szamla.Sorszam);
        }

        /// <summary>
        /// A számla és a számlatételek azonosítóinak lekérése a szekvenciákból
        /// </summary>
        private static void AzonositokatLeker(AbsztraktSzamla szamla)
        {            
            // Sequence values are taken before any insert so that the items can carry szamlaazon.
            // PostgreSQL does not give nextval values back on rollback, so a failed insert leaves
            // gaps in the ids.
            szamla.Azonosito = DBCore.Scalar("SELECT nextval('szamla_azonosito_seq') ");
            foreach (SzamlaTetel Aszamlatetel in szamla.Tetelek)
            {
                Aszamlatetel.Azonosito = DBCore.Scalar("SELECT nextval('szamlatetelazon_seq')");
            }
        }

        
            
        /// <summary>
        /// Helyesbítő jellemzők elmentése
        /// </summary>
        private static void UtolagosEgyeniBizonylatjellemzokMentese(AbsztraktSzamla szamla)
        {
            // Only correcting invoices (HelyesbitoSzamla) have extra rows to save after the header
            // and the items.
            if (szamla is Szamlak.HelyesbitoSzamla)
            {
                UtolagosHelyesbitoSzamla(szamla);
            }
        }

        /// <summary>
        /// Refuses a second active correction for the same original. It then writes one
        /// helyesbitettszamlatetelek row per corrected item, linking the original item, the item
        /// repeated on the new invoice and the difference item. Finally it points the new header's
        /// elozoszamlaazon at the original. Because this runs after the header insert, throwing
        /// here rolls back the whole document when FinalizeSzamlaInsertion owns the transaction.
        /// </summary>
        private static void UtolagosHelyesbitoSzamla(AbsztraktSzamla szamla)
        {
            HelyesbitoSzamla hsz = szamla as HelyesbitoSzamla;

            // leellenorzom hogy letezik-e mar a jo feluliras
            if (IsTartozikhozzaAktivHelyesbito(hsz.EredetiSzamla.Azonosito))
            {
                throw new Exception("Ehhez a számlához már készült helyesbítő vagy a számla maga egy helyesbítő számla! Sztornózza az előző helyesbítőszámlát, és " +
                    "készíthet újat!");
            }

            foreach (HelyesbitettSzamlaTetelek hst in hsz.Helyesbitettek)
            {
                Ertekek ertekek = new Ertekek
                {
                    {"eredetiszamlaazon", hsz.EredetiSzamla.Azonosito},
                    { "ujszamlaazon", hsz.Azonosito},
                    { "eredetiazon", hst.Eredeti.Azonosito},
                    { "eredettiujszamlanazon", hst.EredetiUjSzamlan.Azonosito},
                    { "kulonbsegazon", hst.Kulonbseg.Azonosito}
                };
                DBCore.ExecuteInsert("helyesbitettszamlatetelek", ertekek);
            }
            DBCore.ExecuteUpdate("szamlak", new Ertekek("elozoszamlaazon", hsz.EredetiSzamla.Azonosito),hsz.Azonosito);
        }


        private static bool CsakSzamlaNemSztornoVisszaru(AbsztraktSzamla szamla)
        {
            // True for Szamla and its subtypes except Visszaru, Sztornoszamla and
            // TermekmintaSztorno.
            return szamla is BelsaVia.Szamlak.Szamla && !(szamla is BelsaVia.Szamlak.Visszaru)
                    && !(szamla is BelsaVia.Szamlak.Sztornoszamla) && !(szamla is BelsaVia.Szamlak.TermekmintaSztorno);
        }

        /// <summary>
        /// Completes the caller's vals with the common header columns and inserts a single szamlak
        /// row. Columns the caller set earlier, such as tipus or osszpeldanyszam, are kept.
        /// </summary>
        private static void InsertSzamlaAlapAdatok(AbsztraktSzamla szamla, Ertekek vals)
        {

            // Writes tulajdonsag0 up to tulajdonsagN-1, where N is SzamlaTulajdonsagokSzama, so
            // szamla.Tulajdonsagok must hold at least that many entries.
            for (int i = 0; i < Szamlak.SzamlaTulajdonsag.SzamlaTulajdonsagokSzama; i++)
            {
                vals.Add("tulajdonsag" + i.ToString(), szamla.Tulajdonsagok[i].Ertek);
            }

            vals.Add("blokknyomtatas", szamla.NyomtatasTipus == NyomtatasTipus.BlokkNyomtatas);
            if (!vals.ContainsKey("osszpeldanyszam"))
            {
                vals.Add("osszpeldanyszam", szamla.Peldanyszam);
            }
            vals.Add("egysegaraskerekites", szamla.EgysegarasKerekites);
            vals.Add("nyomtatastipus", szamla.NyomtatasTipus.ToString().ToLower());
            vals.Add("azon", szamla.Azonosito);
            vals.Add("kelt", szamla.Kelt);
            vals.Add("vevoazon", szamla.Vevo.Azonosito);
            vals.Add("felhasznaloazon", szamla.Felhasznalo.Azonosito);
            vals.Add("eddignyomtatvadarab", szamla.EddigKinyomtatvaEredeti);

            vals.Add("kiegyenlitett", szamla.Kiegyenlitett);
            vals.Add("raktarazon", szamla.Raktar.Azonosito);
            vals.Add("teljesosszeg", szamla.TeljesOsszeg);
            vals.Add("teljesnettoosszeg", szamla.TeljesNettoOsszegKedvezmenyNelkul);
            vals.Add("kedvezmeny", szamla.Kedvezmeny);
            vals.Add("kerekitesotosrolfelfele", szamla.KerekitesOtosrolFelfele);
            vals.Add("penznemertek", szamla.Penznem.Arfolyam);

            // extramegjegyzes is added only when it is not null, so the insert leaves that column
            // out otherwise.
            if (szamla.ExtraMegjegyzes != null)
            {
                vals.Add("extramegjegyzes", szamla.ExtraMegjegyzes);
            }

            vals.Add("penznemazon", szamla.Penznem.Azonosito);
            vals.Add("uzletazon", szamla.Uzletadatok.azon);
            DBCore.ExecuteInsert("szamlak", vals);
        }
        
        /// <summary>
        /// Deletes the printed items, printed summaries, printed header and items by szamlaazon
        /// before the szamlak row itself, so the dependent rows go first.
        /// </summary>
        private static void DeleteSzamla(Szamla szamla)
        {
            DBCore.ExecuteDelete("nyomtatottszamlatetelek", new Ertekek("szamlaazon", szamla.Azonosito));
            DBCore.ExecuteDelete("nyomtatottosszegzesek", new Ertekek("szamlaazon", szamla.Azonosito));
            DBCore.ExecuteDelete("nyomtatottszamlak", new Ertekek("szamlaazon", szamla.Azonosito));
            DBCore.ExecuteDelete("szamlatetelek", new Ertekek("szamlaazon", szamla.Azonosito));
            DBCore.ExecuteDelete("szamlak", new Ertekek("azon", szamla.Azonosito));
        }

        /// <summary>
        /// Finds the original line that a returned item reverses. It needs the same product, and
        /// its net and VAT amounts, each rounded to the currency's Tizedesjegy, must be equal to
        /// the returned item's amounts in either sign. For example, with 0 decimals a returned net
        /// of -1000 matches an original net of 1000. The first match wins; if none matches,
        /// DatabaseException is thrown.
        /// </summary>
        private static string GetVisszaruzandoSzamlatetelAzon(SzamlaTetel szt, Szamla szamla)
        {
            foreach (SzamlaTetel sz in szamla.Tetelek)
            {
                if (szt.Tetel.Azonosito == sz.Tetel.Azonosito)
                {
                    if (Math.Round(szt.NettoArGaranciaNelkul, szamla.Penznem.Tizedesjegy) == Math.Round(-sz.NettoAr, szamla.Penznem.Tizedesjegy) ||
                       Math.Round(szt.NettoArGaranciaNelkul, szamla.Penznem.Tizedesjegy) == -Math.Round(-sz.NettoAr, szamla.Penznem.Tizedesjegy))
                    {
                        if (Math.Round(szt.AfaErtekGaranciaNelkul, szamla.Penznem.Tizedesjegy) == Math.Round(-sz.AfaErtek, szamla.Penznem.Tizedesjegy) ||
                           Math.Round(szt.AfaErtekGaranciaNelkul, szamla.Penznem.Tizedesjegy) == -Math.Round(-sz.AfaErtek, szamla.Penznem.Tizedesjegy))
                        {
                            return sz.Azonosito.ToString();
                        }
                    }
                }
            }
            throw new DatabaseException("Nem található a viszáruzandó számlatétel ezért a visszáru nem készült el!");
        }

        /// <summary>
        /// Részletfizetés rögzítése a számlához.
        /// </summary>
        internal static void ReszletfizetestRegisztral(int szamlaAzon, DateTime mikor, double osszeg)
        {
            Ertekek ert = new Ertekek();
            ert.Add("szamlaazon", szamlaAzon);
            // The date is stored as DateTime.ToString(), so its text follows the current culture's
            // format.
            ert.Add("datum", mikor.ToString());
            ert.Add("osszeg", osszeg);

            DBCore.ExecuteInsert("reszletfizetesek",ert);
        }

        #endregion

        /// <summary>
        /// Finds the header id through the item's join. If no row is found, szamlaAzon stays 0 and
        /// null is returned; otherwise GetBizonylatByAzon loads the full document.
        /// </summary>
        internal static AbsztraktSzamla GetBizonylatBySzamlaTetel(int szamlaTetelAzon)
        {
            int szamlaAzon = 0;
            using (NpgsqlDataReader dr = DBCore.ExecuteSelect("szamlak.azon", "szamlak left join szamlatetelek on szamlak.azon = szamlatetelek.szamlaazon",
                "szamlatetelek.azon = " + szamlaTetelAzon.ToString(), true))
            {
                if (dr.Read())
                {
                    // The selected column szamlak.azon comes back from the reader under the name
                    // azon.
                    szamlaAzon = (int)dr["azon"];
                }
            }

            if (szamlaAzon > 0)
            {
                return GetBizonylatByAzon(szamlaAzon);
            }
            return null;
        }

        /// <summary>
        /// Searches every document type by id and returns the first result; if there is none, it
        /// throws ArtException.
        /// </summary>
        internal static AbsztraktSzamla GetBizonylatByAzon(int azon)
        {
            SzamlaSzuro szuro = new SzamlaSzuro();
            szuro.SzamlaAzonok = new List<int>();
            szuro.SzamlaAzonok.Add(azon);
            szuro.MindenTipusuBizonylat = true;
            List<AbsztraktSzamla> szamlak = szuro.getSzamlak();
            if (szamlak.Count > 0)
            {
                return szamlak[0];
            }
            throw new ArtException("Nem található ilyen számla!");
        }

        /// <summary>
        /// Matches the full printed number across every type but returns only the first result that
        /// is a Szamla; other document types are skipped.
        /// </summary>
        public static Szamla GetSzamlaBySorszam(string sorszam)
        {
            SzamlaSzuro szuro = new SzamlaSzuro();
            szuro.SorszamTeljes = sorszam;
            szuro.MindenTipusuBizonylat = true;
            List<AbsztraktSzamla> szamlak = szuro.getSzamlak();
            foreach (AbsztraktSzamla bizonylat in szamlak)
            {
                if (bizonylat is Szamla)
                {
                    return (Szamla)bizonylat;
                }
            }
            throw new ArtException("Nem található ilyen számla!");
        }

        /// <summary>
        /// Same search as above, but it returns whatever document type comes first.
        /// </summary>
        public static AbsztraktSzamla GetBizonylatBySorszam(string sorszam)
        {
            SzamlaSzuro szuro = new SzamlaSzuro();
            szuro.SorszamTeljes = sorszam;
            szuro.MindenTipusuBizonylat = true;
            List<AbsztraktSzamla> szamlak = szuro.getSzamlak();
            if (szamlak.Count > 0)
            {
                return szamlak[0];
            }
            throw new ArtException("Nem található ilyen számla!");
        }

        /// <summary>
        /// A numeric sorszam is searched only among the szamla, visszaru, sztornoszamla and
        /// szamlatomboseladas types, and the first Szamla result is returned.
        /// </summary>
        internal static Szamla GetSzamlaBySorszam(int sorszam)
        {
            SzamlaSzuro szuro = new SzamlaSzuro();
            szuro.Sorszam = sorszam;
            szuro.Tipusok = new List<Szamlatipus>();
            szuro.Tipusok.Add(Szamlatipus.szamla);
            szuro.Tipusok.Add(Szamlatipus.visszaru);
            szuro.Tipusok.Add(Szamlatipus.sztornoszamla);
            szuro.Tipusok.Add(Szamlatipus.szamlatomboseladas);
            List<AbsztraktSzamla> szamlak = szuro.getSzamlak();
            foreach (AbsztraktSzamla bizonylat in szamlak)
            {
                if (bizonylat is Szamla)
                {
                    return (Szamla)bizonylat;
                }
            }
            throw new ArtException("Nem található ilyen számla!");
        }

        /// <summary>
        /// Limits the search to seven invoice types and casts the first result to Szamla.
        /// </summary>
        internal static Szamla GetSzamlaByAzon(int azon)
        {
            SzamlaSzuro szuro = new SzamlaSzuro();
            szuro.Tipusok = new List<Szamlatipus>
            {
                Szamlatipus.elolegszamla,
                Szamlatipus.helyesbitoszamla,
                Szamlatipus.helyesbitosztorno,
                Szamlatipus.pozitivsztornoszamla,
                Szamlatipus.szamla,
                Szamlatipus.sztornoszamla,
                Szamlatipus.visszaru
            };
            szuro.SzamlaAzonok = new List<int> { azon };
            List<AbsztraktSzamla> szamlak = szuro.getSzamlak();
            if (szamlak.Count > 0)
            {
                return (Szamla)szamlak.First();
            }
            throw new ArtException("Nem található ilyen számla!");
        }

        internal static List<AbsztraktSzamla> GetSzamlak_OLD(SzamlaSzuro szuro, bool noLimit)
        {
            // No product filter is passed here (termekek is null).
            return GetSzamlak_OLD(null, szuro, noLimit);
        }


        internal static int getPartnerTargyhoVasarlasokOsszege(Partner partner)
        {
            // The range runs from the first day of the current month up to, but not including, the
            // first day of the next month. Both bounds are formatted with ToShortDateString, so
            // their text follows the current culture.
            DateTime ElsoNapAz = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            DateTime UtolsonapKov = ElsoNapAz.AddMonths(1);

            // Sums teljesosszeg over the listed types, restricted to fizetesimodazon '1'.
            return DBCore.Scalar("SELECT SUM(teljesosszeg) FROM szamlak WHERE vevoazon='" + partner.Azonosito + "' AND " +
                    "tipus IN ('szamla','sztornoszamla','helyesbitoszamla','visszaru','szamlatomboseladas','szamlatomboseladasvisszaru','szamlatomboseladassztorno') AND " +
                    "kelt>='" + ElsoNapAz.ToShortDateString() + "' AND kelt<'" + UtolsonapKov.ToShortDateString() + "' AND fizetesimodazon='1'");
        }

        internal static List<AbsztraktSzamla> GetSzamlak_OLD(List<int> termekek, SzamlaSzuro szuro, bool noLimit)
        {
            // Each row (CreateSzamlaFromDr) reads the currencies, warehouses, permission categories,
            // invoice properties and (a deleted collective invoice) users: they are read first, as
            // after a change their cache is empty, and reading it inside the open reader below fails
            // (a command already in progress).
            GetPenznemek(); GetRaktarak(false); GetJogosultsagKategoriak(); GetSzamlaTulajdonsagok(); GetFelhasznalok();
            // A closing with a positive Azon switches the connection before any query runs. The
            // finally block switches back whenever a Zaras is given.
            if (szuro.Zaras != null && szuro.Zaras.Azon > 0)
            {
                DBCore.ConnectionHandler.ChangeConnectionToZart(szuro.Zaras);
            }
            try
            {
                if (!String.IsNullOrEmpty(szuro.Gyariszam))
                {
                    // Runs before BuildWhereStrForGetSzamlak, so whatever it sets on szuro is
                    // already there when the WHERE text is built.
                    GyariszamokhozSzamlaAzonokatKigyujt(szuro);
                }

                List<Partner> Partnerek = null;
                if (szuro.Partnercsoport != null)
                {
                        Partnerek = getPartnerek(szuro.Partnercsoport);
                }

                List<AbsztraktSzamla> szamlaLista = new List<AbsztraktSzamla>();
                string whereStrGetSzamlak = BuildWhereStrForGetSzamlak(szuro, true, termekek, Partnerek);
                string filter = "";
                // Single quotes in the number are doubled for the SQL literal. This condition is
                // added only when the other WHERE text is not empty.
                string nyomtatottSzuro = szuro.SorszamTeljes != null ? " AND nyszamlak.sorszam = '" + szuro.SorszamTeljes.Replace("'", "''") + "'" : "";

                // Every query keeps the condition elozoszamlazarasazonja >= 0 OR szamlaamilezarta
                // is not null, which hides documents stored with -1 in FinalizeSzamlaInsertion.
                filter = ((String.IsNullOrEmpty(whereStrGetSzamlak)) ? String.Empty : whereStrGetSzamlak + nyomtatottSzuro + " AND ") +
                    " (elozoszamlazarasazonja >= 0 OR szamlaamilezarta is not null) ";

                // The aliases szazon, szsorszam, pazon and so on give a clear name to columns that
                // the trailing * repeats from the joined tables. The item and partner group joins
                // are added only when those filters are used. Rows come back in descending
                // szamlak.azon order.
                using (NpgsqlDataReader dr = DBCore.ExecuteSelect("szamlak.azon as szazon, szamlak.kedvezmeny as szkedvezmeny, szamlak.sorszam as szsorszam," +
                    "partnerek.azon as pazon, partnerek.telefon as ptelefon, partnerek.email as pemail, partnerek.megjegyzes as pmegjegyzes, felhasznalok.azon as fazon,  * "
                    , "szamlak left join nyomtatottszamlak as nyszamlak on nyszamlak.szamlaazon = szamlak.azon left join " +
                    "felhasznalok on felhasznalok.azon = szamlak.felhasznaloazon " +
                    ((szuro.Termekek.Count > 0) ? ("left join szamlatetelek on szamlatetelek.szamlaazon = szamlak.azon ") : "") +
                    "left join partnerek on partnerek.azon=szamlak.vevoazon " +
                    ((szuro.Partnercsoport != null) ? "left join partnercsoporttagok on vevoazon = partnercsoporttagok.partnerazon  " : ""), filter, noLimit, false, "szamlak.azon desc"))
                {
                    while (dr.Read())
                    {
                        // Rows whose type ends with _torolve are left out of the result.
                        if (!dr["tipus"].ToString().EndsWith("_torolve"))
                        {
                            int temp = (int)dr["szazon"];
                            int tempsorszam = (int)dr["szsorszam"];
                            // A row that fails to load is reported with its number and id and then
                            // skipped, so the remaining rows still load.
                            try
                            {                              
                                AbsztraktSzamla szamla  = CreateSzamlaFromDr(dr, false, true, szuro.Elozmenyekkel, szuro.Zaras);
                                // Each document keeps the closing it was read from.
                                szamla.Zaras = szuro.Zaras;
                                szamlaLista.Add(szamla);
                            }
                            catch (Exception ex)
                            {
                                MainWindow.HibaUzenet("Az alábbi sorszámú bizonylat hibás (sorszám, azonosító): (" + tempsorszam + "," + temp + ")\n" + ex.Message);
                            }
                        }
                    }
                }

                return szamlaLista;
            }
            catch (Exception e)
            {
                // Errors outside the per-row handler are wrapped by DBCore.DBEx; the finally block
                // still restores the connection.
                throw DBCore.DBEx("A számlák olvasása sikertelen", e);
            }
            finally
            {
                if (szuro.Zaras != null)
                {
                    DBCore.ConnectionHandler.ChangeConnectionToCurrent();
                }
            }
        }
        #endregion

        
    }
}
