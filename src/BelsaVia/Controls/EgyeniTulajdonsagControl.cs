using System;
using System.Windows.Forms;

namespace BelsaVia.Controls
{
    /// <summary>
    /// Egy egyéni (termék)tulajdonság szerkesztője: felirat és a tulajdonság értéke szövegmezőben.
    /// A tipus a tulajdonság adattípusának neve (pl. "string").
    /// </summary>
    public partial class EgyeniTulajdonsagControl : UserControl
    {
        private readonly string tipus;

        public EgyeniTulajdonsagControl(string felirat, string tipus)
        {
            InitializeComponent();
            this.tipus = tipus;
            lblFelirat.Text = felirat;
        }

        public string Tipus
        {
            get { return tipus; }
        }

        public string getValue()
        {
            return txbErtek.Text;
        }

        public void setValue(string ertek)
        {
            txbErtek.Text = ertek;
        }
    }
}
