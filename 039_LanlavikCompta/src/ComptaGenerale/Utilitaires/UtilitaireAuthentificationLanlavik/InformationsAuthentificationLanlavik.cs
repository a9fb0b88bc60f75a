/*
 * Holds domain and client identifiers, a data set label, a login and a password value for JSON
 * exchange. Each JsonPropertyName sets its key, so EncryptedPassword maps to "userPassword" rather
 * than its own name.
 */
using System.Text.Json.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.UtilitaireAuthentificationLanlavik
{
	/// <summary>
	/// Informations d'authentification Lanlavik.
	/// </summary>
	public class InformationsAuthentificationLanlavik
	{
		#region Proprietes
		[JsonPropertyName("domainId")]
		public string DomainId { get; set; }

		[JsonPropertyName("clientId")]
		public string ClientId { get; set; }

		[JsonPropertyName("dataSetLabel")]
		public string DataSetLabel { get; set; }

		[JsonPropertyName("userLogin")]
		public string UserLogin { get; set; }

		[JsonPropertyName("userPassword")]
		public string EncryptedPassword { get; set; }
		#endregion
	}
}
