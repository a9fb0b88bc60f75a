using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System.ServiceModel;


namespace Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables
{
    /// <summary>
    /// Contrat WCF du service IInterfaceParametrageLongTreatmentServiceV1
    /// </summary>
    [ServiceContract(Name = "IInterfaceParametrageLongTreatmentServiceV1")]
    [StandardFaults]
    public interface IInterfaceParametrageLongTreatmentServiceV1Dynamic_ForWCF
    {
        /// <summary>
        /// Permet de réaliser l'ensemble des imports bout en bout d'un fichier EDI de type ECR (Ecriture)
        /// Retourne le résultat des imports + ecritures + gestion des écritures à supprimer avant import.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<ImportEcrituresRetourV1> ImporterListeEcritureJournal(ImportJournalParamV1 importParam);

        /// <summary>
        /// Permet d’importer en une seule fois et directement l’ensemble des écritures du fichier EDI
        /// De type ECR (Ecriture)
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<ImportEcrituresRetourV1> ImporterListeEcritureBalance(ImportBalanceParamV1 importParam);

        /// <summary>
        /// Permet de supprimer un lot d’écritures puis de se positionner pour l’import.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<SuppressionEcrituresRetourV1> SupprimerEcrituresSuivantImport(SuppressionEcrituresParamV1 ecritureSuppressionParam);

        /// <summary>
        /// Permet de charger la liste des comptes d'une balance avec gestion de l'ensemble des imports possibles de la balance.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<ImportComptesRetourV1> ImporterListeCompte(ImportComptesParamV1 importationComptesParamV1);
    }
}
