/*
 * Bare data holder with two public strings and an int.
 */
namespace ElveRo
{
    internal class ViewTable
    {
        public string previousAddress;
        public string variablePosition;
        public int sf;
    }
}
