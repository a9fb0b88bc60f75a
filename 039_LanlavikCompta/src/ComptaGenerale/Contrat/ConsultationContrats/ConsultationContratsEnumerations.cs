namespace Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrats
{
    /// <summary>
    /// Enumération des actions postées par la saisie du contrat à la consultation des contrats.
    /// </summary>
    public enum EnumActionSauvegarder
    {
        /// <summary>
        /// Default means no particular action was posted back from the lease entry.
        /// </summary>
        Default,
        ContratCommentaire,
    }

    /// <summary>
    /// Enumération des index des pages affichées
    /// </summary>
    public enum EnumIndexCourant
    {
        /// <summary>
        /// Implicit values follow the order of the pages, so the members must stay aligned with the
        /// page order.
        /// </summary>
        OngletSynthese,
        OngletListe,
        OngletCloture,
        /// <summary>
        /// Aucun onglet encore affiché (traitement en cours).
        /// </summary>
        EXECUTING
    }

    /// <summary>
    /// Mode de navigation de la consultation des contrats en terms de consultation ou modification
    /// </summary>
    public enum EnumModeFonctionnementOnglet
    {
        /// <summary>
        /// Tells whether the tabs are shown read-only or can be edited.
        /// </summary>
        ModeConsultation,
        ModeModification
    }

    /// <summary>
    /// What to do after saving: stay in edit mode or switch to read-only.
    /// </summary>
    public enum EnumModeModification
    {
        ResterEnModification,
        PasserEnLecture
    }
}
