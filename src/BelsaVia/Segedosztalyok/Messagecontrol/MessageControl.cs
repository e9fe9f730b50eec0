using System.Drawing;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;

namespace BelsaVia.Segedosztalyok.Messagecontrol
{
    /// <summary>
    /// Egy beszélgetés üzenetei buborékokban egymás alatt (Ablakok.EgyebMuveletek.Chat): a saját
    /// üzenetek jobbra, a partneréi balra; görgethető.
    /// </summary>
    public class MessageControl : UserControl
    {
        public enum BubblePositionEnum { Left, Right }

        private int _kovetkezoY = 5;

        public MessageControl()
        {
            Dock = DockStyle.Fill;
            AutoScroll = true;
            BackColor = Color.White;
        }

        public void Add(Uzenet uzenet, BubblePositionEnum pozicio)
        {
            Label buborek = new Label
            {
                Padding = new Padding(6),
                BackColor = pozicio == BubblePositionEnum.Right ? Color.LightSkyBlue : Color.Gainsboro,
                Text = uzenet.Kitol.TeljesNev + " " + uzenet.datum.ToString("yyyy.MM.dd HH:mm") + "\n" + uzenet.Szoveg
            };
            // A buborék legfeljebb 300 pont széles, a hosszabb szöveg sorokra törik.
            Size meret = TextRenderer.MeasureText(buborek.Text, buborek.Font, new Size(288, 0), TextFormatFlags.WordBreak);
            buborek.Size = new Size(meret.Width + 12, meret.Height + 12);
            Controls.Add(buborek);
            // A helyek a görgetett tartalomhoz képest értendők.
            int x = pozicio == BubblePositionEnum.Right ? ClientSize.Width - buborek.Width - 5 : 5;
            buborek.Location = new Point(x, _kovetkezoY + AutoScrollPosition.Y);
            if (pozicio == BubblePositionEnum.Right)
                buborek.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            _kovetkezoY += buborek.Height + 5;
        }
    }
}
