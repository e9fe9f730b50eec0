/*
 * Its constructor accepts a sender object and ignores it.
 */
namespace BelsaVia.Segedosztalyok.ToastNotifications
{
    internal class ToastClick
    {
        public ToastClick(object Sender)
        {
        }
    }
}
