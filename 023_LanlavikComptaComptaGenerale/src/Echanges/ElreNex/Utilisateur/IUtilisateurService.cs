/*
 * Declares a WCF contract that loads one Utilisateur by Guid or a whole list, and publishes either
 * one Utilisateur or a list of them.
 */
using Lanlavik.Compta.ComptaGenerale.Echanges.ElreNex;
using System;
using Lanlavik.Data;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Description;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.ElreNex.Utilisateur
{
    [StandardFaults]
    [ServiceContract]
    public interface IUtilisateurService : IServiceBase
    {
        [OperationContract]
        BusinessResult<Utilisateur> ChargerUtilisateur(Guid utilisateurId);

        [OperationContract]
        BusinessResult<List<Utilisateur>> ChargerListeUtilisateurDomaineCourant();


        /// <summary>
        /// WCF needs a unique name per operation, so the two Publier overloads are exposed as
        /// Publier and Publier2; renaming either breaks clients bound to that name.
        /// </summary>
        [OperationContract(Name = "Publier")]
        BusinessResult Publier(Utilisateur elreNexUtilisateur, bool envoiForce, Guid rapportId);

        /// <summary>
        /// Unlike the single form, this one receives a whole TreatmentReport rather than a
        /// rapportId Guid.
        /// </summary>
        [OperationContract(Name = "Publier2")]
        BusinessResult Publier(List<Utilisateur> listeElreNexUtilisateur, bool envoiForce, TreatmentReport rapport);
    }
}
