namespace BelsaVia.Properties {
    
    
    /// <summary>
    ///   A lokalizált karakterláncok és egyéb erőforrások keresésére szolgáló, erősen típusos erőforrásosztály.
    /// </summary>
    // Az StronglyTypedResourceBuilder osztály létrehozta automatikusan ezt az osztályt
    // a ResGen vagy Visual Studio eszközökkel.
    // Az érték módosításához vagy az újraépítési folyamat eltérő viselkedéséhez módosítsa a .ResX fájl, majd futtassa újra a ResGen
    // eszközt a Visual Studióval, vagy hajtsa végre újra az ResGen parancsot a -str paranccsal.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Visszaadja a(z) BelsaVia.Properties.Resources osztály által használt, gyorsítótárazott ResourceManager példányt.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BelsaVia.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Minden erőforrás-keresés felülbírálása az aktuális szál CurrentUICulture
        ///   tulajdonságának beállításával.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Hasonló típusú (System.Drawing.Bitmap) lokalizált erőforrás keresése.
        /// </summary>
        internal static System.Drawing.Bitmap AdatbazisMentesToolStripMenuItemClick {
            get {
                object obj = ResourceManager.GetObject("AdatbazisMentesToolStripMenuItemClick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Hasonló típusú (System.Drawing.Bitmap) lokalizált erőforrás keresése.
        /// </summary>
        internal static System.Drawing.Bitmap AdatokExportalasaToolStripMenuItemClick {
            get {
                object obj = ResourceManager.GetObject("AdatokExportalasaToolStripMenuItemClick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Hasonló típusú (System.Drawing.Bitmap) lokalizált erőforrás keresése.
        /// </summary>
        internal static System.Drawing.Bitmap AdatokImportalasaToolStripMenuItemClick {
            get {
                object obj = ResourceManager.GetObject("AdatokImportalasaToolStripMenuItemClick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Hasonló típusú (System.Drawing.Bitmap) lokalizált erőforrás keresése.
        /// </summary>
        internal static System.Drawing.Bitmap ArajanlatbolSzamlatNyomtatToolStripMenuItemClick {
            get {
                object obj = ResourceManager.GetObject("ArajanlatbolSzamlatNyomtatToolStripMenuItemClick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Hasonló típusú (System.Drawing.Bitmap) lokalizált erőforrás keresése.
        /// </summary>
        internal static System.Drawing.Bitmap ArajanlatToolStripMenuItemClick {
            get {
                object obj = ResourceManager.GetObject("ArajanlatToolStripMenuItemClick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Hasonló típusú (System.Drawing.Bitmap) lokalizált erőforrás keresése.
        /// </summary>
        internal static System.Drawing.Bitmap AtjelentkezesTsbClick {
            get {
                object obj = ResourceManager.GetObject("AtjelentkezesTsbClick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Hasonló típusú (System.Drawing.Bitmap) lokalizált erőforrás keresése.
        /// </summary>
        internal static System.Drawing.Bitmap BeerkezoRendelesekTsbClick {
            get {
                object obj = ResourceManager.GetObject("BeerkezoRendelesekTsbClick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Hasonló típusú (System.Drawing.Bitmap) lokalizált erőforrás keresése.
        /// </summary>
        internal static System.Drawing.Bitmap BeerkezoRendelesekTsbClick2 {
            get {
                object obj = ResourceManager.GetObject("BeerkezoRendelesekTsbClick2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Hasonló típusú (System.Drawing.Bitmap) lokalizált erőforrás keresése.
        /// </summary>
        internal static System.Drawing.Bitmap BejovoSzamlaToolStripMenuItemClick {
            get {
                object obj = ResourceManager.GetObject("BejovoSzamlaToolStripMenuItemClick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Hasonló típusú (System.Drawing.Bitmap) lokalizált erőforrás keresése.
        /// </summary>
        internal static System.Drawing.Bitmap BizomanyiKihelyezesKesziteseTsbClick {
            get {
                object obj = ResourceManager.GetObject("BizomanyiKihelyezesKesziteseTsbClick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Hasonló típusú (System.Drawing.Bitmap) lokalizált erőforrás keresése.
        /// </summary>
        internal static System.Drawing.Bitmap BizomanyiKihelyezesKezeleseTsbClick {
            get {
                object obj = ResourceManager.GetObject("BizomanyiKihelyezesKezeleseTsbClick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Hasonló típusú (System.Drawing.Bitmap) lokalizált erőforrás keresése.
        /// </summary>
        internal static System.Drawing.Bitmap BizonylatokKereseseToolStripMenuItemClick {
            get {
                object obj = ResourceManager.GetObject("BizonylatokKereseseToolStripMenuItemClick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Hasonló típusú (System.Drawing.Bitmap) lokalizált erőforrás keresése.
        /// </summary>
        internal static System.Drawing.Bitmap CikkLetrehozasaToolStripMenuItem1Click {
            get {
                object obj = ResourceManager.GetObject("CikkLetrehozasaToolStripMenuItem1Click", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Hasonló típusú (System.Drawing.Bitmap) lokalizált erőforrás keresése.
        /// </summary>
        internal static System.Drawing.Bitmap CimletezoToolStripMenuItemClick {
            get {
                object obj = ResourceManager.GetObject("CimletezoToolStripMenuItemClick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Hasonló típusú (System.Drawing.Bitmap) lokalizált erőforrás keresése.
        /// </summary>
        internal static System.Drawing.Bitmap EgyebMappaMegnyitasa {
            get {
                object obj = ResourceManager.GetObject("EgyebMappaMegnyitasa", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Hasonló típusú (System.IO.UnmanagedMemoryStream) lokalizált erőforrás keresése.
        /// </summary>
        internal static System.IO.UnmanagedMemoryStream error {
            get {
                return ResourceManager.GetStream("error", resourceCulture);
            }
        }

        /// <summary>
        ///   Hasonló típusú (System.Drawing.Bitmap) lokalizált erőforrás keresése.
        /// </summary>
        internal static System.Drawing.Bitmap FelhasznalovaltasTsbClick {
            get {
                object obj = ResourceManager.GetObject("FelhasznalovaltasTsbClick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Hasonló típusú (System.Drawing.Bitmap) lokalizált erőforrás keresése.
        /// </summary>
        internal static System.Drawing.Bitmap FenykepekToolStripMenuItemClick {
            get {
                object obj = ResourceManager.GetObject("FenykepekToolStripMenuItemClick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Hasonló típusú (System.Drawing.Bitmap) lokalizált erőforrás keresése.
        /// </summary>
        internal static System.Drawing.Bitmap FizetesiFelszolitasToolStripMenuItemClick {
            get {
                object obj = ResourceManager.GetObject("FizetesiFelszolitasToolStripMenuItemClick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Hasonló típusú (System.Drawing.Bitmap) lokalizált erőforrás keresése.
        /// </summary>
        internal static System.Drawing.Bitmap FoglalasToolStripMenuItemClick {
            get {
                object obj = ResourceManager.GetObject("FoglalasToolStripMenuItemClick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Hasonló típusú (System.Drawing.Bitmap) lokalizált erőforrás keresése.
        /// </summary>
        internal static System.Drawing.Bitmap FoglalasTorleseToolStripMenuItemClick {
            get {
                object obj = ResourceManager.GetObject("FoglalasTorleseToolStripMenuItemClick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Hasonló típusú (System.Drawing.Bitmap) lokalizált erőforrás keresése.
        /// </summary>
        internal static System.Drawing.Bitmap GyujtoszamlaKesziteseToolStripMenuItem1Click {
            get {
                object obj = ResourceManager.GetObject("GyujtoszamlaKesziteseToolStripMenuItem1Click", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Hasonló típusú (System.Drawing.Bitmap) lokalizált erőforrás keresése.
        /// </summary>
        internal static System.Drawing.Bitmap GyujtoszamlaLezarasaToolStripMenuItemClick {
            get {
                object obj = ResourceManager.GetObject("GyujtoszamlaLezarasaToolStripMenuItemClick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Hasonló típusú (System.Drawing.Bitmap) lokalizált erőforrás keresése.
        /// </summary>
        internal static System.Drawing.Bitmap GyujtoszamlaTorleseToolStripMenuItemClick {
            get {
                object obj = ResourceManager.GetObject("GyujtoszamlaTorleseToolStripMenuItemClick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Hasonló típusú (System.Drawing.Bitmap) lokalizált erőforrás keresése.
        /// </summary>
        internal static System.Drawing.Bitmap HaszonSzamitasaToolStripMenuItemClick {
            get {
                object obj = ResourceManager.GetObject("HaszonSzamitasaToolStripMenuItemClick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Hasonló típusú (System.Drawing.Bitmap) lokalizált erőforrás keresése.
        /// </summary>
        internal static System.Drawing.Bitmap HelpButtonClick {
            get {
                object obj = ResourceManager.GetObject("HelpButtonClick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Hasonló típusú (System.Drawing.Bitmap) lokalizált erőforrás keresése.
        /// </summary>
        internal static System.Drawing.Bitmap HelyesbitoSzamlaToolStripMenuItemClick {
            get {
                object obj = ResourceManager.GetObject("HelyesbitoSzamlaToolStripMenuItemClick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Hasonló típusú (System.Drawing.Bitmap) lokalizált erőforrás keresése.
        /// </summary>
        internal static System.Drawing.Bitmap IdoszakiPenztarJelentesToolStripMenuItemClick {
            get {
                object obj = ResourceManager.GetObject("IdoszakiPenztarJelentesToolStripMenuItemClick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Hasonló típusú (System.Drawing.Bitmap) lokalizált erőforrás keresése.
        /// </summary>
        internal static System.Drawing.Bitmap KeszletszetosztasMenuItemClick {
            get {
                object obj = ResourceManager.GetObject("KeszletszetosztasMenuItemClick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Hasonló típusú (System.Drawing.Bitmap) lokalizált erőforrás keresése.
        /// </summary>
        internal static System.Drawing.Bitmap KiszallitasKereseseTspClick {
            get {
                object obj = ResourceManager.GetObject("KiszallitasKereseseTspClick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Hasonló típusú (System.Drawing.Bitmap) lokalizált erőforrás keresése.
        /// </summary>
        internal static System.Drawing.Bitmap KiszallitasKesziteseTspCick {
            get {
                object obj = ResourceManager.GetObject("KiszallitasKesziteseTspCick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Hasonló típusú (System.Drawing.Bitmap) lokalizált erőforrás keresése.
        /// </summary>
        internal static System.Drawing.Bitmap LeltarToolStripMenuItemClick {
            get {
                object obj = ResourceManager.GetObject("LeltarToolStripMenuItemClick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Hasonló típusú (System.Drawing.Bitmap) lokalizált erőforrás keresése.
        /// </summary>
        internal static System.Drawing.Bitmap LetezoTermekBevetelezeseClick {
            get {
                object obj = ResourceManager.GetObject("LetezoTermekBevetelezeseClick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Hasonló típusú (System.Drawing.Bitmap) lokalizált erőforrás keresése.
        /// </summary>
        internal static System.Drawing.Bitmap LevelezesiCimlistaKesziteseToolStripMenuItem1Click {
            get {
                object obj = ResourceManager.GetObject("LevelezesiCimlistaKesziteseToolStripMenuItem1Click", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Hasonló típusú (System.Drawing.Bitmap) lokalizált erőforrás keresése.
        /// </summary>
        internal static System.Drawing.Bitmap MozgatasRaktarakKozottTsbClick {
            get {
                object obj = ResourceManager.GetObject("MozgatasRaktarakKozottTsbClick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Hasonló típusú (System.Drawing.Bitmap) lokalizált erőforrás keresése.
        /// </summary>
        internal static System.Drawing.Bitmap MunkalapKesziteseToolStripMenuItemClick {
            get {
                object obj = ResourceManager.GetObject("MunkalapKesziteseToolStripMenuItemClick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Hasonló típusú (System.Drawing.Bitmap) lokalizált erőforrás keresése.
        /// </summary>
        internal static System.Drawing.Bitmap MunkalapLezarasaToolStripMenuItemClick {
            get {
                object obj = ResourceManager.GetObject("MunkalapLezarasaToolStripMenuItemClick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Hasonló típusú (System.Drawing.Bitmap) lokalizált erőforrás keresése.
        /// </summary>
        internal static System.Drawing.Bitmap MunkalapModositasaToolStripMenuItemClick {
            get {
                object obj = ResourceManager.GetObject("MunkalapModositasaToolStripMenuItemClick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Hasonló típusú (System.Drawing.Bitmap) lokalizált erőforrás keresése.
        /// </summary>
        internal static System.Drawing.Bitmap MunkalapTorleseToolStripMenuItemClick {
            get {
                object obj = ResourceManager.GetObject("MunkalapTorleseToolStripMenuItemClick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Hasonló típusú (System.Drawing.Bitmap) lokalizált erőforrás keresése.
        /// </summary>
        internal static System.Drawing.Bitmap NyomtatasiBeallitasokuttonClick {
            get {
                object obj = ResourceManager.GetObject("NyomtatasiBeallitasokuttonClick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Hasonló típusú (System.Drawing.Bitmap) lokalizált erőforrás keresése.
        /// </summary>
        internal static System.Drawing.Bitmap PartnerekKereseseTsbClick {
            get {
                object obj = ResourceManager.GetObject("PartnerekKereseseTsbClick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Hasonló típusú (System.Drawing.Bitmap) lokalizált erőforrás keresése.
        /// </summary>
        internal static System.Drawing.Bitmap PartnerekVasarlasainakRangsorolasaToolStripMenuItemClick {
            get {
                object obj = ResourceManager.GetObject("PartnerekVasarlasainakRangsorolasaToolStripMenuItemClick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Hasonló típusú (System.Drawing.Bitmap) lokalizált erőforrás keresése.
        /// </summary>
        internal static System.Drawing.Bitmap PenztarjelentesMegtekinteseToolStripMenuItemClick {
            get {
                object obj = ResourceManager.GetObject("PenztarjelentesMegtekinteseToolStripMenuItemClick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Hasonló típusú (System.Drawing.Bitmap) lokalizált erőforrás keresése.
        /// </summary>
        internal static System.Drawing.Bitmap ProformabolSzamlatNyomtatToolStripMenuItemClick {
            get {
                object obj = ResourceManager.GetObject("ProformabolSzamlatNyomtatToolStripMenuItemClick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Hasonló típusú (System.Drawing.Bitmap) lokalizált erőforrás keresése.
        /// </summary>
        internal static System.Drawing.Bitmap ProformaToolStripMenuItemClick {
            get {
                object obj = ResourceManager.GetObject("ProformaToolStripMenuItemClick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Hasonló típusú (System.Byte[]) lokalizált erőforrás keresése.
        /// </summary>
        internal static byte[] Quinfo {
            get {
                object obj = ResourceManager.GetObject("Quinfo", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Hasonló típusú (System.Drawing.Bitmap) lokalizált erőforrás keresése.
        /// </summary>
        internal static System.Drawing.Bitmap splashscreen {
            get {
                object obj = ResourceManager.GetObject("splashscreen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Hasonló típusú (System.Drawing.Bitmap) lokalizált erőforrás keresése.
        /// </summary>
        internal static System.Drawing.Bitmap sprinter_cimke_ikonok {
            get {
                object obj = ResourceManager.GetObject("sprinter_cimke_ikonok", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Hasonló típusú (System.Byte[]) lokalizált erőforrás keresése.
        /// </summary>
        internal static byte[] sprinter_export {
            get {
                object obj = ResourceManager.GetObject("sprinter_export", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Hasonló típusú (System.Drawing.Bitmap) lokalizált erőforrás keresése.
        /// </summary>
        internal static System.Drawing.Bitmap SzallitoiVisszaruToolStripMenuItem1Click {
            get {
                object obj = ResourceManager.GetObject("SzallitoiVisszaruToolStripMenuItem1Click", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Hasonló típusú (System.Drawing.Bitmap) lokalizált erőforrás keresése.
        /// </summary>
        internal static System.Drawing.Bitmap SzallitolevelKesziteseToolStripMenuItemClick {
            get {
                object obj = ResourceManager.GetObject("SzallitolevelKesziteseToolStripMenuItemClick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Hasonló típusú (System.Drawing.Bitmap) lokalizált erőforrás keresése.
        /// </summary>
        internal static System.Drawing.Bitmap SzallitolevelKezeleseToolStripMenuItem1Click {
            get {
                object obj = ResourceManager.GetObject("SzallitolevelKezeleseToolStripMenuItem1Click", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Hasonló típusú (System.Drawing.Bitmap) lokalizált erőforrás keresése.
        /// </summary>
        internal static System.Drawing.Bitmap SzallitolevelTorleseToolStripMenuItemClick {
            get {
                object obj = ResourceManager.GetObject("SzallitolevelTorleseToolStripMenuItemClick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Hasonló típusú (System.Drawing.Bitmap) lokalizált erőforrás keresése.
        /// </summary>
        internal static System.Drawing.Bitmap szamla_csikos {
            get {
                object obj = ResourceManager.GetObject("szamla_csikos", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Hasonló típusú (System.Drawing.Bitmap) lokalizált erőforrás keresése.
        /// </summary>
        internal static System.Drawing.Bitmap szamla_keretes {
            get {
                object obj = ResourceManager.GetObject("szamla_keretes", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Hasonló típusú (System.Drawing.Bitmap) lokalizált erőforrás keresése.
        /// </summary>
        internal static System.Drawing.Bitmap szamla1 {
            get {
                object obj = ResourceManager.GetObject("szamla1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Hasonló típusú (System.Drawing.Bitmap) lokalizált erőforrás keresése.
        /// </summary>
        internal static System.Drawing.Bitmap szamla2 {
            get {
                object obj = ResourceManager.GetObject("szamla2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Hasonló típusú (System.Drawing.Bitmap) lokalizált erőforrás keresése.
        /// </summary>
        internal static System.Drawing.Bitmap szamlaforma1 {
            get {
                object obj = ResourceManager.GetObject("szamlaforma1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Hasonló típusú (System.Drawing.Bitmap) lokalizált erőforrás keresése.
        /// </summary>
        internal static System.Drawing.Bitmap SzamlaKesziteseToolStripMenuItem2Click {
            get {
                object obj = ResourceManager.GetObject("SzamlaKesziteseToolStripMenuItem2Click", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Hasonló típusú (System.Drawing.Bitmap) lokalizált erőforrás keresése.
        /// </summary>
        internal static System.Drawing.Bitmap SzamlatombosEladasToolStripMenuItemClick {
            get {
                object obj = ResourceManager.GetObject("SzamlatombosEladasToolStripMenuItemClick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Hasonló típusú (System.Drawing.Bitmap) lokalizált erőforrás keresése.
        /// </summary>
        internal static System.Drawing.Bitmap SzervizKezeleseToolStripMenuItem1Click {
            get {
                object obj = ResourceManager.GetObject("SzervizKezeleseToolStripMenuItem1Click", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Hasonló típusú (System.Drawing.Bitmap) lokalizált erőforrás keresése.
        /// </summary>
        internal static System.Drawing.Bitmap SzervizlapKiallitasaToolStripMenuItemClick {
            get {
                object obj = ResourceManager.GetObject("SzervizlapKiallitasaToolStripMenuItemClick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Hasonló típusú (System.Drawing.Bitmap) lokalizált erőforrás keresése.
        /// </summary>
        internal static System.Drawing.Bitmap SztornoszamlaKesziteseToolStripMenuItemClick {
            get {
                object obj = ResourceManager.GetObject("SztornoszamlaKesziteseToolStripMenuItemClick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Hasonló típusú (System.Drawing.Bitmap) lokalizált erőforrás keresése.
        /// </summary>
        internal static System.Drawing.Bitmap TermekekKereseseToolStripMenuItemClick {
            get {
                object obj = ResourceManager.GetObject("TermekekKereseseToolStripMenuItemClick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Hasonló típusú (System.Drawing.Bitmap) lokalizált erőforrás keresése.
        /// </summary>
        internal static System.Drawing.Bitmap TermekekSelejtezeseToolStripMenuItemClick {
            get {
                object obj = ResourceManager.GetObject("TermekekSelejtezeseToolStripMenuItemClick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Hasonló típusú (System.Drawing.Bitmap) lokalizált erőforrás keresése.
        /// </summary>
        internal static System.Drawing.Bitmap TermekEladasiAdataiToolStripMenuItemClick {
            get {
                object obj = ResourceManager.GetObject("TermekEladasiAdataiToolStripMenuItemClick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Hasonló típusú (System.Drawing.Bitmap) lokalizált erőforrás keresése.
        /// </summary>
        internal static System.Drawing.Bitmap TermekKiadasaToolStripMenuItemClick {
            get {
                object obj = ResourceManager.GetObject("TermekKiadasaToolStripMenuItemClick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Hasonló típusú (System.Drawing.Bitmap) lokalizált erőforrás keresése.
        /// </summary>
        internal static System.Drawing.Bitmap TermekRendeleseToolStripMenuItemClick {
            get {
                object obj = ResourceManager.GetObject("TermekRendeleseToolStripMenuItemClick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Hasonló típusú (System.Drawing.Bitmap) lokalizált erőforrás keresése.
        /// </summary>
        internal static System.Drawing.Bitmap TermekSajatFelhasznalasraToolStripMenuItemClick {
            get {
                object obj = ResourceManager.GetObject("TermekSajatFelhasznalasraToolStripMenuItemClick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Hasonló típusú (System.Drawing.Bitmap) lokalizált erőforrás keresése.
        /// </summary>
        internal static System.Drawing.Bitmap TsbMegjelenitesiLimitekClick {
            get {
                object obj = ResourceManager.GetObject("TsbMegjelenitesiLimitekClick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Hasonló típusú (System.Drawing.Bitmap) lokalizált erőforrás keresése.
        /// </summary>
        internal static System.Drawing.Bitmap TsbPenztariBefizetesClick1 {
            get {
                object obj = ResourceManager.GetObject("TsbPenztariBefizetesClick1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Hasonló típusú (System.Drawing.Bitmap) lokalizált erőforrás keresése.
        /// </summary>
        internal static System.Drawing.Bitmap TsbPenztariKifizetesClick {
            get {
                object obj = ResourceManager.GetObject("TsbPenztariKifizetesClick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Hasonló típusú (System.Drawing.Bitmap) lokalizált erőforrás keresése.
        /// </summary>
        internal static System.Drawing.Bitmap TsbVonalkodClick {
            get {
                object obj = ResourceManager.GetObject("TsbVonalkodClick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Hasonló típusú (System.Drawing.Bitmap) lokalizált erőforrás keresése.
        /// </summary>
        internal static System.Drawing.Bitmap UjPartnerFelveteleTsbClick {
            get {
                object obj = ResourceManager.GetObject("UjPartnerFelveteleTsbClick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Hasonló típusú (System.Drawing.Bitmap) lokalizált erőforrás keresése.
        /// </summary>
        internal static System.Drawing.Bitmap vonalkod1 {
            get {
                object obj = ResourceManager.GetObject("vonalkod1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Hasonló típusú (System.Drawing.Bitmap) lokalizált erőforrás keresése.
        /// </summary>
        internal static System.Drawing.Bitmap vonalkod2 {
            get {
                object obj = ResourceManager.GetObject("vonalkod2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Hasonló típusú (System.Drawing.Bitmap) lokalizált erőforrás keresése.
        /// </summary>
        internal static System.Drawing.Bitmap wintersplashscreen {
            get {
                object obj = ResourceManager.GetObject("wintersplashscreen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
