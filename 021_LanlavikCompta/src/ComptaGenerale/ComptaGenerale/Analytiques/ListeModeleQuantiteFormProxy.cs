namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
    using Lanlavik.Windows;

    /// <summary>
    /// Classe qui permet d'utiliser les services de ListeModeleQuantiteForm
    /// </summary>
    public class ListeModeleQuantiteFormProxy : Lanlavik.Windows.UIFormProxy<ListeModeleQuantiteFormProxy>
	{
        /// <summary>
        /// Constructeur de la classe
        /// </summary>
		public ListeModeleQuantiteFormProxy()
			: base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.ListeModeleQuantiteForm")
		{
		}
    }
}
