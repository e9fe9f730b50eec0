/*
 * Subclass of penztariJelentesekKeresese whose only behavior is passing true to its base
 * constructor.
 */
using Newtonsoft.Json;

using System.Windows.Forms;

namespace BelsaVia.Ablakok.Penztarak
{
    internal class idoszakiPenztarjelentes : penztariJelentesekKeresese
    {
        public idoszakiPenztarjelentes() : base(true)
        {
        }
    }
}
