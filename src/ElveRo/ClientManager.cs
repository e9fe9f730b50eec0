/*
 * Declares a type whose only constructor takes one argument and discards it.
 */
namespace ElveRo
{
	internal class ClientManager
	{
		public ClientManager(object previousAddress)
		{

		}
	}
}
