using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages
{
    /// <summary>
    /// Class des règles métiers de l'objet "ModeReglementCollaboratif"
    /// </summary>
    public class ModeReglementCollaboratifRules : IModeReglementCollaboratifRules
    {
        /// <summary>
        /// Contrôle s'il est possible de supprimer un mode de réglement
        /// </summary>
        /// <param name="estModeReglementUtilise">Vrai si le moriregl est utilisé sur des saisies</param>
        /// <param name="modeReglementCollaboratif">Le mode de règlement sur lequel opérer les contrôles</param>
        /// <returns>le résultat du contrôle</returns>
        public BusinessResult ControlerSuppressionModeReglement(bool estModeReglementUtilise, ModeReglementCollaboratif modeReglementCollaboratif)
        {
            // The usage check returns success only when the mode is unused; a used mode gets a
            // second error that names its label.
            var result = ControlerUtilisation(estModeReglementUtilise);
            if (!result.IsSuccess)
            {
                result.AddError(1, ResourceTypes.Default, "Collaboratif.SaisieCaisse.Parametrages.ModeReglementCollaboratif.SuppressionImpossible", modeReglementCollaboratif.Libelle);
                return result;
            }
            return result;
        }

        /// <summary>
        /// Contrôle s'il est possible de modifier un mode de réglement
        /// </summary>
        /// <param name="estModeReglementUtilise">Vrai si le moriregl est utilisé sur des saisies</param>
        /// <param name="modeReglementCollaboratif">Le mode de règlement sur lequel opérer les contrôles</param>
        public void ControlerModificationModeReglement(bool estModeReglementUtilise, ModeReglementCollaboratif modeReglementCollaboratif)
        {
            // A mode already used in entries becomes read-only; an unused one becomes editable
            // again, so this also resets an earlier false.
            modeReglementCollaboratif.EstModifiable = !estModeReglementUtilise;
        }

        /// <summary>
        /// Affecte l'indicateur de suppression possible du mode de règlement
        /// </summary>
        /// <param name="modeReglementCollaboratif">L'objet à modifier.</param>
        /// <param name="estSupprimable">Vrai si le mode de règlement est supprimable</param>
        public void ModificationModeDefautEstSupprimable(ModeReglementCollaboratif modeReglementCollaboratif, bool estSupprimable)
        {
            modeReglementCollaboratif.EstSupprimable = estSupprimable;
        }

        /// <summary>
        /// Contrôle l'utilisation dupliquée d'un objet
        /// </summary>
        /// <param name="estUtilise">Boolean d'utilisation</param>
        /// <returns>le résultat du contrôle</returns>
        private static BusinessResult ControlerUtilisation(bool estUtilise)
        {
            var result = new BusinessResult();

            // Only a used object fails; the message key is shared by every caller of this check.
            if (estUtilise)
            {
                result.AddError(COBusinessErrorKinds.ErreurInattendue, "Collaboratif.SaisieCaisse.Parametrages.ModeReglementCollaboratif.ControlerUtilisation");
            }

            return result;
        }

        /// <summary>
        /// Copies a mode into a target file under the caller-given Id and domain, keeping the
        /// source's flags and IdFonctionnel.
        /// </summary>
        public ModeReglementCollaboratif DupliquerModeReglementCollaboratif(ModeReglementCollaboratif modeReglementCollaboratifSource, Guid modeReglementCollaboratifCibleId, Guid dossierCibleId, int domaineId)
            => new ModeReglementCollaboratif
            {
                DomaineId = domaineId,
                DossierId = dossierCibleId,
                Id = modeReglementCollaboratifCibleId,
                DeviseCurrencyId = modeReglementCollaboratifSource.DeviseCurrencyId,
                TypeReglementId = modeReglementCollaboratifSource.TypeReglementId,
                EstDeviseParDefaut = modeReglementCollaboratifSource.EstDeviseParDefaut,
                EstModifiable = modeReglementCollaboratifSource.EstModifiable,
                EstSupprimable = modeReglementCollaboratifSource.EstSupprimable,
                Libelle = modeReglementCollaboratifSource.Libelle,
                NbReglement = modeReglementCollaboratifSource.NbReglement,
                IdFonctionnel = modeReglementCollaboratifSource.IdFonctionnel
            };
    }
}
