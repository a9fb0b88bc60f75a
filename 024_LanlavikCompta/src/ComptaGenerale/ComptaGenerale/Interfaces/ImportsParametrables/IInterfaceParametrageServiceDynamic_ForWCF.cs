#region Imports...
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
#endregion

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
	/// <summary>
	/// Interface de communication
	/// </summary>
	[ServiceContract(Name = "IInterfaceParametrageService")]
	[StandardFaults]
    public interface IInterfaceParametrageServiceDynamic_ForWCF
	{
		#region Méthodes nécessaires pour l'interface
		/// <summary>
		/// Charger la liste des interfaces en fonction du domaine de la plateforme
		/// </summary>
		/// <returns>Liste des interfaces parametrage</returns>
		[OperationContract]
		BusinessResult<List<InterfaceParametrage>> ChargerListeInterfaceEnFonctionPerimetreDomaine(int domaineId);

		/// <summary>
		/// Chargement de la liste des objets InterfaceParametrage par la liste des ID d'InterfaceParametrage
		/// </summary>
		/// <returns>Liste d'InterfaceParametrage</returns>
		[OperationContract]
		BusinessResult<List<InterfaceParametrage>> ChargerListeInterfaceParListeId(IEnumerable<IdentifiantInterfaceParametrage> listeInterfaceParamId);

		/// <summary>
		/// Charger l'interface par l'Id
		/// </summary>
		/// <param name="interfaceParamId">InterfaceParamId</param>
		/// <param name="domaineId">DomaineId</param>
		/// <returns>InterfaceParametrage</returns>
		[OperationContract]
        BusinessResult<InterfaceParametrage> ChargerInterfaceParId(Guid interfaceParamId, int domaineId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.NiveauContenuInterfaceParametrage niveauContenu);

		/// <summary>
		/// Suppression de l'interface de production
		/// </summary>
		/// <param name="domaineId">DomaineId</param>
		/// <param name="interfaceParametrageId">InterfaceParametrageId</param>
		/// <returns>BRInterfaceParametrage</returns>
		[OperationContract]
		BusinessResult SupprimerInterfaceParametrage(int domaineId, Guid interfaceParametrageId);

		/// <summary>
		/// Enregistre une interface de paramétrage
		/// </summary>
		/// <param name="interfaceParametrage">Interface de paramétrage</param>
		/// <returns>BusinessResult de l'objet InterfaceParametrage</returns>
		[OperationContract]
		BusinessResult EnregistrerInterfaceParametrage(InterfaceParametrage interfaceParametrage);

		/// <summary>
		/// Permet de récupérer la liste des interfaces non modèles pour le paramétrage en fonction du domaine
		/// </summary>
		/// <param name="domaineId">Code domaine (plateforme)</param>
		/// <returns>RetourListeInterfaceParamCollab</returns>
		[OperationContract]
		BusinessResult<List<InterfaceParametrage>> ChargerListeInterfacePourParametrage(int domaineId);

		/// <summary>
		/// Permet de charger la liste des interfaces en fonction du domaine de la plateforme
		/// </summary>
		/// <param name="domaineId">Id du domaine de la plateforme</param>
		/// <returns>Liste InterfaceParametrage</returns>
		[OperationContract]
		BusinessResult<List<InterfaceParametrage>> ChargerListeInterfaceParDomaine(int domaineId);

		/// <summary>
		/// Permet d’enregistrer une liste d’interfaces de production compatibles avec les productions génériques pour un domaine de la plateforme
		/// </summary>
		/// <param name="interfaceDomaine">interfaceDomaine</param>
		/// <returns>Success</returns>
		[OperationContract]
		BusinessResult EnregistrerInterfaceDomaine(InterfaceDomaine interfaceDomaine);

		/// <summary>
		/// Supprimer le fichier d'aide
		/// </summary>
		/// <param name="domaineId">Domaine de l'interface</param>
		/// <param name="interfaceParametrageId">Identifiand de l'interface de paramétrage</param>
		/// <returns>RetCode</returns>
		[OperationContract]
		BusinessResult SupprimerFichierAide(int domaineId, Guid interfaceParametrageId);

		/// <summary>
		/// Supprimer le fichier de pré-traitement
		/// </summary>
		/// <param name="domaineId">Domaine de l'interface</param>
		/// <param name="interfaceParametrageId">Identifiand de l'interface de paramétrage</param>
		/// <returns>RetCode</returns>
		[OperationContract]
		BusinessResult SupprimerFichierPreTraitement(int domaineId, Guid interfaceParametrageId);

        /// <summary>
        /// Permet de vérifier si la suppression est possible dans l'import dossier
        /// </summary>
        /// <param name="domaineId">Domaine de l'interface</param>
        /// <param name="dossier">Dossier</param>
        /// <param name="importDossierId">Import Dossier Id</param>
        /// <param name="exerciceId">Exercice Id</param>
        /// <param name="estDemandeUtilisateurExterne">Demande d'un utilisateur externe</param>
        /// <returns>Succès ou Erreur / Faux ou Vrai</returns>
        [OperationContract]
        BusinessResult VerifierSuppressionEstPossibleDansImport(int domaineId, Dossier dossier, Guid importDossierId, Guid exerciceId, bool estDemandeUtilisateurExterne);

		#endregion

		/// <summary>
		/// Evaluates the formula attached to one column against a sample of column values, without
		/// importing anything, and returns the computed value as a string. colonneValeurChamps is
		/// the column whose formula is tested. listeColonneValeur supplies the other columns'
		/// values the formula may refer to. The result comes back as text whatever the column type,
		/// so the caller must convert it before comparing it with typed data. WCF cannot expose two
		/// operations with the same name in one contract unless the attribute sets a distinct Name.
		/// That matters because this service already declares
		/// VerifierSuppressionEstPossibleDansImport, and the ImportDossier service declares it too
		/// with different parameters. They are fine only because they live in separate contracts.
		/// Any overload of TesterFormule added here would need its own Name.
		/// </summary>
		[OperationContract]
		BusinessResult <string> TesterFormule(ImportValeurChamps colonneValeurChamps, List<ImportValeurChamps> listeColonneValeur);

        /// <summary>
        /// Récupérer la liste des interfaceParametrage associée au dossier
        /// </summary>
        /// <param name="domaineId">Domaine du dossier</param>
        /// <param name="dossierId">Id du dossier</param>
        [OperationContract]
        BusinessResult<List<Tuple<Guid, string>>> ChargerListeInterfaceDossierPourDelphi(int domaineId, Guid dossierId);


		/// <summary>
		/// Récupérer l'interface dossier associée au dossier
		/// </summary>
		/// <param name="domaineId">Domaine du dossier</param>
		/// <param name="dossierId">Id du dossier</param>
		/// <param name="interfaceDossierId">Id de l'interface dossier</param>
		[OperationContract]
		BusinessResult<InterfaceDossier> ChargerInterfaceDossierPourDelphi(int domaineId, Guid dossierId, Guid interfaceDossierId);
	}
}
