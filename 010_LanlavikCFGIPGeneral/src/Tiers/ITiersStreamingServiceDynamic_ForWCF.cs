namespace Lanlavik.CFGIP.General.Tiers
{
	/// <summary>
	/// Méthodes métiers dynamiques exporté comme service WCF
	/// </summary>
	[System.ServiceModel.ServiceContractAttribute(Name="ITiersStreamingService")]
	[Lanlavik.ServiceModel.StandardFaultsAttribute()]
	public interface ITiersStreamingServiceDynamic_ForWCF
	{
		/// <summary>
		/// Returns a stream, so the client must read it to the end and close it.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.ServiceModel.Streaming.StreamResponse ChargerListeTiersInfosListe(TiersInfosListeStreamParameters parametres);
	}
}
