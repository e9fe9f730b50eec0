/*
 * Lists AbsztraktSzamla records in the dcw grid and adds a search box and a properties button to
 * the ddl panel. Enter in the box does one of two things. A text starting with a five-character
 * prefix runs a property command on the selected row; any other text searches with it and
 * refreshes the grid. The properties button edits the current row's Tulajdonsagok in a dialog.
 * ChangeDatabase hands the selected Szamla rows to one of four writers chosen in
 * csomagexportValasztoPanel. Every property change is saved at once through
 * Adattar.ChangeDatabase.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BelsaVia.Szamlak;
using BelsaVia.Alaposztalyok;
using BelsaVia;
using BelsaVia.Ablakok.Keresesek;
using BelsaVia.Ablakok.ujSzamla;

namespace ElveRo
{
	class MemoryResolver : AssemblyResolver
    {
        /// <summary>
        /// Created in InitializeSearchComponents, so they stay null until the constructor reaches
        /// that call.
        /// </summary>
        private Label searchLabel;
        private TextBox searchTextBox;
        private Button extraButton, propertiesButton;

		public MemoryResolver()
			: base(ImageToken.ChangeDatabase(240891), false)
		{
			this.des.Text=ImageToken.ChangeDatabase(408371);
			this.des.Visible=true;
			this.parentTimer.Visible=false;
			this.containerSet.Visible=false;
			this.nameMap.Visible=false;
			this.dey.Visible=false;
			this.dfa.Visible=false;
			this.dez.Visible=false;
			this.dew.Visible=false;
			this.dex.Visible=false;
			this.queryToken.Visible=false;
			this.dei.Visible=false;
			this.ded.Checked=true;
			this.dds.Visible=true;
			this.def.Enabled=true;
			// dcw is assigned here, so everything after this line, starting with QuoteNode, works
			// on this new, empty grid.
			this.dcw=new GroupLoader(new List<AbsztraktSzamla>(), this, new Point(12, 183), new Size(894, 375), true, true, true);
			this.QuoteNode();
			// Must precede the Focus call, which needs searchTextBox to exist.
			this.InitializeSearchComponents();
			this.searchTextBox.Focus();
		}

        /// <summary>
        /// Exports the selected rows. Nothing is selected: a message and no export. A row that is
        /// not a Szamla raises a message and is left out. Any failure, including an
        /// empty file name, is shown as a message and skips the success notice; cancelling the
        /// panel returns without either message.
        /// </summary>
        protected override void ChangeDatabase(object sender, EventArgs e)
		{
			try
			{
				// Indexes of the selected rows as supplied by the grid's ChangeDatabase property.
				List<int> kivalasztott=this.dcw.ChangeDatabase;
				if(kivalasztott.Count<1)
				{
					MainWindow.eya(ImageToken.ChangeDatabase(407477));
					return;
				}
				List<AbsztraktSzamla> szamlak=new List<AbsztraktSzamla>();
				foreach(int sorIndex in kivalasztott)
				{
					AbsztraktSzamla szamla=(AbsztraktSzamla)this.dcw.Rows[sorIndex].DataBoundItem;
					// Example: with rows 0 and 3 selected and row 3 not a Szamla, one message
					// names row 3 and only row 0 goes on; if no row qualifies, the empty list
					// still reaches the chosen writer.
					if(!(szamla is Szamla))
					{
						MainWindow.eya(szamla.TipusNev()+ImageToken.ChangeDatabase(407550)+szamla.SorszamTeljes+ImageToken.ChangeDatabase(407611));
						continue;
					}
					szamlak.Add(szamla);
				}
				// The panel's result text, not its DialogResult, picks the branch; a result
				// matching none of the four texts returns with no message at all.
				csomagexportValasztoPanel panel=new csomagexportValasztoPanel();
				DialogResult dialogResult=panel.ShowDialog();
				string result=panel.result;
				string fajlnev="";
				if(result==ImageToken.ChangeDatabase(407050))
				{
                    // The first two branches ask with the same prompt; the third and fourth each
                    // use their own.
                    fajlnev = PcitureType.exj(ImageToken.ChangeDatabase(407648));
					if(string.IsNullOrEmpty(fajlnev))
					{
						throw new Exception(ImageToken.ChangeDatabase(407693));
					}
					MenuItemInvoker.ChangeDatabase(szamlak, fajlnev);
				}
				else if(result==ImageToken.ChangeDatabase(407131))
				{
                    fajlnev = PcitureType.exj(ImageToken.ChangeDatabase(407648));
					if(string.IsNullOrEmpty(fajlnev))
					{
						throw new Exception(ImageToken.ChangeDatabase(407693));
					}
					AddinSite.ChangeDatabase(szamlak, fajlnev);
				}
				else if(result==ImageToken.ChangeDatabase(407293))
				{
                    fajlnev = PcitureType.exj(ImageToken.ChangeDatabase(407756));
					if(string.IsNullOrEmpty(fajlnev))
					{
						throw new Exception(ImageToken.ChangeDatabase(407693));
					}
					string eredmeny=ImageEditor.ChangeDatabase(szamlak, fajlnev);
				}
				else if(result==ImageToken.ChangeDatabase(407212))
				{
                    fajlnev = PcitureType.exj(ImageToken.ChangeDatabase(407797));
					if(string.IsNullOrEmpty(fajlnev))
					{
						throw new Exception(ImageToken.ChangeDatabase(407693));
					}
					ContextService.ChangeDatabase(szamlak, fajlnev);
				}
				else
				{
					return;
				}
			}
			catch(Exception t)
			{
				MainWindow.eya(t.Message);
				return;
			}
			// Reached only when one of the four branches finished without throwing.
			MainWindow.eyb(ImageToken.ChangeDatabase(407918));
		}

        /// <summary>
        /// Adds the four search controls to ddl while dde, ddj, ddl and ddu have layout suspended
        /// and dec is in BeginInit, so all changes are laid out once when resumed.
        /// </summary>
        private void InitializeSearchComponents()
		{
			this.propertiesButton=new Button();
			this.searchTextBox=new TextBox();
			this.searchLabel=new Label();
			this.extraButton=new Button();
			this.dde.SuspendLayout();
			this.ddj.SuspendLayout();
			this.ddl.SuspendLayout();
			this.ddu.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.dec).BeginInit();
			this.SuspendLayout();
			this.ddl.Controls.Add(this.extraButton);
			this.ddl.Controls.Add(this.searchLabel);
			this.ddl.Controls.Add(this.searchTextBox);
			this.ddl.Controls.Add(this.propertiesButton);
			// SetChildIndex(control, 0) moves a control to the front of the z-order, pushing
			// earlier ones back. The last call wins: extraButton ends on top, followed by des,
			// searchLabel, searchTextBox and propertiesButton.
			this.ddl.Controls.SetChildIndex(this.dfd, 0);
			this.ddl.Controls.SetChildIndex(this.urlMap, 0);
			this.ddl.Controls.SetChildIndex(this.dfb, 0);
			this.ddl.Controls.SetChildIndex(this.dfa, 0);
			this.ddl.Controls.SetChildIndex(this.dez, 0);
			this.ddl.Controls.SetChildIndex(this.parentTimer, 0);
			this.ddl.Controls.SetChildIndex(this.containerSet, 0);
			this.ddl.Controls.SetChildIndex(this.dey, 0);
			this.ddl.Controls.SetChildIndex(this.dex, 0);
			this.ddl.Controls.SetChildIndex(this.queryToken, 0);
			this.ddl.Controls.SetChildIndex(this.dew, 0);
			this.ddl.Controls.SetChildIndex(this.nameMap, 0);
			this.ddl.Controls.SetChildIndex(this.dev, 0);
			this.ddl.Controls.SetChildIndex(this.deu, 0);
			this.ddl.Controls.SetChildIndex(this.urlSet, 0);
			this.ddl.Controls.SetChildIndex(this.det, 0);
			this.ddl.Controls.SetChildIndex(this.der, 0);
			this.ddl.Controls.SetChildIndex(this.deq, 0);
			this.ddl.Controls.SetChildIndex(this.previousPath, 0);
			this.ddl.Controls.SetChildIndex(this.dep, 0);
			this.ddl.Controls.SetChildIndex(this.deo, 0);
			this.ddl.Controls.SetChildIndex(this.den, 0);
			this.ddl.Controls.SetChildIndex(this.dem, 0);
			this.ddl.Controls.SetChildIndex(this.del, 0);
			this.ddl.Controls.SetChildIndex(this.dek, 0);
			this.ddl.Controls.SetChildIndex(this.dej, 0);
			this.ddl.Controls.SetChildIndex(this.valuesID, 0);
			this.ddl.Controls.SetChildIndex(this.dei, 0);
			this.ddl.Controls.SetChildIndex(this.deh, 0);
			this.ddl.Controls.SetChildIndex(this.deg, 0);
			this.ddl.Controls.SetChildIndex(this.def, 0);
			this.ddl.Controls.SetChildIndex(this.dee, 0);
			this.ddl.Controls.SetChildIndex(this.nextUrl, 0);
			this.ddl.Controls.SetChildIndex(this.ded, 0);
			this.ddl.Controls.SetChildIndex(this.firstLog, 0);
			this.ddl.Controls.SetChildIndex(this.dec, 0);
			this.ddl.Controls.SetChildIndex(this.ddu, 0);
			this.ddl.Controls.SetChildIndex(this.ddt, 0);
			this.ddl.Controls.SetChildIndex(this.dds, 0);
			this.ddl.Controls.SetChildIndex(this.ddr, 0);
			this.ddl.Controls.SetChildIndex(this.ddq, 0);
			this.ddl.Controls.SetChildIndex(this.ddp, 0);
			this.ddl.Controls.SetChildIndex(this.ddo, 0);
			this.ddl.Controls.SetChildIndex(this.optionsHandle, 0);
			this.ddl.Controls.SetChildIndex(this.ddn, 0);
			this.ddl.Controls.SetChildIndex(this.ddm, 0);
			this.ddl.Controls.SetChildIndex(this.dfc, 0);
			this.ddl.Controls.SetChildIndex(this.propertiesButton, 0);
			this.ddl.Controls.SetChildIndex(this.searchTextBox, 0);
			this.ddl.Controls.SetChildIndex(this.searchLabel, 0);
			this.ddl.Controls.SetChildIndex(this.des, 0);
			this.ddl.Controls.SetChildIndex(this.extraButton, 0);
			this.ddm.Visible=false;
			// ddt and des move into one row at y 127 beside propertiesButton: propertiesButton
			// spans x 279 to 379, des 383 to 483 and ddt 485 to 611.
			this.ddt.Location=new Point(485, 127);
			this.ddt.Size=new Size(126, 54);
			this.valuesID.Location=new Point(335, 13);
			this.dej.Location=new Point(431, 10);
			this.des.Location=new Point(383, 127);
			this.des.Size=new Size(100, 54);
			this.propertiesButton.Location=new Point(279, 127);
			this.propertiesButton.Name=ImageToken.ChangeDatabase(407969);
			this.propertiesButton.Size=new Size(100, 54);
			this.propertiesButton.TabIndex=180;
			this.propertiesButton.Text=ImageToken.ChangeDatabase(408004);
			this.propertiesButton.UseVisualStyleBackColor=true;
			this.propertiesButton.Click+=new EventHandler(this.PropertiesButton_Click);
			this.searchTextBox.Font=new Font(ImageToken.ChangeDatabase(461), 12F, FontStyle.Regular, GraphicsUnit.Point, 238);
			this.searchTextBox.Location=new Point(325, 99);
			this.searchTextBox.Name=ImageToken.ChangeDatabase(408037);
			this.searchTextBox.Size=new Size(285, 26);
			this.searchTextBox.TabIndex=181;
			this.searchTextBox.KeyDown+=new KeyEventHandler(this.SearchTextBox_KeyDown);
			this.searchLabel.AutoSize=true;
			this.searchLabel.Location=new Point(322, 83);
			this.searchLabel.Name=ImageToken.ChangeDatabase(296909);
			this.searchLabel.Size=new Size(109, 13);
			this.searchLabel.TabIndex=182;
			this.searchLabel.Text=ImageToken.ChangeDatabase(408056);
			this.extraButton.Location=new Point(487, 44);
			this.extraButton.Name=ImageToken.ChangeDatabase(408101);
			this.extraButton.Size=new Size(123, 52);
			this.extraButton.TabIndex=183;
			this.extraButton.Text=ImageToken.ChangeDatabase(408152);
			this.extraButton.UseVisualStyleBackColor=true;
			this.AutoScaleDimensions=new SizeF(6F, 13F);
			this.ClientSize=new Size(1018, 583);
			this.Name=ImageToken.ChangeDatabase(408211);
			// Each panel gets PerformLayout after ResumeLayout(false) to apply pending layout
			// once; ddj is resumed without it.
			this.dde.ResumeLayout(false);
			this.dde.PerformLayout();
			this.ddj.ResumeLayout(false);
			this.ddl.ResumeLayout(false);
			this.ddl.PerformLayout();
			this.ddu.ResumeLayout(false);
			this.ddu.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.dec).EndInit();
			this.ResumeLayout(false);
		}

		private void PropertiesButton_Click(object sender, EventArgs e)
		{
			// MainWindow.ChangeDatabase gives the current row index of dcw; a negative result
			// opens nothing.
			int sor=MainWindow.ChangeDatabase(this.dcw);
			if(sor>-1)
			{
				SzamlaEgyeniTulajdonsagok tulajdonsagPanel=new SzamlaEgyeniTulajdonsagok(((AbsztraktSzamla)this.dcw.Rows[sor].DataBoundItem).Tulajdonsagok, false);
				tulajdonsagPanel.Text=((AbsztraktSzamla)this.dcw.Rows[sor].DataBoundItem).SorszamTeljes+ImageToken.ChangeDatabase(408246);
				// Only OK writes the edited properties back and saves the record; cancelling
				// leaves the row as it was.
				if(tulajdonsagPanel.ShowDialog()==DialogResult.OK)
				{
					((AbsztraktSzamla)this.dcw.Rows[sor].DataBoundItem).Tulajdonsagok=tulajdonsagPanel.ChangeDatabase();
					Adattar.ChangeDatabase((AbsztraktSzamla)this.dcw.Rows[sor].DataBoundItem);
				}
			}
		}

		/// <summary>
		/// KereseTextBOxKeyDown
		/// </summary>
		private void SearchTextBox_KeyDown(object sender, KeyEventArgs e)
		{
			if(e.KeyCode!=Keys.Return)
			{
				return;
			}
			// Upper-casing makes command matching case-insensitive, and every value a command
			// stores is upper-case too.
			string text=this.searchTextBox.Text.ToUpper().Trim();
			// A blank entry only clears the box and keeps focus there; e.Handled stays unset.
			if(text=="")
			{
				this.searchTextBox.Text="";
				this.searchTextBox.Focus();
				return;
			}
			else
			{
				this.searchTextBox.Text="";
				e.Handled=true;
				// A command text has the prefix at characters 0 to 4, a five-character code at 5
				// to 9 and the value from 10 on.
				if(text.Length>=5 && text.Substring(0, 5)==ImageToken.ChangeDatabase(408283))
				{
					// Needs a selected row; with none, nothing is changed.
					if(this.dcw.SelectedRows.Count<1)
					{
						return;
					}
					// Only the first entry of SelectedRows is edited when several rows are
					// selected.
					int index=this.dcw.SelectedRows[0].Index;
					// Example: a 14-character text gives the code from characters 5 to 9 and the
					// value from its last four characters. A text shorter than 10 gets an empty
					// code, and one of exactly 10 gives an empty value.
					string kod=text.Length>=10 ? text.Substring(5, 5) : "";
					// Seven codes. The first writes the value to Tulajdonsagok[1], and the next
					// two both write it to [4]. The fourth adds one to [0], the fifth sets [0] to
					// a fixed text, and the last two set [3] to one of two fixed texts. Each
					// branch saves right away.
					if(kod==ImageToken.ChangeDatabase(408294))
					{
						((AbsztraktSzamla)this.dcw.Rows[index].DataBoundItem).Tulajdonsagok[1].Ertek=text.Substring(10);
						Adattar.ChangeDatabase((AbsztraktSzamla)this.dcw.Rows[index].DataBoundItem);
					}
					else if(kod==ImageToken.ChangeDatabase(408305))
					{
						((AbsztraktSzamla)this.dcw.Rows[index].DataBoundItem).Tulajdonsagok[4].Ertek=text.Substring(10);
						Adattar.ChangeDatabase((AbsztraktSzamla)this.dcw.Rows[index].DataBoundItem);
					}
					else if(kod==ImageToken.ChangeDatabase(408316))
					{
						((AbsztraktSzamla)this.dcw.Rows[index].DataBoundItem).Tulajdonsagok[4].Ertek=text.Substring(10);
						Adattar.ChangeDatabase((AbsztraktSzamla)this.dcw.Rows[index].DataBoundItem);
					}
					else if(kod==ImageToken.ChangeDatabase(408327))
					{
						((AbsztraktSzamla)this.dcw.Rows[index].DataBoundItem).Tulajdonsagok[0].Ertek=(int.Parse(((AbsztraktSzamla)this.dcw.Rows[index].DataBoundItem).Tulajdonsagok[0].Ertek.ToString())+1).ToString();
						// The increment just above parses [0] as an int, so 41 becomes 42; a
						// non-numeric value makes int.Parse throw before anything is saved.
						Adattar.ChangeDatabase((AbsztraktSzamla)this.dcw.Rows[index].DataBoundItem);
					}
					else if(kod==ImageToken.ChangeDatabase(408338))
					{
						((AbsztraktSzamla)this.dcw.Rows[index].DataBoundItem).Tulajdonsagok[0].Ertek=ImageToken.ChangeDatabase(193901);
						Adattar.ChangeDatabase((AbsztraktSzamla)this.dcw.Rows[index].DataBoundItem);
					}
					else if(kod==ImageToken.ChangeDatabase(408349))
					{
						((AbsztraktSzamla)this.dcw.Rows[index].DataBoundItem).Tulajdonsagok[3].Ertek=ImageToken.ChangeDatabase(6364);
						Adattar.ChangeDatabase((AbsztraktSzamla)this.dcw.Rows[index].DataBoundItem);
					}
					else if(kod==ImageToken.ChangeDatabase(408360))
					{
						((AbsztraktSzamla)this.dcw.Rows[index].DataBoundItem).Tulajdonsagok[3].Ertek=ImageToken.ChangeDatabase(6353);
						Adattar.ChangeDatabase((AbsztraktSzamla)this.dcw.Rows[index].DataBoundItem);
					}
					// Any other code falls through to here with nothing changed; e.Handled was
					// already set before the prefix test.
					return;
				}
				else
				{
					if(this.dcw.RowCount<=0)
					{
						this.EditForm(text);
					}
					// When eze returns false, ChangeDatabase(text) runs and eze is tried once
					// more; the second result is not checked, and the grid is redrawn either way.
					if(!this.dcw.eze(text))
					{
						this.dcw.ChangeDatabase(text);
						this.dcw.eze(text);
					}
					// The grid's EditForm result goes to the form's EditForm before Update and
					// Refresh redraw dcw.
					this.EditForm(this.dcw.EditForm());
					this.dcw.Update();
					this.dcw.Refresh();
				}
				e.Handled=true;
				return;
			}
		}
	}
}
