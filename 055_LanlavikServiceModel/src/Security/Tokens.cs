namespace Lanlavik.ServiceModel.Security
{
	/// <summary>
	/// Définit une pair de jetons.
	/// <para>Comprend un AccessToken et un RefreshToken</para>
	/// </summary>
	public class Tokens
	{
		/// <summary>
		/// Retourne le Access Token.
		/// </summary>
		public string AccessToken { get; }

		/// <summary>
		/// Retourne le Refresh Token.
		/// </summary>
		public string RefreshToken { get; }
		
		/// <summary>
		/// Constructeur.
		/// </summary>
		/// <param name="accessToken">access token.</param>
		/// <param name="refreshToken">refresh token.</param>
		public Tokens(string accessToken, string refreshToken)
		{
			// Both tokens are stored as given; neither is validated, and either may be null.
			AccessToken = accessToken; RefreshToken = refreshToken;
		}
	}
}
