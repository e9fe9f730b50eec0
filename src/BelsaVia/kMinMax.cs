/*
 * A public pair of decimal bounds. The constructor stores min and max exactly as given, and both
 * fields stay writable afterwards.
 */
namespace BelsaVia
{
    public class kMinMax
    {
        public decimal min;
        public decimal max;

        public kMinMax(decimal min, decimal max)
        {
            this.min = min;
            this.max = max;
        }
    }
}
