namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico
{
	/// <summary>
	/// Classe <c>ValDicoServiceProxy</c> 
	/// </summary>
	public class ValDicoServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<IValDicoService>
	{
		#region Constructeurs

		/// <summary>
		/// Constructeur
		/// </summary>
		public ValDicoServiceProxy()
		{
		}

		#endregion
	}
}
