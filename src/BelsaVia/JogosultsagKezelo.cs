/*
 * Checks logins and answers permission questions for users. Bejelentkezes accepts the stored
 * password, or the configured admin password for the configured admin name on a user whose id is
 * -1. HasRight reads either the general flags of the user's category or the user's per-warehouse
 * map.
 */
namespace BelsaVia
{
    using System;

    internal class JogosultsagKezelo
    {
        public JogosultsagKezelo()
        {
        }

        /// <summary>
        /// Builds a new category with every general permission set to true on each read, so no two
        /// callers share one instance.
        /// </summary>
        private static JogosultsagKategoria FullPermissions
        {
            get
            {
                JogosultsagKategoria options = new JogosultsagKategoria();
                foreach (JogosultsagAltalanos jog in Enum.GetValues(typeof(JogosultsagAltalanos)))
                {
                    options.GetJogosultsagok()[jog] = true;
                }
                return options;
            }
        }

        internal static BelsaVia.Felhasznalo Bejelentkezes(BelsaVia.Felhasznalo felhasznalo, string jelszo)
        {
            if ((felhasznalo != null) && (jelszo == felhasznalo.Jelszo))
            {
                return felhasznalo;
            }
            if ((felhasznalo != null) && (felhasznalo.Azonosito == -1) && (felhasznalo.Username == BelsaVia.Beallitasok.GetInstance().AdminUser))
            {
                if (jelszo == BelsaVia.Beallitasok.GetInstance().AdminPass)
                {
                    return new BelsaVia.Felhasznalo(ElveRo.ImageToken.ChangeDatabase(220913), ElveRo.ImageToken.ChangeDatabase(220932), string.Empty, FullPermissions, null, 100);
                }
            }
            // Reached for a null user, a wrong password, or an admin attempt with the wrong admin
            // password. No user is returned in these cases.
            throw new Exception(ElveRo.ImageToken.ChangeDatabase(220983));
        }

        internal static bool HasRight(JogosultsagAltalanos jogosultsag)
        {
            return HasRight(BelsaVia.MainWindow.CurrentApp.User, jogosultsag);
        }

        internal static bool HasRight(BelsaVia.Felhasznalo felhasznalo, JogosultsagAltalanos jogosultsag)
        {
            if ((felhasznalo == null) || (felhasznalo.JogosultsagKategoria.GetJogosultsagok() == null))
            {
                return false;
            }
            return felhasznalo.JogosultsagKategoria.GetJogosultsagok()[jogosultsag];
        }

        internal static bool HasRight(BelsaVia.Felhasznalo felhasznalo, BelsaVia.Alaposztalyok.Raktar raktar)
        {
            if (!felhasznalo.RaktarJogok.ContainsKey(raktar))
            {
                // A warehouse missing from the map triggers one reread of the user by name. Only
                // the local variable is replaced, and a warehouse that is still missing yields
                // false.
                felhasznalo = Adattar.getFelhasznaloByUserName(felhasznalo.Username);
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
