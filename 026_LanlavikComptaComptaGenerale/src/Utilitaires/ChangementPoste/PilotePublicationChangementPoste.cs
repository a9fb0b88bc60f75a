using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.ChangementPoste
{
    /// <summary>
    /// Contient le comportement pour publier un dossier compta d'un poste à l'autre.
    /// </summary>
    public class PilotePublicationChangementPoste: PiloteChangementPosteBase
    {
        #region Public methods
        /// <summary>
        /// Lance la procédure de publication PI pour publier le dossier courant d'un poste à l'autre
        /// </summary>
        /// <param name="domaineId">id du domaine PI.</param>
        public BusinessResult<ResultatChangementPoste> Publier(Int32 domaineId)
        {
            // Value is created up front so the result never carries a null value, even when the
            // code request fails.
            BusinessResult<ResultatChangementPoste> result = new BusinessResult<ResultatChangementPoste>() { Value = new ResultatChangementPoste() };
            BusinessResult<Utilitaires.DemanderCodeTempoPI.CodeTemporaire> codeTemPIResult = this._gestionnaireChangementPostePFI.DemanderCodeTempoPI(domaineId);
            // Merging first means a failed code request makes the whole result fail, and the key
            // is then never deactivated.
            result.Merge(codeTemPIResult);

            // The key is deactivated only after a temporary code exists, so a failed request
            // leaves the licence usable on this workstation.
            if (result.IsSuccess && codeTemPIResult != null)
            {
                // This code is what the user types on the new workstation to recover the file.
                result.Value.ClefTransfert = codeTemPIResult.Value.Code;
                // A failed deactivation is merged in, so the result fails even though the code was
                // already set.
                result.Merge(this._gestionnaireChangementPostePFI.DesactiverClePI(domaineId));
            }

            return result;
        }
        #endregion
        #region Construction / Initialisation
        /// <summary>
        /// Constructeur de l'<see cref="PilotePublicationChangementPoste"/>.
        /// </summary>
        /// <param name="gestionnaireChangementPostePFI">Service qui facilite l'ouverture et la publication des dossiers compta d'un poste à l'autre.</param>
        public PilotePublicationChangementPoste(IGestionnaireChangementPostePI gestionnaireChangementPostePFI) : base(gestionnaireChangementPostePFI) { }
        #endregion
    }
}
