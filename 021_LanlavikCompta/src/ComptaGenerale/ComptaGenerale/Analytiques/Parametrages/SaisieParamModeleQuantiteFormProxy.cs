namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages
{
    using Lanlavik.Windows;

    /// <summary>
    /// Classe qui permet d'utiliser les services de SaisieParamModeleQuantiteForm
    /// </summary>
    public class SaisieParamModeleQuantiteFormProxy : Lanlavik.Windows.UIFormProxy<SaisieParamModeleQuantiteFormProxy>
	{
        /// <summary>
        /// Constructeur de la classe
        /// </summary>
		public SaisieParamModeleQuantiteFormProxy()
			: base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.SaisieParamModeleQuantiteForm")
		{
		}
    }
}
