using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.ChangementPoste
{
    /// <summary>
    /// Contient le comportement de base pour ouvrir ou publier un dossier compta d'un poste à l'autre.
    /// </summary>
    public abstract class PiloteChangementPosteBase
    {
        #region Fields
        /// <summary>
        /// Permet d'ouvrir ou publier un dossier compta d'un poste à l'autre.
        /// </summary>
        protected readonly IGestionnaireChangementPostePI _gestionnaireChangementPostePFI;
        #endregion
        #region Construction / Initialisation
        /// <summary>
        /// Constructeur du <see cref="PiloteChangementPosteBase"/>.
        /// </summary>
        /// <param name="gestionnaireChangementPostePFI">Service qui facilite l'ouverture et la publication des dossiers compta d'un poste à l'autre.</param>
        protected PiloteChangementPosteBase(IGestionnaireChangementPostePI gestionnaireChangementPostePFI) 
        {
            // Rejecting a null service here lets every derived pilot call the service without its
            // own null check.
            Lanlavik.Requires.NotNull(gestionnaireChangementPostePFI, "gestionnaireChangementPostePFI");
            // Readonly, so the service chosen at construction is used for every publish or recover
            // call.
            _gestionnaireChangementPostePFI = gestionnaireChangementPostePFI;
        }
        #endregion
    }
}
