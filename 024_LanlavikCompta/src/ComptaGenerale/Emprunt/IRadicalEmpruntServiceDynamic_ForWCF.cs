/*
 * Declares the WCF contract IRadicalEmpruntService, the dossier-level counterpart of the etalon
 * radical contract, which lists, saves and deletes loan radicals of one dossier.
 */
#pragma warning disable 1591

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    [global::System.ServiceModel.ServiceContractAttribute(Name="IRadicalEmpruntService")]
    [global::Lanlavik.ServiceModel.StandardFaults()]
    public partial interface IRadicalEmpruntServiceDynamic_ForWCF
    {
        /// <summary>
        /// This load takes typeDossier explicitly and reports through radicauxSupprimes whether
        /// radicals not matching it were removed during the call.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::System.Collections.Generic.List<RadicalEmprunt> ChargerListeRadicalEmpruntAvecSuppressionRadicauxMauvaisTypeDossier(EnumCriteresEtendueRadicalEmprunt criteresEtendue, global::System.Nullable<int> domaineId, global::System.Guid dossierId, string typeDossier, out bool radicauxSupprimes, out global::Lanlavik.Data.BusinessResult businessResult);
        
        /// <summary>
        /// This is the plain load for a dossier, with no domain filter, no dossier-type check and
        /// no removal.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::System.Collections.Generic.List<RadicalEmprunt> ChargerListeRadicalEmprunt(EnumCriteresEtendueRadicalEmprunt criteresEtendue, global::System.Guid dossierId, out global::Lanlavik.Data.BusinessResult businessResult);
        
        /// <summary>
        /// The server saves a deserialized copy, so any values it sets come back only through the
        /// returned radical.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        RadicalEmprunt EnregistrerRadicalEmprunt(RadicalEmprunt radicalEmprunt, EnumCriteresEtendueRadicalEmprunt criteresEtendue, out global::Lanlavik.Data.BusinessResult businessResult);
        
        [global::System.ServiceModel.OperationContractAttribute()]
        void SupprimerRadicalEmprunt(global::System.Guid IdRadicalEmprunt, global::System.Guid dossierId, out global::Lanlavik.Data.BusinessResult businessResult);
    }
}
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Comptes
{
}
#pragma warning restore 1591
