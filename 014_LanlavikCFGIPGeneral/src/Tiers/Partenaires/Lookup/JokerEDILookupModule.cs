using System.Collections.Generic;
using System.Linq;

using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Parametres.Tiers.Partenaires;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.CFGIP.General.Tiers.Partenaires.Lookup
{
	/// <summary>
	/// Classe (UI) de lookup dédiée aux jokers EDI.
	/// </summary>
	public class JokerEDILookupModule : UICustomLookupModule<JokerEDILookupModule, CFGIPEntiteJoker, string>
	{
		/// <summary>
		/// Méthode chargée de déterminer l'entité correspondante au code fournit en paramètre.
		/// </summary>
		/// <param name="key">Code du joker.</param>
		/// <returns>Entité correspondante au code.</returns>
		protected override CFGIPEntiteJoker KeyToEntity(string key)
		{
			// Stays null when no JokerEDI value has this data value. The loop does not stop at a
			// match, so if two values share a data value, the last one checked wins.
			CFGIPEntiteJoker retVal = null;
			foreach (JokerEDI value in System.Enum.GetValues(typeof(JokerEDI)))
			{
				if (EnumHelper.GetDataValue(value) == key)
				{
					retVal = new CFGIPEntiteJoker();
					retVal.Code = EnumHelper.GetDataValue(value);
					retVal.Libelle = ApplicationResources.Instance.GetString(EnumHelper.GetResourceString(value));
				}
			}

			return retVal;
		}

		/// <summary>
		/// Méthode chargée de lire les entités représentées (ici, liste des jokers EDI).
		/// </summary>
		/// <returns>La liste des jokers EDI.</returns>
		protected override IEnumerable<CFGIPEntiteJoker> LoadEntities()
		{
			List<CFGIPEntiteJoker> listeRetour = new List<CFGIPEntiteJoker>();
			// Items come out in the order Enum.GetValues returns them, which is by underlying
			// value. The label is looked up through the resource key of each value.
			foreach (JokerEDI value in System.Enum.GetValues(typeof(JokerEDI)))
			{
				listeRetour.Add(new CFGIPEntiteJoker()
				{
					Code = EnumHelper.GetDataValue(value),
					Libelle = ApplicationResources.Instance.GetString(EnumHelper.GetResourceString(value))
				});
			}

			return listeRetour;
		}

		/// <summary>
		/// Méthode chargée de convertir la vue en texte.
		/// </summary>
		/// <param name="view">Vue à convertir.</param>
		/// <returns>Le code du joker EDI.</returns>
		protected override string ViewToText(EntityViewBase<CFGIPEntiteJoker> view)
		{
			// The text shown in the field is the joker's data value, the same string KeyToEntity
			// takes as its key.
			return view.Entity.Code;
		}
	}
}
