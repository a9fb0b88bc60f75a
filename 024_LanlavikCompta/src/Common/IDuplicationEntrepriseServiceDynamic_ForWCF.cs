/*
 * Defines the WCF contract with a single operation taking idEntrepriseOld, idEntrepriseNew and an
 * int typeDossier.
 */
namespace Lanlavik.Compta.Common {
    using System;
    
    
    [System.ServiceModel.ServiceContractAttribute(Name="IDuplicationEntrepriseService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IDuplicationEntrepriseServiceDynamic_ForWCF {
        
        /// <summary>
        /// Declared void, yet its two out parameters travel back in the reply, so the call is
        /// request-reply and the caller waits for the conversion list and br.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        void DuplicationEntreprise(System.Guid idEntrepriseOld, System.Guid idEntrepriseNew, int typeDossier, out System.Collections.Generic.List<Lanlavik.Compta.Common.Interop.DuplicationEntreprise.EntityConversionInterop> listeConversionId, out Lanlavik.Data.BusinessResult br);
    }
}
