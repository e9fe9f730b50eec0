namespace ElveRo
{
    using BelsaVia;
    using System;

    internal class OutlineSerializer
    {
        public OutlineSerializer()
        {
        }

        private static DiskOptions FullPermissions
        {
            get
            {
                DiskOptions options = new DiskOptions();
                foreach (JogosultsagAltalanos jog in Enum.GetValues(typeof(JogosultsagAltalanos)))
                {
                    options.ChangeDatabase()[jog] = true;
                }
                return options;
            }
        }

        internal static BelsaVia.Felhasznalo ChangeDatabase(BelsaVia.Felhasznalo felhasznalo, string jelszo)
        {
            if ((felhasznalo != null) && (jelszo == felhasznalo.Jelszo))
            {
                return felhasznalo;
            }
            if ((felhasznalo.Azonosito == -1) && (felhasznalo.Username == BelsaVia.Beallitasok.GetInstance().AdminUser))
            {
                if (jelszo == BelsaVia.Beallitasok.GetInstance().AdminPass)
                {
                    return new BelsaVia.Felhasznalo(ImageToken.ChangeDatabase(220913), ImageToken.ChangeDatabase(220932), string.Empty, FullPermissions, null, 100);
                }
            }
            throw new Exception(ImageToken.ChangeDatabase(220983));
        }

        internal static bool ChangeDatabase(JogosultsagAltalanos jogosultsag)
        {
            return ChangeDatabase(BelsaVia.MainWindow.ChangeDatabase.ChangeDatabase, jogosultsag);
        }

        internal static bool ChangeDatabase(BelsaVia.Felhasznalo felhasznalo, JogosultsagAltalanos jogosultsag)
        {
            if ((felhasznalo == null) || (felhasznalo.JogosultsagKategoria.ChangeDatabase() == null))
            {
                return false;
            }
            return felhasznalo.JogosultsagKategoria.ChangeDatabase()[jogosultsag];
        }

        internal static bool ChangeDatabase(BelsaVia.Felhasznalo felhasznalo, BelsaVia.Alaposztalyok.Raktar raktar)
        {
            if (!felhasznalo.RaktarJogok.ContainsKey(raktar))
            {
                felhasznalo = Adattar.ety(felhasznalo.Username);
            }
            if (felhasznalo.RaktarJogok.ContainsKey(raktar))
            {
                return felhasznalo.RaktarJogok[raktar];
            }
            return false;
        }

        internal static char ChangeDatabase()
        {
            return Convert.ToChar(0x53);
        }
    }
}
