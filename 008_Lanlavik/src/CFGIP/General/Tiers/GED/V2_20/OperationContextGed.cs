/*
 * Builds the connection context for the V2_20 GED API from the shared connection settings. Each
 * time RemotingContext is read, it first loads the domains for Domaine. If one of them matches
 * NomBase, it rewrites NomBase to that domain's bare name and fills DataSetLabel if it is empty.
 */
using Lanlavik.GED.Remoting.V2_20;

using Lanlavik.ComponentModel;
using Lanlavik.Data;
using System.Linq;

namespace Lanlavik.CFGIP.General.Tiers.GED.V2_20
{
	/// <summary>
	/// Operation connexion GED.
	/// </summary>
	public class OperationContextGed : OperationContextGedBase
	{

		/// <summary>
		/// Nom du domaine GED.
		/// </summary>
		public string DataSetLabel { get; set; }

		private void MajDataSetLabel()
		{
			ObjectContext provider = new ObjectContext(this);
			var liste = provider.InstanceFor<ICommunRemotingService>(GEDServiceDescription.CommunDescription).ChargerDomaines(Domaine, out var retoursService);
			if (retoursService.IsSuccess && liste.IsNotNullOrEmpty())
			{
				// Matches either the bare name or "name - label", ignoring case. Example: NomBase
				// "Prod - Archive" matches a domain named "Prod" labelled "Archive". The first
				// match wins.
				RemotingDomaine domaine = liste.Where(item => string.Equals(item.Name, NomBase, System.StringComparison.OrdinalIgnoreCase)
															  || string.Format(System.Globalization.CultureInfo.CurrentCulture, "{0} - {1}", item.Name, item.DataSetLabel).Equals(NomBase, System.StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
				if (domaine != null)
				{
					NomBase = domaine.Name;
					// A label already set by the caller is kept.
					if (string.IsNullOrEmpty(DataSetLabel))
					{
						DataSetLabel = domaine.DataSetLabel;
					}
				}
			}
		}


		/// <summary>
		/// Contexte de connexion à l'API GED.
		/// </summary>
		public RemotingContext RemotingContext
		{
			get
			{
				// This runs on every read, so each access queries the service again.
				this.MajDataSetLabel();
				// A null label is passed on as an empty string.
				return new RemotingContext(Domaine, DataSetLabel ?? string.Empty, IdentifiantUtilisateur, MotDePasse, AccessToken, RadicalApplication);
			}
		}

	}
}
