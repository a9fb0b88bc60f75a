namespace Lanlavik.GI.External.EIC
{
	using System.Runtime.CompilerServices;
	
	/// <summary>
    /// décrit les services FINTEL depuis la base ANALYTIQUE et ECD pour gère la synchronisation entre isaedi et infoport.
    /// </summary>
	[System.ServiceModel.ServiceContractAttribute(Name="ILienISAEDIServiceV1")]
    public interface ILienISAEDIServiceV1Dynamic_ForWCF
    {
        /// <summary>
        /// Published under the contract name ILienISAEDIServiceV1, so this operation's name and
        /// signature must match that contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.GI.External.EIC.BellatroDroitsV1> ObtenirParametrageDroits(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context);

	}
}
