using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.External.Administrations.Dossiers
{
    /// <summary>
    /// Service externe de gestion des entreprises
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IEntrepriseServiceV1 : IServiceBase
    {
        /// <summary>
        /// Suppression d'une entreprise.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2 SuppressionEntreprise(ExternalContextV1 context, Guid entrepriseId, Boolean supprCFGIP);

        /// <summary>
        /// Récupération d'une liste d'informations sur le dossier
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<List<DossierTransfertV1>> LireEtatDossier(ExternalContextV1 context, List<Guid> listeEntreprisesId);

        /// <summary>
        /// Ajout des tiers du dossier dans le dictionnaire
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2 MiseAJourPartenairesDansDictionnaires(ExternalContextV1 context, Guid entrepriseId);

        /// <summary>
        /// Ajout des comptes bancaires du dossier dans le dictionnaire
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2 MiseAJourComptesBancairesDansDictionnaires(ExternalContextV1 context, Guid entrepriseId);

        /// <summary>
        /// Mise à jour de la Date de modification de l'entreprise pour le dossier
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2 MiseAJourDateModificationEntreprise(ExternalContextV1 context, Guid entrepriseId, DateTime? dateModification);

        /// <summary>
        /// Mise à jour CFGIP de l'entreprise dans les dictionnaires
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2 MiseAJourEntrepriseDansDictionnaires(ExternalContextV1 context, Guid entrepriseId);
    }
}
