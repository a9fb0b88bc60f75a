namespace Lanlavik.ServiceModel.Security
{
	/// <summary>
	/// Définition d'un entête Http personnalisé.
	/// </summary>
	public class CustomHeader
	{
		#region Propriétés

		/// <summary>
		/// Nom de l'entête Http personnalisé
		/// </summary>
		public string Name
		{
			get;
		}

		/// <summary>
		/// Nom de clef de l'entête
		/// </summary>
		public string HeaderKey
		{
			get;
		}

		/// <summary>
		/// Valeur de l'entête http
		/// </summary>
		public string HeaderValue
		{
			get;
		}
		#endregion

		/// <summary>
		/// Constructeur
		/// </summary>
		/// <param name="name">Nom principal de l'entête</param>
		/// <param name="headerKey">Clef de l'entête</param>
		/// <param name="headerValue">Valeur de l'entête</param>
		public CustomHeader(string name, string headerKey, string headerValue)
		{
			// Values are stored as given; null or empty names, keys and values are accepted.
			Name = name;
			HeaderKey = headerKey;
			HeaderValue = headerValue;
		}
	}
}
