namespace Lanlavik.ServiceModel
{
	/// <summary>
	/// Interface commune des contrats de service et de leurs proxies
	/// </summary>
	public interface IServiceBase
	{
	}
}
