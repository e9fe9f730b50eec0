/*
 * Computes the 32-bit FNV-1a hash over a string's UTF-16 code units; null yields 0 and an empty
 * string yields 2166136261.
 */
using System;
using System.Windows.Forms;
using BelsaVia;

namespace ElveRo
{
    internal sealed class MethodList
	{
		internal static UInt32 ChangeDatabase(String previousAddress)
		{
			UInt32 a = 0u;
			if (previousAddress != null)
			{
				a = 2166136261u;
				int e = 0;
				while (e < previousAddress.Length)
				{
					a = ((UInt32)previousAddress[e] ^ a) * 16777619u;
					e++;
				}
			}
			return a;
		}
	}
}
