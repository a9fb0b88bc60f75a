/*
 * Reuses ContentControlFormatStateBehavior unchanged under its own name, adding no members or
 * overrides.
 */
namespace Lanlavik.Windows.Controls
{
	public class UserControlFormatStateBehavior : ContentControlFormatStateBehavior
	{
	}
}
