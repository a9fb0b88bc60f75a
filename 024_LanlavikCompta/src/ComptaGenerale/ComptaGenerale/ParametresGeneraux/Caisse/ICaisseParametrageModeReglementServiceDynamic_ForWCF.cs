/*
 * Declares the WCF contract ICaisseParametrageModeReglementService for ModeReglementCaisse
 * settings. It loads them per dossier and domain, saves additions, changes and removals in one
 * call, checks whether a mode is in use, and copies chosen settings by id to a DossierEtalon.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse
{
    [System.ServiceModel.ServiceContractAttribute(Name = "ICaisseParametrageModeReglementService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface ICaisseParametrageModeReglementServiceDynamic_ForWCF
    {
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ModeReglementCaisse>> ChargerListeParametresModeReglement(System.Guid dossierId, int domaineId);

        /// <summary>
        /// All three lists travel in one call, and each list holds the entries for the action in
        /// its parameter name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult EnregistrerParametresModeReglement(System.Collections.Generic.List<ModeReglementCaisse> listeParametresAAjouter, System.Collections.Generic.List<ModeReglementCaisse> listeParametresAModifier, System.Collections.Generic.List<ModeReglementCaisse> listeParametresASupprimer);

        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<bool> EstModeReglementUtilise(ModeReglementCaisse modeReglement);

        /// <summary>
        /// Settings are picked by their Guid ids, not sent as full objects.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult CopierParametresModeReglement(Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.DossierEtalon dossierEtalonRecepteur, System.Collections.Generic.List<System.Guid> listeParametresId);
    }
}
