using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Emprunt;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    /// <summary>
    /// Transfert des écritures des contrats
    /// </summary>
    [ServiceContract, StandardFaults]
    public interface ITransfertEcritureContratService : IServiceBase
    {
        /// <summary>
        /// Savoir s'il y a du contrat en simulation
        /// </summary>
        /// <param name="dossierId">Le dossier</param>
        /// <param name="businessResult">Le business result</param>
        /// <returns>S'il y a du contrat en simulation</returns>
        [OperationContract]
        bool ObtenirPresenceContratSimulation(Guid dossierId, out BusinessResult businessResult);

        /// <summary>
        /// Faire le transfert des etritures liées aux contrats en forcant le filtre des échéances pour les editions
        /// </summary>
        /// <param name="dossierId">Le dossier.</param>
        /// <param name="idExercice">l'exercice.</param>
        /// <param name="domaineIdEtalon">domaineIdEtalon.</param>
        /// <param name="etalonEmpruntContratId">etalonEmpruntContratId.</param>
        /// <param name="typeDossier">Le type dossier.</param>
        /// <param name="dossierGereTva">La gestion de la TVA du dossier de travail.</param>
        /// <param name="nbDecimales">Le nombre de décimales pour l'arrondi.</param>
        /// <param name="tailleNoCompte">taille No Compte.</param>
        /// <param name="codeColla">Code collaborateur.</param>
        /// <param name="dateDeb">Date Début.</param>
        /// <param name="dateFin">Date fin.</param>
        /// <param name="estSimulation">Est simulation ou non.</param>
        /// <param name="odClotureActif">La saisie associative de la cloture est activé.</param>
        /// <param name="odClotureJournal">code journal de la saisie assoc de cloture.</param>
        /// <param name="odClotureSimulation">la saisie associative de cloture est une simulation</param>
        /// <param name="ecrLoyerActif">La saisie associative des échéances est activée.</param>
        /// <param name="ecrLoyerJournal">le code journal de la saisie des loyers.</param>
        /// <param name="odRetraitementActif">La saisie associative du retraitement est activée.</param>
        /// <param name="odRetraitementJournal">Le code journal du retraitement.</param>
        /// <param name="odRetraitementSimulation">Si le retraitement est une simulation.</param>
        [OperationContract]
        BusinessResult<int> TransfererEcritures(
            Guid dossierId, 
            Guid idExercice, 
            int? domaineIdEtalon, 
            Guid etalonEmpruntContratId, 
            string typeDossier, 
            bool dossierGereTva, 
            int nbDecimales,             
            short tailleNoCompte, 
            string codeColla, 
            DateTime dateDeb, 
            DateTime dateFin, 
            bool estSimulation,
            bool odClotureActif,
            string odClotureJournal,
            bool odClotureSimulation,
            bool ecrLoyerActif,
            string ecrLoyerJournal,
            bool odRetraitementActif,
            string odRetraitementJournal,
            bool odRetraitementSimulation
        );

        /// <summary>
        /// Faire le transfert des écritures liées aux emprunts et leasing en forcant le filtre des échéances pour les editions
        /// </summary>
        /// <param name="dossierId">Le dossier</param>
        /// <param name="etalonId">L'étalon.</param>
        /// <param name="domaineEtalonId">Le domaine étalon. Null si dossier étalon</param>
        /// <param name="typeDossier">le type du dossier actif</param>
        /// <param name="codeColla">Le code collaborateur.</param>
        /// <param name="dateDebut">La date de début de l'exercice.</param>
        /// <param name="dateFin">La date de fin de l'exercice.</param>
        /// <param name="tailleNoCompte">La taille du compte.</param>
        /// <param name="nbDecimales">Le nombre de décimales pour l'arrondi.</param>
        /// <param name="odClotureActif">Saisie associative cloture activée</param>
        /// <param name="gererClotureEntreprise">Créer un mvt de cloture</param>
        /// <param name="odClotureJournal">Code journal pour les mvts de cloture</param>
        /// <param name="gererClotureAssocie">Créer un mvt de cloture associé pour écart</param>
        /// <param name="odClotureJournalAssocie">Code journal du mvt de cloture associé pour écart</param>
        /// <param name="odClotureSimulation">Le mvt de cloture est une simulation</param>
        /// <param name="odClotureInteretsRetard">Gérer les intérêts de retard pour la cloture</param>
        /// <param name="odClotureCapitalNonRembourse">Gérer le capital non remboursé pour la cloture</param>
        /// <param name="odRemboursementActif">Saisie associative remboursement activée</param>
        /// <param name="gererRemboursementEntreprise">Créer un mvt de remboursement</param>
        /// <param name="odRemboursementJournal">code du journal du mvt de remboursement</param>
        /// <param name="gererRemboursementAssocie">Créer un mvt de remboursement associé pour écart</param>
        /// <param name="odRemboursementJournalAssocie">Code du journal du mvt de remboursement associé pour écart</param>
        /// <param name="odRemboursementSimulation">le mvt de remboursement est une simulation</param>
        /// <param name="listeEmprunt">liste des emprunts en mémoire</param>
        /// <param name="listeInfoClotureEmprunt">liste des infos cloture des emprunts en mémoire</param>
        /// <param name="listeDonneesCalculeesEmprunt">liste données calculées emprunt en mémoire</param>
        /// <returns>Le business result</returns>
        [OperationContract]
        BusinessResult<int> TransfererEcrituresEmprunts(
            Guid dossierId,
            Guid etalonId,
            int? domaineEtalonId, 
            string typeDossier,           
            string codeColla,
            DateTime dateDebut,
            DateTime dateFin,
            short tailleNoCompte,
            int nbDecimales,            
            bool odClotureActif,
            bool gererClotureEntreprise,
            string odClotureJournal,
            bool gererClotureAssocie,
            string odClotureJournalAssocie,
            bool odClotureSimulation,
            bool odClotureInteretsRetard,
            bool odClotureCapitalNonRembourse,
            bool odRemboursementActif,
            bool gererRemboursementEntreprise,
            string odRemboursementJournal,
            bool gererRemboursementAssocie,
            string odRemboursementJournalAssocie,
            bool odRemboursementSimulation,
            List<Emprunt.Emprunt> listeEmprunt,
            List<InfoChargeClotureEmprunt> listeInfoClotureEmprunt,
            List<DonneesCalculeesEmpruntConsultationEmprunt> listeDonneesCalculeesEmprunt
        );
    }
}
