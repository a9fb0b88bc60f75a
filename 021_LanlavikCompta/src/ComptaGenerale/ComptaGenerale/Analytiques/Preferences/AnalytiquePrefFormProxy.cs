namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Preferences
{
    using Lanlavik.Windows;

    /// <summary>
    /// Classe qui permet d'utiliser les services de AnalytiquePrefForm
    /// </summary>
    public class AnalytiquePrefFormProxy : Lanlavik.Windows.UIFormProxy<AnalytiquePrefFormProxy>
	{
        /// <summary>
        /// Constructeur de la classe
        /// </summary>
		public AnalytiquePrefFormProxy()
			: base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Preferences.AnalytiquePrefForm")
		{
		}
    }
}
