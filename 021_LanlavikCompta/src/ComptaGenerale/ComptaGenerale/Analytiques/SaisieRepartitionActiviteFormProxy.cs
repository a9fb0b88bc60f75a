namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
    using Lanlavik.Windows;

    /// <summary>
    /// Classe qui permet d'utiliser les services de SaisieRepartitionActiviteForm
    /// </summary>
    public class SaisieRepartitionActiviteFormProxy : Lanlavik.Windows.UIFormProxy<SaisieRepartitionActiviteFormProxy>
	{
        /// <summary>
        /// Constructeur de la classe
        /// </summary>
		public SaisieRepartitionActiviteFormProxy()
			: base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.SaisieRepartitionActiviteForm")
		{
		}
    }
}
