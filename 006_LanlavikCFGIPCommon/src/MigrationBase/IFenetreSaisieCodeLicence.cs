namespace Lanlavik.CFGIP.Common.MigrationBase
{
    /// <summary>
    /// Interface de fenetre saisie du code licence. 
    /// </summary>
    public interface IFenetreSaisieCodeLicence
    {
        /// <summary>
        /// Méthode de fermeture de la fenetre.
        /// </summary>
        void FermerFenetre();
    }
}
