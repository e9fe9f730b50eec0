/*
 * Subclasses AssemblyResolver for one Partner: its constructor stores it in ddb, checks ddy and
 * shows its Partnernev in deu.
 */
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;
using BelsaVia;


namespace ElveRo
{
    class Solution : AssemblyResolver
    {
            public Solution(Partner previousAddress) :
                base(ImageToken.ChangeDatabase(412422), true)
            {
                ddb = previousAddress;
                ddy.Checked = true;
                deu.Text = previousAddress.Partnernev;
            }
    }

}
