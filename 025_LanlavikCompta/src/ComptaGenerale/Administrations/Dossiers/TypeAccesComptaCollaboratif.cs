namespace Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers
{
    /// <summary>
    /// Type d'accès à un module de la compta collaborative.
    /// </summary>
    public enum TypeAccesComptaCollaboratif
    {
        Explorer,
        Premium,

        /// <summary>
        /// Accès depuis l'interface mobile.
        /// </summary>
        MobileDatawork,

        /// <summary>
        /// Accès depuis l'interface Windows (gestion interne).
        /// </summary>
        ExpressGestionInterne
    }
}
