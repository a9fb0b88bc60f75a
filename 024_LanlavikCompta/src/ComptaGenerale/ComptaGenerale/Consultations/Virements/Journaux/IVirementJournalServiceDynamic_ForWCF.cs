/*
 * Declares the WCF contract for moving entries to another journal: a bool check over a set of
 * entry Guids against an entry-class id, and a transfer of EcritureLegerePourVrmt items in one
 * dossier to the journal Guid nouveauJnl that returns an int count.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.Journaux
{
    using System.ServiceModel;
    [System.ServiceModel.ServiceContractAttribute(Name="IVirementJournalService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IVirementJournalServiceDynamic_ForWCF
    {
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<bool> ExisteAutreClasseEcritureSurMvt(int ClasseEcriId, System.Collections.Generic.IEnumerable<System.Guid> listeEcritureId);
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<int> VirerEcritures(System.Guid idDossier, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.EcritureLegerePourVrmt> ecrituresAVirer, System.Guid nouveauJnl);
    }
}
