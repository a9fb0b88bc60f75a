/*
 * Exposes the WCF contract IEcheancePieceService, which takes a list of ids and either loads the
 * matching EcheancePiece items or runs a check over them.
 */
namespace Lanlavik.CFGIP.General.Tiers
{
	/// <summary>
	/// Méthodes métiers dynamiques exporté comme service WCF
	/// </summary>
	[System.ServiceModel.ServiceContractAttribute(Name="IEcheancePieceService")]
	[Lanlavik.ServiceModel.StandardFaultsAttribute()]
	public interface IEcheancePieceServiceDynamic_ForWCF
	{
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.EcheancePiece>> LireEcheancesPieceParIds(System.Collections.Generic.List<System.Guid> listeIds);

		/// <summary>
		/// Takes the same id list as LireEcheancesPieceParIds but answers with EcheanceErreur items
		/// instead of EcheancePiece items.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.EcheanceErreur>> ControlerEcheances(System.Collections.Generic.List<System.Guid> listeIds);
	}
}
