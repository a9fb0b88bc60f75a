namespace Lanlavik.Progiciel.Data.Licence.CheckValidity
{
    /// <summary>
    /// Validité d'une licence installée.
    /// </summary>
    public enum LicenceValidity
    {
        /// <summary>
        /// Validité non établie : la licence n'est pas celle attendue.
        /// </summary>
        NotExpected,

        /// <summary>
        /// Licence valide.
        /// </summary>
        Valid,

        /// <summary>
        /// Licence valide, avec des avertissements (échéance proche...).
        /// </summary>
        Warning,

        /// <summary>
        /// Licence qui interdit l'ouverture de l'application.
        /// </summary>
        FatalError
    }
}
