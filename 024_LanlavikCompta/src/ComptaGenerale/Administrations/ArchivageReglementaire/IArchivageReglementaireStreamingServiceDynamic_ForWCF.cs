namespace Lanlavik.Compta.ComptaGenerale.Administrations.ArchivageReglementaire
{
    /// <summary>IArchivageReglementaireStreamingService</summary>
    [global::System.ServiceModel.ServiceContractAttribute(Name="IArchivageReglementaireStreamingService")]
    [global::Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IArchivageReglementaireStreamingServiceDynamic_ForWCF
    {

        /// <summary>ConvertirFlux</summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.ServiceModel.Streaming.StreamResponse ConvertirFlux(Lanlavik.Compta.ComptaGenerale.Administrations.ArchivageReglementaire.ArchivageReglementaireParametersBase archivageReglementaireParametersBase);
    }
}
