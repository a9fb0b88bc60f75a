/*
 * Declares a WCF contract with one operation that saves an EchangeEDI record and returns only a
 * BusinessResult, carrying no data back to the caller.
 */
using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.ServiceModel;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.LienBellatroEDI
{
    [ServiceContract(Name = "IEchangeEDIService")]
	[StandardFaults]
    public interface IEchangeEDIServiceDynamic_ForWCF
    {
		/// <summary>
        /// Enregistrer un échange
        /// </summary>
        /// <param name="echangeEDI"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult EnregistrerEchangeEDI(EchangeEDI echangeEDI);        
    }
}
