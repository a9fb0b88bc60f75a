namespace Lanlavik.Compta.ComptaGenerale.Common.Resources
{
    /// <summary>
    /// Libellés communs des écrans de la comptabilité générale (modules ouverts depuis le ruban), lus dans les ressources de l'application.
    /// </summary>
    public static class CommonResourcesWPF
    {
        /// <summary>
        /// Libellé de la recherche.
        /// </summary>
        public static string Recherche
        {
            get { return ApplicationResources.Instance.GetString("ComptaGenerale.Common.Resources.CommonResourcesWPF.Recherche"); }
        }

        /// <summary>
        /// Libellé du module de consultation des engagements d'emprunts.
        /// </summary>
        public static string ModuleSaisieEngagementEmpruntConsultation
        {
            get { return ApplicationResources.Instance.GetString("ComptaGenerale.Common.Resources.CommonResourcesWPF.ModuleSaisieEngagementEmpruntConsultation"); }
        }

        /// <summary>
        /// Libellé du module d'édition de la synthèse des emprunts.
        /// </summary>
        public static string ModuleResessourceEmpruntEditionSynthese
        {
            get { return ApplicationResources.Instance.GetString("ComptaGenerale.Common.Resources.CommonResourcesWPF.ModuleResessourceEmpruntEditionSynthese"); }
        }

        /// <summary>
        /// Libellé du module de saisie sur pièce.
        /// </summary>
        public static string ModuleResourceSaisiePiece
        {
            get { return ApplicationResources.Instance.GetString("ComptaGenerale.Common.Resources.CommonResourcesWPF.ModuleResourceSaisiePiece"); }
        }

        /// <summary>
        /// Libellé du module de consultation des bordereaux.
        /// </summary>
        public static string ModuleResourceBordereauconsultation
        {
            get { return ApplicationResources.Instance.GetString("ComptaGenerale.Common.Resources.CommonResourcesWPF.ModuleResourceBordereauconsultation"); }
        }

        /// <summary>
        /// Libellé du module de consultation de la balance.
        /// </summary>
        public static string ModuleResourceConsultationBalance
        {
            get { return ApplicationResources.Instance.GetString("ComptaGenerale.Common.Resources.CommonResourcesWPF.ModuleResourceConsultationBalance"); }
        }

        /// <summary>
        /// Libellé du module de consultation du grand livre.
        /// </summary>
        public static string ModuleResourceConsultationGL
        {
            get { return ApplicationResources.Instance.GetString("ComptaGenerale.Common.Resources.CommonResourcesWPF.ModuleResourceConsultationGL"); }
        }

        /// <summary>
        /// Libellé de la recherche sur la plateforme depuis l'accueil.
        /// </summary>
        public static string AccueilConsultationRecherchePlateforme
        {
            get { return ApplicationResources.Instance.GetString("ComptaGenerale.Common.Resources.CommonResourcesWPF.AccueilConsultationRecherchePlateforme"); }
        }

        /// <summary>
        /// Titre du groupe de ruban des paramètres.
        /// </summary>
        public static string ModuleParametres
        {
            get { return ApplicationResources.Instance.GetString("ComptaGenerale.Common.Resources.CommonResourcesWPF.ModuleParametres"); }
        }

        /// <summary>
        /// Libellé du module des préférences.
        /// </summary>
        public static string ModuleResourcePreferences
        {
            get { return ApplicationResources.Instance.GetString("ComptaGenerale.Common.Resources.CommonResourcesWPF.ModuleResourcePreferences"); }
        }

        /// <summary>
        /// Libellé du module de consultation du plan comptable.
        /// </summary>
        public static string ParametresPlanComptableConsultation
        {
            get { return ApplicationResources.Instance.GetString("ComptaGenerale.Common.Resources.CommonResourcesWPF.ParametresPlanComptableConsultation"); }
        }
    }
}
