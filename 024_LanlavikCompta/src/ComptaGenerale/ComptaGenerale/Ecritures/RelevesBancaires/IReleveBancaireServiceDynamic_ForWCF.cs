using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System.Collections.Generic;
using System.ServiceModel;
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
    /// <summary>
    /// Forme WCF du contrat IReleveBancaireService (ses opérations et celles des contrats dont il hérite), servie par les adaptateurs
    /// </summary>
    [ServiceContract(Name = "IReleveBancaireService")]
    [StandardFaults]
    public interface IReleveBancaireServiceDynamic_ForWCF
    {
        [OperationContract]
        BusinessResult<List<LibelleReleveBancaire>> ChargerListeLibelleOperation(Guid dossierId, Guid operationId);

        [OperationContract]
        BusinessResult<List<OperationReleveBancaire>> ChargerListeOperationReleveBancaireParFiltre(Guid dossierId, OperationReleveBancaireFiltre filtre);

        [OperationContract]
        BusinessResult<RetourOperationReleveBancaire> ChargerListeOperationReleveBancaireAvecCalculSolde(Guid dossierId, Guid? compteSoldeId, OperationReleveBancaireFiltre filtre);

        [OperationContract]
        BusinessResult<List<ReleveBancaire>> DonnerListeReleveBancaireEchangePrest(Guid dossierId, List<Guid> listeReleveBancaireId, NiveauContenuOperationReleveBancaireEchangePrest niveauContenu);

        [OperationContract]
        BusinessResult<Dictionary<Guid, ReleveBancaire>> DonnerDictionnaireReleveBancaireEchangePrest(Guid dossierId, List<Guid> listeReleveBancaireId, NiveauContenuOperationReleveBancaireEchangePrest niveauContenu);

        [OperationContract]
        BusinessResult<Dictionary<Guid, List<Guid>>> ChargerListeLiensOperationEcriture(Guid dossierId, List<Guid> listeOperationId);

        [OperationContract]
        BusinessResult<Dictionary<Guid, InfosLienOperationEcriture>> DonnerDicoInfoLienOperationEcriture(Guid dossierId, Guid exercice1Id, Guid? exercice2Id);

        [OperationContract]
        BusinessResult<IEnumerable<Mouvement>> ChargerListeMouvementEcritureAssocieOperation(Guid dossierId, Guid operationId);

        [OperationContract]
        BusinessResult<Dictionary<Guid, DateTime>> ChargerDicoCompteIdDateDerniereOperationSurPeriode(Guid dossierId, List<Guid> listeCompteId, DateTime dateDebut, DateTime dateFin);

        [OperationContract]
        BusinessResult<decimal> DonnerTauxReconnaissanceExercice(Guid dossierId, OperationReleveBancaireFiltre filtre, List<Guid> idRelevesReconnus);


        [OperationContract]
        BusinessResult<bool> ExisteOperationMiseADispoCollaboratif(Guid dossierId, OperationReleveBancaireFiltre filtre);

        [OperationContract]
        BusinessResult AjouterReleveBancaire(ReleveBancaire releveBancaire);

        [OperationContract]
        BusinessResult AjouterListeReleveBancaire(List<ReleveBancaire> listeReleveBancaire );

        [OperationContract]
        BusinessResult SupprimerLienOperationEcritureCascade(Guid dossierId, Guid operationId, Guid ecritureId);

        [OperationContract]
        BusinessResult SupprimerListeOperationsNonStatic(Guid dossierId,List<Guid> listeIdOperations, bool estHistoriqueARenseigner);

        [OperationContract]
        BusinessResult EpurerOperations(Guid dossierId,OperationReleveBancaireFiltre filtre,bool exercicesClos);

        [OperationContract]
        BusinessResult<bool> ExisteOperationReleveBancaireSupprimee(Guid dossierId, Guid operationId);

        [OperationContract]
        BusinessResult FusionnerOperations(Guid dossierId, Guid compteId, Guid operationCibleId, List<Guid> operationsSourcesIds);

        [OperationContract]
        BusinessResult FusionnerListeOperationReleveBancaire(Guid dossierId, Guid compteId, OperationReleveBancaire operationReleveBancaireCible, List<OperationReleveBancaire> listeOperationReleveBancaireSource);

        [OperationContract]
        BusinessResult EnregistrerOperationsReleveBancaire(Guid dossierId, Guid? compteId, List<OperationReleveBancaire> operationsAjoutees, List<OperationReleveBancaire> operationsModifiees, List<Guid> operationsSupprimees);

        [OperationContract]
        BusinessResult EnregistrerOperationsReleveBancaireSuiteEclatement(Guid dossierId, Guid compteId,
                                                                          int ordreOpAEclater, int incrementElementsSousEclatement,
                                                                          List<OperationReleveBancaire> listeOperationsAjoutees, List<OperationReleveBancaire> listeOperationsModifiees, List<Guid> listeOperationsSupprimees);

        [OperationContract]
        BusinessResult VerifierValidationReleveBancaire(Guid dossierId, Guid compteId);

        [OperationContract]
        BusinessResult AjouterListeEcritureGenereeDepuisReleve(Guid dossierId, List<Ecriture> listeEcriCreees, List<Guid> listeOperationBancaireId, Dictionary<Guid, Guid> dicoOpIdEcriId);

        [OperationContract]
        BusinessResult AjouterOperationsReleveBancaireEcriture(Guid dossierId, Dictionary<Guid, Guid> dicoOperationEcriture);

        [OperationContract]
        BusinessResult<bool> ExisteReleveBancairePourCompteBancaireId(Guid dossierId, Guid CompteBancaireId);

        [OperationContract]
        BusinessResult<Dictionary<string, Guid>> LireListeIdentifiantOperationsDoublonsValidees(IEnumerable<ReleveBancaire> listeReleveBancaire);

        [OperationContract]
        BusinessResult<List<Guid>> ChargerListeCategorieIdOperation(Guid dossierId, DateTime dateDebut, DateTime dateFin);

        [OperationContract]
        BusinessResult<InfosGraphiqueCompteBancaire> ChargerInfosGraphiqueCompteBancaire(Guid dossierId, Guid exerciceId, List<Guid> listeCompteId, DateTime dateDebut, DateTime dateFin,
                                                                                         int tailleNoCompte, bool estSoldeNecessaire);

        [OperationContract]
        BusinessResult IntegrerReleveBancaireEtatEnvoyer();

        [OperationContract]
        BusinessResult<List<Guid>> IntegrerReleveBancaireEtatEnvoyerParDossier(Guid? dossierId);

        [OperationContract]
        BusinessResult<Dictionary<Guid, BusinessResult<Guid>>> GenererEcritures(Guid dossierId, Guid compteId, List<Guid> operations, string codeColla);


        [OperationContract]
        BusinessResult<List<String>> ChargerListeCompteReleveNonValide(Guid dossierId, Guid compteBancaireId);

        [OperationContract]
        BusinessResult MettreAJourCompteReleveNonValide(Guid dossierId, Guid compteBancaireId, Guid compteId);

        [OperationContract]
        BusinessResult<bool> TransfererReleveBancaireDansTampon(ParamTransfertOperation filtre);


        [OperationContract]
        BusinessResult MettreAJourNumeroPieceOperation(Guid dossierId, Dictionary<Guid, string> dicoOperationIdNoPiece);

        [OperationContract]
        BusinessResult<List<OperationReleveBancaire>> IntegrerReleveReconnaissanceAuto1(List<ReleveBancaire> listeReleve);

        [OperationContract]
        BusinessResult EnregistrerOperationsReleveBancaireEtatDateMiseADispoComptable(Guid dossierId, List<Guid> listeOperationId);

        [OperationContract]
        BusinessResult<Dictionary<Guid, List<Guid>>> ChargerListeOperationIdParReleve(Guid dossierId, List<Guid> listeReleveId);

        [OperationContract]
        BusinessResult<List<ParametrageCptReleveBancaire>> DonneListeParametrageCptReleveBancaire(int domaineId, Guid dossierId);

        [OperationContract]
        BusinessResult SupprimeParametrageCptReleveBancaire(List<Guid> id);

        [OperationContract]
        BusinessResult<InfosDernierReleveBancaire> ChargerInformationsDernierReleve(Guid dossierId, Guid compteComptableId);

        [OperationContract]
        BusinessResult ModifierEtatOperations(Guid dossierId, Guid compteComptableId, DateTime dateDebut,
                                              EtatOperationReleveBancaire etatInitial, EtatOperationReleveBancaire etatFinal);

        [System.ServiceModel.OperationContractAttribute(Name = "ChargerAggregatPreferenceValeurContexte")]
        BusinessResult<AggregatPreferenceValeur<CO_PrefReleveBancaire>> ChargerAggregatPreferenceValeur(ContextePreference contexte, Guid idConcept);

        [System.ServiceModel.OperationContractAttribute(Name = "ChargerAggregatPreferenceValeurContexteMasque")]
        BusinessResult<AggregatPreferenceValeur<CO_PrefReleveBancaire>> ChargerAggregatPreferenceValeur(ContextePreference contexte, Guid idConcept, int? idMasque);

        [System.ServiceModel.OperationContractAttribute(Name = "ChargerSynthesePreferenceValeur")]
        BusinessResult<CO_PrefReleveBancaire> ChargerSynthesePreferenceValeur(Guid idConcept);

        [System.ServiceModel.OperationContractAttribute(Name = "ChargerSynthesePreferenceValeurMasque")]
        BusinessResult<CO_PrefReleveBancaire> ChargerSynthesePreferenceValeur(Guid idConcept, int? idMasque);

        [System.ServiceModel.OperationContractAttribute(Name = "ChargerSynthesePreferenceValeurContexte")]
        BusinessResult<CO_PrefReleveBancaire> ChargerSynthesePreferenceValeur(ContextePreference contexte, Guid idConcept);

        [System.ServiceModel.OperationContractAttribute(Name = "ChargerSynthesePreferenceValeurContexteMasque")]
        BusinessResult<CO_PrefReleveBancaire> ChargerSynthesePreferenceValeur(ContextePreference contexte, Guid idConcept, int? idMasque);

        [System.ServiceModel.OperationContractAttribute()]
        BusinessResult EnregistrerPreferenceValeur(ContextePreference contexte, Guid idConcept, CO_PrefReleveBancaire entite);

        [System.ServiceModel.OperationContractAttribute(Name = "EnregistrerPreferenceValeurMasque")]
        BusinessResult EnregistrerPreferenceValeur(ContextePreference contexte, Guid idConcept, int? idMasque, CO_PrefReleveBancaire entite);

        [System.ServiceModel.OperationContractAttribute()]
        BusinessResult<List<PreferenceCompta<TypeSaisiePrefReleveBancaire>>> ChargerListePreferenceCompta(Guid idCategorie);
    }
}
