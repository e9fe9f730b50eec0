// Font resolver for PDFsharp 6 outside Windows (PDFsharp finds no system fonts there by itself), used by the HtmlRenderer
// stand-in before it draws text: the font file of a family and style is asked from fontconfig (`fc-match`); when that gives no
// TrueType file, DejaVu Sans (Debian package fonts-dejavu-core, /usr/share/fonts/truetype/dejavu) is used.
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using PdfSharp.Fonts;

namespace TheArtOfDev.HtmlRenderer.PdfSharp
{
    public class FontResolver : IFontResolver
    {
        private const string DejaVuMappa = "/usr/share/fonts/truetype/dejavu/";
        private static readonly object zar = new object();
        private readonly ConcurrentDictionary<string, string> fajlok = new ConcurrentDictionary<string, string>();

        /// <summary>
        /// Sets this resolver once, only outside Windows and only when no resolver is set yet.
        /// </summary>
        public static void Beallit()
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT) return;
            lock (zar)
            {
                if (GlobalFontSettings.FontResolver == null)
                    GlobalFontSettings.FontResolver = new FontResolver();
            }
        }

        public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic)
        {
            string kulcs = familyName + (bold ? ":bold" : "") + (italic ? ":italic" : "");
            string fajl = fajlok.GetOrAdd(kulcs, k => Keres(familyName, bold, italic));
            return new FontResolverInfo(fajl);
        }

        public byte[] GetFont(string faceName)
        {
            return File.ReadAllBytes(faceName);
        }

        private static string Keres(string familyName, bool bold, bool italic)
        {
            try
            {
                ProcessStartInfo psi = new ProcessStartInfo("fc-match", "-f \"%{file}\" \"" + familyName.Replace("\"", "") + ":weight=" + (bold ? "bold" : "regular") + ":slant=" + (italic ? "italic" : "roman") + "\"");
                psi.UseShellExecute = false;
                psi.RedirectStandardOutput = true;
                psi.CreateNoWindow = true;
                using (Process p = Process.Start(psi))
                {
                    string fajl = p.StandardOutput.ReadToEnd().Trim();
                    p.WaitForExit();
                    if (p.ExitCode == 0 && fajl.EndsWith(".ttf", StringComparison.OrdinalIgnoreCase) && File.Exists(fajl))
                        return fajl;
                }
            }
            catch (Exception)
            {
                // no fontconfig: DejaVu below
            }
            return DejaVuMappa + "DejaVuSans" + (bold && italic ? "-BoldOblique" : bold ? "-Bold" : italic ? "-Oblique" : "") + ".ttf";
        }
    }
}
