using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.ConsultationRapportTraitement;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIRules;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Listes
{
	/// <summary>
	/// Le Lookup sur les types de traitement avec le comptage par type. 
	/// </summary>
	public class TypeTraitementComptageLookupModule : UICustomLookupModule<TypeTraitementComptageLookupModule, TypeTraitementAvecComptageUI, TypeTraitementAvecComptageUIView, EnumTreatmentType, TypeTraitementLookupParams>
	{
		/// <summary>
		/// The static constructor subscribes once per type, so every items list created for this
		/// lookup gets the same sort and starting position.
		/// </summary>
		static TypeTraitementComptageLookupModule()
		{
			ItemsProperty.Created += ItemsProperty_Created;
		}

		private static void ItemsProperty_Created(object sender, ListPropertyEventArgs<TypeTraitementAvecComptageUIView> e)
		{
			if (e.ListView != null)
			{
				// Items are shown sorted by label rather than by enum value, because the counts
				// dictionary carries no order.
				e.ListView.SortDescriptions.Add(new SortDescription("LibelleTypeTraitement", ListSortDirection.Ascending));

				// Positions on the first sorted item so the list opens with a current entry.
				e.ListView.MoveCurrentToFirst();
			}
		}

		/// <summary>
		/// Permet de charger les entités.
		/// </summary>
		/// <returns>Les entités.</returns>
		/// <remarks>Toutes les entités doivent être materialisées dans la liste qui sera retournée.</remarks>
		protected override IEnumerable<TypeTraitementAvecComptageUI> LoadEntities()
		{
			// The service returns a count per processing type, filtered by the parameters of the
			// bound entity.
			BusinessResult<Dictionary<EnumTreatmentType, int>> result =
			ServiceProviderHelper<IRapportTraitementsService>.Instance.ChargerListeTypeTraitementAvecComptage(Entity.Params);

			// A failed call or an empty dictionary both give an empty list; the transformation
			// runs only when there is at least one type.
			if (CheckBusinessResult(result) && result.Value.Count > 0)
			{
				return ConsultationtRapportTraitementTransformation.DictionnaireVersListeTypeTraitementAvecComptageUI(result.Value);
			}
			else
			{
				return new List<TypeTraitementAvecComptageUI>();
			}
		}

		/// <summary>
		/// Permet de créer l'entité correspondant à la clé. 
		/// </summary>
		/// <param name="key">La clé.</param>
		/// <returns>L'entité correspondant à la clé.</returns>
		/// <remarks>L'entité doit être materialisée dans la liste retournée par le DataService.</remarks>
		protected override TypeTraitementAvecComptageUI KeyToEntity(EnumTreatmentType key)
		{
			// Only the type is set, because the full entry with its count must come from the list
			// loaded above.
			return new TypeTraitementAvecComptageUI { TypeTraitement = key };	
		}

		/// <summary>
		/// Permet de spécifier le texte lie à une entité, qui sera affichée dans la screentip et le tooltip.
		/// </summary>
		/// <param name="view">La vue à partir de laquelle obtenir le texte.</param>
		/// <returns>Le texte lié à la vue / à l'entité. Ne doit pas retourner null.</returns>
		protected override string ViewToText(TypeTraitementAvecComptageUIView view)
		{
			// Tooltip text is the type label alone, so the count does not appear there.
			return view.LibelleTypeTraitement;
		}
	}
}
