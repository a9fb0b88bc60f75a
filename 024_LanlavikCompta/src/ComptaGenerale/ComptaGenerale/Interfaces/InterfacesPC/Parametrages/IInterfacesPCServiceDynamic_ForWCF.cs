namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.Parametrages
{
    /// <summary>
    /// The Name fixes the contract name exposed on the wire independently of the interface name, so
    /// the _ForWCF suffix can change without affecting clients.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Name = "IInterfacesPCService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IInterfacesPCServiceDynamic_ForWCF
    {
        /// <summary>
        /// Recevoir le fichier d'intégration des interfaces PC
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult RecevoirInterfacesPC(ContexteFichierFormatCSVVersSQLInterfacesPC contexte, System.Guid identifiantTraitement);

        /// <summary>
        /// Action permettant de générer le fichier d'exportation des interfaces PC.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult EnvoyerInterfacesPC(ContexteSQLVersFichierFormatCSVInterfacesPC contexte, System.Guid identifiantTraitement);
    }
}
