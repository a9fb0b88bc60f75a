using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages
{
	/// <summary>
	/// Interface proxy des services métier de type parametrage pour les transferts poste serveur
	/// </summary>
	/// <remarks>Le namespace n'est volontairement pas alligné sur le nom du fichier ou de la classe pour
	/// faciliter le développement des web reference</remarks>
	[ServiceContract(Name = "ITransfertsPosteServeurService")]
	[StandardFaultsAttribute]
	public interface ITransfertsPosteServeurServiceDynamic_ForWCF
	{
		/// <summary>
		/// Lists every transfer server, whatever its transfer mode.
		/// </summary>
		[OperationContract()]
		BusinessResult<List<ServeurTransfert>> ChargerListeServeurTransfert();

		/// <summary>
		/// Same list restricted to one ModeTransfertAgence value.
		/// </summary>
		[OperationContract()]
		BusinessResult<List<ServeurTransfert>> ChargerListeServeurTransfertParModeTransfert(ModeTransfertAgence modeTransfert);

		[OperationContract()]
		BusinessResult<ServeurTransfert> ChargerParametrageServeurTransfert(string nomServeur);

		/// <summary>
		/// Additions, modifications and deletions go in one call; deletions are given by server
		/// name only, and the returned string list carries the server's per-name outcome.
		/// </summary>
		[OperationContract()]
		BusinessResult<List<string>> EnregistrerListeServeurTransfert(IEnumerable<ServeurTransfert> listeServeurAjoutes, IEnumerable<ServeurTransfert> listeServeurModifies, IEnumerable<string> listeServeurSupprimes);

		/// <summary>
		/// Enregistrer un serveur de transfert
		/// </summary>
		/// <param name="serveurTransfert">le serveur de transfert</param>
		[OperationContract()]
		BusinessResult<bool> ModifierServeurTransfert(ServeurTransfert serveurTransfert);

		/// <summary>
		/// Returns no payload, unlike ModifierServeurTransfert which returns a bool.
		/// </summary>
		[OperationContract()]
		BusinessResult EnregistrerCaracteristiquesServeurTransfert(ServeurTransfert serveur);

		[OperationContract()]
		BusinessResult<List<LienSiteServeur>> ChargerListeLienSiteServeur();

		[OperationContract()]
		BusinessResult EnregistrerListeLienSiteServeur(IEnumerable<LienSiteServeur> liensSiteServeur);

		/// <summary>
		/// Settings are keyed by workstation name.
		/// </summary>
		[OperationContract()]
		BusinessResult<TransfPSParam> ChargerParamTransfPS(string nomPoste);

		[OperationContract()]
		BusinessResult EnregistrerParamTransfPS(TransfPSParam parametres);

		/// <summary>
		/// The only anonymous operation in this contract, so collaborative settings can be read
		/// before any session exists.
		/// </summary>
		[AnonymousAccess()]
		[OperationContract()]
		BusinessResult<TransPSParamCollaboratif> ChargerParamCollaboratif();
	}
}
