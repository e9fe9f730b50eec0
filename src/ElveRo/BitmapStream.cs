/*
 * Declares a PathTable subclass whose only constructor passes true to the base constructor.
 */
namespace ElveRo
{
    internal class BitmapStream : PathTable
    {
        public BitmapStream()
            : base(true)
        {
        }
    }
}
