/*
 * Declares the WCF contract for moving accounting movements between accounts. One operation
 * returns a bool for a dossier and a list of movement Guids, two return an int count (one driven
 * by a single ParamVirement, one by a single Mouvement with its Ecriture, a VirmtMvtSurCptOD and a
 * journal dictionary), and one lists EcritureLegerePourVrmt for an account within a period.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.Comptes
{
    using System.ServiceModel;
    [System.ServiceModel.ServiceContractAttribute(Name="IVirementCompteService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IVirementCompteServiceDynamic_ForWCF
    {
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<bool> ControlerExisteVentilationStocksAppros(System.Guid dossierId, System.Collections.Generic.List<System.Guid> listeMouvement);
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<int> VerifierEtVirerMouvements(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.Comptes.ParamVirement paramVirement);
        /// <summary>
        /// dicoJournal sends Journal objects keyed by their Guid along with the call, so the
        /// journals the service needs arrive with the request.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<int> VerifVrmtMvtsParOD(System.Guid dossierId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.Comptes.VirmtMvtSurCptOD virementOD, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Mouvement mvtAVirer, System.Collections.Generic.Dictionary<System.Guid, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Journal> dicoJournal, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Ecriture ecriture);
        /// <summary>
        /// estClasseEcriUnique is an out parameter, which WCF returns in the reply message next to
        /// the BusinessResult; estExtraCptable is a plain flag sent with the dossier, period and
        /// account ids.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.EcritureLegerePourVrmt>> ChargerListeEcritureLegereParCpt(System.Guid dossierId, System.Guid periodeId, System.Guid compteId, bool estExtraCptable, out bool estClasseEcriUnique);
    }
}
