-- BelsaVia PostgreSQL schema (plainest working form), rebuilt from the SQL in the code:
-- Adattar*.cs, Adattar_Penztar.cs, DBCore.cs,
-- Alaposztalyok/*.cs, ImportExport.cs and a few windows under Ablakok/.
-- Load into a fresh database owned by belsavia:
--   psql -v ON_ERROR_STOP=1 -h 127.0.0.1 -U belsavia -d belsavia -f 001_BelsaVia/db/schema.sql
-- Column types follow how the code reads them: (int) -> integer, (double) -> double precision,
-- (decimal)/decimal.Parse -> numeric, (DateTime) -> timestamp, (bool) -> boolean, (string) -> text.
-- Flags the code writes from a C# bool (PsqlRepresentation gives 'Y'/'N') but reads back as
-- (string) == "Y" are text.
-- DBCore.ExecuteSelect(table, ...) adds "ORDER BY azon" unless the name starts with "w" or
-- "nyomtatott", so those tables have an azon column. Tables that SELECT * joins read
-- dr["azon"] from a later table (leltarikorrekcio, termekek_keszlet_minmax, keszlet_bnx,
-- termekszettagok, partnercsoporttagok, szamlatetelmegjegyzesek) have no azon of their own.
-- Per-warehouse columns keszlet_bnx.r{N} and termekek_keszlet_minmax.rmin{N}/rmax{N} are added
-- by Adattar.addRaktar; only those of the first warehouse (azon 1) are created here.

SET client_min_messages = warning;

CREATE SCHEMA IF NOT EXISTS webaruhaz;

-- ---------------------------------------------------------------------------------------------
-- Sequences the code calls by name (nextval/currval/ALTER SEQUENCE)
-- ---------------------------------------------------------------------------------------------
CREATE SEQUENCE termekarpeldany_azon_seq;
CREATE SEQUENCE kiszallitas_azon_seq;
CREATE SEQUENCE penznem_azon_seq;
CREATE SEQUENCE rendeles_azonosito_seq;
CREATE SEQUENCE penztaribizonylat_azon_seq;
CREATE SEQUENCE penztaribizonylattetel_azon_seq;
CREATE SEQUENCE partnerazonosito_seq;
CREATE SEQUENCE partnerhezkapcsolattartok_azon_seq;
CREATE SEQUENCE partnercsoportazon_seq;
CREATE SEQUENCE penztar_azon_seq;
CREATE SEQUENCE szamla_azonosito_seq;
CREATE SEQUENCE szamlatetelazon_seq;
CREATE SEQUENCE szamlakbejovo_seq_azon;
CREATE SEQUENCE szamlanyelv_azon_seq;
CREATE SEQUENCE szett_azonosito_seq;
CREATE SEQUENCE selejtezes_azon_seq;
CREATE SEQUENCE beszerzestorzs_sorszam_seq;
CREATE SEQUENCE webaruhaz.rendelesazon_seq;
-- getRendelesMindennel finds an order's partner by azon among the web shop's and BelsaVia's own
-- partners together, so the web shop's ids start far above BelsaVia's.
CREATE SEQUENCE webaruhaz.partnerekazon_seq START 100000000;
-- serial columns below give: termekek_azon_seq, beszerzestorzs_azon_seq, garancialista_azon_seq,
-- garancialistatetelek_azon_seq, mozgatasraktarakkozott_azon_seq, szerviz_azon_seq,
-- selejtezestetelek_azon_seq

-- ---------------------------------------------------------------------------------------------
-- Settings, shops, users, rights
-- ---------------------------------------------------------------------------------------------
CREATE TABLE database_info (
    azon    serial PRIMARY KEY,
    version integer NOT NULL
);

CREATE TABLE cegadatok (
    azon                              integer PRIMARY KEY,
    uzletnev                          text DEFAULT '',
    cegnev                            text DEFAULT '',
    cegadoszam                        text DEFAULT '',
    licenszellenor                    text DEFAULT '',
    cegadoszameu                      text DEFAULT '',
    cegirszam                         text DEFAULT '',
    cegvaros                          text DEFAULT '',
    cegutca                           text DEFAULT '',
    cegkozteruletjellege              text DEFAULT '',
    ceghazszam                        text DEFAULT '',
    cegepulet                         text DEFAULT '',
    cegemelet                         text DEFAULT '',
    cegajto                           text DEFAULT '',
    cegorszag                         text DEFAULT '',
    hazszam                           text DEFAULT '',
    emeletajto                        text DEFAULT '',
    cegszamlavezeto                   text DEFAULT '',
    cegszamlaszam                     text DEFAULT '',
    cegszamlaszamvalutas              text DEFAULT '',
    rejtett                           boolean NOT NULL DEFAULT false,
    szamlaformatum                    integer NOT NULL DEFAULT 2,
    szamlasorszamelotag               text DEFAULT '',
    szamlamegjegyzes                  text DEFAULT '',
    blokkmegjegyzes                   text DEFAULT '',
    szervizlapatadonyilatkozata       text DEFAULT '',
    fizetesifelszolitas_elsoszoveg    text DEFAULT '',
    fizetesifelszolitas_vegsoszoveg   text DEFAULT '',
    fizetesifelszolitas_kamat         double precision NOT NULL DEFAULT 0,
    garancialisevekszama              integer NOT NULL DEFAULT 0,
    szamlavegimegjegyzeskoversege     boolean NOT NULL DEFAULT false,
    szamlavegimegjegyzesnagysaga      integer NOT NULL DEFAULT 8,
    szamlavegimegjegyzessorhossza     integer NOT NULL DEFAULT 120,
    szamlatetelekosszevonasa          boolean NOT NULL DEFAULT false,
    email                             text DEFAULT '',
    telefon                           text DEFAULT '',
    weblap                            text DEFAULT '',
    nyomtatastipus                    text NOT NULL DEFAULT 'A4es',
    logo                              text DEFAULT '',
    hatter                            text DEFAULT '',
    penztargepeseladaszarokep         text DEFAULT '',
    maspenznemaszamlan                integer,
    peldanyifoelhagyasa               boolean NOT NULL DEFAULT false,
    pickpackazonosito                 text DEFAULT '',
    pickpackvonalkodprefix            text DEFAULT '',
    pickpackwsdl                      text DEFAULT '',
    vevotelefonaszamlan               boolean NOT NULL DEFAULT false,
    smtpszerver                       text DEFAULT '',
    smtpport                          integer NOT NULL DEFAULT 25,
    smtpkuldo                         text DEFAULT '',
    smtphitelesites                   boolean NOT NULL DEFAULT false,
    smtpssl                           boolean NOT NULL DEFAULT false,
    smtpfelhasznaloinev               text DEFAULT '',
    smtpjelszo                        text DEFAULT '',
    smshost                           text DEFAULT '',
    smsuser                           text DEFAULT '',
    smspass                           text DEFAULT '',
    sablonwebesrendelesstatusmodosult text DEFAULT '',
    sabloncsomagkuldoapiemail         text DEFAULT '',
    sabloncsomagkuldoapisms           text DEFAULT '',
    navoszlogin                       text DEFAULT '',
    navoszpassword                    text DEFAULT '',
    navoszxmlsignkey                  text DEFAULT '',
    navoszxmlexchangekey              text DEFAULT '',
    sprinterazonosito                 text DEFAULT '',
    sprintertoken                     text DEFAULT '',
    sprintervonalkodprefix            text DEFAULT '',
    sprintercegnev                    text DEFAULT '',
    sprintercegnev2                   text DEFAULT '',
    sprinterirszam                    text DEFAULT '',
    sprintervaros                     text DEFAULT '',
    sprinterutca                      text DEFAULT '',
    sprinterhazszam                   text DEFAULT '',
    sprintertelefon                   text DEFAULT '',
    sprinterurl                       text DEFAULT '',
    dpdazonosito                      text DEFAULT '',
    dpdjelszo                         text DEFAULT '',
    dpdtoken                          text DEFAULT '',
    dpdurl                            text DEFAULT '',
    glspartnerazonosito               text DEFAULT '',
    glsfelhasznalo                    text DEFAULT '',
    glsjelszo                         text DEFAULT '',
    glsurl                            text DEFAULT '',
    foxpostfelhasznalo                text DEFAULT '',
    foxpostjelszo                     text DEFAULT '',
    foxpostapikulcs                   text DEFAULT '',
    foxpostapiurl                     text DEFAULT '',
    webshopapitipus                   text DEFAULT 'nincs',
    webshopapikey                     text DEFAULT '',
    webshopendpoint                   text DEFAULT '',
    mpl_vevokod                       text DEFAULT '',
    mpl_api_kulcs                     text DEFAULT '',
    mpl_jelszo                        text DEFAULT '',
    mpl_alapertelmezett_szolgaltatas  text DEFAULT '',
    mpl_api_url                       text DEFAULT '',
    mpl_megallapodaskod               text
);

CREATE TABLE nyomtatandopeldanyszamok (
    azon                       serial PRIMARY KEY,
    bizonylattipus             text NOT NULL UNIQUE,
    alapertelmezettpeldanyszam integer NOT NULL DEFAULT 1,
    osszpeldanyszam            integer NOT NULL DEFAULT 1
);

CREATE TABLE navszigoruexport (
    azon                        serial PRIMARY KEY,
    adatszolgaltatoadoszam      text,
    adatszolgaltatonev          text,
    adatszolgaltatoiranyitoszam text,
    adatszolgaltatovaros        text,
    adatszolgaltatoutca         text,
    adatszolgaltatohazszam      text,
    adatszolgaltatoemelet       text,
    ugyintezoneve               text,
    ugyintezotelefonszama       text
);

CREATE TABLE kliensverziok (
    azon      serial PRIMARY KEY,
    verzio    text NOT NULL,
    isdefault boolean NOT NULL DEFAULT false
);

-- One boolean column per JogosultsagAltalanos member, named member.ToString().ToLower().
CREATE TABLE jogosultsagkategoriak (
    azon                         serial PRIMARY KEY,
    nev                          text,
    aktivbelephet                boolean NOT NULL DEFAULT false,
    adatokimportalasa            boolean NOT NULL DEFAULT false,
    barmelyraktarbanleltarozhat  boolean NOT NULL DEFAULT false,
    bejovoszamlasztornozasa      boolean NOT NULL DEFAULT false,
    beszerzestorlese             boolean NOT NULL DEFAULT false,
    beszerzesiarakatlathat       boolean NOT NULL DEFAULT false,
    felhasznaloijogosultsagok    boolean NOT NULL DEFAULT false,
    gyartotttermekletrehozasa    boolean NOT NULL DEFAULT false,
    kapcsolattartokezelese       boolean NOT NULL DEFAULT false,
    kedvezmenyszabalyok          boolean NOT NULL DEFAULT false,
    kiegyenlithet                boolean NOT NULL DEFAULT false,
    kiszallitasszerkesztese      boolean NOT NULL DEFAULT false,
    leltarikorrekciolezarasa     boolean NOT NULL DEFAULT false,
    osszespartnerexportja        boolean NOT NULL DEFAULT false,
    osszestermekexportja         boolean NOT NULL DEFAULT false,
    partneradatokatmodosithat    boolean NOT NULL DEFAULT false,
    partnerfelvetele             boolean NOT NULL DEFAULT false,
    partnertorlese               boolean NOT NULL DEFAULT false,
    penztarbizonylatsztornozas   boolean NOT NULL DEFAULT false,
    szolgaltatasletrehozasa      boolean NOT NULL DEFAULT false,
    termektorlese                boolean NOT NULL DEFAULT false,
    termekkartonmegnyitasa       boolean NOT NULL DEFAULT false,
    toroltbevetelezesekexportja  boolean NOT NULL DEFAULT false,
    webaruhazbeallitasok         boolean NOT NULL DEFAULT false
);

CREATE TABLE felhasznalok (
    azon                     serial PRIMARY KEY,
    username                 text NOT NULL,
    password                 text,
    teljesnev                text NOT NULL DEFAULT '',
    jogosultsagkategoriaazon integer,
    maxkedvezmeny            integer NOT NULL DEFAULT 0,
    rejtett                  boolean NOT NULL DEFAULT false,
    arkategoriatmodosithat   boolean NOT NULL DEFAULT false,
    utoljaraonline           timestamp,
    utolsoraktar             integer,
    alapuzlet                integer
);

CREATE TABLE raktarak (
    azon                 serial PRIMARY KEY,
    nev                  text NOT NULL,
    megjegyzes           text,
    email                text NOT NULL DEFAULT '',
    emailmegjegyzes      text NOT NULL DEFAULT '',
    sorrend              integer DEFAULT 0,
    virtualis            boolean NOT NULL DEFAULT false,
    bizomanyis           boolean NOT NULL DEFAULT false,
    bizomanyipartnerazon integer NOT NULL DEFAULT 0,
    rejtett              boolean NOT NULL DEFAULT false
);

CREATE TABLE raktarjogok (
    azon            serial PRIMARY KEY,
    felhasznaloazon integer,
    raktarazon      integer,
    elad            text
);

CREATE TABLE uzletjogok (
    azon            serial PRIMARY KEY,
    felhasznaloazon integer,
    uzletazon       integer,
    elad            text
);

CREATE TABLE felhasznaloibeallitasok (
    azon                                    serial PRIMARY KEY,
    felhasznaloazon                         integer,
    bevetelezesalapertelmezettnyotmatasa    boolean NOT NULL DEFAULT false,
    automatikusszureskarakter               integer NOT NULL DEFAULT 3,
    kepekutvonala                           text,
    adatbazissorlimit                       integer NOT NULL DEFAULT 100,
    termekautomatikusbetoltodese            boolean NOT NULL DEFAULT false,
    szamlanyomtatasa                        text,
    belsaviainditaskorfrissitesellenorzes   boolean NOT NULL DEFAULT false,
    garanciajegyautomatikusnyomtatasa       boolean NOT NULL DEFAULT false,
    termekdijjalszamoljonszamlakeszitesekor boolean NOT NULL DEFAULT false,
    valutaarfolyamfrissitese                boolean NOT NULL DEFAULT false,
    egyebmappa                              text,
    automatafoglalas                        boolean NOT NULL DEFAULT false,
    teljesablak                             boolean NOT NULL DEFAULT false,
    vonalkodleolvaso                        boolean NOT NULL DEFAULT false,
    zarolasido                              integer NOT NULL DEFAULT 0,
    termekekelsdlegessorbarendezese         text,
    termekekmasodlagossorbarendezese        text,
    logo                                    text,
    partnerszamlainakautomatikusosszegzese  boolean NOT NULL DEFAULT false,
    tizezerfelettjotallas                   boolean NOT NULL DEFAULT false,
    ertesitesatkeresrol                     boolean NOT NULL DEFAULT false,
    ertesitesbevetelezesrol                 boolean NOT NULL DEFAULT false,
    ertesitesmozgatasrol                    boolean NOT NULL DEFAULT false,
    ertesitesrendelesrol                    boolean NOT NULL DEFAULT false,
    lezargombszine                          text
);

CREATE TABLE felhasznaloibeallitasoknyomtatok (
    azon                  serial PRIMARY KEY,
    felhasznaloazon       integer,
    mac                   text,
    szamlanyomtato        text,
    pdfnyomtato           text,
    blokknyomtato         text,
    cimkenyomtato         text,
    csomagnyomtato        text,
    garancialevelnyomtato text
);

CREATE TABLE felhasznaloibeallitasokraktarjegyszamlatipusok (
    azon            serial PRIMARY KEY,
    felhasznaloazon integer,
    szamlatipus     text,
    nyomtat         boolean NOT NULL DEFAULT false
);

CREATE TABLE felhasznaloibeallitasokblokkszamlatipus (
    azon            serial PRIMARY KEY,
    felhasznaloazon integer,
    szamlatipus     text,
    nyomtat         boolean NOT NULL DEFAULT false
);

CREATE TABLE felhasznaloibeallitasokpartneroszlopok (
    azon            serial PRIMARY KEY,
    felhasznaloazon integer,
    partneroszlop   text,
    szelesseg       integer NOT NULL DEFAULT 100
);

CREATE TABLE felhasznaloibeallitasokszamlateteltulajdonsag (
    azon                   serial PRIMARY KEY,
    felhasznaloazon        integer,
    szamlateteltulajdonsag text,
    sorrend                integer NOT NULL DEFAULT 0,
    szelesseg              integer NOT NULL DEFAULT 100
);

CREATE TABLE felhasznaloibeallitasoktermekoszlopok (
    azon            serial PRIMARY KEY,
    felhasznaloazon integer,
    termekoszlopok  text,
    sorrend         integer NOT NULL DEFAULT 0,
    szelesseg       integer NOT NULL DEFAULT 100
);

-- Internal messages between users (Comm, Ablakok/EgyebMuveletek/Chat)
CREATE TABLE uzenetek (
    azon   serial PRIMARY KEY,
    kitol  integer NOT NULL,
    kinek  integer NOT NULL,
    uzenet text NOT NULL,
    datum  timestamp NOT NULL
);

CREATE TABLE ikonok (
    azon            serial PRIMARY KEY,
    felhasznaloazon integer,
    fvnev           text NOT NULL,
    ikonpath        text NOT NULL DEFAULT '',
    megnevezes      text NOT NULL DEFAULT '',
    pozicio         integer NOT NULL DEFAULT 0
);

CREATE TABLE zarasok (
    azon  serial PRIMARY KEY,
    datum timestamp NOT NULL
);

CREATE TABLE log (
    azon   serial PRIMARY KEY,
    datum  timestamp DEFAULT now(),
    uzenet text
);

CREATE TABLE esemenyek (
    id          serial PRIMARY KEY,
    mikortol    timestamp,
    meddig      timestamp,
    hol         text,
    leiras      text,
    felhasznalo text
);

CREATE TABLE statisztikak_egyedi (
    azon     serial PRIMARY KEY,
    nev      text,
    tartalom text
);

CREATE TABLE urlsync (
    azon            serial PRIMARY KEY,
    megnevezes      text,
    url             text,
    tabla           text,
    mappings        text,
    utolso_futtatas timestamp
);

CREATE TABLE cimkesablonok (
    azon            serial PRIMARY KEY,
    sablonnev       text NOT NULL,
    balalso         integer NOT NULL DEFAULT 0,
    balfelso        integer NOT NULL DEFAULT 0,
    betumeret       integer NOT NULL DEFAULT 0,
    egyeni1         text,
    egyeni2         text,
    egyeni3         text,
    jobbalso        integer NOT NULL DEFAULT 0,
    jobbfelso       integer NOT NULL DEFAULT 0,
    kozepalso       integer NOT NULL DEFAULT 0,
    kozepfelso      integer NOT NULL DEFAULT 0,
    kozepso         integer NOT NULL DEFAULT 0,
    magassag        double precision NOT NULL DEFAULT 0,
    margo           integer NOT NULL DEFAULT 0,
    oldalbalmargo   integer NOT NULL DEFAULT 0,
    oldalfelsomargo integer NOT NULL DEFAULT 0,
    oszlopok        integer NOT NULL DEFAULT 0,
    sorok           integer NOT NULL DEFAULT 0,
    szelesseg       double precision NOT NULL DEFAULT 0,
    keret           boolean NOT NULL DEFAULT false,
    fekvo           boolean NOT NULL DEFAULT false
);

CREATE TABLE konyveloexport (
    azon      serial PRIMARY KEY,
    oszlopnev text NOT NULL,
    pozicio   integer NOT NULL DEFAULT 0
);

CREATE TABLE szamlanmegjelenok (
    azon        serial PRIMARY KEY,
    tulajdonsag text NOT NULL,
    megjelenike boolean NOT NULL DEFAULT false
);

CREATE TABLE szamlatetelnyomtatasibeallitasai (
    azon           serial PRIMARY KEY,
    bizonylattipus text NOT NULL,
    tulajdonsag    text NOT NULL,
    pozicio        integer NOT NULL DEFAULT 0,
    szelesseg      integer NOT NULL DEFAULT 0,
    igazitas       integer NOT NULL DEFAULT 0
);

-- Row azon i holds the name of invoice property i (columns szamlak.tulajdonsag{i}).
CREATE TABLE szamlatulajdonsagoknevei (
    azon                 integer PRIMARY KEY,
    nev                  text,
    alapertelmezettertek text,
    eldontendo           boolean NOT NULL DEFAULT false
);

CREATE TABLE egyenitermektulajdonsagok (
    azon  integer PRIMARY KEY,
    nev   text NOT NULL,
    tipus text NOT NULL
);

CREATE TABLE garanciasavok (
    azon     serial PRIMARY KEY,
    arsavtol double precision NOT NULL DEFAULT 0,
    arsavig  double precision NOT NULL DEFAULT 0,
    ev1      double precision NOT NULL DEFAULT 0,
    ev2      double precision NOT NULL DEFAULT 0,
    ev3      double precision NOT NULL DEFAULT 0,
    ev4      double precision NOT NULL DEFAULT 0,
    ev5      double precision NOT NULL DEFAULT 0,
    ev6      double precision NOT NULL DEFAULT 0,
    ev7      double precision NOT NULL DEFAULT 0,
    ev8      double precision NOT NULL DEFAULT 0,
    ev9      double precision NOT NULL DEFAULT 0,
    ev10     double precision NOT NULL DEFAULT 0
);

-- ---------------------------------------------------------------------------------------------
-- Reference data: currencies, VAT, units, payment methods, languages, numbering
-- ---------------------------------------------------------------------------------------------
CREATE TABLE penznemek (
    azon        integer PRIMARY KEY DEFAULT nextval('penznem_azon_seq'),
    jel         text NOT NULL,
    nev         text NOT NULL,
    arfolyam    double precision NOT NULL DEFAULT 1,
    tizedesjegy integer NOT NULL DEFAULT 0
);

CREATE TABLE afabesorolasok (
    azon    serial PRIMARY KEY,
    nev     text NOT NULL,
    mertek  double precision NOT NULL DEFAULT 0,
    sorszam integer NOT NULL DEFAULT 0
);

CREATE TABLE mennyisegiegysegek (
    azon serial PRIMARY KEY,
    nev  text NOT NULL
);

CREATE TABLE fizetesimod (
    azon integer PRIMARY KEY,
    nev  text NOT NULL
);

CREATE TABLE keszpenzeskedvezmenyek (
    kedvezmeny double precision NOT NULL
);

CREATE TABLE termekarkategoriaelnevezesei (
    arkategoria integer PRIMARY KEY,
    elnevezes   text,
    penznemazon integer NOT NULL DEFAULT 1
);

CREATE TABLE vtszszj (
    azon         serial PRIMARY KEY,
    vtszszj      text NOT NULL,
    megnevezes   text NOT NULL DEFAULT '',
    szolgaltatas boolean NOT NULL DEFAULT false
);

CREATE TABLE iranyitoszamok (
    iranyitoszam text,
    varos        text
);

CREATE TABLE szamlanyelvek (
    azon                        integer PRIMARY KEY DEFAULT nextval('szamlanyelv_azon_seq'),
    nyelvneve                   text,
    adoalap                     text,
    adoalaposszesen             text,
    afa                         text,
    afakulcs                    text,
    afaosszesen                 text,
    afareszletezese             text,
    afatartalom                 text,
    atutalas                    text,
    atvetelifeljegyzes          text,
    atvevo                      text,
    bruttoar                    text,
    bruttoertek                 text,
    bruttoosszes                text,
    egyseg                      text,
    eredetipeldany              text,
    fizetendo                   text,
    fizetesihatarido            text,
    fizetesimod                 text,
    kedvezmeny                  text,
    keszletkonyvelesihivatkozas text,
    keszpenz                    text,
    kiallito                    text,
    masolat                     text,
    megnevezes                  text,
    mennyiseg                   text,
    nettoar                     text,
    nettoosszesen               text,
    oldal                       text,
    osszesen                    text,
    peldany                     text,
    szamla                      text,
    szamlakelte                 text,
    szamlakibocsatoadoszama     text,
    szamlakibocsatonevecime     text,
    szamlakibocsatoszamlaszam   text,
    szamlakibocsatoszamlavezeto text,
    szamlasorszama              text,
    teljesitesidopontja         text,
    termekkod                   text,
    vasarlonevecime             text,
    vtszszjmegnevezesegyeb      text,
    sztkedvezmeny               text,
    sztbrlistaar                text,
    sztnelistaar                text,
    utanvet                     text,
    hitelkartya                 text,
    vasarloszallitasinevecime   text,
    teteladatok                 text,
    eredetivelmegegyezomasolat  text,
    proforma                    text,
    gyarikod                    text,
    rogzitette                  text,
    csekk                       text,
    online                      text,
    keszpenzutanvet             text,
    hitel                       text
);

-- sorszam holds the next number to hand out for each numbering key (tipus).
CREATE TABLE sorszamok (
    tipus   text PRIMARY KEY,
    sorszam integer NOT NULL DEFAULT 1
);

CREATE TABLE penztarak (
    azon           integer PRIMARY KEY DEFAULT nextval('penztar_azon_seq'),
    nev            text NOT NULL,
    penznemazon    integer,
    aktualisosszeg double precision NOT NULL DEFAULT 0
);

CREATE TABLE penztarsorszamok (
    penztarazon integer NOT NULL,
    befizetes   boolean NOT NULL,
    sorszam     integer NOT NULL DEFAULT 1,
    PRIMARY KEY (penztarazon, befizetes)
);

CREATE TABLE felhasznalopenznemhezpenztar (
    azon            serial PRIMARY KEY,
    felhasznaloazon integer,
    penznemazon     integer,
    penztarazon     integer
);

CREATE TABLE penzatvetelihelyek (
    azon       serial PRIMARY KEY,
    uzletnev   text,
    irszam     integer,
    varos      text,
    utca       text,
    utcajelleg text,
    szam       text,
    epulet     text,
    lepcsohaz  text,
    emelet     text,
    ajto       text,
    raktarak   text
);

-- ---------------------------------------------------------------------------------------------
-- Partners
-- ---------------------------------------------------------------------------------------------
CREATE TABLE partnerek (
    azon                      integer PRIMARY KEY DEFAULT nextval('partnerazonosito_seq'),
    nev                       text NOT NULL DEFAULT '',
    varos                     text NOT NULL DEFAULT '',
    iranyitoszam              text NOT NULL DEFAULT '',
    utca                      text NOT NULL DEFAULT '',
    orszag                    text NOT NULL DEFAULT '',
    megye                     text,
    adoszam                   text,
    email                     text,
    weboldal                  text,
    telefon                   text,
    mobil                     text,
    fax                       text,
    internetesfelhasznalonev  text,
    internetesjelszo          text,
    arkategoria               integer NOT NULL DEFAULT 0,
    megjegyzes                text,
    kapcsolattarto            text NOT NULL DEFAULT '',
    partnerazonosito          text,
    viszontelado              text,
    gyarto                    text NOT NULL DEFAULT 'N',
    bizomanyi                 text NOT NULL DEFAULT 'N',
    cimlistaban               text NOT NULL DEFAULT 'N',
    atutalassal               text NOT NULL DEFAULT 'N',
    akciosarakrajogosult      text NOT NULL DEFAULT 'N',
    alanyiadomentes           text DEFAULT 'N',
    adoalanyafatipus          text NOT NULL DEFAULT 'ismeretlen', -- AdoalanyAFATipus, read with Enum.Parse
    szallitasicim_cegnev      text,
    szallitasicim_irszam      text,
    szallitasicim_nev         text,
    szallitasicim_utcahazszam text,
    szallitasicim_varos       text,
    levelezesicim_cegnev      text,
    levelezesicim_irszam      text,
    levelezesicim_nev         text,
    levelezesicim_utcahazszam text,
    levelezesicim_varos       text,
    keszpenzeskedvezmeny      double precision NOT NULL DEFAULT 0,
    bankszamlaszam            text,
    szallitasicimmegjelenhet  boolean NOT NULL DEFAULT true,
    atutalasinapszam          integer NOT NULL DEFAULT 0,
    utolsomodositas           timestamp,
    utolsoszamlairas          timestamp
);

CREATE TABLE partnerekhezkapcsolattartok (
    azon        integer PRIMARY KEY DEFAULT nextval('partnerhezkapcsolattartok_azon_seq'),
    partnerazon integer,
    nev         text NOT NULL DEFAULT '',
    telefonszam text,
    email       text,
    beosztas    text,
    egyeb       text
);

CREATE TABLE partnercsoportok (
    azon integer PRIMARY KEY DEFAULT nextval('partnercsoportazon_seq'),
    nev  text NOT NULL
);

CREATE TABLE partnercsoporttagok (
    partnercsoportazon integer NOT NULL,
    partnerazon        integer NOT NULL,
    PRIMARY KEY (partnercsoportazon, partnerazon)
);

-- ---------------------------------------------------------------------------------------------
-- Products and stock
-- ---------------------------------------------------------------------------------------------
CREATE TABLE kedvezmenykategoriak (
    azon   varchar(32) PRIMARY KEY,
    egyeni boolean NOT NULL DEFAULT false,
    kat1   double precision NOT NULL DEFAULT 0,
    kat2   double precision NOT NULL DEFAULT 0,
    kat3   double precision NOT NULL DEFAULT 0,
    kat4   double precision NOT NULL DEFAULT 0,
    kat5   double precision NOT NULL DEFAULT 0,
    kat6   double precision NOT NULL DEFAULT 0,
    kat7   double precision NOT NULL DEFAULT 0,
    kat8   double precision NOT NULL DEFAULT 0,
    kat9   double precision NOT NULL DEFAULT 0,
    kat10  double precision NOT NULL DEFAULT 0
);

-- e1..e12: custom product properties. egyenitermektulajdonsagokRegisztral adds e{N} when
-- missing, but getHaszon, GetHianyzoTermekek, GetTermekEladasiStatisztikaja, GetTermekSelect
-- and OsszevontModositas name e1..e12 directly, so all twelve exist from the start.
CREATE TABLE termekek (
    azon                      serial PRIMARY KEY,
    cikkszam                  text NOT NULL DEFAULT '',
    megnevezes                text NOT NULL DEFAULT '',
    gyarikod                  text,
    vonalkod                  text,
    garancia                  text,
    fenykep                   text,
    fenykep2                  text,
    listaar                   double precision NOT NULL DEFAULT 0,
    termekdij                 double precision NOT NULL DEFAULT 0,
    tajekoztatoar1            double precision DEFAULT 0,
    akciosar                  double precision DEFAULT 0,
    akcios                    text NOT NULL DEFAULT 'N',
    akciokezdete              timestamp,
    akciovege                 timestamp,
    kedvezmenykategoriaazon   varchar(32),
    afabesorolasazon          integer,
    mennyisegiegysegazon      integer,
    nettoarrogzitett          boolean NOT NULL DEFAULT false,
    vtszszj                   text,
    minkeszlet                double precision,
    maxkeszlet                double precision,
    szolgaltatas              text NOT NULL DEFAULT 'N',
    valtozoertekuszolgaltatas boolean NOT NULL DEFAULT false,
    webaruhazbamehet          boolean NOT NULL DEFAULT false,
    gyartott                  boolean NOT NULL DEFAULT false,
    rejtett                   boolean NOT NULL DEFAULT false,
    torolt                    boolean NOT NULL DEFAULT false,
    fogyas                    double precision NOT NULL DEFAULT 0,
    bizomanyiesfoglalva       double precision DEFAULT 0,
    suly                      numeric NOT NULL DEFAULT 0,
    eladasiegyseg             numeric NOT NULL DEFAULT 1,
    szetosztasiegyseg         numeric NOT NULL DEFAULT 1,
    rendelesiegyseg           numeric NOT NULL DEFAULT 1,
    leltarozando              boolean NOT NULL DEFAULT false,
    utolsoleltar              timestamp,
    termekstatusz             text NOT NULL DEFAULT 'Valid',
    e1  character varying(255) DEFAULT '',
    e2  character varying(255) DEFAULT '',
    e3  character varying(255) DEFAULT '',
    e4  character varying(255) DEFAULT '',
    e5  character varying(255) DEFAULT '',
    e6  character varying(255) DEFAULT '',
    e7  character varying(255) DEFAULT '',
    e8  character varying(255) DEFAULT '',
    e9  character varying(255) DEFAULT '',
    e10 character varying(255) DEFAULT '',
    e11 character varying(255) DEFAULT '',
    e12 character varying(255) DEFAULT ''
);

-- Current stock per product, one numeric column r{N} per warehouse (added by addRaktar, which
-- drops and re-adds mozgatasalatt so that it stays last).
CREATE TABLE keszlet_bnx (
    termekazon    integer PRIMARY KEY,
    osszkeszlet   double precision NOT NULL DEFAULT 0,
    r1            numeric DEFAULT 0,
    mozgatasalatt double precision DEFAULT 0
);

CREATE TABLE termekek_keszlet_minmax (
    termekazon integer PRIMARY KEY,
    rmin1      numeric DEFAULT 0,
    rmax1      numeric DEFAULT 0
);

CREATE TABLE termekgyartott (
    azon          serial PRIMARY KEY,
    termekazon    integer NOT NULL,
    osszetevoazon integer NOT NULL,
    mennyiseg     double precision NOT NULL DEFAULT 1
);

CREATE TABLE termekcsoportok (
    azon               serial PRIMARY KEY,
    nev                text NOT NULL,
    leiras             text,
    kedvezmenyszazalek double precision NOT NULL DEFAULT 0
);

CREATE TABLE termekcsoporttagsagok (
    azon       serial PRIMARY KEY,
    csoportazon integer NOT NULL,
    termekazon  integer NOT NULL,
    UNIQUE (csoportazon, termekazon)
);

CREATE TABLE darabszamkedvezmenyek (
    azon               serial PRIMARY KEY,
    termekcsoportazon  integer NOT NULL,
    mennyisegig        double precision NOT NULL DEFAULT 0,
    kedvezmenyszazalek double precision NOT NULL DEFAULT 0
);

CREATE TABLE termekszettek (
    azon               integer PRIMARY KEY DEFAULT nextval('szett_azonosito_seq'),
    nev                text NOT NULL,
    fixar              double precision,
    fixaras            text NOT NULL DEFAULT 'N',
    kedvezmenyszazalek double precision,
    aktiv              boolean NOT NULL DEFAULT true
);

CREATE TABLE termekszettagok (
    szettazon  integer NOT NULL,
    termekazon integer NOT NULL,
    mennyiseg  double precision NOT NULL DEFAULT 1
);

CREATE TABLE termekhelyek (
    azon        serial PRIMARY KEY,
    raktarazon  integer,
    termekazon  integer,
    helyutvonal text
);

CREATE TABLE partnertermekkedvezmeny (
    azon        serial PRIMARY KEY,
    partnerazon integer NOT NULL,
    termekazon  integer NOT NULL,
    ar          double precision NOT NULL DEFAULT 0,
    szazalek    boolean NOT NULL DEFAULT false,
    CONSTRAINT termek FOREIGN KEY (termekazon) REFERENCES termekek (azon)
        ON UPDATE CASCADE ON DELETE CASCADE
);

CREATE TABLE termektortenet (
    azon            serial PRIMARY KEY,
    termekazon      integer,
    esemeny         text,
    datum           timestamp,
    mennyiseg       double precision NOT NULL DEFAULT 0,
    felhasznaloazon integer,
    partnerazon     integer,
    hivatkozas      text,
    raktarazon      integer,
    raktarazon2     integer
);

CREATE TABLE termek_atkeres (
    azon        serial PRIMARY KEY,
    termekazon  integer NOT NULL,
    honnan      integer,
    hova        integer,
    mennyiseg   numeric NOT NULL DEFAULT 0,
    megjegyzes  text,
    felhasznalo integer,
    datum       timestamp,
    statusz     text,
    CONSTRAINT "FK_termekatkeresek_termekazon" FOREIGN KEY (termekazon) REFERENCES termekek (azon)
);

CREATE TABLE mozgatasraktarakkozott (
    azon               serial PRIMARY KEY,
    mozgatas_azon      integer,
    mikor              timestamp,
    termekazon         integer NOT NULL,
    mennyiseg          double precision NOT NULL DEFAULT 0,
    raktarazon_honnan  integer,
    raktarazon_hova    integer,
    ki                 text,
    megjegyzes         text,
    ellenorizendo      boolean NOT NULL DEFAULT false,
    ellenorizte        integer NOT NULL DEFAULT 0,
    ellenorzesdatuma   timestamp,
    megtalalt          double precision NOT NULL DEFAULT 0,
    CONSTRAINT mozgatasraktarkozott_termek_fk FOREIGN KEY (termekazon) REFERENCES termekek (azon)
);

CREATE TABLE leltarikorrekcio (
    termekazon integer NOT NULL,
    raktarazon integer NOT NULL,
    kulonbseg  double precision NOT NULL DEFAULT 0,
    CONSTRAINT termek FOREIGN KEY (termekazon) REFERENCES termekek (azon)
        ON UPDATE CASCADE ON DELETE CASCADE
);

CREATE TABLE keszlet2_keszlettipus (
    azon  serial PRIMARY KEY,
    tipus text NOT NULL
);

CREATE TABLE keszlet2 (
    azon       serial PRIMARY KEY,
    termekazon integer,
    tipusazon  integer,
    mennyiseg  double precision NOT NULL DEFAULT 0
);

CREATE TABLE negativkeszletek (
    azon            serial PRIMARY KEY,
    termekazon      integer,
    raktarazon      integer,
    jogcim          text,
    mennyiseg       double precision NOT NULL DEFAULT 0,
    szamlatetelazon integer
);

-- ---------------------------------------------------------------------------------------------
-- Purchases
-- ---------------------------------------------------------------------------------------------
CREATE TABLE beszerzestorzs (
    azon               serial PRIMARY KEY,
    sorszam            integer NOT NULL DEFAULT nextval('beszerzestorzs_sorszam_seq'),
    datum              timestamp,
    raktarazon         integer,
    bizonylatszam      text,
    beszallito         text,
    felhasznaloazon    integer,
    aminerkezett       text,
    szamlaszam         text,
    szamlabolbeszerzes boolean NOT NULL DEFAULT false,
    penznemazon        integer,
    penznemarfolyam    double precision NOT NULL DEFAULT 1,
    bejovoszamlaazon   integer,
    torolt             boolean NOT NULL DEFAULT false
);

CREATE TABLE beszerzesek (
    azon               integer PRIMARY KEY DEFAULT nextval('termekarpeldany_azon_seq'),
    beszerzestorzsazon integer,
    termekazon         integer,
    listaar            double precision NOT NULL DEFAULT 0,
    termekdij          double precision NOT NULL DEFAULT 0,
    valutasar          double precision NOT NULL DEFAULT 0,
    tenylegesbeszar    double precision NOT NULL DEFAULT 0,
    mennyiseg          double precision NOT NULL DEFAULT 0,
    torolt             boolean NOT NULL DEFAULT false
);

CREATE TABLE gyariszamok (
    azon           serial PRIMARY KEY,
    beszerzesazon  integer,
    gyariszam      text NOT NULL
);

CREATE TABLE raktarkeszletek (
    azon          serial PRIMARY KEY,
    termekazon    integer,
    beszerzesazon integer,
    raktarazon    integer,
    mennyiseg     double precision NOT NULL DEFAULT 0
);

-- Which purchase lots (beszerzesazon) an invoice line or stock decrease used.
CREATE TABLE statisztikak (
    azon            serial PRIMARY KEY,
    szamlatetelazon integer,
    beszerzesazon   integer,
    mennyiseg       double precision NOT NULL DEFAULT 0
);

CREATE TABLE rendelesekgyartotol (
    azon            integer PRIMARY KEY DEFAULT nextval('rendeles_azonosito_seq'),
    partnerazon     integer,
    datum           timestamp,
    atutalassal     text NOT NULL DEFAULT 'N',
    felhasznaloazon integer
);

CREATE TABLE rendelestetelek (
    azon                 serial PRIMARY KEY,
    rendelesazon         integer,
    termekazon           integer,
    mennyiseg            double precision NOT NULL DEFAULT 0,
    cikkszam             text,
    nev                  text,
    gyarikod             text,
    mennyisegiegysegazon integer
);

CREATE TABLE szamlakbejovo (
    azon                 integer PRIMARY KEY DEFAULT nextval('szamlakbejovo_seq_azon'),
    szamlasorszam        text,
    szamlaszam           text,
    beszallito           text,
    nettoosszeg          text NOT NULL DEFAULT '0',
    bruttoosszeg         text NOT NULL DEFAULT '0',
    fizetesihatarido     timestamp,
    kelt                 timestamp,
    erkezes              timestamp,
    sajatfelhasznalas    boolean NOT NULL DEFAULT false,
    teljesitett          boolean NOT NULL DEFAULT false,
    penznemazon          integer,
    penztarbizonylatazon integer NOT NULL DEFAULT -1,
    sztornozva           boolean NOT NULL DEFAULT false,
    fizetesimod          text
);

CREATE TABLE szamlakbejovoreszletfizetesek (
    azon            serial PRIMARY KEY,
    szamlaazon      integer,
    felhasznaloazon integer,
    datum           timestamp,
    osszeg          double precision NOT NULL DEFAULT 0
);

-- ---------------------------------------------------------------------------------------------
-- Sales documents (every document type lives in szamlak, told apart by tipus)
-- ---------------------------------------------------------------------------------------------
CREATE TABLE szamlak (
    azon                       integer PRIMARY KEY DEFAULT nextval('szamla_azonosito_seq'),
    tipus                      text NOT NULL,
    sorszam                    integer,
    kelt                       timestamp,
    teljesitesdatuma           timestamp,
    fizetesihatarido           timestamp,
    szallitasdatuma            timestamp,
    kiegyenlitesdatuma         timestamp,
    lockedfoglalas             timestamp,
    vevoazon                   integer,
    felhasznaloazon            integer,
    felhasznaloazon_akitorolte integer,
    raktarazon                 integer,
    uzletazon                  integer NOT NULL DEFAULT 1,
    fizetesimodazon            integer,
    penznemazon                integer,
    penznemertek               double precision NOT NULL DEFAULT 1,
    teljesosszeg               double precision NOT NULL DEFAULT 0,
    teljesnettoosszeg          double precision NOT NULL DEFAULT 0,
    kedvezmeny                 double precision NOT NULL DEFAULT 0,
    kiegyenlitett              text NOT NULL DEFAULT 'N',
    garancialevelmegvolt       text NOT NULL DEFAULT 'N',
    uzletbenvanmeg             boolean NOT NULL DEFAULT false,
    forditottafa               boolean NOT NULL DEFAULT false,
    blokknyomtatas             boolean NOT NULL DEFAULT false,
    egysegaraskerekites        boolean NOT NULL DEFAULT false,
    kerekitesotosrolfelfele    boolean NOT NULL DEFAULT false,
    nyomtatastipus             text NOT NULL DEFAULT 'a4es',
    osszpeldanyszam            integer NOT NULL DEFAULT 1,
    eddignyomtatvadarab        integer NOT NULL DEFAULT 0,
    szamlaamilezarta           integer,
    elozoszamlaazon            integer,
    elozoszamlazarasazonja     integer DEFAULT 0,
    sztornosorszama            integer,
    extramegjegyzes            text,
    megjegyzes1                text,
    megjegyzes2                text,
    megjegyzes3                text,
    megjegyzes4                text,
    navstatus                  text,
    navtransactionid           text,
    navresponse                text,
    tulajdonsag0               text,
    tulajdonsag1               text,
    tulajdonsag2               text,
    tulajdonsag3               text,
    tulajdonsag4               text,
    tulajdonsag5               text,
    tulajdonsag6               text,
    tulajdonsag7               text,
    tulajdonsag8               text,
    tulajdonsag9               text,
    tulajdonsag10              text,
    tulajdonsag11              text,
    tulajdonsag12              text,
    tulajdonsag13              text,
    tulajdonsag14              text,
    tulajdonsag15              text,
    tulajdonsag16              text,
    tulajdonsag17              text,
    tulajdonsag18              text,
    tulajdonsag19              text
);

CREATE TABLE szamlatetelek (
    azon                   integer PRIMARY KEY DEFAULT nextval('szamlatetelazon_seq'),
    szamlaazon             integer,
    termekazon             integer,
    sorszam                integer NOT NULL DEFAULT 0,
    megnevezes             text,
    mennyiseg              double precision NOT NULL DEFAULT 0,
    nettoegysegar          double precision NOT NULL DEFAULT 0,
    bruttoegysegar         double precision NOT NULL DEFAULT 0,
    nettoarogzitett        boolean NOT NULL DEFAULT false,
    nettoeredetiar         double precision NOT NULL DEFAULT 0,
    bruttoeredetiar        double precision NOT NULL DEFAULT 0,
    afaszazalek            double precision NOT NULL DEFAULT 0,
    termekdij              double precision NOT NULL DEFAULT 0,
    kedvezmenyszazalek     double precision NOT NULL DEFAULT 0,
    kedvezmenytdijrais     text NOT NULL DEFAULT 'N',
    gyariszamok            text,
    garanciaidotartam      text,
    garancialisfelar       double precision NOT NULL DEFAULT 0,
    garancialisevekszama   integer NOT NULL DEFAULT 0,
    feltoltottgaranciae    boolean NOT NULL DEFAULT false,
    visszaruzottmennyiseg  double precision NOT NULL DEFAULT 0
);

CREATE TABLE szamlatetelmegjegyzesek (
    szamlatetelazon integer PRIMARY KEY,
    sztmegjegyzes0  text,
    sztmegjegyzes1  text,
    sztmegjegyzes2  text,
    sztmegjegyzes3  text,
    sztmegjegyzes4  text,
    sztmegjegyzes5  text
);

CREATE TABLE helyesbitettszamlatetelek (
    azon                  serial PRIMARY KEY,
    eredetiszamlaazon     integer,
    ujszamlaazon          integer,
    eredetiazon           integer,
    eredettiujszamlanazon integer,
    kulonbsegazon         integer
);

CREATE TABLE reszletfizetesek (
    azon       serial PRIMARY KEY,
    szamlaazon integer,
    datum      timestamp,
    osszeg     double precision NOT NULL DEFAULT 0
);

CREATE TABLE extraszamlamegjegyzesek (
    megjegyzes text NOT NULL
);

-- The printed image of an invoice (what was on paper).
CREATE TABLE nyomtatottszamlak (
    szamlaazon                    integer PRIMARY KEY,
    fizmod                        text,
    fizhatarido                   timestamp,
    kelt                          timestamp,
    teljesites                    timestamp,
    sorszam                       text,
    sorszamszam                   integer NOT NULL DEFAULT 0,
    megjegyzes                    text,
    extramegjegyzes               text,
    osszadoalap                   double precision NOT NULL DEFAULT 0,
    osszafa                       double precision NOT NULL DEFAULT 0,
    osszengedmenyertek            double precision NOT NULL DEFAULT 0,
    osszengedmenyszazalek         double precision NOT NULL DEFAULT 0,
    osszfizetendo                 double precision NOT NULL DEFAULT 0,
    ossznettoertek                double precision NOT NULL DEFAULT 0,
    oldalszam                     integer NOT NULL DEFAULT 1,
    kiallitonev                   text,
    kiallitoadoszam               text,
    kiallitoadoszameu             text,
    kiallitoirszam                text,
    kiallitovaros                 text,
    kiallitoutcahazszam           text,
    kiallitokozteruletjellege     text,
    kiallitohazszam               text,
    kiallitoepulet                text,
    kiallitoemelet                text,
    kiallitoajto                  text,
    kiallitoorszag                text,
    kiallitoszamlaszam            text,
    kiallitoszamlavezeto          text,
    email                         text,
    telefon                       text,
    weblap                        text,
    szamlakinezet                 integer NOT NULL DEFAULT 0,
    vevonev                       text,
    vevoirszam                    text,
    vevovaros                     text,
    vevoutcahazszam               text,
    vevoadoszam                   text,
    vevotelefon                   text,
    alanyiadomentes               text NOT NULL DEFAULT 'N',
    afatipus                      text NOT NULL DEFAULT 'ismeretlen',
    szallitasicegnev              text,
    szallitasinev                 text,
    szallitasivaros               text,
    szallitasiirszam              text,
    szallitasiutca                text,
    penznemazon                   integer,
    tizedesjegyek                 integer NOT NULL DEFAULT 0,
    nyelv                         text,
    nyomtatandoosszpeldany        integer NOT NULL DEFAULT 1,
    nyomtatastipus                text,
    szamlatetelnyomtatasitipus    text,
    szamlavegimegjegyzeskoversege boolean NOT NULL DEFAULT false,
    szamlavegimegjegyzesnagysaga  integer NOT NULL DEFAULT 8,
    szamlavegimegjegyzessorhossza integer NOT NULL DEFAULT 120,
    maspenznem                    text,
    maspenznemertek               double precision
);

CREATE TABLE nyomtatottszamlatetelek (
    szamlaazon           integer,
    szamlatetelazon      integer,
    sorszam              integer NOT NULL DEFAULT 0,
    cikkszam             text,
    megnevezes           text,
    vtszszj              text,
    mennyiseg            double precision NOT NULL DEFAULT 0,
    mennyegyseg          text,
    nettoegysegar        double precision NOT NULL DEFAULT 0,
    bruttoegysegar       double precision NOT NULL DEFAULT 0,
    nettoeredetilistaar  double precision NOT NULL DEFAULT 0,
    bruttoeredetilistaar double precision NOT NULL DEFAULT 0,
    termekdijeredeti     double precision NOT NULL DEFAULT 0,
    kedvezmeny           double precision NOT NULL DEFAULT 0,
    nettoertek           double precision NOT NULL DEFAULT 0,
    afastr               text,
    afa                  double precision NOT NULL DEFAULT 0,
    afaertek             double precision NOT NULL DEFAULT 0,
    bruttoertek          double precision NOT NULL DEFAULT 0,
    megjegyzes           text,
    gyarikod             text,
    vonalkod             text
);

CREATE TABLE nyomtatottosszegzesek (
    szamlaazon    integer,
    afakulcs      double precision NOT NULL DEFAULT 0,
    nettoertek    double precision NOT NULL DEFAULT 0,
    engedmeny     double precision NOT NULL DEFAULT 0,
    nettoosszesen double precision NOT NULL DEFAULT 0,
    afaosszesen   double precision NOT NULL DEFAULT 0,
    bruttoertek   double precision NOT NULL DEFAULT 0
);

-- Stock decreases: selejtezes, szallitoivisszaru, sajatfelhasznalas (tipus, lower case)
CREATE TABLE selejtezesek (
    azon            integer PRIMARY KEY DEFAULT nextval('selejtezes_azon_seq'),
    tipus           text NOT NULL,
    sorszam         integer NOT NULL DEFAULT 0,
    datum           timestamp,
    felhasznaloazon integer,
    raktarazon      integer,
    partnerazon     integer
);

CREATE TABLE selejtezestetelek (
    azon               serial PRIMARY KEY,
    selejtezesazon     integer,
    termekazon         integer,
    mennyiseg          double precision NOT NULL DEFAULT 0,
    megjegyzes         text,
    beszerzesiatlagar  double precision,
    CONSTRAINT selejtezestetelektermekek FOREIGN KEY (termekazon) REFERENCES termekek (azon)
        ON UPDATE CASCADE ON DELETE CASCADE
);

CREATE TABLE garancialista (
    azon            serial PRIMARY KEY,
    datum           timestamp,
    felhasznaloazon integer,
    raktarazon      integer,
    partnerazon     integer,
    sorszam         integer NOT NULL DEFAULT 0,
    tipus           text
);

CREATE TABLE garancialistatetelek (
    azon              serial PRIMARY KEY,
    garancialistaazon integer,
    termekazon        integer,
    mennyiseg         double precision NOT NULL DEFAULT 0,
    megjegyzes        text
);

CREATE TABLE kiszallitasok (
    azon                  integer PRIMARY KEY DEFAULT nextval('kiszallitas_azon_seq'),
    partnerazon           integer,
    felhasznaloazon       integer,
    raktarazon            integer,
    datum                 timestamp,
    kelt                  timestamp,
    leiras                text,
    automatikusteljesites boolean NOT NULL DEFAULT false,
    teljesitve            boolean NOT NULL DEFAULT false,
    teljesites            timestamp,
    biz_azon              text
);

CREATE TABLE kiszallitastetelek (
    azon            serial PRIMARY KEY,
    kiszallitasazon integer,
    termekazon      integer,
    mennyiseg       double precision NOT NULL DEFAULT 0,
    CONSTRAINT termekek FOREIGN KEY (termekazon) REFERENCES termekek (azon)
        ON UPDATE CASCADE ON DELETE CASCADE
);

CREATE TABLE szerviz (
    azon                serial PRIMARY KEY,
    partnerazon         integer,
    felhasznaloazon     integer,
    szamlaazon          integer,
    szamlatetelazon     integer,
    atvetelideje        timestamp,
    varhatoatadasideje  timestamp,
    megnevezes          text,
    termekcikkszam      text,
    gyariszam           text,
    garancias           boolean NOT NULL DEFAULT false,
    haromnapostermek    boolean NOT NULL DEFAULT false,
    hibaleirasa         text,
    lerendezve          boolean NOT NULL DEFAULT false,
    szervizfeljegyzesek text,
    garanciashiba       boolean NOT NULL DEFAULT false,
    termekjavitva       boolean NOT NULL DEFAULT false,
    termekcserelve      boolean NOT NULL DEFAULT false,
    nemjavithato        boolean NOT NULL DEFAULT false,
    javitasidij         double precision NOT NULL DEFAULT 0
);

CREATE TABLE munkalaptulajdonsagok (
    azon       serial PRIMARY KEY,
    megnevezes text NOT NULL,
    nyomtatas  boolean NOT NULL DEFAULT false,
    torolt     boolean NOT NULL DEFAULT false
);

CREATE TABLE munkalapok (
    azon              serial PRIMARY KEY,
    sorszam           integer NOT NULL DEFAULT 0,
    partnerazon       integer,
    feljegyzesdatuma  timestamp,
    munkavegzesdatuma timestamp,
    lezart            boolean NOT NULL DEFAULT false,
    szamlaazon        integer,
    szamlasorszam     text
);

CREATE TABLE munkalaptetelek (
    azon         serial PRIMARY KEY,
    munkalapazon integer,
    termekazon   integer,
    mennyiseg    double precision NOT NULL DEFAULT 0
);

CREATE TABLE munkalaplaptulajdonsagok (
    azon            serial PRIMARY KEY,
    munkalapazon    integer,
    tulajdonsagazon integer,
    tartalom        text
);

CREATE TABLE folozesek (
    azon       serial PRIMARY KEY,
    uzletazon  integer,
    atado      integer,
    atvevo     integer,
    osszeg     numeric NOT NULL DEFAULT 0,
    megjegyzes text,
    datum      timestamp,
    beerkezett boolean NOT NULL DEFAULT false
);

-- ---------------------------------------------------------------------------------------------
-- Cash desk
-- ---------------------------------------------------------------------------------------------
CREATE TABLE penztaribizonylatok (
    azon              integer PRIMARY KEY DEFAULT nextval('penztaribizonylat_azon_seq'),
    penztarazon       integer,
    sorszam           integer,
    befizetes         boolean NOT NULL DEFAULT true,
    befizeto          text,
    befizetoazonosito text,
    kiallito          text,
    datum             date,
    teljesosszeg      double precision NOT NULL DEFAULT 0,
    sajatfelhasznalas boolean
);

CREATE TABLE penztaribizonylattetelek (
    azon                  integer PRIMARY KEY DEFAULT nextval('penztaribizonylattetel_azon_seq'),
    penztaribizonylatazon integer,
    hivatkozas            text,
    jogcim                text,
    szoveg                text,
    osszeg                double precision NOT NULL DEFAULT 0
);

-- ---------------------------------------------------------------------------------------------
-- Web shop (schema webaruhaz)
-- ---------------------------------------------------------------------------------------------
CREATE TABLE webaruhaz.partnerek (
    LIKE public.partnerek INCLUDING DEFAULTS,
    regipartnerazon integer,
    PRIMARY KEY (azon)
);
ALTER TABLE webaruhaz.partnerek ALTER COLUMN azon SET DEFAULT nextval('webaruhaz.partnerekazon_seq');

CREATE TABLE webaruhaz.rendelesek (
    azon                    integer PRIMARY KEY DEFAULT nextval('webaruhaz.rendelesazon_seq'),
    datum                   timestamp,
    partnerazon             integer,
    ujvagymodositottpartner boolean NOT NULL DEFAULT false,
    raktarazon              integer,
    fizetesimodazon         integer,
    penznemazon             integer DEFAULT 1,
    szallitasi_mod          integer,
    szallitasimod           text,
    fizetve                 boolean NOT NULL DEFAULT false,
    statusz                 text NOT NULL DEFAULT 'feldolgozas_alatt',
    megjegyzes              text,
    info                    text NOT NULL DEFAULT '',
    szamlaazon              integer,
    zarasazon               integer,
    csomagkod               text,
    tulajdonsag0            text,
    tulajdonsag1            text,
    tulajdonsag2            text,
    tulajdonsag3            text,
    tulajdonsag4            text,
    tulajdonsag5            text,
    tulajdonsag6            text,
    tulajdonsag7            text,
    tulajdonsag8            text,
    tulajdonsag9            text,
    tulajdonsag10           text,
    tulajdonsag11           text,
    tulajdonsag12           text,
    tulajdonsag13           text,
    tulajdonsag14           text,
    tulajdonsag15           text,
    tulajdonsag16           text,
    tulajdonsag17           text,
    tulajdonsag18           text,
    tulajdonsag19           text
);

CREATE TABLE webaruhaz.rendelestetelek (
    azon         serial PRIMARY KEY,
    rendelesazon integer,
    termekazon   integer,
    mennyiseg    double precision NOT NULL DEFAULT 0,
    ar           double precision NOT NULL DEFAULT 0,
    CONSTRAINT temekek_fk FOREIGN KEY (termekazon) REFERENCES termekek (azon)
        ON UPDATE CASCADE ON DELETE CASCADE
);

CREATE TABLE webaruhaz.keszlet_modositasok (
    azon       serial PRIMARY KEY,
    termekazon integer,
    datum      timestamp DEFAULT now(),
    CONSTRAINT fk_termekek FOREIGN KEY (termekazon) REFERENCES termekek (azon)
        ON UPDATE CASCADE ON DELETE CASCADE
);

CREATE TABLE webaruhaz.csomaginfo (
    azon            serial PRIMARY KEY,
    rendelesazon    integer NOT NULL DEFAULT 0,
    szamlaazon      integer NOT NULL DEFAULT 0,
    csomagazonosito text,
    szallito        text,
    datum           timestamp,
    esemeny         text,
    esemeny2        text,
    esemeny3        text,
    esemeny4        text
);

-- ---------------------------------------------------------------------------------------------
-- Views
-- ---------------------------------------------------------------------------------------------
-- BelsaVia's own partners as the web shop sees them.
CREATE VIEW webaruhaz.v_partnerek AS
    SELECT * FROM public.partnerek;

-- Order lines keyed by their order (Adattar.WebaruhazRendelesek.cs getRendelesTetelekasSzamlaList names this
-- relation "rendelestelelek" and filters rendelestelelek.azon by the order id).
CREATE VIEW webaruhaz.rendelestelelek AS
    SELECT rendelesazon AS azon, azon AS tetelazon, termekazon, mennyiseg, ar
    FROM webaruhaz.rendelestetelek;

-- Purchase price of the last (highest azon) not deleted purchase line of each product.
CREATE VIEW v_utolsobeszar AS
    SELECT DISTINCT ON (b.termekazon) b.termekazon, bt.beszallito, b.tenylegesbeszar AS beszar
    FROM beszerzesek b
    JOIN beszerzestorzs bt ON bt.azon = b.beszerzestorzsazon
    WHERE NOT b.torolt AND NOT bt.torolt AND b.mennyiseg > 0
    ORDER BY b.termekazon, b.azon DESC;

-- Purchase price weighted by quantity over all not deleted purchases.
CREATE VIEW v_atlagbeszar AS
    SELECT b.termekazon,
           CASE WHEN SUM(b.mennyiseg) = 0 THEN 0
                ELSE SUM(b.tenylegesbeszar * b.mennyiseg) / SUM(b.mennyiseg) END AS beszar
    FROM beszerzesek b
    WHERE NOT b.torolt AND b.mennyiseg > 0
    GROUP BY b.termekazon;

-- Purchase price weighted by the lots still in stock (raktarkeszletek); products without such
-- lots fall back to the last purchase price.
CREATE VIEW v_aktualisbeszar AS
    SELECT t.azon AS termekazon,
           COALESCE(k.beszar, u.beszar, 0) AS beszar
    FROM termekek t
    LEFT JOIN (SELECT rk.termekazon,
                      SUM(rk.mennyiseg * b.tenylegesbeszar) / NULLIF(SUM(rk.mennyiseg), 0) AS beszar
               FROM raktarkeszletek rk
               JOIN beszerzesek b ON b.azon = rk.beszerzesazon
               WHERE rk.mennyiseg > 0
               GROUP BY rk.termekazon) k ON k.termekazon = t.azon
    LEFT JOIN v_utolsobeszar u ON u.termekazon = t.azon;

-- Total stock of each product over all warehouses (one row per product).
CREATE VIEW wkeszletekall AS
    SELECT termekazon, NULL::integer AS raktarazon, osszkeszlet AS osszesen
    FROM keszlet_bnx;

-- ---------------------------------------------------------------------------------------------
-- Numbering functions
-- ---------------------------------------------------------------------------------------------
-- getSorszam(tipus): hands out the next number of a numbering key (sorszamok.sorszam holds the
-- next one) under a row lock; an unknown key starts at 1.
CREATE FUNCTION getsorszam(p_tipus varchar) RETURNS integer LANGUAGE plpgsql AS $$
DECLARE
    v integer;
BEGIN
    UPDATE sorszamok SET sorszam = sorszam + 1 WHERE tipus = p_tipus RETURNING sorszam - 1 INTO v;
    IF v IS NULL THEN
        INSERT INTO sorszamok (tipus, sorszam) VALUES (p_tipus, 2);
        v := 1;
    END IF;
    RETURN v;
END $$;

-- szamlatlezarsorszammal(tipus, azon): draws the next number of the key and writes it into the
-- document szamlak.azon (invoice types). Stock decreases (selejtezes, szallitoivisszaru,
-- sajatfelhasznalas) pass the id of a selejtezesek row and store the number themselves.
CREATE FUNCTION szamlatlezarsorszammal(p_tipus varchar, p_azon integer) RETURNS integer LANGUAGE plpgsql AS $$
DECLARE
    v integer;
BEGIN
    v := getsorszam(p_tipus);
    IF p_tipus NOT IN ('selejtezes', 'szallitoivisszaru', 'sajatfelhasznalas') THEN
        UPDATE szamlak SET sorszam = v WHERE azon = p_azon;
    END IF;
    RETURN v;
END $$;

-- getsorszampenztarbizonylat(penztar, befizetes): next number of a cash desk's receipts or
-- payments (penztarsorszamok), an unknown pair starts at 1.
CREATE FUNCTION getsorszampenztarbizonylat(p_penztar integer, p_befizetes boolean) RETURNS integer LANGUAGE plpgsql AS $$
DECLARE
    v integer;
BEGIN
    UPDATE penztarsorszamok SET sorszam = sorszam + 1
        WHERE penztarazon = p_penztar AND befizetes = p_befizetes RETURNING sorszam - 1 INTO v;
    IF v IS NULL THEN
        INSERT INTO penztarsorszamok (penztarazon, befizetes, sorszam) VALUES (p_penztar, p_befizetes, 2);
        v := 1;
    END IF;
    RETURN v;
END $$;

-- ---------------------------------------------------------------------------------------------
-- Stock functions
-- ---------------------------------------------------------------------------------------------
-- Warehouses that have their stock column r{N} in keszlet_bnx.
CREATE FUNCTION keszlet_raktarak() RETURNS SETOF integer LANGUAGE sql STABLE AS $$
    SELECT r.azon FROM raktarak r
    WHERE EXISTS (SELECT 1 FROM information_schema.columns c
                  WHERE c.table_schema = 'public' AND c.table_name = 'keszlet_bnx'
                    AND c.column_name = 'r' || r.azon)
    ORDER BY r.azon
$$;

-- transpkeszlet(): keszlet_bnx turned into rows: one (termekazon, raktarazon, keszlet) per
-- product and warehouse.
CREATE FUNCTION transpkeszlet() RETURNS TABLE (termekazon integer, raktarazon integer, keszlet numeric)
LANGUAGE plpgsql STABLE AS $$
DECLARE
    r integer;
BEGIN
    FOR r IN SELECT * FROM keszlet_raktarak() LOOP
        RETURN QUERY EXECUTE format('SELECT k.termekazon, %s, COALESCE(k.%I, 0)::numeric FROM keszlet_bnx k', r, 'r' || r);
    END LOOP;
END $$;

-- Date text as the code sends it (DateTime.ToString() of any culture, or ISO); NULL stays NULL.
CREATE FUNCTION leltar_datum(p text) RETURNS timestamp LANGUAGE plpgsql IMMUTABLE AS $$
DECLARE
    m text[];
BEGIN
    IF p IS NULL OR btrim(p) = '' THEN
        RETURN NULL;
    END IF;
    m := regexp_match(p, '^\s*(\d{4})\D+(\d{1,2})\D+(\d{1,2})\D*(?:(\d{1,2}):(\d{2})(?::(\d{2}))?)?');
    IF m IS NOT NULL THEN
        RETURN make_timestamp(m[1]::int, m[2]::int, m[3]::int,
                              COALESCE(m[4], '0')::int, COALESCE(m[5], '0')::int, COALESCE(m[6], '0')::double precision);
    END IF;
    RETURN p::timestamp;
END $$;

-- Stock movements per product and warehouse up to p_ig (all of them when NULL):
-- purchases (also stock-take corrections, which are booked as purchases), documents that take
-- goods out of the warehouse or bring them back, moves between warehouses and stock decreases.
-- Manufactured products move their components.
CREATE FUNCTION keszletmozgasok(p_ig timestamp)
RETURNS TABLE (termekazon integer, raktarazon integer, mennyiseg double precision)
LANGUAGE sql STABLE AS $$
    SELECT b.termekazon, bt.raktarazon, b.mennyiseg
    FROM beszerzesek b JOIN beszerzestorzs bt ON bt.azon = b.beszerzestorzsazon
    WHERE NOT b.torolt AND (p_ig IS NULL OR bt.datum < p_ig)
  UNION ALL
    SELECT COALESCE(g.osszetevoazon, st.termekazon), sz.raktarazon,
           st.mennyiseg * COALESCE(g.mennyiseg, 1)
           * CASE WHEN sz.tipus IN ('visszaru', 'szamlatomboseladasvisszaru', 'sztornoszamla',
                                    'szamlatomboseladassztorno', 'termekminta_sztorno') THEN 1 ELSE -1 END
    FROM szamlatetelek st
    JOIN szamlak sz ON sz.azon = st.szamlaazon
    JOIN termekek t ON t.azon = st.termekazon
    LEFT JOIN termekgyartott g ON t.gyartott AND g.termekazon = st.termekazon
    WHERE t.szolgaltatas <> 'Y'
      AND (p_ig IS NULL OR sz.kelt < p_ig)
      AND (sz.tipus IN ('szamla', 'szamlatomboseladas', 'szamlamentes', 'foglalas', 'termekminta',
                        'bizomanyikihelyezes', 'gyartoigarancia', 'visszaru', 'szamlatomboseladasvisszaru',
                        'sztornoszamla', 'szamlatomboseladassztorno', 'termekminta_sztorno')
           OR (sz.tipus IN ('gyujtoszamla', 'szallitolevel') AND sz.szamlaamilezarta IS NULL))
  UNION ALL
    SELECT m.termekazon, m.raktarazon_honnan, -m.mennyiseg
    FROM mozgatasraktarakkozott m WHERE p_ig IS NULL OR m.mikor < p_ig
  UNION ALL
    SELECT m.termekazon, m.raktarazon_hova, m.mennyiseg
    FROM mozgatasraktarakkozott m WHERE p_ig IS NULL OR m.mikor < p_ig
  UNION ALL
    SELECT st.termekazon, s.raktarazon, -st.mennyiseg
    FROM selejtezestetelek st JOIN selejtezesek s ON s.azon = st.selejtezesazon
    WHERE p_ig IS NULL OR s.datum < p_ig
$$;

-- The query behind getleltar: one row per product with the stock r{N} of each warehouse at the
-- given day (a date at midnight means the end of that day; NULL means now), the quantities
-- on open delivery notes, collective invoices, reservations, consignments, the stock decreases
-- and the average purchase price. p_rendezes: 1 cikkszam, 2 megnevezes, otherwise azon.
CREATE FUNCTION leltar_sql(p_datum text, p_rendezes integer) RETURNS text LANGUAGE plpgsql STABLE AS $$
DECLARE
    ig timestamp := leltar_datum(p_datum);
    oszlopok text := '';
    keszletek text := '';
    r integer;
BEGIN
    IF ig IS NOT NULL AND ig = date_trunc('day', ig) THEN
        ig := ig + interval '1 day';
    END IF;
    FOR r IN SELECT * FROM keszlet_raktarak() LOOP
        oszlopok := oszlopok || format(', COALESCE(SUM(m.mennyiseg) FILTER (WHERE m.raktarazon = %s), 0)::double precision AS %I', r, 'r' || r);
        keszletek := keszletek || format(', COALESCE(mozgas.%1$I, 0) AS %1$I', 'r' || r);
    END LOOP;
    RETURN format($q$
        WITH bizonylaton AS (
            SELECT st.termekazon,
                   SUM(st.mennyiseg) FILTER (WHERE sz.tipus = 'szallitolevel') AS szallitolevel,
                   SUM(st.mennyiseg) FILTER (WHERE sz.tipus = 'gyujtoszamla') AS gyujtoszamla,
                   SUM(st.mennyiseg) FILTER (WHERE sz.tipus = 'foglalas') AS foglalas,
                   SUM(st.mennyiseg) FILTER (WHERE sz.tipus = 'bizomanyikihelyezes') AS bizomanyi
            FROM szamlatetelek st JOIN szamlak sz ON sz.azon = st.szamlaazon
            WHERE sz.szamlaamilezarta IS NULL
              AND sz.tipus IN ('szallitolevel', 'gyujtoszamla', 'foglalas', 'bizomanyikihelyezes')
              AND (%1$L::timestamp IS NULL OR sz.kelt < %1$L::timestamp)
            GROUP BY st.termekazon),
        csokkentes AS (
            SELECT st.termekazon, SUM(st.mennyiseg) AS mennyiseg
            FROM selejtezestetelek st JOIN selejtezesek s ON s.azon = st.selejtezesazon
            WHERE %1$L::timestamp IS NULL OR s.datum < %1$L::timestamp
            GROUP BY st.termekazon),
        beszar AS (
            SELECT b.termekazon,
                   SUM(b.tenylegesbeszar * b.mennyiseg) / NULLIF(SUM(b.mennyiseg), 0) AS ar
            FROM beszerzesek b JOIN beszerzestorzs bt ON bt.azon = b.beszerzestorzsazon
            WHERE NOT b.torolt AND b.mennyiseg > 0
              AND (%1$L::timestamp IS NULL OR bt.datum < %1$L::timestamp)
            GROUP BY b.termekazon),
        mozgas AS (
            SELECT m.termekazon %2$s
            FROM keszletmozgasok(%1$L::timestamp) m
            GROUP BY m.termekazon)
        SELECT t.azon, t.cikkszam, t.megnevezes, t.gyarikod, t.vonalkod, t.rejtett, t.leltarozando,
               t.utolsoleltar,
               COALESCE(bz.szallitolevel, 0)::double precision,
               COALESCE(bz.gyujtoszamla, 0)::double precision,
               COALESCE(bz.foglalas, 0)::double precision,
               COALESCE(bz.bizomanyi, 0)::double precision,
               COALESCE(cs.mennyiseg, 0)::double precision,
               COALESCE(ba.ar, 0)::double precision
               %4$s
        FROM termekek t
        LEFT JOIN bizonylaton bz ON bz.termekazon = t.azon
        LEFT JOIN csokkentes cs ON cs.termekazon = t.azon
        LEFT JOIN beszar ba ON ba.termekazon = t.azon
        LEFT JOIN mozgas ON mozgas.termekazon = t.azon
        ORDER BY %3$s
        $q$,
        ig, oszlopok,
        CASE p_rendezes WHEN 1 THEN 't.cikkszam, t.azon' WHEN 2 THEN 't.megnevezes, t.azon' ELSE 't.azon' END,
        keszletek);
END $$;

-- create_lelar_type(): (re)builds the row type "leltar" of getleltar with one double precision
-- column r{N} per warehouse, and getleltar(datum, rendezes) returning it. The code calls it
-- before each GetLeltar, since warehouses come and go.
CREATE FUNCTION create_lelar_type() RETURNS void LANGUAGE plpgsql AS $f$
DECLARE
    oszlopok text := '';
    r integer;
BEGIN
    FOR r IN SELECT * FROM keszlet_raktarak() LOOP
        oszlopok := oszlopok || format(', %I double precision', 'r' || r);
    END LOOP;
    DROP TYPE IF EXISTS leltar CASCADE;
    EXECUTE 'CREATE TYPE leltar AS (azon integer, cikkszam text, megnevezes text, gyarikod text, '
         || 'vonalkod text, rejtett boolean, leltarozando boolean, utolsoleltar timestamp, '
         || 'sum_szallitolevel1 double precision, sum_gyujtoszamla1 double precision, '
         || 'sum_foglalas1 double precision, sum_bizomanyikihelyezes1 double precision, '
         || 'sum_keszletcsokkentesek1 double precision, sum_atlagosbeszerzesiar double precision'
         || oszlopok || ')';
    EXECUTE $g$
        CREATE FUNCTION getleltar(p_datum text, p_rendezes integer) RETURNS SETOF leltar
        LANGUAGE plpgsql STABLE AS $b$
        BEGIN
            RETURN QUERY EXECUTE leltar_sql(p_datum, p_rendezes);
        END $b$ $g$;
END $f$;

-- updateKeszletTabla(): fills keszlet_bnx (one row per product, r{N} per warehouse and their
-- sum osszkeszlet) from the stock movements, after the code has truncated it.
CREATE FUNCTION updatekeszlettabla() RETURNS void LANGUAGE plpgsql AS $$
DECLARE
    oszlopok text := '';
    osszeg text := '0';
    frissit text := '';
    r integer;
BEGIN
    PERFORM create_lelar_type();
    FOR r IN SELECT * FROM keszlet_raktarak() LOOP
        oszlopok := oszlopok || format(', %I', 'r' || r);
        osszeg := osszeg || format(' + COALESCE(l.%I, 0)', 'r' || r);
        frissit := frissit || format(', %1$I = EXCLUDED.%1$I', 'r' || r);
    END LOOP;
    EXECUTE format('INSERT INTO keszlet_bnx (termekazon, osszkeszlet%1$s) '
                || 'SELECT l.azon, %2$s%3$s FROM getleltar(NULL, 0) l '
                || 'ON CONFLICT (termekazon) DO UPDATE SET osszkeszlet = EXCLUDED.osszkeszlet%4$s',
                   oszlopok, osszeg, regexp_replace(oszlopok, ', ', ', l.', 'g'), frissit);
END $$;

-- ---------------------------------------------------------------------------------------------
-- Rows the code expects in an empty database
-- ---------------------------------------------------------------------------------------------
-- DBCore.IsDatabaseFresh: version >= 210 means no update script is due.
INSERT INTO database_info (version) VALUES (210);

-- Shop 1, with the same defaults as Adattar.InsertUjUzlet gives a new shop (the encrypted
-- name, tax number and licence fields are that method's values).
INSERT INTO cegadatok (azon, szamlaformatum, szamlasorszamelotag, szamlamegjegyzes, cegnev, cegirszam,
    cegvaros, cegutca, cegadoszam, cegszamlavezeto, cegszamlaszam, licenszellenor, cegadoszameu, logo,
    szervizlapatadonyilatkozata, cegszamlaszamvalutas, fizetesifelszolitas_elsoszoveg,
    fizetesifelszolitas_vegsoszoveg, fizetesifelszolitas_kamat, blokkmegjegyzes, garancialisevekszama,
    szamlavegimegjegyzesnagysaga, szamlavegimegjegyzeskoversege, szamlavegimegjegyzessorhossza, email,
    telefon, weblap, hazszam, emeletajto, szamlatetelekosszevonasa, maspenznemaszamlan, peldanyifoelhagyasa,
    pickpackazonosito, pickpackvonalkodprefix, pickpackwsdl, vevotelefonaszamlan, smtpszerver, smtpport,
    smtpkuldo, smtphitelesites, smtpfelhasznaloinev, smtpjelszo, sablonwebesrendelesstatusmodosult,
    uzletnev, cegkozteruletjellege, ceghazszam, cegepulet, cegemelet, cegajto, cegorszag, nyomtatastipus,
    hatter)
VALUES (1, '2', 'SZ # ', '', 'nQQtbU8VIHboTLW/ZR8OegNg3XsggYoI6etcZ2yTZEw=', '1111', 'Budapest', 'xxx',
    'isZs+ps9r08dN3lPKH+l6IF+NOVRGEPB', 'xxx', 'xxx',
    'gZ0lMyIcI6yG+tsyeloPGa1i8mHPx+gnJnHE1aqAgCKYgykdbB7Zs88fMQYNcLrHiMP61FZ0CTBmyKNEYkFMdYB5VHlWoKYfAKIcSP6DKtrTx8PtkDHdHHEn6CwzG0V33CBiiHcefcs=',
    'xxx', '', ' 
Tudomásul veszem és a javítási költségét vállalom:  
- amennyiben a garancia ideje lejárt,  
- amennyiben a javításra leadott eszköz meghibásodása nem garanciális jellegű (villámkár, rongálás, stb.)  
- ha a hiba szakszerűtlen használat, vagy bekötés következménye.  

Garanciális eszköz esetében, ha csere készüléket kaptam és a javításra leadott eszköz állapota nem teszi lehetővé a javítás utáni értékesítést, 
kötelezem magam a megjavított eszköz visszavásárlására. 
Amennyiben az ellenőrzés során a szerviz nem talál hibát, az átvizsgálás költségét vállalom (ha a vélt hiba oka pl. helytelen programozás, 
vagy az eszköz nem kellő ismerete volt). Ha a hibát nem tudom pontosan meghatározni, a hiba keresés költségét vállalom.', '',
    'Kérjük, hogy tartozását soron kívül kiegyenlíteni szíveskedjenek! Az egyenleggel szemben mutatkozó esetleges eltérésekről kérjük
8 napon belüli írásban vagy telefonon értesítsenek bennünket. Ellenkező esetben követelésünket elfogadottnak tekintjük.',
    '0', '0', '', '4', '8', 'f', '120', '', '', '', NULL, NULL, 'f', NULL, 't', '0000001000', 'PUDO',
    'https://tsx.lapker.hu/PudoSandbox/PartnerPudoService?wsdl', 'f', '', '25', '', 't', '', '',
    'Kedves %partnernev%!

%rendelesazon%. számú rendelésének státusza megváltozott!
Az új állapot: %statusz%

%raktarmegjegyzes%

Üdvözlettel,
%cegnev%

Ez egy automatikusan generált e-mail, kérjük ne válaszoljon rá! Amennyiben kérdése lenne rendelésével kapcsolatban, kérjük keresse ügyfélszolgálatunkat',
    '', '', '', '', '', '', '', 'A4es', '');

-- Print copy counts, one row per document type (UzletAdatok.Peldanyszamok[tipus]).
INSERT INTO nyomtatandopeldanyszamok (bizonylattipus)
SELECT unnest(ARRAY['szamla', 'szallitolevel', 'szallitolevel_kezelt', 'visszaru', 'proforma',
    'bizomanyikihelyezes', 'bizomanyikihelyezes_torolt', 'bizomanyivisszahelyezes', 'gyujtoszamla',
    'gyujtoszamla_torolt', 'gyujto', 'sztornoszamla', 'pozitivsztornoszamla', 'szamlatomboseladas',
    'szamlatomboseladassztorno', 'szamlatomboseladasvisszaru', 'foglalas', 'foglalas_torolve',
    'termekminta', 'termekminta_sztorno', 'helyesbitoszamla', 'helyesbitosztorno', 'elolegszamla',
    'arajanlat', 'arajanlatvisszaigazolasa', 'gyartoigarancia', 'selejtezes', 'szamlamentes',
    'termekrendelese', 'megrendeles', 'penztarbizonylat', 'raktarjegy']);

-- Numbering keys (GetSorszamSeqNev, getSorszamLockkal, getSorszamLockkalAzonnal); shop 1 uses
-- "szamla", further shops "szamla_<azon>" (added by InsertUjUzlet).
INSERT INTO sorszamok (tipus, sorszam)
SELECT unnest(ARRAY['szamla', 'arajanlat', 'szamlatomboseladas', 'bizomanyi', 'termekminta',
    'szamlamentes', 'szallitolevel', 'gyujtoszamla', 'foglalas', 'proforma', 'gyartoigarancia',
    'mozgatasraktarakkozott', 'munkalap', 'szerviz', 'selejtezes', 'szallitoivisszaru',
    'sajatfelhasznalas']), 1;

-- Penznem.Forint is GetPenznemByAzon(1).
INSERT INTO penznemek (azon, jel, nev, arfolyam, tizedesjegy) VALUES (1, 'HUF', 'Forint', 1, 0);
ALTER SEQUENCE penznem_azon_seq RESTART WITH 2;

-- Payment methods: azon is the FizetesiMod enum value, nev its name.
INSERT INTO fizetesimod (azon, nev) VALUES
    (1, 'Keszpenz'), (2, 'Atutalas'), (3, 'Utanvet'), (4, 'Bankkartya'), (5, 'Csekk'),
    (6, 'Keszpenz_utanvet'), (7, 'Online'), (8, 'Hitel'), (9, 'Nyeremeny');

-- Price categories 1..10 (arkategoriak[partner.Arkategoria - 1]).
INSERT INTO termekarkategoriaelnevezesei (arkategoria, penznemazon)
SELECT g, 1 FROM generate_series(1, 10) g;

-- The advance-invoice line's product (Termek.Eloleg, ELOLEG_AZONOSITO -11): a service (not hidden:
-- the year-end closing deletes the hidden products, and Termek.Eloleg must outlive it) with
-- the 27% rate (afabesorolasok azon 1, seeded below), a unit and a discount category of its own,
-- as FillSzolgaltatasData reads it (a product's own category is "egyéni", named by its id, so the
-- lists of user categories leave it out).
INSERT INTO mennyisegiegysegek (nev) VALUES ('db');
INSERT INTO kedvezmenykategoriak (azon, egyeni) VALUES ('-11', true);
INSERT INTO termekek (azon, cikkszam, megnevezes, kedvezmenykategoriaazon, afabesorolasazon, mennyisegiegysegazon, szolgaltatas, rejtett)
VALUES (-11, 'ELOLEG', 'Előleg', '-11', 1, 1, 'Y', false);

-- Custom product properties 0..11 (columns termekek.e1..e12): the settings screen renames them,
-- and TermekSzuro and TermekDgw read twelve.
INSERT INTO egyenitermektulajdonsagok (azon, nev, tipus) SELECT g, '', 'string' FROM generate_series(0, 11) g;
-- Which of them, and of the named fields, the invoice line text shows (Termek.SzamlanMegjeleno-
-- EgyeniTulajdonsagok reads every key; the print settings screen only updates the rows).
INSERT INTO szamlanmegjelenok (tulajdonsag, megjelenike)
SELECT g::text, false FROM generate_series(1, 12) g
UNION ALL VALUES ('megnevezes', true), ('garancia', false), ('cikkszam', false), ('vtszszj', false),
    ('termekdij', false), ('vonalkod', false), ('gyarikod', false);

-- Invoice properties 0..SzamlaTulajdonsagokSzama-1 (20), updated by azon.
INSERT INTO szamlatulajdonsagoknevei (azon) SELECT g FROM generate_series(0, 19) g;

-- The item columns each document prints (Nyomtato.TetelekNyomtatasaHagyomanyos): one row per
-- MegjelenitettSzamlaTetel property and document type; the settings screen only updates them.
-- pozicio 0 hides a column (width 0, as the settings screen saves it); the visible widths fill the
-- 744-point item table; igazitas 2 = right.
INSERT INTO szamlatetelnyomtatasibeallitasai (bizonylattipus, tulajdonsag, pozicio, szelesseg, igazitas)
SELECT t.tipus, m.tulajdonsag, m.pozicio, CASE WHEN m.pozicio = 0 THEN 0 ELSE m.szelesseg END, m.igazitas
FROM unnest(ARRAY['szamla', 'szamla2', 'arajanlat', 'proforma', 'szallitolevel', 'raktarjegy', 'gyartoigarancia',
        'bizomanyikihelyezes', 'termekrendelese', 'raktarkozimozgatas', 'Brutto', 'Netto']) AS t(tipus)
CROSS JOIN (VALUES ('Sorszam', 1, 30, 0), ('Cikkszam', 2, 90, 0), ('Megnevezes', 3, 230, 0), ('Mennyiseg', 4, 60, 2),
        ('MennyEgyseg', 5, 40, 0), ('NettoEgysegar', 6, 80, 2), ('Afa', 7, 50, 2), ('NettoErtek', 8, 80, 2),
        ('BruttoErtek', 9, 84, 2), ('Vtszszj', 0, 60, 0), ('Afastr', 0, 50, 0), ('AfaErtek', 0, 80, 2),
        ('BruttoEgysegar', 0, 80, 2), ('NettoEredetiAr', 0, 80, 2), ('BruttoEredetiListaar', 0, 80, 2),
        ('TermekdijEredeti', 0, 60, 2), ('SzamlatetelAzon', 0, 60, 0), ('Kedvezmeny', 0, 50, 2),
        ('Megjegyzes', 0, 100, 0), ('GyariKod', 0, 80, 0), ('Vonalkod', 0, 80, 0)) AS m(tulajdonsag, pozicio, szelesseg, igazitas);

-- The product card needs a VAT rate to choose from and no screen adds them: the Hungarian rates.
INSERT INTO afabesorolasok (nev, mertek, sorszam) VALUES ('27%', 27, 1), ('18%', 18, 2), ('5%', 5, 3);

-- The settings window shows the default client version: the build's own (BelsaVia.csproj <Version>).
INSERT INTO kliensverziok (verzio, isdefault) VALUES ('1.0.0.0', true);

-- GetDefaultSzamlaNyelv() takes the first language; the print code knows Hungarian by the name 'magyar'.
INSERT INTO szamlanyelvek (azon, nyelvneve) VALUES (1, 'magyar');
ALTER SEQUENCE szamlanyelv_azon_seq RESTART WITH 2;

-- SaveNAVBeallitasok updates the single row.
INSERT INTO navszigoruexport (adatszolgaltatoadoszam) VALUES (NULL);

-- The percentage warranty row (azon 0) of the warranty settings.
INSERT INTO garanciasavok (azon) VALUES (0);

-- The partner window selects the first cash discount (a partner's keszpenzeskedvezmeny defaults to 0).
INSERT INTO keszpenzeskedvezmenyek (kedvezmeny) VALUES (0);

-- Accountant export columns, updated by oszlopnev (KonyveloiExportOszlop names).
INSERT INTO konyveloexport (oszlopnev, pozicio)
SELECT n, o::integer - 1 FROM unnest(ARRAY['EddigiTorlesztes', 'Felhasznalo', 'FizetesiHatarido',
    'FizetesiMod', 'Kelt', 'KiegyenlitesDatuma', 'Kiegyenlitett', 'Penznem', 'SorszamTeljes',
    'TeljesitesDatuma', 'TeljesNettoKedvezmennyel', 'TeljesOsszeg', 'TipusNev', 'Vevo', 'VevoCime',
    'VevoAdoszama', 'Mennyiseg', 'Megjegyzes0', 'Megjegyzes1', 'Megjegyzes2', 'Megjegyzes3',
    'Megjegyzes4', 'Megjegyzes5']) WITH ORDINALITY AS x(n, o);

-- The first warehouse (login needs one); its columns keszlet_bnx.r1 and
-- termekek_keszlet_minmax.rmin1/rmax1 are created above.
INSERT INTO raktarak (azon, nev, sorrend) VALUES (1, 'Raktár', 0);
ALTER SEQUENCE raktarak_azon_seq RESTART WITH 2;

-- Builds the "leltar" type and getleltar() for the warehouses above.
DO $$ BEGIN PERFORM create_lelar_type(); END $$;

-- Intrastat types (Alaposztalyok.IntrastatTipusok)
CREATE TABLE intrastattipusok (
    azon serial PRIMARY KEY,
    nev text NOT NULL,
    megjegyzes text
);

-- Article-number prefixes and their running numbers (Adattar.Termekek, TermeketFelvesz)
CREATE TABLE cikkszamelotagok (
    elotag text PRIMARY KEY,
    megnevezes text,
    hossz integer NOT NULL DEFAULT 10,
    sorszam integer NOT NULL DEFAULT 1
);
