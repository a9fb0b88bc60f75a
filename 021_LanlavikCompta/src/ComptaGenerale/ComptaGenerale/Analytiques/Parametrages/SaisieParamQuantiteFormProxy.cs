namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages
{
    using Lanlavik.Windows;

    /// <summary>
    /// Classe qui permet d'utiliser les services de SaisieParamQuantiteForm
    /// </summary>
    public class SaisieParamQuantiteFormProxy : Lanlavik.Windows.UIFormProxy<SaisieParamQuantiteFormProxy>
	{
        /// <summary>
        /// Constructeur de la classe
        /// </summary>
		public SaisieParamQuantiteFormProxy()
			: base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.SaisieParamQuantiteForm")
		{
		}
    }
}
