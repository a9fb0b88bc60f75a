/*
 * An AllRenderedWindow subclass that adds no members of its own.
 */
using Lanlavik.Windows.Controls;

namespace Lanlavik.Windows.Host
{
	public class ApplicationControlHostBase : AllRenderedWindow
	{
	}
}
