namespace Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Parametrages
{
	/// <summary>
	/// Classe <c>ParamCollaboratifServiceProxy</c> 
	/// </summary>
	public class ParamCollaboratifServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<IParamCollaboratifService>
	{
		#region Constructeurs

		/// <summary>
		/// Constructeur
		/// </summary>
		public ParamCollaboratifServiceProxy()
		{
		}

		#endregion
	}
}
