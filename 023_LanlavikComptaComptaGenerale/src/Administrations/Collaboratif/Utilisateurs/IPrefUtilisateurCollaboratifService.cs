/*
 * WCF contract that loads, saves and creates a user's collaborative preferences, keyed by the
 * user's Guid; the only preference passed in is a TypeGraphiqueAccueil.
 */
using Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Utilisateurs.Enumerations;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Utilisateurs
{
    [ServiceContract]
    [StandardFaults]
	public interface IPrefUtilisateurCollaboratifService
    {
        [OperationContract]
        BusinessResult<PrefUtilisateurCollaboratif> ChargerPreferenceUtilisateur(Guid utilisateurId);

        [OperationContract]
        BusinessResult EnregistrerPreferenceUtilisateur(Guid utilisateurId, TypeGraphiqueAccueil typeGraphiqueAccueil);

        /// <summary>
        /// Takes the same two arguments as EnregistrerPreferenceUtilisateur; unlike the other
        /// contracts here, this interface declares no IServiceBase base.
        /// </summary>
        [OperationContract]
        BusinessResult CreerPrefUtilisateurCollaboratif(Guid utilisateurId, TypeGraphiqueAccueil typeGraphique);
	}
}
