/*
 * Shows one button per parcel export format; a click copies that button's Tag code into result and
 * closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace BelsaVia.Ablakok.Keresesek
{
    public partial class csomagexportValasztoPanel : Form
    {
        /// <summary>
        /// Stays empty if the form is closed without choosing a format.
        /// </summary>
        public string result="";
        public csomagexportValasztoPanel()
        {
            InitializeComponent();
            pictureBox.Image = SystemIcons.Question.ToBitmap();

        }

       

        private void _export_Click(object sender, EventArgs e)
        {
            result = ((Button)sender).Tag.ToString();
            Close();
        }
    }
}
