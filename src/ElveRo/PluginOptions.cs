/*
 * Builds a fixed list of menu entries once per application domain and hands them to Adattar on
 * request. The static constructor fills the list with 55 entries. Each entry is made from an icon
 * enum name, two texts and an integer. ChangeDatabase then passes every entry to
 * Adattar.ChangeDatabase in the order it was added. The first 33 entries carry -1; the rest carry
 * 1 to 20, then 22 and 23.
 */
using System.Collections.Generic;
using BelsaVia;
using BelsaVia.Alaposztalyok;

namespace ElveRo
{
	/// <summary>
	/// A menüpontok ikonjainak, leírásainak és sorrendjének listája.
	/// </summary>
	internal class PluginOptions
	{
		/// <summary>
		/// Only the static constructor assigns this field. The runtime runs that constructor once,
		/// before the class is first used, so ChangeDatabase never sees the field unset.
		/// </summary>
		static List<DiskContext> menuElemek;
		static PluginOptions()
		{
			// Entries are gathered in a local list and stored in menuElemek only once all of them
			// are added.
			List<DiskContext> elemek = new List<DiskContext>();
			// One variable is reused for every entry, and only its ToString name reaches the
			// entry. Renaming an enum member therefore changes the stored string, e.g.
			// AdatbazisMentesToolStripMenuItemClick becomes that exact text.
			DiskContext.IkonNevek ikon;
			ikon = DiskContext.IkonNevek.AdatbazisMentesToolStripMenuItemClick;
			// The first three entries carry an SQL procedure call as both of their texts.
			elemek.Add(new DiskContext(ikon.ToString(), "execute sp_AdatbazisMentes", "execute sp_AdatbazisMentes", -1));
			ikon = DiskContext.IkonNevek.AdatokExportalasaToolStripMenuItemClick;
			elemek.Add(new DiskContext(ikon.ToString(), "execute sp_AdatokExportalasa 2", "execute sp_AdatokExportalasa 2", -1));
			ikon = DiskContext.IkonNevek.AdatokImportalasaToolStripMenuItemClick;
			// Same procedure as the previous entry, but with argument 1 instead of 2; the two
			// entries differ only in this argument and their icon name.
			elemek.Add(new DiskContext(ikon.ToString(), "execute sp_AdatokExportalasa 1", "execute sp_AdatokExportalasa 1", -1));
			ikon = DiskContext.IkonNevek.ArajanlatToolStripMenuItemClick;
			// Every entry from the first one through the TermekekSelejtezese entry passes -1, so
			// this number does not tell those 33 entries apart.
			elemek.Add(new DiskContext(ikon.ToString(), "Arajanlat listazasa", "Arajanlat", -1));
			ikon = DiskContext.IkonNevek.ArajanlatbolSzamlatNyomtatToolStripMenuItemClick;
			elemek.Add(new DiskContext(ikon.ToString(), "Arajanlatbol szamlat frissit", "Arajanlatbol szamlat nyomtat", -1));
			ikon = DiskContext.IkonNevek.CimletezoToolStripMenuItemClick;
			elemek.Add(new DiskContext(ikon.ToString(), "Cimletezo kepernyo listazasa", "Cimletezo", -1));
			ikon = DiskContext.IkonNevek.FenykepekToolStripMenuItemClick;
			elemek.Add(new DiskContext(ikon.ToString(), "Fenykepek", "Fenykepek listazasa", -1));
			ikon = DiskContext.IkonNevek.FizetesiFelszolitasToolStripMenuItemClick;
			elemek.Add(new DiskContext(ikon.ToString(), "Fizetesi felszolitas listazasa", "Fizetesi felszolitas", -1));
			ikon = DiskContext.IkonNevek.FoglalasToolStripMenuItemClick;
			elemek.Add(new DiskContext(ikon.ToString(), "Foglalas listazasa", "Foglalas", -1));
			ikon = DiskContext.IkonNevek.FoglalasTorleseToolStripMenuItemClick;
			elemek.Add(new DiskContext(ikon.ToString(), "Foglalas torles", "Foglalas torles", -1));
			ikon = DiskContext.IkonNevek.GyujtoszamlaTorleseToolStripMenuItemClick;
			elemek.Add(new DiskContext(ikon.ToString(), "Gyujtoszamla torles", "Gyujtoszamla torles", -1));
			ikon = DiskContext.IkonNevek.HaszonSzamitasaToolStripMenuItemClick;
			elemek.Add(new DiskContext(ikon.ToString(), "Haszon szamitast mutat", "Haszon szamitasa", -1));
			ikon = DiskContext.IkonNevek.HelyesbitoSzamlaToolStripMenuItemClick;
			elemek.Add(new DiskContext(ikon.ToString(), "Helyesbitoszamla keszites", "Helyesbitoszamla", -1));
			ikon = DiskContext.IkonNevek.IdoszakiPenztarJelentesToolStripMenuItemClick;
			elemek.Add(new DiskContext(ikon.ToString(), "IDOSZAKI PENZTARI JELETNES", "idoszaki_penztar_jelentes", -1));
			ikon = DiskContext.IkonNevek.LeltarToolStripMenuItemClick;
			elemek.Add(new DiskContext(ikon.ToString(), "Keszletszint listazasa", "Leltar", -1));
			ikon = DiskContext.IkonNevek.LevelezesiCimlistaKesziteseToolStripMenuItem1Click;
			elemek.Add(new DiskContext(ikon.ToString(), "Levelezesi Cimlista listazasa", "Levelezesi Cimlista", -1));
			ikon = DiskContext.IkonNevek.MunkalapKesziteseToolStripMenuItemClick;
			elemek.Add(new DiskContext(ikon.ToString(), "Munkalap keszites", "Munkalap keszites", -1));
			ikon = DiskContext.IkonNevek.MunkalapLezarasaToolStripMenuItemClick;
			elemek.Add(new DiskContext(ikon.ToString(), "Munkalap lezaras", "Munkalap lezaras", -1));
			ikon = DiskContext.IkonNevek.MunkalapModositasaToolStripMenuItemClick;
			elemek.Add(new DiskContext(ikon.ToString(), "Munkalapok listazasa", "Munkalapok", -1));
			ikon = DiskContext.IkonNevek.MunkalapTorleseToolStripMenuItemClick;
			elemek.Add(new DiskContext(ikon.ToString(), "Munkalap torles", "Munkalap torles", -1));
			ikon = DiskContext.IkonNevek.PartnerekVasarlasainakRangsorolasaToolStripMenuItemClick;
			elemek.Add(new DiskContext(ikon.ToString(), "Listazza a partnereket forgalmuk szerint", "Partnerek vasarlasainak rangsorolasa", -1));
			ikon = DiskContext.IkonNevek.PenztarjelentesMegtekinteseToolStripMenuItemClick;
			elemek.Add(new DiskContext(ikon.ToString(), "Penztarjelentes tetel lista", "Penztarjelentes megtekintese", -1));
			ikon = DiskContext.IkonNevek.ProformaToolStripMenuItemClick;
			elemek.Add(new DiskContext(ikon.ToString(), "Proformak listazasa", "Proforma", -1));
			ikon = DiskContext.IkonNevek.ProformabolSzamlatNyomtatToolStripMenuItemClick;
			elemek.Add(new DiskContext(ikon.ToString(), "Proformabol szamlat frissit", "Proformabol szamlat nyomtat", -1));
			ikon = DiskContext.IkonNevek.TermekSajatFelhasznalasraToolStripMenuItemClick;
			elemek.Add(new DiskContext(ikon.ToString(), "raktarbol termekkiadas sajat felhasznalasra", "Termek sajat felhasznalasra", -1));
			ikon = DiskContext.IkonNevek.SzallitoiVisszaruToolStripMenuItem1Click;
			elemek.Add(new DiskContext(ikon.ToString(), "Szallitoi visszaru listazasa", "Szallitoi visszaru", -1));
			ikon = DiskContext.IkonNevek.SzallitolevelTorleseToolStripMenuItemClick;
			elemek.Add(new DiskContext(ikon.ToString(), "Szallitolevel torles", "Szallitolevel torles", -1));
			ikon = DiskContext.IkonNevek.SzamlatombosEladasToolStripMenuItemClick;
			elemek.Add(new DiskContext(ikon.ToString(), "Szamlatombos eladas listazasa", "Szamlatombos eladas", -1));
			ikon = DiskContext.IkonNevek.SzervizKezeleseToolStripMenuItem1Click;
			elemek.Add(new DiskContext(ikon.ToString(), "Szervizlapok listazasa", "Szervizkezeles", -1));
			ikon = DiskContext.IkonNevek.SztornoszamlaKesziteseToolStripMenuItemClick;
			elemek.Add(new DiskContext(ikon.ToString(), "Sztornoszamla keszites", "Sztornoszamla", -1));
			ikon = DiskContext.IkonNevek.TermekEladasiAdataiToolStripMenuItemClick;
			elemek.Add(new DiskContext(ikon.ToString(), "Termek eladasi adatok kepernyo listazasa", "Termek eladasi adatai", -1));
			ikon = DiskContext.IkonNevek.TermekRendeleseToolStripMenuItemClick;
			elemek.Add(new DiskContext(ikon.ToString(), "Rendeles termektorzsbol", "Termek rendelese", -1));
			ikon = DiskContext.IkonNevek.TermekekSelejtezeseToolStripMenuItemClick;
			// Last entry with -1; every entry after it has a positive integer.
			elemek.Add(new DiskContext(ikon.ToString(), "Selejtezes", "Termekek selejtezese", -1));
			ikon = DiskContext.IkonNevek.SzamlaKesziteseToolStripMenuItem2Click;
			// Positive numbering starts at 1 and rises by one per entry, reaching 20 at the
			// Vonalkod entry.
			elemek.Add(new DiskContext(ikon.ToString(), "Szamla keszites", "Szamla keszites", 1));
			ikon = DiskContext.IkonNevek.GyujtoszamlaKesziteseToolStripMenuItem1Click;
			elemek.Add(new DiskContext(ikon.ToString(), "Gyujtoszamla keszites", "Gyujtoszamla keszites", 2));
			ikon = DiskContext.IkonNevek.GyujtoszamlaLezarasaToolStripMenuItemClick;
			elemek.Add(new DiskContext(ikon.ToString(), "Gyujtoszamla lezaras", "Gyujtoszamla lezaras", 3));
			ikon = DiskContext.IkonNevek.SzallitolevelKesziteseToolStripMenuItemClick;
			elemek.Add(new DiskContext(ikon.ToString(), "Szallitolevel keszites", "Szallitolevel keszites", 4));
			ikon = DiskContext.IkonNevek.SzallitolevelKezeleseToolStripMenuItem1Click;
			elemek.Add(new DiskContext(ikon.ToString(), "Szallitolevel kezeles", "Szallitolevel", 5));
			ikon = DiskContext.IkonNevek.BizonylatokKereseseToolStripMenuItemClick;
			elemek.Add(new DiskContext(ikon.ToString(), "Keresi a ugyfelnek elkeszitett dokumentum tipusu bizonylatokat", "Bizonylatok Keresese", 6));
			ikon = DiskContext.IkonNevek.BejovoSzamlaToolStripMenuItemClick;
			elemek.Add(new DiskContext(ikon.ToString(), "Bejovo szamlat a raktarba % merintve", "Bejovo szamla", 7));
			ikon = DiskContext.IkonNevek.TermekekKereseseToolStripMenuItemClick;
			elemek.Add(new DiskContext(ikon.ToString(), "Termekek listazasa", "Termekek Keresese", 8));
			ikon = DiskContext.IkonNevek.CikkLetrehozasaToolStripMenuItem1Click;
			elemek.Add(new DiskContext(ikon.ToString(), "Uj cikkek feltoltese", "Cikk_Letrehozasa", 9));
			ikon = DiskContext.IkonNevek.LetezoTermekBevetelezeseClick;
			elemek.Add(new DiskContext(ikon.ToString(), "Letezo termek bevetelezese", "Letezo termek bevetelezese", 10));
			ikon = DiskContext.IkonNevek.MozgatasRaktarakKozottTsbClick;
			elemek.Add(new DiskContext(ikon.ToString(), "Mozgatas raktarak kozott", "Mozgatas_raktarak_kozott", 11));
			ikon = DiskContext.IkonNevek.TermekKiadasaToolStripMenuItemClick;
			elemek.Add(new DiskContext(ikon.ToString(), "Termekkiadas", "Termek kiadasa", 12));
			ikon = DiskContext.IkonNevek.PartnerekKereseseTsbClick;
			// The two texts differ only in letter case, so a case-sensitive comparison treats them
			// as different.
			elemek.Add(new DiskContext(ikon.ToString(), "Partnerek keresese", "Partnerek Keresese", 13));
			ikon = DiskContext.IkonNevek.UjPartnerFelveteleTsbClick;
			elemek.Add(new DiskContext(ikon.ToString(), "UJ PARTNER FELVETELE", "UJ PARTNER FELVETELE", 14));
			ikon = DiskContext.IkonNevek.TsbPenztariBefizetesClick1;
			elemek.Add(new DiskContext(ikon.ToString(), "Penztarba befizetes rogziteseezdik", "Penztari bevetel", 15));
			ikon = DiskContext.IkonNevek.TsbPenztariKifizetesClick;
			elemek.Add(new DiskContext(ikon.ToString(), "Penztari kifizetes", "Penztari kifizetes", 16));
			ikon = DiskContext.IkonNevek.SzervizlapKiallitasaToolStripMenuItemClick;
			elemek.Add(new DiskContext(ikon.ToString(), "A javitas indokolja", "Szervizlap kiallitasa", 17));
			ikon = DiskContext.IkonNevek.NyomtatasiBeallitasokuttonClick;
			elemek.Add(new DiskContext(ikon.ToString(), "Az orankent lepcsozo megjelenes", "Nyomtatasi beallitasok", 18));
			ikon = DiskContext.IkonNevek.TsbMegjelenitesiLimitekClick;
			elemek.Add(new DiskContext(ikon.ToString(), "Megjelenitesi limitek parametereinek megadasa", "Megjelenitesi limitek", 19));
			ikon = DiskContext.IkonNevek.TsbVonalkodClick;
			elemek.Add(new DiskContext(ikon.ToString(), "A vonalkodok azonositasa. Vonalkod mezobe irva ENTER-t uet", "Vonalkod", 20));
			ikon = DiskContext.IkonNevek.EgyebMappaMegnyitasa;
			// The numbering jumps from 20 to 22; no entry in this list uses 21.
			elemek.Add(new DiskContext(ikon.ToString(), "Az egyeb mappa kivalasztasa...", "Egyeb mappa megnyitasa", 22));
			ikon = DiskContext.IkonNevek.HelpButtonClick;
			// Last entry, numbered 23. ChangeDatabase hands the entries over in the same order as
			// these Add calls.
			elemek.Add(new DiskContext(ikon.ToString(), "A szomszedoknak szukseges eleresi utakat mutatja", "Help buttonClick", 23));
			// Stored only after all 55 Add calls, so the field never holds a partly built list.
			menuElemek = elemek;
		}
		/// <summary>
		/// Átadja a menüpontok adatait az adattárnak.
		/// </summary>
		internal static void ChangeDatabase()
		{
			// Each call passes all 55 entries and leaves the list unchanged, so a second call
			// passes the same objects again.
			foreach (var elem in menuElemek)
			{
				// If Adattar.ChangeDatabase throws, the loop stops and the remaining entries are
				// not passed.
				Adattar.ChangeDatabase(elem);
			}
		}
	}
}
