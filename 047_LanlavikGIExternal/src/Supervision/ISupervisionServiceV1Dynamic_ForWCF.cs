/*
 * Declares a WCF contract with one parameterless operation that returns a System.Version inside a
 * SimpleBusinessResultV2.
 */
using Lanlavik.Data;
using Lanlavik.GI.External.Supervision;
using System;
using System.ServiceModel;
namespace Lanlavik.GI.External.Supervision
{
	[ServiceContract(Name="ISupervisionServiceV1")]
	public interface ISupervisionServiceV1Dynamic_ForWCF
	{
		[OperationContract]
		SimpleBusinessResultV2<Version> ObtenirVersionServicesGI();
	}
}
