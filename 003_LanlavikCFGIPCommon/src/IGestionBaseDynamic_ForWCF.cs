/*
 * Declares the WCF contract named IGestionBase with three operations; only TestConnection returns
 * a plain string rather than a BusinessResult.
 */
namespace Lanlavik.CFGIP.Common
{
	[System.ServiceModel.ServiceContractAttribute(Name="IGestionBase")]
	[global::Lanlavik.ServiceModel.StandardFaultsAttribute()]
	public interface IGestionBaseDynamic_ForWCF
	{
		/// <summary>
		/// This is the only operation in these contracts that carries AnonymousAccessAttribute,
		/// whose arguments hold a justification text, a source path and the method name
		/// TestConnection.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute()]
		[global::Lanlavik.ServiceModel.AnonymousAccessAttribute("IGestionBase.TestConnection : Necessaire pour le switch mode réseau / mode local à l\'ouverture de la compta. Cette anonymisation peut etre faite par le code dans ForceAnonymousCall de CO", "E:\\Agent\\Agent_Azure\\_work\\18\\s\\DotNet\\Sources\\CFGIP.Common.Contracts\\IGestionBase.cs", "TestConnection")]
		string TestConnection();
		
		[System.ServiceModel.OperationContractAttribute()]
		global::Lanlavik.Data.BusinessResult<string> VerifieEtGenereLibelleBase(string libelleBase, string nomLogiqueBaseCourante);
		
		[System.ServiceModel.OperationContractAttribute()]
		global::Lanlavik.Data.BusinessResult ClearAllCacheConnectionStrings();
	}
}
