using Lanlavik.Data;

namespace Lanlavik.EInvoicing.UI
{
	/// <summary>
	/// Hooks run before the company e-invoicing account is created; the result decides whether
	/// creation proceeds.
	/// </summary>
	public interface ITraitementInternePlateformeInfosEntreprise
	{
		/// <summary>
		/// Méthode appelée avant de créer le compte e-facture de l'entreprise
		/// Permet de faire les vérifications avant
		/// </summary>
		BusinessResult<bool> ExecuterAvantCreationCompteEFacture();
	}
}
