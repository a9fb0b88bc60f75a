/*
 * Declares a WCF contract with one operation that deletes a bank account by its Guid and returns
 * only a non-generic result.
 */
using Lanlavik.Data;
using Lanlavik.GI.External.GestionInterne.Tiers;
using Lanlavik.Progiciel.ServiceModel;
using System;
using System.ServiceModel;
namespace Lanlavik.GI.External.GestionInterne.Tiers
{
	[ServiceContract(Name="IGICompteBancaireServiceV1")]
	public interface IGICompteBancaireServiceV1Dynamic_ForWCF
	{
		[OperationContract]
		SimpleBusinessResultV2 SupprimerCompteBancaire(ExternalContextV1 context, Guid compteBancaireId);
	}
}
