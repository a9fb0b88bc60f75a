using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.ServiceModel.Security
{
	/// <summary>
	/// Magasin des jetons de sécurité, rangés par client (<see cref="TenantScheme"/>).
	/// <para>Un client peut être associé à un client principal : il partage alors ses jetons.</para>
	/// </summary>
	public class TokensContext
	{
		private readonly object _verrou = new object();
		private readonly Dictionary<TenantScheme, Tokens> _jetons = new Dictionary<TenantScheme, Tokens>();
		private readonly Dictionary<TenantScheme, TenantScheme> _correlations = new Dictionary<TenantScheme, TenantScheme>();

		/// <summary>
		/// Lit le jeton d'accès du client.
		/// </summary>
		/// <param name="tenant">Client cible.</param>
		/// <returns>Jeton trouvé, null si aucun.</returns>
		public string ReadAccessToken(TenantScheme tenant = default)
		{
			Tokens jetons = ReadTokens(tenant);
			return jetons == null ? null : jetons.AccessToken;
		}

		/// <summary>
		/// Lit les jetons du client.
		/// </summary>
		/// <param name="tenant">Client cible.</param>
		/// <returns>Jetons trouvés, null si aucun.</returns>
		public Tokens ReadTokens(TenantScheme tenant = default)
		{
			lock (_verrou)
			{
				Tokens jetons;
				return _jetons.TryGetValue(Principal(tenant), out jetons) ? jetons : null;
			}
		}

		/// <summary>
		/// Supprime les jetons du client.
		/// </summary>
		/// <param name="tenant">Client cible.</param>
		public void ClearTokens(TenantScheme tenant = default)
		{
			lock (_verrou)
			{
				_jetons.Remove(Principal(tenant));
			}
		}

		/// <summary>
		/// Enregistre ou met à jour les jetons du client.
		/// </summary>
		/// <param name="accessToken">Jeton d'accès.</param>
		/// <param name="refreshToken">Jeton de rafraichissement.</param>
		/// <param name="tenant">Client cible.</param>
		public void SaveTokens(string accessToken, string refreshToken = "", TenantScheme tenant = default)
		{
			lock (_verrou)
			{
				_jetons[Principal(tenant)] = new Tokens(accessToken, refreshToken);
			}
		}

		/// <summary>
		/// Vérifie si des jetons sont enregistrés pour le client.
		/// </summary>
		/// <param name="tenant">Client cible.</param>
		public bool HasToken(TenantScheme tenant = default)
		{
			return ReadTokens(tenant) != null;
		}

		/// <summary>
		/// Associe un client à un client principal : les jetons du principal servent aux deux. Les jetons déjà
		/// enregistrés pour le client associé passent au principal quand celui-ci n'en a pas.
		/// </summary>
		/// <param name="associatedTenant">Client à associer au principal.</param>
		/// <param name="mainTenant">Client principal.</param>
		public void DeclareCorrelation(TenantScheme associatedTenant, TenantScheme mainTenant)
		{
			lock (_verrou)
			{
				TenantScheme principal = Principal(mainTenant);
				if (associatedTenant == principal)
				{
					return;
				}
				Tokens jetonsAssocies;
				if (_jetons.TryGetValue(associatedTenant, out jetonsAssocies))
				{
					_jetons.Remove(associatedTenant);
					if (!_jetons.ContainsKey(principal))
					{
						_jetons.Add(principal, jetonsAssocies);
					}
				}
				// Les clients déjà associés à celui-ci suivent le nouveau principal.
				foreach (TenantScheme client in _correlations.Where(c => c.Value == associatedTenant).Select(c => c.Key).ToList())
				{
					_correlations[client] = principal;
				}
				_correlations[associatedTenant] = principal;
			}
		}

		private TenantScheme Principal(TenantScheme tenant)
		{
			TenantScheme principal;
			return _correlations.TryGetValue(tenant, out principal) ? principal : tenant;
		}
	}
}
