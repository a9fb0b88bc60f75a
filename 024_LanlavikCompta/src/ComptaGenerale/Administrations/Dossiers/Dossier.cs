namespace Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers
{
    /// <summary>IDeviseService</summary>
    [global::System.ServiceModel.ServiceContractAttribute(Name="IDeviseService")]
    [global::Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IDeviseServiceDynamic_ForWCF
    {
        /// <summary>ChargerTauxChangeParDefaut</summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Production.Devises.TauxBancaireFiscal> ChargerTauxChangeParDefaut(string deviseAConvertir, string deviseBase, global::System.DateTime dateReference, Lanlavik.CFGIP.General.Production.Devises.TypeTauxConversion typeTaux);
        /// <summary>VerifierDeviseSupprimable</summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult VerifierDeviseSupprimable(string idDevise, global::System.Guid dossierId, out bool estDeviseUtiliseParCpte, out bool estDeviseUtiliseParEcri, out bool estDeviseUtiliseeParMvt);
        /// <summary>ChargerDeviseParDefaut</summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult<global::Lanlavik.CFGIP.General.Production.Devises.Devise> ChargerDeviseParDefaut();
        /// <summary>ChargerTauxChangeParDefautValide</summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult<decimal> ChargerTauxChangeParDefautValide(string deviseArrivee, string deviseBase, global::System.DateTime dateReference, Lanlavik.CFGIP.General.Production.Devises.TypeTauxConversion typeTaux);
    }
    /// <summary>IDossierOneWayService</summary>
    [global::System.ServiceModel.ServiceContractAttribute(Name="IDossierOneWayService")]
    [global::Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IDossierOneWayServiceDynamic_ForWCF
    {
        /// <summary>ModifierDtModifDossier</summary>
        [global::System.ServiceModel.OperationContractAttribute(IsOneWay=true)]
        void ModifierDtModifDossier(global::System.Guid dossierId, System.Nullable<System.DateTime> dtModif);
    }
    /// <summary>IDossierStreamingService</summary>
    [global::System.ServiceModel.ServiceContractAttribute(Name="IDossierStreamingService")]
    [global::Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IDossierStreamingServiceDynamic_ForWCF
    {
        /// <summary>ChargerListeDossier</summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.ServiceModel.Streaming.StreamResponse ChargerListeDossier(Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.DossierStreamParameter parametre);
    }
}
