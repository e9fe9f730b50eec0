/*
 * Five enums reuse one pool of member names and set no explicit values, so each member's value is
 * its position: previousAddress is 0 in every enum.
 */
using System.Windows.Forms;

namespace ElveRo
{
    /// <summary>
    /// Holds 23 members, numbered 0 through 22; inserting a name earlier shifts every later value.
    /// </summary>
    internal enum TreeNodeService
	{
		previousAddress, variablePosition, valuesCache, parentValues, activeId, nameHandle, activeData, pathHeader,
		optionsHandle, filterDisposed, lineToken, firstLog, nextUrl, valuesID, previousPath, urlSet, nameMap, queryToken,
		containerSet, parentTimer, urlMap, currentUrl, handlerMap
	}

    internal enum PathInvoker
	{
		previousAddress, variablePosition, valuesCache
	}

    internal enum DialogProvider
	{
		previousAddress, variablePosition
	}
	internal enum SymbolConverter
	{
		previousAddress, variablePosition, valuesCache, parentValues, activeId
	}
	internal enum EditorType
	{
		previousAddress, variablePosition, valuesCache, parentValues, activeId, nameHandle, activeData, pathHeader,
		optionsHandle, filterDisposed, lineToken, firstLog
	}
}
