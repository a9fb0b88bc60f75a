/*
 * Base for platform accessors: it keeps the accessor context and, at construction, builds one web
 * API helper from the context's address provider.
 */
using Lanlavik.Compta.Plateforme.Accesseurs.Transverses;

namespace Lanlavik.Compta.Plateforme.Accesseurs;

public abstract class AccesseurBase
{
	protected readonly ContexteAccesseur _contexteAccesseur;
	protected readonly PlateformeWebApiHelper _plateformeWebApiHelper;

	protected AccesseurBase(ContexteAccesseur contexteAccesseur)
	{
		_contexteAccesseur = contexteAccesseur;
		_plateformeWebApiHelper = new PlateformeWebApiHelper(contexteAccesseur.FournisseurAdressePlateforme);
	}
}
