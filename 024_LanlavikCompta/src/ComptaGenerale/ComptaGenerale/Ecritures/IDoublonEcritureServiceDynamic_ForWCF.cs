/*
 * Declares the WCF contract for duplicate accounting entries: one operation returns the duplicate
 * Ecriture list matching a FiltreDoublonEcriture, the other returns DossierNombreEcritureDoublon
 * items.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    using System.ServiceModel;
    [System.ServiceModel.ServiceContractAttribute(Name="IDoublonEcritureService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IDoublonEcritureServiceDynamic_ForWCF
    {
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Ecriture>> DonnerListeDoublonEcritures(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.FiltreDoublonEcriture filtreEcriture);
        /// <summary>
        /// Takes no dossier or filter, so the result is not limited to any dossier named by the
        /// caller.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.DossierNombreEcritureDoublon>> DonnerListeDossierNombreEcritureDoublon();
    }
}
