/*
 * Declares an empty internal class with no members.
 */
namespace BelsaVia.Ablakok.EgyebMuveletek
{
	internal class Felhasznalok
	{
	}
}
