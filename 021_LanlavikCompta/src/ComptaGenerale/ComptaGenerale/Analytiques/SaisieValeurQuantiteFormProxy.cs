namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
    using Lanlavik.Windows;

    /// <summary>
    /// Classe qui permet d'utiliser les services de SaisieValeurQuantiteForm
    /// </summary>
    public class SaisieValeurQuantiteFormProxy : Lanlavik.Windows.UIFormProxy<SaisieValeurQuantiteFormProxy>
	{
        /// <summary>
        /// Constructeur de la classe
        /// </summary>
		public SaisieValeurQuantiteFormProxy()
			: base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.SaisieValeurQuantiteForm")
		{
		}
    }
}
