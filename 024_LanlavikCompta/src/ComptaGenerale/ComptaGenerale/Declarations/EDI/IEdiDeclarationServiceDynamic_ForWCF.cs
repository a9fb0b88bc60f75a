namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.EDI
{
    using System;
    using System.ServiceModel;

    /// <summary>
    /// The contract name is fixed so the service keeps its published name even though the interface
    /// is named differently; renaming the attribute breaks existing clients and endpoints.
    /// </summary>
    [ServiceContract(Name="IEdiDeclarationService")]
    [Lanlavik.ServiceModel.StandardFaults()]
    public interface IEdiDeclarationServiceDynamic_ForWCF
    {
        /// <summary>
        /// Returns the Guid identifying the queued request; the file is fetched later through
        /// ObtenirFichierEdi, not returned here.
        /// </summary>
        [OperationContract()]
        Lanlavik.Data.BusinessResult<System.Guid> GenererDemandeFichierEdi(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.EDI.GenererFichierEdiParam parametres, Lanlavik.Compta.Common.ApplicationParametree.Commun.ContexteTravail contexte);
        [OperationContract()]
        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.EDI.DemandeGenerationEdi> ChargerDemandeGeneration(int domaineId, System.Guid dossierId, string millesime, string liasse);
        [OperationContract()]
        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.EDI.Enumerations.EtatGenerationEDI> DemanderEtatGenerationEdi(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.EDI.DemandeGenerationEdi demandeGenerationEdi);
        [OperationContract()]
        Lanlavik.Data.BusinessResult AnnulerDemandeFichierEdi(int domaineId, System.Guid dossierId, int demandeGenerationId, System.Guid rapportTraitementId);
        [OperationContract()]
        Lanlavik.Data.BusinessResult EnregistrerDemandeGeneration(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.EDI.DemandeGenerationEdi demandeGenerationEdi);
        /// <summary>
        /// The file arrives as a single string in the result, so its whole content travels in one
        /// message.
        /// </summary>
        [OperationContract()]
        Lanlavik.Data.BusinessResult<string> ObtenirFichierEdi(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.EDI.DemandeGenerationEdi demandeGenerationEdi, Lanlavik.Compta.Common.ApplicationParametree.Commun.ContexteTravail contexte);
    }
}
