/*
 * Pairs a display text with any value object, and ToString returns that text so list controls show
 * it instead of the value.
 */
namespace BelsaVia.Segedosztalyok
{
    public class ComboboxItem
    {
        public string Text { get; set; }
        public object Value { get; set; }

        public ComboboxItem(object value, string text)
        {
            Text = text; Value = value;
        }

        public override string ToString()
        {
            return Text;
        }
    }
}
