/*
 * Runs a chat window whose first tab lists online users and whose other tabs each hold one
 * conversation. Each conversation tab is titled with the partner's full name and holds a
 * MessageControl named "uzenetek_" plus the partner's Azonosito, and every handler finds it by
 * that name. Opening a chat loads the last day of messages and stores the newest message time in
 * the tab's Tag. A timer enabled on Load either refreshes the user list or polls the selected
 * partner, adapting its interval to activity, while the static supressMessagesFrom tracks the
 * partner whose tab is selected.
 */
using BelsaVia.Alaposztalyok;
using BelsaVia.Segedosztalyok.Messagecontrol;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BelsaVia.Ablakok.EgyebMuveletek
{
	public partial class Chat : Form
	{
		public Chat()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Per partner, the time of the newest message already shown, passed to Comm.getMessages on
		/// the next poll.
		/// </summary>
		private Dictionary<Felhasznalo, DateTime> utolsofrissitesek = new Dictionary<Felhasznalo, DateTime>();
		/// <summary>
		/// Keeps only users whose CommUserData reports Online and rebinds the list box to them.
		/// </summary>
		private void refreshUserList()
		{
			List<CommUserData> l = Comm.getUserData();
			List<Felhasznalo> online = new List<Felhasznalo>();
			foreach(CommUserData cud in l)
			{
				if(cud.Online)
				{
					online.Add(cud.User);
				}
			}
			_felhasznalok.DataSource = online;
		}
		private void _felhasznalok_DoubleClick(object sender, EventArgs e)
		{
			Felhasznalo f = ((Felhasznalo)_felhasznalok.SelectedItem);
			openChat(f);
		}

		public void openChat(Felhasznalo felhasznalo)
		{
			// Looked up before the loop so that an already open tab can be scrolled to its newest
			// message.
			MessageControl mc = Controls.Find("uzenetek_" + felhasznalo.Azonosito, true).FirstOrDefault() as MessageControl;
			foreach(TabPage tp in _tabok.TabPages)
			{
				if(tp.Text == felhasznalo.TeljesNev)
				{
					_tabok.SelectedTab = tp;
					_uzenet.Focus();
					panel1.Visible = _tabok.SelectedIndex != 0;
					mc.VerticalScroll.Value = mc.VerticalScroll.Maximum;
					return;
				}
			}
			TabPage newpage = new TabPage(felhasznalo.TeljesNev);
			RichTextBox rtb = new RichTextBox { Dock = DockStyle.Fill, Name = "uzenetek_" + felhasznalo.Azonosito };
			DateTime betoltes = DateTime.Now;
			List<Uzenet> uzenetek = Comm.getMessages(MainWindow.CurrentApp.User, felhasznalo, betoltes.AddDays(-1), true);
			mc = new MessageControl { Name = "uzenetek_" + felhasznalo.Azonosito };
			foreach(Uzenet u in uzenetek)
			{
				mc.Add(u, u.Kitol.Azonosito == MainWindow.CurrentApp.User.Azonosito ? MessageControl.BubblePositionEnum.Right : MessageControl.BubblePositionEnum.Left);
			}
			newpage.Controls.Add(mc);
			// Tag holds the newest loaded message time, or the load time when the last day had no
			// messages; for example, messages at 9:00 and 9:05 give 9:05.
			newpage.Tag = uzenetek.Count > 0 ? uzenetek.Max(u => u.datum) : betoltes;
			_tabok.TabPages.Add(newpage);
			_tabok.SelectedTab = newpage;
			panel1.Visible = _tabok.SelectedIndex != 0;
			_uzenet.Focus();
		}

		private void _tabok_SelectedIndexChanged(object sender, EventArgs e)
		{
			panel1.Visible = _tabok.SelectedIndex != 0;
			// Null when the selected tab's text matches no user's full name, and then the
			// suppressed partner is cleared.
			if(getSelectedFelhasznalo() == null)
			{
				supressMessagesFrom = null;
				return;
			}
			MessageControl mc = Controls.Find("uzenetek_" + getSelectedFelhasznalo().Azonosito, true).FirstOrDefault() as MessageControl;
			mc.VerticalScroll.Value = mc.VerticalScroll.Maximum;
			supressMessagesFrom = getSelectedFelhasznalo();
			_uzenet.Focus();
		}

		private Felhasznalo getSelectedFelhasznalo()
		{
			TabPage tp = _tabok.SelectedTab;
			if(tp != null)
			{
				// Matches on full name, so the first user from Adattar.GetFelhasznalok with that
				// name is returned.
				foreach(Felhasznalo f in Adattar.GetFelhasznalok())
				{
					if(tp.Text == f.TeljesNev)
					{
						return f;
					}
				}
			}
			return null;
		}

		private void _uzenet_KeyDown(object sender, KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Return && _uzenet.Text.Trim() != "")
			{
				string s = _uzenet.Text.Trim();
				Felhasznalo f = getSelectedFelhasznalo();
				Comm.UzenetKuldes(f, s, false);
				_uzenet.Text = "";
				MessageControl mc = Controls.Find("uzenetek_" + f.Azonosito, true).FirstOrDefault() as MessageControl;
				// The sent text is echoed locally with id -1 and the current time instead of
				// waiting for the next poll.
				Uzenet uz = new Uzenet(-1, MainWindow.CurrentApp.User.Azonosito, f.Azonosito, s);
				uz.datum = DateTime.Now;
				mc.Add(uz, uz.Kitol.Azonosito == MainWindow.CurrentApp.User.Azonosito ? MessageControl.BubblePositionEnum.Right : MessageControl.BubblePositionEnum.Left);
				mc.VerticalScroll.Value = mc.VerticalScroll.Maximum;
			}
		}
		private int uresfrissitesek = 0;
		private void chatFrissitese_Tick(object sender, EventArgs e)
		{
			try
			{
				if(_tabok.SelectedIndex == 0)
				{
					refreshUserList();
				}
				else
				{
					Felhasznalo f = getSelectedFelhasznalo();
					supressMessagesFrom = f;
					// The first poll for a partner starts where the history loaded in openChat
					// ended.
					if(!utolsofrissitesek.ContainsKey(f))
					{
						utolsofrissitesek.Add(f, (_tabok.SelectedTab.Tag as DateTime?) ?? DateTime.Now);
					}
					MessageControl mc = Controls.Find("uzenetek_" + f.Azonosito, true).FirstOrDefault() as MessageControl;
					List<Uzenet> l = Comm.getMessages(MainWindow.CurrentApp.User, f, utolsofrissitesek[f], false);
					foreach(Uzenet uz in l)
					{
						mc.Add(uz, uz.Kitol.Azonosito == MainWindow.CurrentApp.User.Azonosito ? MessageControl.BubblePositionEnum.Right : MessageControl.BubblePositionEnum.Left);
						// Advancing to each message's datum leaves the last listed message's time
						// as the start of the next poll.
						utolsofrissitesek[f] = uz.datum;
					}
					mc.VerticalScroll.Value = mc.VerticalScroll.Maximum;
					// Activity drops the interval to 1 second. After 30 empty polls in a row, the
					// next empty one sets it to 30 seconds, and one received message restores 1
					// second.
					if(l.Count > 0)
					{
						chatFrissitese.Interval = 1000;
						uresfrissitesek = 0;
					}
					else if(l.Count <= 0 && uresfrissitesek >= 30)
					{
						chatFrissitese.Interval = 30000;
					}
					else if(l.Count <= 0)
					{
						uresfrissitesek++;
					}
				}
			}
			catch
			{
				// Each failure adds 30 seconds, so 1000 ms becomes 31000 and then 61000 until a
				// later poll sets the interval again.
				chatFrissitese.Interval += 30000;
			}
		}

		/// <summary>
		/// Static, so it is shared by all Chat instances. It holds the partner whose conversation
		/// is selected and is cleared when the form closes or a non-conversation tab is selected.
		/// </summary>
		public static Felhasznalo supressMessagesFrom;
		private void Chat_FormClosed(object sender, FormClosedEventArgs e)
		{
			supressMessagesFrom = null;
		}

		private void Chat_Load(object sender, EventArgs e)
		{
			chatFrissitese.Enabled = true;
		}
	}
}
