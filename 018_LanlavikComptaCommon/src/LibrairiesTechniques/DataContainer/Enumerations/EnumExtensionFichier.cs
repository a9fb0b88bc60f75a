namespace Lanlavik.Compta.Common.LibrairiesTechniques.DataContainer.Enumerations
{
    /// <summary>
    /// Extensions possibles des fichiers Lanlavik
    /// </summary>
    public enum EnumExtensionFichier
    {
        /// <summary>
        /// Structure de fichier de définition des chronos, des comptes généraux, des codes taxe etc...
        /// Contient des données "intellectuelles"
        /// </summary>
        IFS,

        /// <summary>
        /// Structure de fichier de définition des comptes bancaires, des journaux Banque, tout ce qui depend de la banque
        /// Contient des données "techniques", des paramétrages techniques
        /// </summary>
        SVI
    }
}
