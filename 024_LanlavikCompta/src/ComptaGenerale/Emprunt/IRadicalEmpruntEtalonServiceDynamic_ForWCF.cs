/*
 * Declares the WCF contract IRadicalEmpruntEtalonService, which lists, saves and deletes loan
 * radicals attached to an etalon, optionally filtered by domain.
 */
#pragma warning disable 1591

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    [global::System.ServiceModel.ServiceContractAttribute(Name="IRadicalEmpruntEtalonService")]
    [global::Lanlavik.ServiceModel.StandardFaults()]
    public partial interface IRadicalEmpruntEtalonServiceDynamic_ForWCF
    {
        /// <summary>
        /// This list load can also remove radicals of the wrong dossier type and reports whether it
        /// did through radicauxSupprimes. Unlike the dossier-level variant, it takes no typeDossier
        /// argument.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::System.Collections.Generic.List<RadicalEmpruntEtalon> ChargerListeRadicalEmpruntEtalonAvecSuppressionRadicauxMauvaisTypeDossier(EnumCriteresEtendueRadicalEmpruntEtalon criteresEtendue, global::System.Nullable<int> domaineId, global::System.Guid idEtalon, out bool radicauxSupprimes, out global::Lanlavik.Data.BusinessResult businessResult);
        
        /// <summary>
        /// This is the plain load with the same filters but without the removal step or its out
        /// flag.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::System.Collections.Generic.List<RadicalEmpruntEtalon> ChargerListeRadicalEmpruntEtalon(EnumCriteresEtendueRadicalEmpruntEtalon criteresEtendue, global::System.Nullable<int> domaineId, global::System.Guid idEtalon, out global::Lanlavik.Data.BusinessResult businessResult);
        
        /// <summary>
        /// The server saves a deserialized copy, so any values it sets are visible only in the
        /// returned radical.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        RadicalEmpruntEtalon EnregistrerRadicalEmpruntEtalon(RadicalEmpruntEtalon radicalEmpruntEtalon, EnumCriteresEtendueRadicalEmpruntEtalon criteresEtendue, out global::Lanlavik.Data.BusinessResult businessResult);
        
        /// <summary>
        /// Deletion asks for dossierId, although the radicals are listed by etalon id.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        void SupprimerRadicalEmpruntEtalon(global::System.Guid idRadicalEmpruntEtalon, global::System.Guid dossierId, out global::Lanlavik.Data.BusinessResult businessResult);
    }
}
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Comptes
{
}
#pragma warning restore 1591
