namespace Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers
{
	/// <summary>
	/// Classe <c>DeviseServiceProxy</c> 
	/// </summary>
	public class DeviseServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<IDeviseService>
	{
		#region Constructeurs

		/// <summary>
		/// Constructeur
		/// </summary>
		public DeviseServiceProxy()
		{
		}

		#endregion
	}
}
