/*
 * Declares the WCF contract exposed as IVerificationZoneParametrageService. Its one operation has
 * the same name and signature as the one in IVerificationParametresEcranService, so only the
 * contract name tells them apart on the wire.
 */
using Lanlavik.Data;
using System;
using System.ServiceModel;
using System.Collections.Generic;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.ServiceModel;
namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	[ServiceContract(Name="IVerificationZoneParametrageService")]
	[StandardFaults]
	public interface IVerificationZoneParametrageServiceDynamic_ForWCF
	{
		[OperationContract] BusinessResult<string> VerifierZoneParametragePourEcran(Guid ecranId, string zoneParametrage, System.Collections.Generic.IEnumerable<Guid> listePerimetreId, Guid perimetreVersionId);
	}
}
