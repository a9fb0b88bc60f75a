using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Common.Visa;
using Lanlavik.Compta.ComptaGenerale.Contrat.Preferences;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Contrat;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    /// <summary>
    /// Interface du service Contrat
    /// </summary>
    [ServiceContract, StandardFaults]
    public interface IContratService : IServiceBase, IPreferenceValeurService<CO_PrefContrat>, IPreferenceComptaService<PrefContrat>
    {
        /// <summary>
        /// Charger un Contrat
        /// </summary>
        /// <param name="idContrat"></param>
        /// <param name="criteresEtendue"></param>
        /// <param name="dossierId"></param>
        /// <param name="idExercice"></param>
        /// <param name="businessResult"></param>
        [OperationContract]
        Contrat ChargerContrat(Guid idContrat, EnumCriteresEtendueContrat criteresEtendue, Guid dossierId, Guid? idExercice, out BusinessResult businessResult);

        /// <summary>
        /// Charger un Contrat
        /// </summary>
        /// <param name="idContrat"></param>
        /// <param name="criteresEtendue"></param>
        /// <param name="dossierId"></param>
        /// <param name="idExercice"></param>
        /// <param name="contrat"></param>
        /// <param name="visa"></param>
        /// <param name="businessResult"></param>
        [OperationContract(Name = "ChargerContratAvecVisa")]
        void ChargerContrat(Guid idContrat, EnumCriteresEtendueContrat criteresEtendue, Guid dossierId, Guid? idExercice, out Contrat contrat,
            out VisaEntite visa, out BusinessResult businessResult);

        /// <summary>
        /// Charger le contrat avec le numéro suivant par numéro de compte comptable individualisé.
        /// </summary>
        /// <param name="dossierId">I'd du dossier actif.</param>
        /// <param name="idExercice">Id de l'exercice actif.</param>
        /// <param name="numeroContrat">Le numéro de contrat actif.</param>
        /// <param name="numeroCompteComptable">Le numéro de compte comptable pris sur le contrat.</param>
        /// <param name="criteresEtendue">te type d'element à étendre</param>
        /// <param name="businessResult">Le business result.</param>
        /// <returns>Le contrat trouvé ou null.</returns>
        [OperationContract]
        Contrat ChargerContratSuivantNumeroCompteComptableIndividualise(Guid dossierId, Guid idExercice, string numeroContrat, string numeroCompteComptable, EnumCriteresEtendueContrat criteresEtendue, out BusinessResult businessResult);

        /// <summary>
        /// Charger Liste Contrat
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="idExercice"></param>
        /// <param name="criteresEtendue"></param>
        /// <param name="businessResult"></param>
        [OperationContract]
        List<Contrat> ChargerListeContrat(Guid dossierId, Guid? idExercice, EnumCriteresEtendueContrat criteresEtendue, out BusinessResult businessResult);

        /// <summary>
        /// Charge une liste de contrats pour le nœud D7 de la DSF (TVS).
        /// </summary>
        [OperationContract]
        List<Contrat> ChargerInformationsVehiculesSoumisTVS(Guid dossierId, DateTime? dateDeclaration, out BusinessResult br);

        /// <summary>
        /// Permet de charger la liste des véhicules d'un dossier donné.
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier.</param>
        /// <param name="criteresEtendue">Le criteres.</param>
        /// <param name="businessResult">Le résultat.</param>
        [OperationContract]
        List<Contrat> ChargerListeVehicule(Guid dossierId, EnumCriteresEtendueContrat criteresEtendue, out BusinessResult businessResult);

        /// <summary>
        /// Charger Liste Contrat A Partir D'Un Set D'Id
        /// </summary>
        /// <param name="listIdContrat"></param>
        /// <param name="criteresEtendue"></param>
        /// <param name="dossierId"></param>
        /// <param name="idExercice"></param>
        /// <param name="businessResult"></param>
        [OperationContract]
        List<Contrat> ChargerListeContratCompletSelonListeUid(HashSet<Guid> listIdContrat, EnumCriteresEtendueContrat criteresEtendue, Guid dossierId, Guid idExercice, out BusinessResult businessResult);

        /// <summary>
        /// Mettre à jour ou ajouter un ou plusieurs contrats
        /// </summary>
        /// <param name="contrats"></param>
        /// <param name="idExercice"></param>
        /// <param name="criteresEtendue"></param>
        /// <param name="businessResult"></param>
        [OperationContract]
        void EnregistrerContrats(List<Contrat> contrats, Guid? idExercice, EnumCriteresEtendueContrat criteresEtendue, out BusinessResult businessResult);

        /// <summary>
        /// Permettre l'import des contrats avec les infos de cloture.
        /// </summary>
        /// <param name="contrats">Contrats à mettre à jour.</param>
        /// <param name="infoClotureContrats">Infos clotures à mettre à jour.</param>
        /// <param name="listeBr">Liste des résultats job par job.</param>
        [OperationContract]
        void EnregistrerContratsImport(List<Contrat> contrats, List<InfoClotureContrat> infoClotureContrats, out Dictionary<Guid, BusinessResult> listeBr);

        /// <summary>
        /// Mettre à jour ou ajouter un Contrat
        /// </summary>
        /// <param name="contrat"></param>
        /// <param name="idExercice"></param>
        /// <param name="criteresEtendue"></param>
        /// <param name="businessResult"></param>
        [OperationContract(Name = "EnregistrerContrat1")]
        void EnregistrerContrat(Contrat contrat, Guid? idExercice, EnumCriteresEtendueContrat criteresEtendue, out BusinessResult businessResult);

        /// <summary>
        /// Mettre à jour ou ajouter un Contrat
        /// </summary>
        /// <param name="contrat"></param>
        /// <param name="idExercice"></param>
        /// <param name="criteresEtendue"></param>
        /// <param name="contratOut"></param>
        /// <param name="businessResult"></param>
        [OperationContract(Name = "EnregistrerContrat2")]
        void EnregistrerContrat(Contrat contrat, Guid? idExercice, EnumCriteresEtendueContrat criteresEtendue, out Contrat contratOut, out BusinessResult businessResult);

        /// <summary>
        /// Mettre à jour ou ajouter un Contrat (brand new en 202019)
        /// </summary>
        /// <param name="contrat"></param>
        /// <param name="idExercice"></param>
        /// <param name="criteresEtendue"></param>
        /// <param name="contratOut"></param>
        /// <param name="businessResult"></param>
        [OperationContract(Name = "EC3")]
        void EnregistrerContratAvecRetourDatesModifs(Contrat contrat, Guid idExercice, EnumCriteresEtendueContrat criteresEtendue, out Contrat contratOut, out BusinessResult businessResult);

        /// <summary>
        /// Supprimer un Contrat
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="idContrat"></param>
        /// <param name="businessResult"></param>
        [OperationContract]
        void SupprimerContrat(Guid dossierId, Guid idContrat, out BusinessResult businessResult);

        /// <summary>
        ///     Vérifier si le numéro d'un contrat est déjà utilisé
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier</param>
        /// <param name="numero">Le numéro du contrat</param>
        /// <param name="businessResult">L'objet commun de retour des méthodes</param>
        [OperationContract]
        Guid? VerifierUniciteNumeroContrat(Guid dossierId, string numero, out BusinessResult businessResult);

        /// <summary>
        /// Permet de savoir si le compte de contrat est lié un à contrat
        /// </summary>
        /// <param name="idCompteContrat">L'identifiant du compte de contrat</param>
        /// <param name="dossierId">le dossier</param>
        /// <param name="businessResult">BusinessResult</param>
        /// <returns>True ou False si le numero est déjà utilisé ou non</returns>
        [OperationContract]
        bool EstCompteContratLieAContrat(Guid idCompteContrat, Guid dossierId, out BusinessResult businessResult);

        /// <summary>
        /// Permet d'obtenir la liste d'etablissements exercice en cours ou en création
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="br">objet cummun de retour des méthodes</param>
        /// <returns>Liste d'etablissements</returns>
        [OperationContract]
        List<EtablissementPourListe> ObtenirListeEtablissements(Guid dossierId, out BusinessResult br);

        /// <summary>
        /// Permet d'obtenir le dernier de l'ordre du contrat en paramettre
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="idCompteContrat">Id du Compte Contrat du contrat en cours d'ajout ou de modification </param>
        /// <param name="br">objet cummun de retour des méthodes</param>
        [OperationContract]
        int? ObtenirDernierNumeroOrdreContrat(Guid dossierId, Guid idCompteContrat, out BusinessResult br);

        /// <summary>
        /// Permet d'enprocain de l'ordre du contrat en paramettre
        /// </summary>
        /// <param name="dossierId">Le dossier</param>
        /// <param name="idCompteContrat">Id du Compte Contrat du contrat en cours d'ajout ou de modification </param>
        /// <param name="br">objet cummun de retour des méthodes</param>
        [OperationContract]
        int ObtenirProchainNumeroOrdreContrat(Guid dossierId, Guid idCompteContrat, out BusinessResult br);

        /// <summary>
        /// Permet d'obtenir la premiere date des contrats du dossier
        /// </summary>
        /// <param name="dossierId">Le dossier</param>
        /// <param name="br">objet cummun de retour des méthodes</param>
        [OperationContract]
        DateTime? ObtenirDatePremierContrat(Guid dossierId, out BusinessResult br);

        /// <summary>
        /// Permet d'obtenir la date de la dernière facture comptabilisée pour le contrat.
        /// </summary>
        /// <param name="idContrat">L'identifiant du contrat.</param>
        /// <param name="dossierId">Le dossier.</param>
        /// <param name="br">objet cummun de retour des méthodes</param>
        [OperationContract]
        DateTime? ObtenirDerniereDateFactureComptabilisee(Guid idContrat, Guid dossierId, out BusinessResult br);

        /// <summary>
        /// Charge et met à jour les échéanciers en fonction des nouveaux statuts de la compta des écritures liées aux échéances (qui sont mise à jour dans le service de la compta)
        /// </summary>
        /// <param name="dossierId">Le dossier.</param>
        /// <param name="idExercice">L'exercice.</param>
        /// <param name="listeIdContrat">La liste des identifiants d'échéanciers à mettre à jour.</param>
        /// <param name="dateReference">L'idDossier.</param>
        /// <param name="businessResult">Le résultat metier</param>
        [OperationContract]
        void ModifierStatutEcheancesContrats(Guid dossierId, Guid idExercice, HashSet<Guid> listeIdContrat, DateTime dateReference, out BusinessResult businessResult);

        /// <summary>
        /// Méthode de l'annulation de la comptabilisation automatique de la date de modif fournit
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier actif.</param>
        /// <param name="DateDebut">date de debut.</param>
        /// <param name="DateFin">date de fin</param>
        /// <param name="businessResult">Le business result.</param>
        [OperationContract]
        void AnnulerComptabilisationAutomatiqueEcheancesContrats(Guid dossierId, DateTime DateDebut, DateTime DateFin, out BusinessResult businessResult);
    }
}
