using Lanlavik.GED.Remoting.V2_01;

namespace Lanlavik.CFGIP.General.Tiers.GED.V2_01
{
	/// <summary>
	/// Operation connexion GED.
	/// </summary>
	public class OperationContextGed : OperationContextGedBase
	{
		/// <summary>
		/// Contexte de connexion à l'API GED.
		/// </summary>
		public RemotingContext RemotingContext
		{
			get
			{
				// This version identifies the base by NomBase and has no access token.
				return new RemotingContext(NomBase, IdentifiantUtilisateur, MotDePasse, Domaine, RadicalApplication);
			}
		}

	}
}
