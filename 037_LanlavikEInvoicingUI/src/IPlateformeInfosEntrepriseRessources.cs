/*
 * Exposes one read-only message text for when user information is missing.
 */
using Lanlavik.EInvoicing.UIEntities;

namespace Lanlavik.EInvoicing.UI
{
	public interface IPlateformeInfosEntrepriseRessources
	{
		string InfoUtilisateurNonRenseigneeMessage { get; }

	}
}
