namespace Lanlavik.Compta.ComptaGenerale.Administrations.Domaine
{
    /// <summary>IParametreService</summary>
    [global::System.ServiceModel.ServiceContractAttribute(Name="IParametreService")]
    [global::Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IParametreServiceDynamic_ForWCF
    {

        /// <summary>DonnerVersionBase</summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult<System.Version> DonnerVersionBase(int domaineId);
        /// <summary>DonnerParametreBaseCollaborative</summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult<bool> DonnerParametreBaseCollaborative(int domaineId);
    }
}
