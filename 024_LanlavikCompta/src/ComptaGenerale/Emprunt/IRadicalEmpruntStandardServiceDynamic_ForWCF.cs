/*
 * Declares the WCF contract IRadicalEmpruntStandardService for standard loan radicals, which are
 * keyed by dossier type alone, with no dossier or etalon id.
 */
#pragma warning disable 1591

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    [global::System.ServiceModel.ServiceContractAttribute(Name="IRadicalEmpruntStandardService")]
    [global::Lanlavik.ServiceModel.StandardFaults()]
    public partial interface IRadicalEmpruntStandardServiceDynamic_ForWCF
    {
        /// <summary>
        /// Returns the standard radicals for the given typeDossier.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::System.Collections.Generic.List<RadicalEmpruntStandard> ChargerListeRadicalEmpruntStandard(string typeDossier, out global::Lanlavik.Data.BusinessResult businessResult);
        
        [global::System.ServiceModel.OperationContractAttribute()]
        RadicalEmpruntStandard EnregistrerRadicalEmpruntStandard(RadicalEmpruntStandard radicalEmpruntStandard, out global::Lanlavik.Data.BusinessResult businessResult);
        
        /// <summary>
        /// Deletion needs only the radical id, since these radicals are not tied to a dossier.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        void SupprimerRadicalEmpruntStandard(global::System.Guid idRadicalEmpruntStandard, out global::Lanlavik.Data.BusinessResult businessResult);
    }
}
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Comptes
{
}
#pragma warning restore 1591
