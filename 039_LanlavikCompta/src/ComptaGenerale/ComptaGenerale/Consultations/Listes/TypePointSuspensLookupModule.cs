using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.ConsultationRapportTraitement;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIRules;
using Lanlavik.Windows.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Listes
{
	/// <summary>
	/// Le Lookup sur les types de point en suspens. 
	/// </summary>
	public class TypePointSuspensLookupModule : UICustomLookupModule<TypePointSuspensLookupModule, CodeLibelleUI, String>
	{
		/// <summary>
		/// Built on first access and then reused for every later load and key lookup.
		/// </summary>
		private List<CodeLibelleUI> _listeCodeLibelle;

		/// <summary>
		/// Permet de charger les entités.
		/// </summary>
		/// <returns>Les entités.</returns>
		/// <remarks>Toutes les entités doivent être materialisées dans la liste qui sera retournée.</remarks>
		protected override IEnumerable<CodeLibelleUI> LoadEntities()
		{
			return ListeCodeLibelle;
		}

		/// <summary>
		/// Permet de spécifier le texte lie à une entité, qui sera affichée dans la screentip et le tooltip.
		/// </summary>
		/// <param name="view">La vue à partir de laquelle obtenir le texte.</param>
		/// <returns>Le texte lié à la vue / à l'entité. Ne doit pas retourner null.</returns>
		protected override string ViewToText(EntityViewBase<CodeLibelleUI> view)
		{
			// The short label is shown; the long label is built but not displayed here.
			return view.Entity.LibelleCourt;
		}

		/// <summary>
		/// Permet de créer l'entité correspondant à la clé. 
		/// </summary>
		/// <param name="key">La clé.</param>
		/// <returns>L'entité correspondant à la clé.</returns>
		/// <remarks>L'entité doit être materialisée dans la liste retournée par le DataService.</remarks>
		protected override CodeLibelleUI KeyToEntity(string key)
		{
			// The code is compared case-sensitively; an unknown key gives null.
			return ListeCodeLibelle.Where(codelibelle => string.Equals(codelibelle.Code, key)).FirstOrDefault();
		}


		/// <summary>
		/// One entry per TypePointEnSuspens value, in declaration order, with the enum name as
		/// code.
		/// </summary>
		public List<CodeLibelleUI> ListeCodeLibelle
		{
			get
			{
				if (_listeCodeLibelle == null)
				{
					_listeCodeLibelle = new List<CodeLibelleUI>();
					foreach (TypePointEnSuspens typePointSuspens in Enum.GetValues(typeof(TypePointEnSuspens)))
					{
						CodeLibelleUI codeLibelleTypeSuspens = new CodeLibelleUI();
						codeLibelleTypeSuspens.Code = typePointSuspens.ToString();
						// The resource key combines a fixed prefix with the resource id of the
						// value; the long label uses the same key with "_Long" appended.
						codeLibelleTypeSuspens.LibelleCourt = Lanlavik.ApplicationResources.Instance.GetString(
							"ComptaGenerale.ComptaGenerale.Consultations.CommentaireRevisionControl.TypePointEnSuspens_" + Lanlavik.Data.EnumHelper.GetResourceId(typePointSuspens));
						codeLibelleTypeSuspens.LibelleLong = Lanlavik.ApplicationResources.Instance.GetString(
							"ComptaGenerale.ComptaGenerale.Consultations.CommentaireRevisionControl.TypePointEnSuspens_" + Lanlavik.Data.EnumHelper.GetResourceId(typePointSuspens) + "_Long");
						_listeCodeLibelle.Add(codeLibelleTypeSuspens);
					}
				}
				return _listeCodeLibelle;
			}
		}
	}
}
