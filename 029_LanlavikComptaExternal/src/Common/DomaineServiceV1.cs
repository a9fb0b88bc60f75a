using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.External.Common
{
	/// <summary>
	/// Exposes domain information for a Paradox base path; it takes no external context, unlike the
	/// other services.
	/// </summary>
	public class DomaineServiceV1 : ServiceBase, IDomaineServiceV1
	{
		#region Fonctions Publiques

		/// <summary>
		/// Renvoie les informations sur le domaine auquel sont rattachées les bases du chemin passé en paramètre
		/// </summary>
		/// <param name="cheminBaseParadox">Le chemin des bases paradox</param>
		/// <returns>InfosDomaineV1</returns>
		public SimpleBusinessResultV2<InfosDomaineV1> DonnerInformationsDomaine(string cheminBaseParadox)
		{
			var retour = new SimpleBusinessResultV2<InfosDomaineV1>();

			// Récupère le domaine auquel est rattaché le dossier
			var resultInfosDomaine = Lanlavik.ServiceModel.ServiceProviderHelper<CFGIP.Common.IDomaineService>.Instance.DonnerInformationsDomaine(cheminBaseParadox);
			// Failures from the lower-level call are merged under ErreurRecuperationDomaine.
			retour.Merge(resultInfosDomaine, DomaineErrorKind.ErreurRecuperationDomaine);

			// Value stays null when the lookup fails or finds no domain.
			if (resultInfosDomaine.IsSuccess && resultInfosDomaine.Value != null)
			{
				retour.Value = new InfosDomaineV1
				{
					DomaineId = resultInfosDomaine.Value.DomaineId,
					DataSetLabel = resultInfosDomaine.Value.DataSetLabel,
					ClientId = resultInfosDomaine.Value.ClientId
				};
			}

			return retour;
		}

		#endregion Fonctions Publiques
	}
}
