/*
 * Gives access to the XmlTextReader that Reader used to load the file.
 */
using System.Xml;
using System.Runtime.InteropServices;

namespace BelriRix
{
	[GuidAttribute("5EAFC273-8E5B-41dd-BDA9-B0C553D37028")]

	interface IReader
	{
		XmlTextReader Reader { get; }
	}
}
