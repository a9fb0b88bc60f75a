namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
    /// <summary>
    /// Service de traitement en fond
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Name = "ITraitementService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface ITraitementServiceDynamic_ForWCF
    {
        /// <summary>
        /// Lancer le traitement en fond
        /// </summary>
        /// <param name="paramCollaboratif">Paramètre de traitement</param>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult LancerTraitement(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif);
    }
}
