using System.Collections.Generic;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.CFGIP.General.Production.Devises.Lookup
{
	/// <summary>
	/// Représente le module de recherche pour l'entité <see cref="T:Lanlavik.CFGIP.General.Production.Devises.Devise" />.
	/// </summary>
	/// <remarks>
	/// La recherche est basée sur les propriétés suivantes :
	/// <list type="string">
	/// <item>Id</item>
	/// </list>
	/// </remarks>
	public class DeviseLookupModule : UICustomLookupModule<DeviseLookupModule, Devise, string>
	{
		private DevisesBusinessDataProvider _fournisseurDevises => InstanceFor<DevisesBusinessDataProvider>(DevisesBusinessDataProvider.DefaultDescription);

		/// <summary>
		/// Retourne une instance de <see cref="T:Lanlavik.CFGIP.General.Production.Devises.Devise" /> à partir d'une clé fournie.
		/// </summary>
		protected override Devise KeyToEntity(string key)
		{
			Devise result = null;
			// Returns null when the business result fails the check, so callers must handle a key
			// that matches no currency.
			BusinessResult<Devise> businessResult = _fournisseurDevises.LireDevise(key);
			if (base.CheckBusinessResult(businessResult))
			{
				result = businessResult.Value;
			}

			return result;
		}

		/// <summary>
		/// Charge les éléments pour le module de recherche.
		/// </summary>
		protected override IEnumerable<Devise> LoadEntities()
		{
			List<Devise> listeDevises = new List<Devise>();
			BusinessResult<List<Devise>> listeDevisesResult = _fournisseurDevises.LireListeDevises(new List<string>());
			// An empty list means nothing was read, so the default currency is not looked up at
			// all and an empty list is returned.
			if (base.CheckBusinessResult(listeDevisesResult) && !listeDevisesResult.Value.IsNullOrEmpty())
			{
				BusinessResult<Devise> deviseDeBaseResult = _fournisseurDevises.LireDeviseParDefaut();
				if (base.CheckBusinessResult(deviseDeBaseResult) && deviseDeBaseResult.Value != null)
				{
					// The default currency is removed from the list so that it cannot be chosen in
					// this lookup; if it cannot be read, the full list is returned unchanged.
					listeDevisesResult.Value.RemoveAll((Devise d) => d.Id == deviseDeBaseResult.Value.Id);
				}

				listeDevises.AddRange(listeDevisesResult.Value);
			}

			return listeDevises;
		}

		/// <summary>
		/// Retourne la représentation textuelle de la vue.
		/// </summary>
		protected override string ViewToText(EntityViewBase<Devise> view)
		{
			return view.Entity.Id;
		}
	}
}
