namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
    using Lanlavik.Windows;

    /// <summary>
    /// Classe qui permet d'utiliser les services de ListeModeleModuleForm
    /// </summary>
    public class ListeModeleModuleFormProxy : Lanlavik.Windows.UIFormProxy<ListeModeleModuleFormProxy>
	{
        /// <summary>
        /// Constructeur de la classe
        /// </summary>
		public ListeModeleModuleFormProxy()
			: base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.ListeModeleModuleForm")
		{
		}
    }
}
