using System.Globalization;
using System.Threading;

namespace Lanlavik.Windows
{
	/// <summary>
	/// Culture de l'application.
	/// </summary>
	public static class CultureHelper
	{
		/// <summary>
		/// Applique la culture spécifiée au thread courant (culture et culture d'interface), et aux threads créés ensuite.
		/// </summary>
		/// <param name="cultureName">Nom de la culture au format ISO (par exemple fr-FR).</param>
		public static void DefineCurrentCulture(string cultureName)
		{
			CultureInfo culture = CultureInfo.GetCultureInfo(cultureName);

			Thread.CurrentThread.CurrentCulture = culture;
			Thread.CurrentThread.CurrentUICulture = culture;
			CultureInfo.DefaultThreadCurrentCulture = culture;
			CultureInfo.DefaultThreadCurrentUICulture = culture;
		}
	}
}
