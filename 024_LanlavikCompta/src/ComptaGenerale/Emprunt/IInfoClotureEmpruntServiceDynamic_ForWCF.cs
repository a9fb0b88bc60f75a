/*
 * Declares the WCF contract IInfoClotureEmpruntService, with one operation that saves closing
 * information for loans.
 */
#pragma warning disable 1591

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    [global::System.ServiceModel.ServiceContractAttribute(Name="IInfoClotureEmpruntService")]
    [global::Lanlavik.ServiceModel.StandardFaults()]
    public partial interface IInfoClotureEmpruntServiceDynamic_ForWCF
    {
        /// <summary>
        /// Use the returned record, loaded according to criteresEtendue, rather than the argument,
        /// because the server saves a serialized copy of infoCloture.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Compta.ComptaGenerale.Emprunt.InfoClotureEmprunt EnregistrerInfoClotureEmprunt(Lanlavik.Compta.ComptaGenerale.Emprunt.InfoClotureEmprunt infoCloture, Lanlavik.Compta.ComptaGenerale.Emprunt.ClotureEmprunt.EnumCriteresEtendueInfoClotureEmprunt criteresEtendue, out global::Lanlavik.Data.BusinessResult businessResult);
    }
}
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Comptes
{
}
#pragma warning restore 1591
