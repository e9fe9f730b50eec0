using BelsaVia.Segedosztalyok.ToastNotifications.Properties;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BelsaVia.Segedosztalyok.ToastNotifications
{
    internal class BelsaviaNotification
    {
        private NotifyIcon Notif;
        public event EventHandler OnClicked;
        int duration = 5000;

        public BelsaviaNotification(string Header, string Message, Icon Icon, int Duration)
        {
            // The balloon uses the main window's icon. Visible must be true, or ShowBalloonTip
            // shows nothing.
            this.Notif = new NotifyIcon()
            {
                Visible = true,
                Icon = MainWindow.CurrentApp.Icon,
                BalloonTipIcon = ToolTipIcon.Info,
                BalloonTipTitle = Header,
                BalloonTipText = Message
            };

            // The duration is a timeout in milliseconds. The default of 5000 applies only until
            // the constructor sets it here.
            this.duration = Duration;
            // When the balloon closes, the tray icon is hidden and disposed. Without this, the
            // icon would stay visible in the tray after the message is gone.
            Notif.BalloonTipClosed += (sender, e) =>
            {
                //Notifikáció becsukásakor felszabadítjuk a memóriából
                var thisIcon = (NotifyIcon)sender;
                thisIcon.Visible = false;
                thisIcon.Dispose();
            };

            //Kattintáskor az OnClicked esemény hívódik
            Notif.BalloonTipClicked += Notif_BalloonTipClicked;
            Notif.MouseClick += Notif_MouseClick;
        }

        /// <summary>
        /// Clicks on the tray icon and clicks on the balloon both raise OnClicked. In both cases
        /// the sender is this wrapper, not the NotifyIcon.
        /// </summary>
        private void Notif_MouseClick(object sender, MouseEventArgs e)
        {
            // Raise the event with the object sending this event as 1st param and the event as 2nd param
            OnClicked?.Invoke(this, e);
        }

        private void Notif_Click(object sender, EventArgs e)
        {
            // Raise the event with the object sending this event as 1st param and the event as 2nd param
            OnClicked?.Invoke(this, e);
        }

        private void Notif_BalloonTipClicked(object sender, EventArgs e)
        {
            // Raise the event with the object sending this event as 1st param and the event as 2nd param
            OnClicked?.Invoke(this, e);
            // A click on the balloon does not raise BalloonTipClosed, so the icon is released here
            var thisIcon = (NotifyIcon)sender;
            thisIcon.Visible = false;
            thisIcon.Dispose();
        }

        public void Show()
        {
            Notif.ShowBalloonTip(duration);
        }
    }
}
