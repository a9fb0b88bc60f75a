/*
 * Declares the WCF contract for loading, listing, saving and deleting closing parameters
 * (ClotureParam) by folder and fiscal year. Each operation returns a BusinessResult, typed
 * whenever it carries data back.
 */
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.ServiceModel;
using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    [ServiceContract(Name = "IClotureParamService")]
	[StandardFaults]
    public interface IClotureParamServiceDynamic_ForWCF
    {
		[OperationContract]
        BusinessResult<ClotureParam> ChargerClotureParam(System.Guid dossierId, System.Guid exerciceId);        
		
		[OperationContract]
        BusinessResult<List<System.Guid>> ChargerListeExoIdClotureParam(System.Guid dossierId);        
		
		[OperationContract]
        BusinessResult EnregistrerClotureParam(ClotureParam paramCloture);        
		
		/// <summary>
		/// Deletion also needs a domaineId, while loading needs only the folder and year ids.
		/// </summary>
		[OperationContract]
        BusinessResult SupprimerClotureParam(int domaineId, System.Guid dossierId, System.Guid exerciceId);        
    }
}
