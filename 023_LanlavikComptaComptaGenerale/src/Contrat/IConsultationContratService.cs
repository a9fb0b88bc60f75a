using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Common.Visa;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Contrat;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    /// <summary>
    /// Service de la consultation des contrats
    /// </summary>
    [ServiceContract, StandardFaults]
    public interface IConsultationContratService : IServiceBase
    {
        /// <summary>
        /// Permet de savoir si un numéro de contrat est déja utilisé
        /// </summary>
        /// <param name="domaineId">Le domaine</param>
        /// <param name="dossierId">Le numéro du dossier</param>
        /// <param name="contratId">L'identifiant unique du numéro de contrat</param>
        /// <param name="numero">Le numéro de contrat</param>
        /// <param name="br">BusinessResult</param>
        /// <returns>True ou False si le numéro est déjà utilisé ou non</returns>
        [OperationContract]
        bool? NumeroEstDejaUtiliser(int domaineId, Guid dossierId, Guid contratId, string numero, out BusinessResult br);

        /// <summary>
        /// Charger le detail de la synthèse
        /// </summary>
        /// <param name="contratId">Identifiant du contrat</param>
        /// <param name="dateDebut">Date de début</param>
        /// <param name="dateFin">Date de fin</param>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="idExercice">Identifiant de l'exercice</param>
        /// <param name="dateModifEcheancier">Date modification échéancier</param>
        /// <param name="br">BusinessResult</param>
        /// <returns>Contexte (l'échéancier actif et sa liste de versions)</returns>
        [OperationContract]
        List<DetailSynthese> ChargerDetailSynthese(Guid contratId, DateTime dateDebut, DateTime dateFin, Guid dossierId, Guid idExercice, out DateTime dateModifEcheancier, out BusinessResult br);

        /// <summary>
        /// Verifier echeancier intact
        /// </summary>
        /// <param name="contratId">identifiant du contrat</param>
        /// <param name="idExercice">identifiant de l'exercice actif</param>
        /// <param name="dateModif">date modif</param>
        /// <param name="dossierId">identifiant du dossier actif</param>
        /// <param name="br">Le businessResult</param>
        /// <returns></returns>
        [OperationContract]
        bool VerifierEcheancierIntact(Guid contratId, Guid idExercice, DateTime dateModif, Guid dossierId, out BusinessResult br);

        /// <summary>
        ///     Permet de charger la liste des contrats en fonction du filtre de consultation sélectionné. Les périodes et exercices sont mis en cache.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier actif.</param>
        /// <param name="idExercice">Identifiant de l'exercice actif.</param>
        /// <param name="filtreConsultation">Type du filtre de consultation.</param>
        /// <param name="cumuls">Retour les calculs.</param>
        /// <param name="visasEntite">Retour les visas entités.</param>
        /// <param name="visaModule">Le visa module</param>
        /// <param name="br">Le businessResult</param>
        /// <returns>La liste des contrats en fonction du filtre de consultation sélectionné.</returns>
        [OperationContract]
        List<Contrat> ChargerListeContratAvecFiltreConsultation(Guid dossierId, Guid idExercice, FiltresConsultationContrat filtreConsultation, out List<CalculContrat> cumuls, out List<VisaEntite> visasEntite, out VisaModule visaModule, out BusinessResult br);

        /// <summary>
        /// Permet de charger la liste des contrats en fonction du filtre de consultation sélectionné, ainsi que les données de cloture. Les périodes et exercices sont mis en cache.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier actif.</param>
        /// <param name="idExercice">Identifiant de l'exercice actif.</param>
        /// <param name="filtreConsultation">L'enumeration du type de filtre de l'écran de consultation.</param>
        /// <param name="cumuls">Retour des cumuls</param>
        /// <param name="donneesCloture">Retour les données clôture</param>
        /// <param name="visasEntite">Retour les visas entités.</param>
        /// <param name="visaModule">Retour le visa module</param>
        /// <param name="br">Le businessResult</param>
        /// <returns>Liste</returns>
        [OperationContract]
        List<Contrat> ChargerListeContratAvecFiltreConsultationPourCloture(Guid dossierId, Guid idExercice, FiltresConsultationContrat filtreConsultation,
                                                                    out List<CalculContrat> cumuls, out List<InfoClotureContrat> donneesCloture,
                                                                   out List<VisaEntite> visasEntite, out VisaModule visaModule, out BusinessResult br);
        /// <summary>
        /// Permet de charger un contrat pour la consultation des contrats
        /// </summary>
        /// <param name="idContrat">L'identifiant du contrat à charger</param>
        /// <param name="filtreConsultation">type de filtre usilisé pour charger le contrat</param>
        /// <param name="dossierId">Le dossier actif</param>
        /// <param name="idExercice">exercice actif</param>
        /// <param name="cumul">Le Cumul de contrat</param>
        /// <param name="donneesCloture">données cloture du contrat</param>
        /// <param name="visaEntite">Le visa du contrat</param>
        /// <param name="br">BusinessResult</param>
        /// <returns>Le contrat chargé</returns>
        [OperationContract]
        Contrat ChargerContratPourConsultation(Guid idContrat, FiltresConsultationContrat filtreConsultation, Guid dossierId, Guid idExercice,  out CalculContrat cumul, out  InfoClotureContrat donneesCloture, 
                                                                out VisaEntite visaEntite, out BusinessResult br);

        /// <summary>
        /// Permet de charger les radicaux contrat pour la consultation des contrats
        /// </summary>
        /// <param name="dossierId">Le dossier actif</param>
        /// <param name="typeDossierCode">Le type de dossier</param>
        /// <param name="domaineIdEtalon">Le domaine étalon</param>
        /// <param name="etalonId">l'identifiant du plan étalon</param>
        /// <param name="br">BusinessResult</param>
        /// <returns>La liste des radicaux contrat</returns>
        [OperationContract]
        List<RadicalContratConsultationContrat> ChargerListeRadicauxContratConsultation(Guid dossierId, string typeDossierCode, int? domaineIdEtalon, Guid? etalonId, out BusinessResult br);

        /// <summary>
        /// Mettre a jour le contrat pour la levee d'option, dans le cas d'une annulation, il faut supprimer les montant et taux renseigné
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="contratId">Identifiant du contrat</param>
        /// <param name="idExercice">Identifiant du contrat</param>
        /// <param name="modeMAJ">Le mode sur lequel la mise à jour du contrat doit se faire</param>
        /// <param name="dateTraitement">La date du traitement en cours</param>
        /// <param name="montant">Le montant</param>
        /// <param name="exercices">Ls exercices</param>
        /// <param name="gestionAssPreference">La preference de gestion de l'assiette</param>
        /// <param name="gestionPrestPreference">La preference de gestion de l'assiette</param>
        /// <param name="NombreDecimalesArrondiMontant">Le nombre de décimales pour l'arrondi d'un montant</param>
        /// <param name="dateFinDernierExerciceClos">La date de fin du dernier exercice clôturé</param>
        /// <param name="estExerciceCreationOuvert"></param>
        /// <param name="br">BusinessResult</param>
        /// <returns>Le contrat après mise à jour de la levée d'option</returns>
        [OperationContract]
        Contrat MettreAJourContratApresLeveeOptionOuResiliation(Guid dossierId, Guid contratId, Guid idExercice, EnumLeveeOptionResiliationModeMiseAJour modeMAJ, 
            DateTime dateTraitement, decimal? montant, IEnumerable<Periodes.Exercices.Exercice> exercices,
            bool? gestionAssPreference, bool? gestionPrestPreference, short NombreDecimalesArrondiMontant,
            DateTime? dateFinDernierExerciceClos, bool estExerciceCreationOuvert, out BusinessResult br);
    }
}
