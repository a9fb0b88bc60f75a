using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Utilitaires.DemanderCodeTempoPI;
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using System;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.ChangementPoste
{
    /// <summary>
    /// Contient le comportement pour récupérer un dossier compta d'un poste à l'autre.
    /// </summary>
    public class PiloteRecuperationChangementPoste: PiloteChangementPosteBase
    {
        #region Private methods
        /// <summary>
        /// Active le PI.
        /// </summary>
        /// <param name="domaineId">Id du domaine PI.</param>
        /// <param name="contexte">Le contexte de la récupération.</param>
        /// <returns></returns>
        private BusinessResult ActiverPI(Int32 domaineId, ContexteRecuperationChangementPoste contexte)
        {
            BusinessResult result;
            // On a brand new machine no temporary code is needed, so the service activates the PI
            // directly; any other mode goes through the recovery key sent by the other
            // workstation.
            if (contexte.ModeNouveauPoste == ModeNouveauPoste.NouveauClient)
            {
                result = this._gestionnaireChangementPostePFI.ActiverPI(domaineId);
            }
            else
            {
                // The recovery key is passed through as received; this method does not check it
                // for null or empty.
                result = this.ActiverPIDepuisCodeTempo(domaineId, contexte.ClefRecuperation);
            }
            return result;
        }

        /// <summary>
        /// Active le PI depuis l'autre poste via un code temporaire.
        /// </summary>
        /// <param name="domaineId">Id du domaine PI.</param>
        /// <param name="clefRecuperation"> Clé de récupération envoyée par l'autre poste.</param>
        /// <returns></returns>
        private BusinessResult ActiverPIDepuisCodeTempo(Int32 domaineId, string clefRecuperation)
        {
            // Every failure other than a wrong temporary code is returned with its original
            // violations.
            BusinessResult result = this._gestionnaireChangementPostePFI.ActiverPIDepuisCodeTempo(domaineId, clefRecuperation);
            if (!result.IsSuccess)
            {
                // Traitement des exceptions métiers
                BusinessViolation codeTempoIncorrect = result.Violations.FirstOrDefault(e => e.ErrorKind == COBusinessErrorKinds.Echanges.Plateforme.CodeTemporaireIncorrect);
                // A wrong temporary code is replaced by a new result carrying only a data error
                // with a localisation key, so the caller shows a readable message instead of the
                // platform violation.
                if (codeTempoIncorrect != null)
                {
                    // Starting from a fresh result drops the other violations that came back with
                    // the wrong code.
                    result = new BusinessResult();
                    result.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Utilitaires.ChangementPoste.PiloteRecuperationChangementPoste.CodeTempoIncorrectPI");
                }
            }
            return result;
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Récupèrer un dossier compta depuis l'autre poste.
        /// </summary>
        /// <param name="domaineId"> Id du domaine PI.</param>
        /// <param name="contexte">Le contexte de la récupération.</param>
        /// <returns></returns>
        public BusinessResult Recuperer(Int32 domaineId, ContexteRecuperationChangementPoste contexte)
        {
            // Recovery only activates the PI; any failure is returned in the business result
            // rather than thrown.
            return ActiverPI(domaineId, contexte);
        }
        /// <summary>
        /// EstActif PI
        /// </summary>
        /// <param name="domainId">domainId PI</param>
        /// <returns></returns>
        public BusinessResult<bool> EstActif_AccessPI(int domainId)
        {
            // Tells whether a key exists and is active for this domain, which can be checked
            // before publishing or recovering.
            return this._gestionnaireChangementPostePFI.CleExisteEtActif(domainId);
        }

        #endregion
        #region Construction / Initialisation
        /// <summary>
        /// Constructeur de l'<see cref="PiloteRecuperationChangementPoste"/>.
        /// </summary>
        /// <param name="gestionnaireChangementPostePFI">Service qui facilite l'ouverture et la publication des dossiers compta d'un poste à l'autre.</param>
        public PiloteRecuperationChangementPoste(IGestionnaireChangementPostePI gestionnaireChangementPostePFI) : base(gestionnaireChangementPostePFI) { }
        #endregion
    }
}
