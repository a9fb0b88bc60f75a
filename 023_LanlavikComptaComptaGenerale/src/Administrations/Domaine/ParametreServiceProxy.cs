using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Domaine
{
	/// <summary>
	/// Classe <c>ParametreServiceProxy</c> 
	/// </summary>
	public class ParametreServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<IParametreService>
	{
		#region Constructeurs

		/// <summary>
		/// Constructeur
		/// </summary>
		public ParametreServiceProxy()
		{
		}

		#endregion
	}
}
