/*
 * Declares the WCF contract IDonneesParametreesTVAService, which loads, saves and deletes
 * parametrized data attached to a DeclarationTVA. Every operation takes the whole declaration
 * object, and two of them exchange values as lists of string and object pairs.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs {
    using System.Collections.Generic;
    
    
    /// <summary>
    /// Service de gestion des données paramétrées des déclarations de TVA
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Name="IDonneesParametreesTVAService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute]
    public interface IDonneesParametreesTVAServiceDynamic_ForWCF {
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<DeclarationTVA> ChargerClasseMetier(DeclarationTVA declarationTva);
        
        /// <summary>
        /// Values come back as KeyValuePair&lt;string, object&gt;. Each object must be of a type
        /// the serializer knows, or the reply cannot be serialized.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>>> ChargerDonneesClasseMetier(DeclarationTVA declarationTva, System.Collections.Generic.List<string> listeExpression);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult EnregistrerClasseMetier(DeclarationTVA declarationTva);
        
        /// <summary>
        /// The same known-type rule applies to the object values sent in listeDonnees.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult EnregistrerDonneesClasseMetier(DeclarationTVA declarationTva, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> listeDonnees);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult SupprimerClasseMetier(DeclarationTVA declarationTva);
    }
}
