/*
 * Declares the WCF contract ICategorieCaisseService for CategorieGeneraleCaisse entries. It loads
 * a dossier's categories with or without a domain filter and saves additions, changes and removals
 * in one call.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse
{
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages;

    /// <summary>
    /// Service des catégories de Caisse
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Name = "ICategorieCaisseService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface ICategorieCaisseServiceDynamic_ForWCF
    {
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<CategorieGeneraleCaisse>> ChargerListeCategorie(System.Guid dossierId);

        /// <summary>
        /// The arguments come in the order domaineId, then dossierId, the reverse of
        /// ChargerListeParametresModeReglement. The int and Guid types keep a swapped call from
        /// compiling.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<CategorieGeneraleCaisse>> ChargerListeCategorieAvecDomaine(int domaineId, System.Guid dossierId);

        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult EnregistrerListeCategorie(System.Collections.Generic.List<CategorieGeneraleCaisse> listeCategorieAjouter, System.Collections.Generic.List<CategorieGeneraleCaisse> listeCategorieModifier, System.Collections.Generic.List<CategorieGeneraleCaisse> listeCategorieSupprimer);
    }
}
