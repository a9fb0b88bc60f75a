using System.Threading;

namespace Lanlavik.ServiceModel.Security
{
	/// <summary>
	/// Accès au magasin de jetons courant (<see cref="TokensContext"/>) : propre au flux d'exécution quand le contexte
	/// d'exécution est pris en charge, commun au processus sinon.
	/// </summary>
	public sealed class TokensContextAccessor
	{
		private static readonly TokensContextAccessor _instance = new TokensContextAccessor();
		private static bool _isExecutionContextSupported = true;

		private readonly AsyncLocal<TokensContext> _contexteDuFlux = new AsyncLocal<TokensContext>();
		private TokensContext _contexteDuProcessus;

		/// <summary>
		/// Accès unique au magasin de jetons
		/// </summary>
		public static TokensContextAccessor Instance
		{
			get { return _instance; }
		}

		/// <summary>
		/// true pour que le magasin suive le contexte d'exécution (chaque flux d'appel a le sien), false pour
		/// un magasin unique partagé par tous les threads du processus (poste client)
		/// </summary>
		public static bool IsExecutionContextSupportedParameter
		{
			get { return _isExecutionContextSupported; }
			set { _isExecutionContextSupported = value; }
		}

		/// <summary>
		/// Magasin de jetons courant, null tant qu'aucun n'est défini
		/// </summary>
		public TokensContext TokensContext
		{
			get { return IsExecutionContextSupportedParameter ? _contexteDuFlux.Value : Volatile.Read(ref _contexteDuProcessus); }
			set
			{
				if (IsExecutionContextSupportedParameter)
				{
					_contexteDuFlux.Value = value;
				}
				else
				{
					Volatile.Write(ref _contexteDuProcessus, value);
				}
			}
		}
	}
}
