/*
 * Defines the WCF contract named IVerificationParametresEcranService. Its single operation checks
 * a zoneParametrage string for a screen and returns its result as a string.
 */
using Lanlavik.Data;
using System;
using System.ServiceModel;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.ServiceModel;
namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	[ServiceContract(Name="IVerificationParametresEcranService")]
	[StandardFaults]
	public interface IVerificationParametresEcranServiceDynamic_ForWCF
	{
		[OperationContract] BusinessResult<string> VerifierZoneParametragePourEcran(Guid ecranId, string zoneParametrage, System.Collections.Generic.IEnumerable<Guid> listePerimetreId, Guid perimetreVersionId);
	}
}
