using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Listes;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements
{
    /// <summary>
    /// Contrat du service des rapports de traitements
    /// </summary>
    [StandardFaults]
    [ServiceContract]
    public interface IRapportTraitementsService : IServiceBase
    {
        /// <summary>
        /// Retourner un dictionnaire avec comme clé le type du traitement et comme valeur le nombre de rapports correspondands
        /// </summary>
        /// <param name="typeTraitementParam">le paramètre de recherche des types de traitements</param>
        /// <returns>un dictionnaire avec comme clé le type du traitement et comme valeur le nombre de rapports correspondands</returns>
        [OperationContract]
        BusinessResult<Dictionary<EnumTreatmentType, int>> ChargerListeTypeTraitementAvecComptage(TypeTraitementLookupParams typeTraitementParam);

        /// <summary>
        /// Retourner la liste des types de rapports triables d'un dossier
        /// </summary>
        /// <param name="typeTraitementParam"> param de la requete pour les types de traitements</param>
        /// <returns>la liste des types de traitement</returns>
        [OperationContract]
        BusinessResult<List<EnumTreatmentType>> ChargerListeTypeTraitement(TypeTraitementLookupParams typeTraitementParam);

        /// <summary>
        /// Retourner le résultat du rapport de traitement par son identifiant métier
        /// </summary>
        /// <param name="idFonctionnel">l'identifiant métier</param>
        /// <param name="typeRapportTraitement">le type rapport de traitement</param>
        /// <returns>le résultat du rapport de traitement par son identifiant métier</returns>
        [OperationContract]
        BusinessResult<TreatmentReport> ChargerRapportTraitementParIdFonctionnel(Guid idFonctionnel, EnumTreatmentType typeRapportTraitement);

        /// <summary>
        /// Supprimer des rapports de traitement jusqu'à une date donnée
        /// </summary>
        /// <param name="date"> date jusqu'à laquelle le traitement s'applique</param>
        /// <param name="typesRapportsTraitementIds">Liste des ids des types des rapports de traitement</param>
        /// <param name="grouping"> Grouping applicable pour le rapport de traitement</param>
        /// <param name="treatmentState"> Etat du rapport de traitement</param>
        /// <returns>BusinessErrorCollection</returns>
        [OperationContract]
        BusinessResult SupprimerRapportTraitementParDate(DateTime date, Collection<int> typesRapportsTraitementIds, string grouping = "",  TreatmentState? treatmentState = null);

        /// <summary>
        /// Enregistrer un rapport de traitement
        /// </summary>
        /// <param name="treatmentReport">rapport à enregistrer</param>
        /// <returns>un résultat avec le résultat du service</returns>
        [OperationContract]
        BusinessResult EnregistrerRapportTraitement(TreatmentReport treatmentReport);

        /// <summary>
        /// Retourner un rapport de traitement par son identifiant
        /// </summary>
        /// <param name="rapportId">identifiant du rapport à récupérer</param>
        /// <param name="treatmentType">Cet attribut va déterminer:
        /// 1) le service appelé (VL/EF/etc.)
        /// 2) le module associé (Vente/Achat/etc.) 
        /// pour les tables du mapping
        /// </param>
        /// <param name="informationId">
        /// permet de charger un rapport de traitement particulier lorsque celui-ci a plusieurs
        /// rapports contenus dans la même table "Compteurs Rapport"
        /// </param>
        [OperationContract]
        BusinessResult<TreatmentReport> ChargerRapportTraitementParId(Guid rapportId, EnumTreatmentType treatmentType, String informationId = null);

        /// <summary>
        /// Mettre à jour la propriété IsPrint d'un rapport de traitement
        /// </summary>
        /// <param name="rapportTraitement">le rapport de traitement à mettre à jour</param>
        /// <returns>un résultat de type Booléen, a true si tout c'est bien passé, false sinon et le cas échéant la liste des erreurs survenues</returns>
        [OperationContract]
        BusinessResult MettreAJourRapportTraitement(TreatmentReport rapportTraitement);
    }
}
