namespace Lanlavik.CFGIP.Common.Description
{
    /// <summary>
    /// Type de l'icône affichée dans le tableau de description.
    /// </summary>
    public enum TypeIconeDescription
    {
        /// <summary>
        /// Une alerte.
        /// </summary>
        Warning = 1,

        /// <summary>
        /// Une information simple.
        /// </summary>
        Description = 2
    }
}
