/*
 * WCF contract for currencies: loading the default exchange rate between two currency codes at a
 * reference date for a TypeTauxConversion, finding the default Devise, and checking whether a
 * currency can be deleted.
 */
using Lanlavik.CFGIP.General.Production.Devises;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers
{
    [ServiceContract]
    [StandardFaults]
    public interface IDeviseService : IServiceBase
    {
        /// <summary>
        /// Returns the whole TauxBancaireFiscal, while ChargerTauxChangeParDefautValide takes the
        /// same four arguments and returns only a decimal.
        /// </summary>
        [OperationContract]
        BusinessResult<TauxBancaireFiscal> ChargerTauxChangeParDefaut(
            string deviseAConvertir,
            string deviseBase,
            DateTime dateReference,
            TypeTauxConversion typeTaux);

        /// <summary>
        /// The three out flags travel back in the WCF reply together with the BusinessResult, each
        /// reporting one kind of use of the currency within the given dossier.
        /// </summary>
        [OperationContract]
        BusinessResult VerifierDeviseSupprimable(string idDevise, Guid dossierId, out bool estDeviseUtiliseParCpte, out bool estDeviseUtiliseParEcri, out bool estDeviseUtiliseeParMvt);

        [OperationContract]
        BusinessResult<Devise> ChargerDeviseParDefaut();

        [OperationContract]
        BusinessResult<decimal> ChargerTauxChangeParDefautValide(string deviseArrivee, string deviseBase, DateTime dateReference, TypeTauxConversion typeTaux);
    }
}
