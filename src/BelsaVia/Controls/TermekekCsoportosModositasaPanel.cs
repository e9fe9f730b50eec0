/*
 * Wraps a designer-built strip of two drop-down lists, a value text box and a button; no event
 * handlers are attached here.
 */
namespace BelsaVia.Controls
{
    using System;
    using System.Windows.Forms;
    using BelsaVia.Alaposztalyok;

    internal partial class TermekekCsoportosModositasaPanel : UserControl
    {
        public TermekekCsoportosModositasaPanel()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception )
            {
            }
        }
    }
}
