using System;
using System.ServiceModel;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.IntegrationEcriture;
using Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.PublicationParametrage;
using Lanlavik.Compta.ComptaGenerale.Echanges.ElreNex.PublicationParametrage;
using Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.ConnaissanceHistorique;
using Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Utilisateur;
using Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Domaine;
using Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.TransfertFactures;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    /// <summary>
    /// Four of the calculation operations below share their first nine parameters, from dossierId
    /// to preferenceContrat, in the same order. The etalon id is named etalonEmpruntContratId in
    /// three of them and idEtalonEmpruntContrat in ObtenirDonneeCloturePourEdition, and WCF uses
    /// parameter names as message element names.
    /// </summary>
    [System.ServiceModel.ServiceContract(Name = "IContratCalculChargesService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute]
    public interface IContratCalculChargesServiceDynamic_ForWCF
    {
        /// <summary>
        /// Only a BusinessResult comes back, so the caller learns whether the run succeeded but
        /// receives none of the computed amounts from this call; dateDebut and dateFin are passed
        /// in addition to idExercice.
        /// </summary>
        [System.ServiceModel.OperationContract]
        Lanlavik.Data.BusinessResult CalculerChargesNEtReportNPlus1PourCloture(System.Guid dossierId, System.Guid idExercice, System.Nullable<int> domaineIdEtalon, System.Guid etalonEmpruntContratId, string typeDossier, bool dossierGereTVA, int nbDecimalesArrondiMontant, int tailleCompte, Lanlavik.Compta.ComptaGenerale.Contrat.Preferences.CO_PrefContrat preferenceContrat, System.DateTime dateDebut, System.DateTime dateFin);
        
        /// <summary>
        /// The returned list, listeMetier and br travel in the same reply message, so one round
        /// trip yields the lines, the contracts and the outcome; if the call ends in a fault the
        /// proxy throws and none of the three should be read.
        /// </summary>
        [System.ServiceModel.OperationContract]
        System.Collections.Generic.List<LigneClotureContrat> ObtenirDonneeCloturePourEdition(System.Guid dossierId, System.Guid idExercice, System.Nullable<int> domaineIdEtalon, System.Guid idEtalonEmpruntContrat, string typeDossier, bool dossierGereTVA, int nbDecimalesArrondiMontant, int tailleCompte, Lanlavik.Compta.ComptaGenerale.Contrat.Preferences.CO_PrefContrat preferenceContrat, FiltresConsultationContrat filtre, out System.Collections.Generic.List<Contrat> listeMetier, out Lanlavik.Data.BusinessResult br);
        
        /// <summary>
        /// Both date lists are List rather than HashSet, so order and any repeated date are sent
        /// exactly as the caller built them; unlike the neighbouring edition operations, no filter
        /// is taken.
        /// </summary>
        [System.ServiceModel.OperationContract]
        System.Collections.Generic.List<EditionContratSimulation> CalculerChargesEditionSimulation(System.Guid dossierId, System.Guid idExercice, System.Nullable<int> domaineIdEtalon, System.Guid etalonEmpruntContratId, string typeDossier, bool dossierGereTVA, int nbDecimalesArrondiMontant, int tailleCompte, Lanlavik.Compta.ComptaGenerale.Contrat.Preferences.CO_PrefContrat preferenceContrat, System.Collections.Generic.List<System.DateTime> listeDatesDebutExercices, System.Collections.Generic.List<System.DateTime> listesDatesDebutAnterieures, out Lanlavik.Data.BusinessResult br);
        
        /// <summary>
        /// A void operation without IsOneWay still waits for a reply; that reply carries the four
        /// out values, so contracts, cumulative calculations, closing info and br arrive together.
        /// </summary>
        [System.ServiceModel.OperationContract]
        void CalculerChargesEdition(System.Guid dossierId, System.Guid idExercice, System.Nullable<int> domaineIdEtalon, System.Guid etalonEmpruntContratId, string typeDossier, bool dossierGereTVA, int nbDecimalesArrondiMontant, int tailleCompte, Lanlavik.Compta.ComptaGenerale.Contrat.Preferences.CO_PrefContrat preferenceContrat, FiltresConsultationContrat filtre, out System.Collections.Generic.List<Contrat> listeMetier, out System.Collections.Generic.List<CalculContrat> listeCumuls, out System.Collections.Generic.List<InfoClotureContrat> listeInfoCloture, out Lanlavik.Data.BusinessResult br);
        
        /// <summary>
        /// All inputs arrive as lists instead of being loaded by id, and the service works on
        /// deserialized copies: edits it makes to infoClotureContratIn never reach the caller's
        /// objects, which is why the updated closing info must be taken from infoClotureContratOut.
        /// estDossierReelSimplifie is declared after the out parameter but is still an input.
        /// </summary>
        [System.ServiceModel.OperationContract]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<LigneClotureContrat>> CalculerChargesContrat(System.Guid dossierId, bool dossierGereTVA, int nbDecimalesArrondiMontant, int tailleCompte, Lanlavik.Compta.ComptaGenerale.Contrat.Preferences.CO_PrefContrat preferenceContrat, System.DateTime dateDebutExo, System.DateTime dateFinExo, System.Collections.Generic.List<Contrat> listeContrat, System.Collections.Generic.List<CalculContrat> listeCalculContrat, System.Collections.Generic.List<CompteContrat> listeCompteContrat, System.Collections.Generic.List<InfoClotureContrat> infoClotureContratIn, out System.Collections.Generic.List<InfoClotureContrat> infoClotureContratOut, bool estDossierReelSimplifie);
        
        /// <summary>
        /// Answers for one dossier at dateReference; the bool and br come back in the same reply.
        /// </summary>
        [System.ServiceModel.OperationContract]
        bool VerifierPresenceVisaModule(System.Guid dossierId, System.DateTime dateReference, out Lanlavik.Data.BusinessResult br);
        
        /// <summary>
        /// Wraps the bool inside BusinessResult&lt;bool&gt; rather than pairing a bool with an out
        /// BusinessResult as VerifierPresenceVisaModule does, so callers of this contract must
        /// handle both styles.
        /// </summary>
        [System.ServiceModel.OperationContract]
        Lanlavik.Data.BusinessResult<bool> EstCalculCcaCapPreLoyerSeulement(System.Guid dossierId);
    }
    
    /// <summary>
    /// Groups loading, saving, deletion, numbering lookups and contract preferences. Several C#
    /// overloads share a method name here, and because WCF needs each operation name to be unique
    /// within a contract, every overload after the first carries an explicit Name; changing one of
    /// those names breaks callers that bind to the old one.
    /// </summary>
    [System.ServiceModel.ServiceContract(Name = "IContratService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute]
    public interface IContratServiceDynamic_ForWCF
    {
        [System.ServiceModel.OperationContract]
        Contrat ChargerContrat(System.Guid idContrat, EnumCriteresEtendueContrat criteresEtendue, System.Guid dossierId, System.Nullable<System.Guid> idExercice, out Lanlavik.Data.BusinessResult businessResult);
        
        /// <summary>
        /// Same CLR name as ChargerContrat above, exposed as ChargerContratAvecVisa; it returns the
        /// contract through an out parameter and adds the visa alongside it.
        /// </summary>
        [System.ServiceModel.OperationContract(Name = "ChargerContratAvecVisa")]
        void ChargerContrat(System.Guid idContrat, EnumCriteresEtendueContrat criteresEtendue, System.Guid dossierId, System.Nullable<System.Guid> idExercice, out Contrat contrat, out Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaEntite visa, out Lanlavik.Data.BusinessResult businessResult);
        
        /// <summary>
        /// Looks the contract up by its number and an account number string within one dossier and
        /// exercise instead of by Guid; here idExercice is required, whereas ChargerContrat accepts
        /// null.
        /// </summary>
        [System.ServiceModel.OperationContract]
        Contrat ChargerContratSuivantNumeroCompteComptableIndividualise(System.Guid dossierId, System.Guid idExercice, string numeroContrat, string numeroCompteComptable, EnumCriteresEtendueContrat criteresEtendue, out Lanlavik.Data.BusinessResult businessResult);
        
        [System.ServiceModel.OperationContract]
        System.Collections.Generic.List<Contrat> ChargerListeContrat(System.Guid dossierId, System.Nullable<System.Guid> idExercice, EnumCriteresEtendueContrat criteresEtendue, out Lanlavik.Data.BusinessResult businessResult);
        
        /// <summary>
        /// Takes a nullable dateDeclaration and no criteresEtendue, unlike the other list loads of
        /// this contract.
        /// </summary>
        [System.ServiceModel.OperationContract]
        System.Collections.Generic.List<Contrat> ChargerInformationsVehiculesSoumisTVS(System.Guid dossierId, System.Nullable<System.DateTime> dateDeclaration, out Lanlavik.Data.BusinessResult br);
        
        [System.ServiceModel.OperationContract]
        System.Collections.Generic.List<Contrat> ChargerListeVehicule(System.Guid dossierId, EnumCriteresEtendueContrat criteresEtendue, out Lanlavik.Data.BusinessResult businessResult);
        
        /// <summary>
        /// The ids arrive as a HashSet, so a given Guid can be sent at most once; dossier and
        /// exercise are both required here.
        /// </summary>
        [System.ServiceModel.OperationContract]
        System.Collections.Generic.List<Contrat> ChargerListeContratCompletSelonListeUid(System.Collections.Generic.HashSet<System.Guid> listIdContrat, EnumCriteresEtendueContrat criteresEtendue, System.Guid dossierId, System.Guid idExercice, out Lanlavik.Data.BusinessResult businessResult);
        
        /// <summary>
        /// Saves the whole list and reports through a single businessResult, so a failure cannot be
        /// traced to one contract from this output alone.
        /// </summary>
        [System.ServiceModel.OperationContract]
        void EnregistrerContrats(System.Collections.Generic.List<Contrat> contrats, System.Nullable<System.Guid> idExercice, EnumCriteresEtendueContrat criteresEtendue, out Lanlavik.Data.BusinessResult businessResult);
        
        /// <summary>
        /// Unlike EnregistrerContrats, outcomes come back as a Dictionary keyed by Guid, giving one
        /// BusinessResult per key instead of one for the batch; closing info records are sent in
        /// the same call.
        /// </summary>
        [System.ServiceModel.OperationContract]
        void EnregistrerContratsImport(System.Collections.Generic.List<Contrat> contrats, System.Collections.Generic.List<InfoClotureContrat> infoClotureContrats, out System.Collections.Generic.Dictionary<System.Guid, Lanlavik.Data.BusinessResult> listeBr);
        
        /// <summary>
        /// First EnregistrerContrat overload, exposed as EnregistrerContrat1; it returns no
        /// contract, so values the service assigns while saving are not visible to the caller.
        /// </summary>
        [System.ServiceModel.OperationContract(Name = "EnregistrerContrat1")]
        void EnregistrerContrat(Contrat contrat, System.Nullable<System.Guid> idExercice, EnumCriteresEtendueContrat criteresEtendue, out Lanlavik.Data.BusinessResult businessResult);
        
        /// <summary>
        /// Exposed as EnregistrerContrat2; the caller's contrat is serialized and never updated in
        /// place, so anything the service changes is available only through contratOut.
        /// </summary>
        [System.ServiceModel.OperationContract(Name = "EnregistrerContrat2")]
        void EnregistrerContrat(Contrat contrat, System.Nullable<System.Guid> idExercice, EnumCriteresEtendueContrat criteresEtendue, out Contrat contratOut, out Lanlavik.Data.BusinessResult businessResult);
        
        /// <summary>
        /// The operation name on the wire is EC3, not the method name; unlike both
        /// EnregistrerContrat overloads, idExercice is a plain Guid and cannot be null.
        /// </summary>
        [System.ServiceModel.OperationContract(Name = "EC3")]
        void EnregistrerContratAvecRetourDatesModifs(Contrat contrat, System.Guid idExercice, EnumCriteresEtendueContrat criteresEtendue, out Contrat contratOut, out Lanlavik.Data.BusinessResult businessResult);
        
        /// <summary>
        /// Deletion needs dossierId as well as idContrat.
        /// </summary>
        [System.ServiceModel.OperationContract]
        void SupprimerContrat(System.Guid dossierId, System.Guid idContrat, out Lanlavik.Data.BusinessResult businessResult);
        
        [System.ServiceModel.OperationContract]
        System.Nullable<System.Guid> VerifierUniciteNumeroContrat(System.Guid dossierId, string numero, out Lanlavik.Data.BusinessResult businessResult);
        
        [System.ServiceModel.OperationContract]
        bool EstCompteContratLieAContrat(System.Guid idCompteContrat, System.Guid dossierId, out Lanlavik.Data.BusinessResult businessResult);
        
        [System.ServiceModel.OperationContract]
        System.Collections.Generic.List<EtablissementPourListe> ObtenirListeEtablissements(System.Guid dossierId, out Lanlavik.Data.BusinessResult br);
        
        /// <summary>
        /// Returns a nullable int, so null can come back; ObtenirProchainNumeroOrdreContrat below
        /// returns a plain int, which always holds a number when no fault occurs.
        /// </summary>
        [System.ServiceModel.OperationContract]
        System.Nullable<int> ObtenirDernierNumeroOrdreContrat(System.Guid dossierId, System.Guid idCompteContrat, out Lanlavik.Data.BusinessResult br);
        
        [System.ServiceModel.OperationContract]
        int ObtenirProchainNumeroOrdreContrat(System.Guid dossierId, System.Guid idCompteContrat, out Lanlavik.Data.BusinessResult br);
        
        /// <summary>
        /// Nullable return, here and in the next operation: callers must treat null as a possible
        /// answer alongside br.
        /// </summary>
        [System.ServiceModel.OperationContract]
        System.Nullable<System.DateTime> ObtenirDatePremierContrat(System.Guid dossierId, out Lanlavik.Data.BusinessResult br);
        
        [System.ServiceModel.OperationContract]
        System.Nullable<System.DateTime> ObtenirDerniereDateFactureComptabilisee(System.Guid idContrat, System.Guid dossierId, out Lanlavik.Data.BusinessResult br);
        
        /// <summary>
        /// The contract ids are a HashSet, so duplicates cannot be sent; dateReference travels
        /// alongside the exercise id.
        /// </summary>
        [System.ServiceModel.OperationContract]
        void ModifierStatutEcheancesContrats(System.Guid dossierId, System.Guid idExercice, System.Collections.Generic.HashSet<System.Guid> listeIdContrat, System.DateTime dateReference, out Lanlavik.Data.BusinessResult businessResult);
        
        /// <summary>
        /// Parameter names become element names in the WCF message, so DateDebut and DateFin keep
        /// their capitals; renaming them to match the style elsewhere would change what the other
        /// side expects.
        /// </summary>
        [System.ServiceModel.OperationContract]
        void AnnulerComptabilisationAutomatiqueEcheancesContrats(System.Guid dossierId, System.DateTime DateDebut, System.DateTime DateFin, out Lanlavik.Data.BusinessResult businessResult);
        
        /// <summary>
        /// Both ChargerAggregatPreferenceValeur overloads carry explicit names; the Masque variant
        /// adds a nullable idMasque, which may be sent as null.
        /// </summary>
        [System.ServiceModel.OperationContract(Name = "ChargerAggregatPreferenceValeurContexte")]
        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<Lanlavik.Compta.ComptaGenerale.Contrat.Preferences.CO_PrefContrat>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept);
        
        [System.ServiceModel.OperationContract(Name = "ChargerAggregatPreferenceValeurContexteMasque")]
        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<Lanlavik.Compta.ComptaGenerale.Contrat.Preferences.CO_PrefContrat>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque);
        
        /// <summary>
        /// The four ChargerSynthesePreferenceValeur overloads get names built from which optional
        /// inputs they take: neither gives ChargerSynthesePreferenceValeur, idMasque alone adds
        /// Masque, a ContextePreference alone adds Contexte, and both add ContexteMasque.
        /// </summary>
        [System.ServiceModel.OperationContract(Name = "ChargerSynthesePreferenceValeur")]
        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Contrat.Preferences.CO_PrefContrat> ChargerSynthesePreferenceValeur(System.Guid idConcept);
        
        [System.ServiceModel.OperationContract(Name = "ChargerSynthesePreferenceValeurMasque")]
        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Contrat.Preferences.CO_PrefContrat> ChargerSynthesePreferenceValeur(System.Guid idConcept, System.Nullable<int> idMasque);
        
        [System.ServiceModel.OperationContract(Name = "ChargerSynthesePreferenceValeurContexte")]
        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Contrat.Preferences.CO_PrefContrat> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept);
        
        [System.ServiceModel.OperationContract(Name = "ChargerSynthesePreferenceValeurContexteMasque")]
        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Contrat.Preferences.CO_PrefContrat> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque);
        
        /// <summary>
        /// This overload keeps the default operation name EnregistrerPreferenceValeur, which is why
        /// the one below must be exposed as EnregistrerPreferenceValeurMasque.
        /// </summary>
        [System.ServiceModel.OperationContract]
        Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, Lanlavik.Compta.ComptaGenerale.Contrat.Preferences.CO_PrefContrat entite);
        
        [System.ServiceModel.OperationContract(Name = "EnregistrerPreferenceValeurMasque")]
        Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque, Lanlavik.Compta.ComptaGenerale.Contrat.Preferences.CO_PrefContrat entite);
        
        /// <summary>
        /// Returns PreferenceCompta&lt;PrefContrat&gt;, a different type argument from the
        /// CO_PrefContrat used by the other preference operations.
        /// </summary>
        [System.ServiceModel.OperationContract]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCompta<Lanlavik.Compta.ComptaGenerale.Contrat.Preferences.PrefContrat>>> ChargerListePreferenceCompta(System.Guid idCategorie);
    }
    
    /// <summary>
    /// Single-operation contract: saves one InfoClotureContrat and reports only through
    /// businessResult.
    /// </summary>
    [System.ServiceModel.ServiceContract(Name = "IInfoClotureContratService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute]
    public interface IInfoClotureContratServiceDynamic_ForWCF
    {
        [System.ServiceModel.OperationContract]
        void EnregistrerInfoClotureContrat(InfoClotureContrat infoClotureContrat, out Lanlavik.Data.BusinessResult businessResult);
    }
    
    /// <summary>
    /// Radicals here are scoped by a nullable domaineId and idEtalon rather than by dossier, unlike
    /// IRadicalContratService below.
    /// </summary>
    [System.ServiceModel.ServiceContract(Name = "IRadicalContratEtalonService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute]
    public interface IRadicalContratEtalonServiceDynamic_ForWCF
    {
        /// <summary>
        /// Differs in shape from ChargerListeRadicalContratEtalon only by the extra out bool
        /// radicauxSupprimes, returned in the same reply as the list.
        /// </summary>
        [System.ServiceModel.OperationContract]
        System.Collections.Generic.List<RadicalContratEtalon> ChargerListeRadicalContratEtalonAvecSuppressionRadicauxMauvaisTypeDossier(EnumCriteresEtendueRadicalContratEtalon criteresEtendue, System.Nullable<int> domaineId, System.Guid idEtalon, out bool radicauxSupprimes, out Lanlavik.Data.BusinessResult businessResult);
        
        [System.ServiceModel.OperationContract]
        System.Collections.Generic.List<RadicalContratEtalon> ChargerListeRadicalContratEtalon(EnumCriteresEtendueRadicalContratEtalon criteresEtendue, System.Nullable<int> domaineId, System.Guid idEtalon, out Lanlavik.Data.BusinessResult businessResult);
        
        /// <summary>
        /// Returns the saved RadicalContratEtalon as a new object; the instance the caller sent is
        /// not updated.
        /// </summary>
        [System.ServiceModel.OperationContract]
        RadicalContratEtalon EnregistrerRadicalContratEtalon(RadicalContratEtalon radicalContratEtalon, EnumCriteresEtendueRadicalContratEtalon criteresEtendue, out Lanlavik.Data.BusinessResult businessResult);
        
        /// <summary>
        /// Deletion takes a dossierId besides the radical id, as SupprimerRadicalContrat does;
        /// SupprimerRadicalContratStandard takes the id alone.
        /// </summary>
        [System.ServiceModel.OperationContract]
        void SupprimerRadicalContratEtalon(System.Guid idRadicalContratEtalon, System.Guid dossierId, out Lanlavik.Data.BusinessResult businessResult);
    }
    
    [System.ServiceModel.ServiceContract(Name = "IRadicalContratService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute]
    public interface IRadicalContratServiceDynamic_ForWCF
    {
        /// <summary>
        /// Takes typeDossier in addition to dossierId and, like the etalon version, returns an out
        /// bool radicauxSupprimes next to the list.
        /// </summary>
        [System.ServiceModel.OperationContract]
        System.Collections.Generic.List<RadicalContrat> ChargerListeRadicalContratAvecSuppressionRadicauxMauvaisTypeDossier(EnumCriteresEtendueRadicalContrat criteresEtendue, System.Guid dossierId, string typeDossier, out bool radicauxSupprimes, out Lanlavik.Data.BusinessResult businessResult);
        
        [System.ServiceModel.OperationContract]
        System.Collections.Generic.List<RadicalContrat> ChargerListeRadicalContrat(EnumCriteresEtendueRadicalContrat criteresEtendue, System.Guid dossierId, out Lanlavik.Data.BusinessResult businessResult);
        
        [System.ServiceModel.OperationContract]
        RadicalContrat EnregistrerRadicalContrat(RadicalContrat radicalContrat, EnumCriteresEtendueRadicalContrat criteresEtendue, out Lanlavik.Data.BusinessResult businessResult);
        
        [System.ServiceModel.OperationContract]
        void SupprimerRadicalContrat(System.Guid idRadicalContrat, System.Guid dossierId, out Lanlavik.Data.BusinessResult businessResult);
    }
    
    [System.ServiceModel.ServiceContract(Name = "IRadicalContratStandardService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute]
    public interface IRadicalContratStandardServiceDynamic_ForWCF
    {
        /// <summary>
        /// Standard radicals are selected by typeDossier only; no dossier id is passed.
        /// </summary>
        [System.ServiceModel.OperationContract]
        System.Collections.Generic.List<RadicalContratStandard> ChargerListeRadicalContratStandard(string typeDossier, out Lanlavik.Data.BusinessResult businessResult);
        
        [System.ServiceModel.OperationContract]
        RadicalContratStandard EnregistrerRadicalContratStandard(RadicalContratStandard radicalContratStandard, out Lanlavik.Data.BusinessResult businessResult);
        
        [System.ServiceModel.OperationContract]
        void SupprimerRadicalContratStandard(System.Guid idRadicalContratStandard, out Lanlavik.Data.BusinessResult businessResult);
    }
    
    [System.ServiceModel.ServiceContract(Name = "ITransfertEcritureContratService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute]
    public interface ITransfertEcritureContratServiceDynamic_ForWCF
    {
        /// <summary>
        /// Returns a bool and an out businessResult in one reply.
        /// </summary>
        [System.ServiceModel.OperationContract]
        bool ObtenirPresenceContratSimulation(System.Guid dossierId, out Lanlavik.Data.BusinessResult businessResult);
        
        /// <summary>
        /// Each journal string travels with its own bool switch, with several simulation flags next
        /// to them, all positional; swapping two bool arguments still compiles, so callers must
        /// match names with care. tailleNoCompte is a short while the calculation contract takes
        /// int tailleCompte, so a caller must cast, and values above 32767 do not fit.
        /// </summary>
        [System.ServiceModel.OperationContract]
        Lanlavik.Data.BusinessResult<int> TransfererEcritures(System.Guid dossierId, System.Guid idExercice, System.Nullable<int> domaineIdEtalon, System.Guid etalonEmpruntContratId, string typeDossier, bool dossierGereTva, int nbDecimales, short tailleNoCompte, string codeColla, System.DateTime dateDeb, System.DateTime dateFin, bool estSimulation, bool odClotureActif, string odClotureJournal, bool odClotureSimulation, bool ecrLoyerActif, string ecrLoyerJournal, bool odRetraitementActif, string odRetraitementJournal, bool odRetraitementSimulation);
        
        /// <summary>
        /// Unlike TransfererEcritures, the Emprunt data is not loaded by id: the Emprunt list,
        /// their closing charge info and computed data are sent as three lists in the request, so
        /// the message grows with the number of items.
        /// </summary>
        [System.ServiceModel.OperationContract]
        Lanlavik.Data.BusinessResult<int> TransfererEcrituresEmprunts(System.Guid dossierId, System.Guid etalonId, System.Nullable<int> domaineEtalonId, string typeDossier, string codeColla, System.DateTime dateDebut, System.DateTime dateFin, short tailleNoCompte, int nbDecimales, bool odClotureActif, bool gererClotureEntreprise, string odClotureJournal, bool gererClotureAssocie, string odClotureJournalAssocie, bool odClotureSimulation, bool odClotureInteretsRetard, bool odClotureCapitalNonRembourse, bool odRemboursementActif, bool gererRemboursementEntreprise, string odRemboursementJournal, bool gererRemboursementAssocie, string odRemboursementJournalAssocie, bool odRemboursementSimulation, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt> listeEmprunt, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.InfoChargeClotureEmprunt> listeInfoClotureEmprunt, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.DonneesCalculeesEmpruntConsultationEmprunt> listeDonneesCalculeesEmprunt);
    }
    
    /// <summary>
    /// Works on two visa types: VisaEntite, loaded by an entity id, and VisaModule, loaded by
    /// dossier and date.
    /// </summary>
    [System.ServiceModel.ServiceContract(Name = "IVisaContratService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute]
    public interface IVisaContratServiceDynamic_ForWCF
    {
        /// <summary>
        /// Loads by idEntite and dateReference; ChargerDernierVisaContrat below drops the date.
        /// </summary>
        [System.ServiceModel.OperationContract]
        Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaEntite ChargerVisaContrat(System.Guid idEntite, System.DateTime dateReference, System.Guid dossierId, out Lanlavik.Data.BusinessResult businessResult);
        
        [System.ServiceModel.OperationContract]
        Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaEntite ChargerDernierVisaContrat(System.Guid idEntite, System.Guid dossierId, out Lanlavik.Data.BusinessResult businessResult);
        
        /// <summary>
        /// Sends the contracts together with one visaTravail and returns a list of VisaEntite.
        /// </summary>
        [System.ServiceModel.OperationContract]
        System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaEntite> EnregistrerListeVisaContrat(System.Collections.Generic.List<Contrat> listContrat, Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaEntite visaTravail, out Lanlavik.Data.BusinessResult businessResult);
        
        /// <summary>
        /// The saved VisaModule comes back as the return value rather than through the visaModule
        /// argument, which the service cannot update in place.
        /// </summary>
        [System.ServiceModel.OperationContract]
        Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaModule EnregistrerVisaModuleContrat(System.Collections.Generic.List<Contrat> listContrat, System.Collections.Generic.IEnumerable<InfoClotureContrat> listInfoClotureContrat, Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaModule visaModule, out Lanlavik.Data.BusinessResult businessResult);
        
        /// <summary>
        /// Saves the VisaModule alone, without contracts or closing info.
        /// </summary>
        [System.ServiceModel.OperationContract]
        void EnregistrerVisaModuleSeulContrat(Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaModule visa, out Lanlavik.Data.BusinessResult businessResult);
        
        [System.ServiceModel.OperationContract]
        Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaModule ChargerVisaModuleContrat(System.DateTime dateReference, System.Guid dossierId, out Lanlavik.Data.BusinessResult businessResult);
        
        [System.ServiceModel.OperationContract]
        Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaEntite EnregistrerVisaContrat(Contrat contrat, Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaEntite visaTravail, out Lanlavik.Data.BusinessResult businessResult);
        
        [System.ServiceModel.OperationContract]
        Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaModule ChargerDernierVisaModule(System.Guid dossierId, out Lanlavik.Data.BusinessResult businessResult);
        
        /// <summary>
        /// Returns a bool together with businessResult.
        /// </summary>
        [System.ServiceModel.OperationContract]
        bool AnnulerVisaContrat(Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaEntite visaContrat, out Lanlavik.Data.BusinessResult businessResult);
        
        /// <summary>
        /// Takes only dossierId and returns its outcome directly, with no out parameter.
        /// </summary>
        [System.ServiceModel.OperationContract]
        Lanlavik.Data.BusinessResult AnnulerTousLesVisaModuleContrat(System.Guid dossierId);
        
        [System.ServiceModel.OperationContract]
        void EnregistrerCommentaireVisaModuleContrat(Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaModule visaModule, out Lanlavik.Data.BusinessResult businessResult);
    }
}
namespace Lanlavik.Compta.ComptaGenerale.Echanges {
    
    [System.ServiceModel.ServiceContract(Name = "IParamPublicationFichierService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute]
    public interface IParamPublicationFichierServiceDynamic_ForWCF
    {
        /// <summary>
        /// Looks one entry up by its string code; the list variant below takes no argument.
        /// </summary>
        [System.ServiceModel.OperationContract]
        Lanlavik.Data.BusinessResult<ParamPublicationFichier> ChargerParamPublicationFichier(string code);
        
        [System.ServiceModel.OperationContract]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ParamPublicationFichier>> ChargerListeParamPublicationFichier();
        
        /// <summary>
        /// Additions, modifications and deletions are sent as three separate lists in one request
        /// and answered with one BusinessResult for all three.
        /// </summary>
        [System.ServiceModel.OperationContract]
        Lanlavik.Data.BusinessResult EnregistrerListeParamPublicationFichier(System.Collections.Generic.List<ParamPublicationFichier> elementsAjoutes, System.Collections.Generic.List<ParamPublicationFichier> elementsModifies, System.Collections.Generic.List<ParamPublicationFichier> elementsSupprimes);
    }
    
    [System.ServiceModel.ServiceContract(Name = "IPublicationFichierService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute]
    public interface IPublicationFichierServiceDynamic_ForWCF
    {
        /// <summary>
        /// Only a code and two user strings are sent; the result is a plain BusinessResult.
        /// </summary>
        [System.ServiceModel.OperationContract]
        Lanlavik.Data.BusinessResult Publier(string codeParametrage, string userLogin, string userCryptedPassword);
    }
}
namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.ConnaissanceHistorique {
    
    [System.ServiceModel.ServiceContract(Name = "IConnaissanceHistoriqueOneWayService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute]
    public interface IConnaissanceHistoriqueOneWayServiceDynamic_ForWCF
    {
        /// <summary>
        /// IsOneWay means the client gets no reply: no return value, no out parameters, and a fault
        /// raised in the service does not reach the caller. The oneWayProcessId Guid is sent with
        /// the call.
        /// </summary>
        [System.ServiceModel.OperationContract(IsOneWay = true)]
        void EnvoyerConnaissanceHistoriqueVersElreNex(int domaineId, System.Guid oneWayProcessId, ElreNexPublicationParamConnaissanceHistorique elreNexPublicationParam);
    }
    
    [System.ServiceModel.ServiceContract(Name = "IConnaissanceHistoriqueService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute]
    public interface IConnaissanceHistoriqueServiceDynamic_ForWCF
    {
        /// <summary>
        /// Takes the same parameter type as the one-way operation above but answers with a
        /// BusinessResult&lt;string&gt;.
        /// </summary>
        [System.ServiceModel.OperationContract]
        Lanlavik.Data.BusinessResult<string> CompleterParametrageAvecEtatPublicationEtPreference(ElreNexPublicationParamConnaissanceHistorique parametres);
        
        /// <summary>
        /// Returns a ValueTuple whose first item is an EtatSynchroHistoriqueVersAmi value and
        /// second a string, both inside the BusinessResult.
        /// </summary>
        [System.ServiceModel.OperationContract]
        Lanlavik.Data.BusinessResult<System.ValueTuple<Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Enumerations.EtatSynchroHistoriqueVersAmi, string>> TraiterPublicationSelonEtat(ElreNexPublicationParamConnaissanceHistorique parametres);
        
        /// <summary>
        /// ExtraireDonnees returns an EnvoyerConnaissanceDto, the type Envoyer takes, so a caller
        /// can pass the extracted result straight to Envoyer.
        /// </summary>
        [System.ServiceModel.OperationContract]
        Lanlavik.Data.BusinessResult<EnvoyerConnaissanceDto> ExtraireDonnees(System.Guid dossierId);
        
        [System.ServiceModel.OperationContract]
        Lanlavik.Data.BusinessResult<string> Envoyer(EnvoyerConnaissanceDto envoyerConnaissanceDto);
    }
}
namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Domaine {
    
    [System.ServiceModel.ServiceContract(Name = "IDomaineService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute]
    public interface IDomaineServiceDynamic_ForWCF
    {
        /// <summary>
        /// CreerDomaine takes the same InfosDomaine type that ObtenirInfosDomaine returns, plus a
        /// rapportId Guid.
        /// </summary>
        [System.ServiceModel.OperationContract]
        Lanlavik.Data.BusinessResult CreerDomaine(InfosDomaine infosDomaine, System.Guid rapportId);
        
        [System.ServiceModel.OperationContract]
        Lanlavik.Data.BusinessResult<InfosDomaine> ObtenirInfosDomaine();
        
        /// <summary>
        /// Single bool argument, result reported through a plain BusinessResult.
        /// </summary>
        [System.ServiceModel.OperationContract]
        Lanlavik.Data.BusinessResult ActiverPfdDomaine(bool pfd);
    }
}
namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.IntegrationEcriture {
    
    [System.ServiceModel.ServiceContract(Name = "IElreNexIntegrationDEXService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute]
    public interface IElreNexIntegrationDEXServiceDynamic_ForWCF
    {
        /// <summary>
        /// Only the path string to the file is sent, not its content, together with the full
        /// Dossier object and a transaction Guid.
        /// </summary>
        [System.ServiceModel.OperationContract]
        Lanlavik.Data.BusinessResult<ElreNexRetourIntegrationDEX> IntegrerFichierDEX(System.Guid idTraitementTransaction, Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier dossier, string cheminFichierDex);
    }
    
    [System.ServiceModel.ServiceContract(Name = "IElreNexManagerService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute]
    public interface IElreNexManagerServiceDynamic_ForWCF
    {
        /// <summary>
        /// One-way: the caller continues without waiting and receives no result or fault for this
        /// call.
        /// </summary>
        [System.ServiceModel.OperationContract(IsOneWay = true)]
        void Actualiser(bool estDownloadEnable, Lanlavik.Progiciel.Data.Domain.AuthenticationResult authenticateResult);
    }
}
namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.PublicationParametrage {
    
    [System.ServiceModel.ServiceContract(Name = "IElreNexActivationDossierService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute]
    public interface IElreNexActivationDossierServiceDynamic_ForWCF
    {
        [System.ServiceModel.OperationContract]
        Lanlavik.Data.BusinessResult<ElreNexEtatDossiersRetour> ImporterEtatDossiers(System.Collections.Generic.List<System.Guid> listeDossierAActiver, System.Collections.Generic.List<System.Guid> listeDossierADesactiver, string login, string nom);
        
        /// <summary>
        /// Same shape as ImporterEtatDossiers plus reportErreurAuthentificationEnSortie; both take
        /// separate activate and deactivate lists of Guid.
        /// </summary>
        [System.ServiceModel.OperationContract]
        Lanlavik.Data.BusinessResult<ElreNexEtatDossiersRetour> MettreAJourEtatDossiers(System.Collections.Generic.List<System.Guid> listeDossierAActiver, System.Collections.Generic.List<System.Guid> listeDossierADesactiver, string login, string nom, bool reportErreurAuthentificationEnSortie);
    }
    
    [System.ServiceModel.ServiceContract(Name = "IElreNexOneWayService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute]
    public interface IElreNexOneWayServiceDynamic_ForWCF
    {
        /// <summary>
        /// Both operations of this contract are one-way and take the same three parameters; they
        /// differ only in operation name.
        /// </summary>
        [System.ServiceModel.OperationContract(IsOneWay = true)]
        void EnvoyerParametrageDossierVersElreNex(int domaineId, System.Guid oneWayProcessId, Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.ElreNexPublicationParam elreNexPublicationParam);
        
        [System.ServiceModel.OperationContract(IsOneWay = true)]
        void EnvoyerParametrageEtalonVersElreNex(int domaineId, System.Guid oneWayProcessId, Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.ElreNexPublicationParam elreNexPublicationParam);
    }
    
    [System.ServiceModel.ServiceContract(Name = "IElreNexPublicationCleSsoService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute]
    public interface IElreNexPublicationCleSsoServiceDynamic_ForWCF
    {
        /// <summary>
        /// Returns BusinessResult&lt;bool&gt;; ecraser is the only input.
        /// </summary>
        [System.ServiceModel.OperationContract]
        Lanlavik.Data.BusinessResult<bool> Publier(bool ecraser);
    }
}
namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.TransfertFactures {
    
    [System.ServiceModel.ServiceContract(Name = "ITransfertFactureService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute]
    public interface ITransfertFactureServiceDynamic_ForWCF
    {
        /// <summary>
        /// Takes a directory path string and reports through a plain BusinessResult.
        /// </summary>
        [System.ServiceModel.OperationContract]
        Lanlavik.Data.BusinessResult ControleCheminAccessibleEnEcriture(string cheminRepertoire);
    }
}
namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Utilisateur {
    
    [System.ServiceModel.ServiceContract(Name = "IUtilisateurService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute]
    public interface IUtilisateurServiceDynamic_ForWCF
    {
        [System.ServiceModel.OperationContract]
        Lanlavik.Data.BusinessResult<Utilisateur> ChargerUtilisateur(System.Guid utilisateurId);
        
        /// <summary>
        /// Exposed as Publier; takes a rapportId Guid, while the list overload below, exposed as
        /// Publier2, takes a TreatmentReport object instead.
        /// </summary>
        [System.ServiceModel.OperationContract(Name = "Publier")]
        Lanlavik.Data.BusinessResult Publier(Utilisateur elreNexUtilisateur, bool envoiForce, System.Guid rapportId);
        
        [System.ServiceModel.OperationContract(Name = "Publier2")]
        Lanlavik.Data.BusinessResult Publier(System.Collections.Generic.List<Utilisateur> listeElreNexUtilisateur, bool envoiForce, Lanlavik.Progiciel.Data.Treatment.TreatmentReport rapport);
        
        /// <summary>
        /// Takes no user list; only envoiForce and the report are sent.
        /// </summary>
        [System.ServiceModel.OperationContract]
        Lanlavik.Data.BusinessResult PublierListeUtilisateurDomaineCourant(bool envoiForce, Lanlavik.Progiciel.Data.Treatment.TreatmentReport rapport);
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
