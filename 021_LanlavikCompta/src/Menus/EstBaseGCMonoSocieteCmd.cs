/*
 * Parameterless delegate that returns a plain bool, with no BusinessResult error details.
 */
namespace Lanlavik.Compta.Menus
{
	public delegate bool EstBaseGCMonoSocieteCmd();
}
