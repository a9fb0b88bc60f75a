namespace Lanlavik.Compta.ComptaGenerale.Communs.Common.Resources
{
    /// <summary>
    /// Libellés des écrans des emprunts, lus dans les ressources de l'application.
    /// </summary>
    public static class ResourcesEmpruntWPF
    {
        /// <summary>
        /// Titre de l'onglet de ruban de la modification d'un emprunt.
        /// </summary>
        public static string ModificationEmpruntExtensionToolBarTabTitle
        {
            get { return ApplicationResources.Instance.GetString("ComptaGenerale.Communs.Common.Resources.ResourcesEmpruntWPF.ModificationEmpruntExtensionToolBarTabTitle"); }
        }

        /// <summary>
        /// Titre du groupe de ruban des modules d'accueil des emprunts.
        /// </summary>
        public static string ModuleAccueil
        {
            get { return ApplicationResources.Instance.GetString("ComptaGenerale.Communs.Common.Resources.ResourcesEmpruntWPF.ModuleAccueil"); }
        }

        /// <summary>
        /// Titre du groupe de ruban des modules de comptabilité générale.
        /// </summary>
        public static string ModuleComptaGene
        {
            get { return ApplicationResources.Instance.GetString("ComptaGenerale.Communs.Common.Resources.ResourcesEmpruntWPF.ModuleComptaGene"); }
        }
    }
}
