using System.ServiceModel;
using System.ServiceModel.Channels;

using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using Lanlavik.Compta.ComptaGenerale.Editions;
using Lanlavik.Compta.Common.DonneeParametrees;
using Lanlavik.Compta.ComptaGenerale.Editions.TVAs;
using Lanlavik.Compta.ComptaGenerale.Editions.Balances;
using Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres;
using Lanlavik.Compta.ComptaGenerale.Editions.Journaux;
using Lanlavik.Compta.ComptaGenerale.Editions.SuiviDesTiers;
using Lanlavik.Compta.ComptaGenerale.Editions.Analytiques;
using Lanlavik.Compta.ComptaGenerale.Editions.Brouillards;
using Lanlavik.Compta.ComptaGenerale.Editions.EtatsFinanciers;

namespace Lanlavik.Compta.ComptaGenerale.Editions
{
	/// <summary>
	/// Interface proxy des services métier de type streaming pour les éditions
	/// </summary>
	/// <remarks>Le namespace n'est volontairement pas alligné sur le nom du fichier ou de la classe pour
	/// faciliter le développement des web reference</remarks>
	[ServiceContract(Name = "IEditionsStreamingService")]
	[StandardFaults()]
	public interface IEditionsStreamingServiceDynamic_ForWCF
	{
		/// <summary>
		/// Criteria and context objects travel as base types; each concrete class must be listed
		/// here or WCF cannot deserialize it, so a new edition criteria type needs its own
		/// ServiceKnownType line. Unlisted subtypes fail at serialization time rather than compile
		/// time.
		/// </summary>
		[OperationContract]
		[ServiceKnownType(typeof(ContexteEditionBase))]
		[ServiceKnownType(typeof(ContexteTravailEdition))]
		[ServiceKnownType(typeof(CriteresEditionTVA))]
		[ServiceKnownType(typeof(CriteresEditionBalance))]
		[ServiceKnownType(typeof(CriteresEditionGrandLivre))]
		[ServiceKnownType(typeof(CriteresEditionJournaux))]
		[ServiceKnownType(typeof(CriteresEditionSuiviDesTiers))]
		[ServiceKnownType(typeof(CriteresEditionCompteExploitationAnalytique))]
		[ServiceKnownType(typeof(CriteresEditionBalanceAnalytique))]
		[ServiceKnownType(typeof(CriteresEditionGrandLivreAnalytique))]
		[ServiceKnownType(typeof(CriteresEditionBrouillard))]
		[ServiceKnownType(typeof(CriteresEditionEtatFinancier))]
		ReponseEdition RecupererDonneesEditions(ParametresEdition Params);
	}
}
