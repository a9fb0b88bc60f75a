using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.External.Production {

	/// <summary>
	/// Service externe de production (échanges EDI et demandes de travaux) - V1.
	/// </summary>
	[ServiceContract]
	[StandardFaults]
	public interface IProductionServiceV1 : IServiceBase {

		/// <summary>
		/// Charge une page des échanges EDI de l'entreprise.
		/// </summary>
		[OperationContract]
		SimpleBusinessResultV2<List<EchangeEDIV1>> ChargerListeEchangesEDIParPage(ExternalContextV1 context, Guid entrepriseId, DateTime? filtreDebut, CleEchangeEDIV1 cleCourante, out CleEchangeEDIV1 cleSuivante);

		/// <summary>
		/// Charge une page des demandes de travaux de l'entreprise.
		/// </summary>
		[OperationContract]
		SimpleBusinessResultV2<List<DemandeTravailV1>> ChargerListeDemandeTravauxParPage(ExternalContextV1 context, Guid entrepriseId, DateTime? filtreDebut, CleDemandeTravailV1 cleCourante, out CleDemandeTravailV1 cleSuivante);
	}
}
