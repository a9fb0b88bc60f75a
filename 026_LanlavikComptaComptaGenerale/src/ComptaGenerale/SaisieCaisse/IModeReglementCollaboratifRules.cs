using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse
{
    /// <summary>
    /// Business rules on collaborative payment methods. Callers state whether the method is already
    /// in use; these rules do not look that up themselves.
    /// </summary>
    public interface IModeReglementCollaboratifRules
    {
        /// <summary>
        /// Controler de la suppression d'un mode de règlement
        /// </summary>
        /// <param name="estModeReglementUtilise">le mode de réglement est utilise ou non</param>
        /// <param name="modeReglementCollaboratif">le mode de règlement collaboratif</param>
        BusinessResult ControlerSuppressionModeReglement(bool estModeReglementUtilise, ModeReglementCollaboratif modeReglementCollaboratif);

        /// <summary>
        /// Controler de la modification d'un mode de règlement
        /// </summary>
        /// <param name="estModeReglementUtilise">le mode de réglement est utilise ou non</param>
        /// <param name="modeReglementCollaboratif">le mode de règlement collaboratif</param>
        void ControlerModificationModeReglement(bool estModeReglementUtilise, ModeReglementCollaboratif modeReglementCollaboratif);

        /// <summary>
        /// Modifier un mode de règlement par défaut
        /// </summary>
        /// <param name="modeReglementCollaboratif">le mode de règlement collaboratif</param>
        /// <param name="estSupprimable"> si le mode de réglement est supprimable</param>
        void ModificationModeDefautEstSupprimable(ModeReglementCollaboratif modeReglementCollaboratif, bool estSupprimable);

        /// <summary>
        /// Returns a copy of a collaborative payment method with a new id, file and domain. The
        /// caller chooses the target id.
        /// </summary>
        ModeReglementCollaboratif DupliquerModeReglementCollaboratif(ModeReglementCollaboratif modeReglementCollaboratifSource,
                                                                                     System.Guid modeReglementCollaboratifCibleId,
                                                                                      System.Guid dossierCibleId,
                                                                                      int domaineId);
    }
}
