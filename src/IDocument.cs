/*
 * Gives access to the loaded XmlDocument; Reader implements this interface.
 */
using System.Xml;
using System.Runtime.InteropServices;

namespace BelriRix
{
	[GuidAttribute("E79CA469-6BF0-4094-988B-33BE59B9100E")]

	interface IDocument
	{
		XmlDocument Doc { get; }
	}
}
