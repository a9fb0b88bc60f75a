namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
    using Lanlavik.Windows;

    /// <summary>
    /// Classe qui permet d'utiliser les services de SuppressionActivitesNonUtiliseesForm
    /// </summary>
    public class SuppressionActivitesNonUtiliseesFormProxy : Lanlavik.Windows.UIFormProxy<SuppressionActivitesNonUtiliseesFormProxy>
	{
        /// <summary>
        /// Constructeur de la classe
        /// </summary>
		public SuppressionActivitesNonUtiliseesFormProxy()
			: base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.SuppressionActivitesNonUtiliseesForm")
		{
		}
    }
}
