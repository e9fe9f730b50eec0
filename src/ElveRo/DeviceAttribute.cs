/*
 * Edit form for one TermekCsoport. The constructor fills the two text boxes from Nev and Leiras;
 * the modify click writes them back onto the same object, saves it with Adattar.EditForm and
 * closes.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BelsaVia;
using BelsaVia.Alaposztalyok;

namespace ElveRo
{
    partial class DeviceAttribute : Form
    {
        readonly TermekCsoport group;
        public DeviceAttribute(TermekCsoport previousAddress)
        {
            InitializeComponent();
            this.group = previousAddress;
            this.nameTextBox.Text = this.group.Nev;
            this.descriptionTextBox.Text = this.group.Leiras;
            nameTextBox.Select();
        }

        void OnModifyClick(object sender, EventArgs e)
        {
            try
            {
                // The object is changed before the save, so if EditForm throws, the in-memory Nev
                // and Leiras already hold the new text while the form stays open.
                this.group.Nev = this.nameTextBox.Text;
                this.group.Leiras = this.descriptionTextBox.Text;
                Adattar.EditForm(this.group);
                this.Close();
            }
            catch (Exception ex)
            {
                MainWindow.eya("Hiba a termékcsoport módosításakor: " + ex.Message);
            }
        }

        void OnCancelClick(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
