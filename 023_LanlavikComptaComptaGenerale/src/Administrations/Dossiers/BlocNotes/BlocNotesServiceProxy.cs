namespace Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.BlocNotes
{
	/// <summary>
	/// Classe <c>BlocNotesServiceProxy</c> 
	/// </summary>
	public class BlocNotesServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<IBlocNotesService>
	{
		#region Constructeurs

		/// <summary>
		/// Constructeur
		/// </summary>
		public BlocNotesServiceProxy()
		{
		}

		#endregion
	}
}
