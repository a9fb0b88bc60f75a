/*
 * Declares the WCF contract for deleting buffered statements or operations by id, and for setting
 * a rejection reason on buffered operations, either for a bank account in a dossier or for an
 * explicit list.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon {
    
    
    [System.ServiceModel.ServiceContractAttribute(Name="IReleveBancaireTamponTransfPSService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IReleveBancaireTamponTransfPSServiceDynamic_ForWCF {
        
        /// <summary>
        /// Shares its name with the consultation contract's operation but takes only statement ids
        /// and no filter; the two are distinct operations on the wire.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult SupprimerListeReleveBancaireTampon(System.Collections.Generic.List<System.Guid> listeReleveBancaireId);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult SupprimerListeOperationReleveBancaireTampon(System.Collections.Generic.List<System.Guid> listeOperationReleveBancaireId);
        
        /// <summary>
        /// Both rejection updates take the new MotifRejetOperationTampon value as etat.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult ModifierMotifRejetReleveBancaireParCompteBancaire(Lanlavik.CFGIP.General.Tiers.CompteBancaire compteBancaire, System.Guid dossierId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.Enumerations.MotifRejetOperationTampon etat);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult ModifierMotifRejetReleveBancaireTampon(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.OperationReleveBancaire> listeOperationReleveBancaire, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.Enumerations.MotifRejetOperationTampon etat);
    }
}
