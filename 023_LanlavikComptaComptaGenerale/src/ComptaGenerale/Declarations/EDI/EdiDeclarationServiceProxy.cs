using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.EDI
{
	/// <summary>
	/// And the proxy
	/// </summary>
	public class EdiDeclarationServiceProxy : ServiceProviderHelper<IEdiDeclarationService>
	{

	}
}
