/*
 * Declares an empty UIControl subclass that adds no members of its own.
 */
namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.LoadTests
{
	public class LoadTestsLists : Lanlavik.Windows.UIControl
	{
	}
}
