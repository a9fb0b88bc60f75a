/*
 * Converts a semicolon-separated Delphi condition into a list of advanced-filter elements, and
 * optionally into the serialized form of that list. CreerFiltreDepuisConditionDelphi reads tokens
 * five at a time: criterion type, identifier, comparison operator, comma-separated values and join
 * operator. It hands each completed criterion to AjouterCondition, which adds to one shared
 * top-level list. AjouterCondition relies on the Donner* helpers to map numeric codes to field
 * ids, Criterion and Operator values, and to turn raw text into entity keys, enum values or
 * booleans. ConvertirConditionDelphi wraps the builder and passes a non-empty result to
 * FiltreEvolueComptaRules for serialization.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.Constantes;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Rules;
using Lanlavik.CFGIP.General.Rules.Parametres.Tiers;
using Lanlavik.Data;
using Lanlavik.Data.AdvancedFilter;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta
{
	///<summary>
	/// Classe qui convertie un criètre de filtre venant de delphi vers un filtre évolué
	///</summary>
	public static class ConversionFiltreEvolueCompta
	{
		#region Méthodes Privées Statiques
		#region utils - typeCritere
		/// <summary>
		/// Only criterion type "1" selects the fixed tiers fields; every other type string,
		/// including null, is treated as a free identifier whose values are booleans.
		/// </summary>
		private static bool EstTypeCritereFixe(string typeCritere)
		{
			return string.Equals(typeCritere, "1", StringComparison.Ordinal);
		}
		#endregion

		#region FilterFieldId
		/// <summary>
		/// For fixed criteria, identifiers "1" to "6" map to the six FilterFieldId constants and
		/// anything else gives null; for other criteria the identifier itself becomes the field id.
		/// </summary>
		private static string DonnerFilterFieldId(string type_critere, string identifiant_critere)
		{
			string filterFieldId;

			if (EstTypeCritereFixe(type_critere))
			{
				if (string.Equals(identifiant_critere, "1", StringComparison.Ordinal))
					filterFieldId = FilterFieldId.CategRevenuId;
				else if (string.Equals(identifiant_critere, "2", StringComparison.Ordinal))
					filterFieldId = FilterFieldId.RegimeFiscalId;
				else if (string.Equals(identifiant_critere, "3", StringComparison.Ordinal))
					filterFieldId = FilterFieldId.FormeSocietaireId;
				else if (string.Equals(identifiant_critere, "4", StringComparison.Ordinal))
					filterFieldId = FilterFieldId.FormeJuridiqueId;
				else if (string.Equals(identifiant_critere, "5", StringComparison.Ordinal))
					filterFieldId = FilterFieldId.ActiviteId;
				else if (string.Equals(identifiant_critere, "6", StringComparison.Ordinal))
					filterFieldId = FilterFieldId.CategServiceId;
				else
					filterFieldId = null;
			}
			else
			{
				filterFieldId = identifiant_critere;
			}

			return filterFieldId;
		}
		#endregion

		#region OperateurJointure
		/// <summary>
		/// Only "1" yields And; any other text, including null, yields Or. Callers reach this only
		/// when the join token is non-empty.
		/// </summary>
		private static Operator DonnerOperateurJointure(string operateur_jointure)
		{
			Operator operateur;
			if (string.Equals(operateur_jointure, "1", StringComparison.Ordinal))
				operateur = Operator.And;
			else
				operateur = Operator.Or;
			return operateur;
		}
		#endregion

		#region OperateurComparaison

		/// <summary>
		/// Codes "1" to "4" give Equal, NotEqual, In and Null; any other code throws
		/// NotSupportedException, which leaves CreerFiltreDepuisConditionDelphi, so no partial list
		/// is returned.
		/// </summary>
		private static Criterion DonnerOperateurComparaison(string operateur_comparaison)
		{
			if (string.Equals(operateur_comparaison, "1", StringComparison.Ordinal))
				return Criterion.Equal;
			else if (string.Equals(operateur_comparaison, "2", StringComparison.Ordinal))
				return Criterion.NotEqual;
			else if (string.Equals(operateur_comparaison, "3", StringComparison.Ordinal))
				return Criterion.In;
			else if (string.Equals(operateur_comparaison, "4", StringComparison.Ordinal))
				return Criterion.Null;
			else
				throw new NotSupportedException("Conversion des Condition - Opérateur non prévue (" + operateur_comparaison + ")");
		}
		#endregion

		#region ListeValeur/Value
		/// <summary>
		/// Empty entries are skipped here, so "A,,RS" yields two converted values; the caller
		/// reports the empty entry separately through a Null filter.
		/// </summary>
		private static List<EntityKey> DonnerListeValeurNonVide(string typeCritere, string filterFieldId, string[] listeValeurs)
		{
			List<EntityKey> listeRetour = new List<EntityKey>();
			foreach (var valeur in listeValeurs)
			{
				if (!string.IsNullOrEmpty(valeur))
					listeRetour.Add(DonnerValeur(typeCritere, filterFieldId, valeur) as EntityKey);
			}
			return listeRetour;
		}

		/// <summary>
		/// Fixed fields build an entity key, or a TypeDenomination for FormeSocietaireId; non-fixed
		/// fields give true only for "1" and false for anything else. The Guid constructor throws
		/// FormatException when the text is not a GUID.
		/// </summary>
		private static object DonnerValeur(string typeCritere, string filterFieldId, string valeur)
		{
			if (EstTypeCritereFixe(typeCritere))
			{
				if (string.Equals(filterFieldId, FilterFieldId.CategRevenuId))
				{
					return CategorieRevenuRules.CreerEntityKeyCategorieRevenu(valeur);
				}
				else if (string.Equals(filterFieldId, FilterFieldId.RegimeFiscalId))
				{
					// The code letter is first mapped by DonnerRegimeFiscalId and then narrowed to
					// Int16; for example "RS" gives 7.
					return RegimeFiscalRules.CreerEntityKeyRegimeFiscal(Convert.ToInt16(DonnerRegimeFiscalId(valeur), System.Globalization.CultureInfo.InvariantCulture));
				}
				else if (string.Equals(filterFieldId, FilterFieldId.FormeSocietaireId))
				{
					// "0" gives Particulier. Any other value, including an empty one, gives Societe.
					if (string.Equals(valeur, "0", StringComparison.Ordinal))
						return TypeDenomination.Particulier;
					else
						return TypeDenomination.Societe;
				}
				else if (string.Equals(filterFieldId, FilterFieldId.FormeJuridiqueId))
				{
					return CategorieJuridiqueRules.CreerEntityKeyCategorieJuridique(valeur);
				}
				else if (string.Equals(filterFieldId, FilterFieldId.ActiviteId))
				{
					return ActiviteRules.CreerEntityKeyActivite(new System.Guid(valeur));
				}
				else if (string.Equals(filterFieldId, FilterFieldId.CategServiceId))
				{
					return CategorieServiceRules.CreerEntityKeyCategorieService(new System.Guid(valeur));
				}
			}
			else
			{
				if (string.Equals(valeur, "1", StringComparison.Ordinal))
					return true;
				else
					return false;
			}

			// Reached only for a fixed criterion whose field id matched no branch, for example
			// identifier "7", for which DonnerFilterFieldId returned null.
			throw new NotImplementedException("Conversion des Condition - critère non prévue(" + filterFieldId + ")");
		}

		/// <summary>
		/// Maps the seven known codes to 1 through 7 by exact, case-sensitive comparison, so "a" or
		/// any other text throws.
		/// </summary>
		private static int DonnerRegimeFiscalId(string regimeFiscal)
		{
			if (string.Equals(regimeFiscal, "A", StringComparison.Ordinal))
				return 1;
			else if (string.Equals(regimeFiscal, "AE", StringComparison.Ordinal))
				return 2;
			else if (string.Equals(regimeFiscal, "DC", StringComparison.Ordinal))
				return 3;
			else if (string.Equals(regimeFiscal, "F", StringComparison.Ordinal))
				return 4;
			else if (string.Equals(regimeFiscal, "M", StringComparison.Ordinal))
				return 5;
			else if (string.Equals(regimeFiscal, "RN", StringComparison.Ordinal))
				return 6;
			else if (string.Equals(regimeFiscal, "RS", StringComparison.Ordinal))
				return 7;
			else
				throw new NotImplementedException("Conversion du régime fiscal - valeur inexistante(" + regimeFiscal + ")");
		}
		#endregion
		/// <summary>
		/// The join operator received is the one read after the previous criterion, so it is stored
		/// on the element that precedes the new filter, never on the new filter itself.
		/// </summary>
		private static void AjouterCondition(List<FilterElement> listeFiltre, string typeCritere, string identifiantCritere, string operateurComparaison, string listeValeurs, string operateurJointure)
		{
			Filter filter = new Filter();
			Filter autreFilter = null;
			filter.FilterFieldId = DonnerFilterFieldId(typeCritere, identifiantCritere);
			filter.Criterion = DonnerOperateurComparaison(operateurComparaison);
			// The split array is used only in the In branch, where "A,,RS" gives three entries
			// with an empty middle one.
			string[] valeurs = listeValeurs.Split(',');

			if (filter.Criterion == Criterion.In)
			{
				bool valeurVide = false;
				foreach (var valeur in valeurs)
				{
					if (string.IsNullOrEmpty(valeur))
					{
						valeurVide = true;
						break;
					}
				}
				filter.ValueList = DonnerListeValeurNonVide(typeCritere, filter.FilterFieldId, valeurs);
				// An empty entry means blank values are also accepted, so a second filter with
				// Criterion.Null on the same field is prepared and later grouped with this one.
				if (valeurVide)
				{
					autreFilter = new Filter();
					autreFilter.FilterFieldId = filter.FilterFieldId;
					autreFilter.Criterion = Criterion.Null;
				}
			}
			else
			{
				// Non-In filters keep an empty ValueList and carry a single Value; for Null there
				// is nothing to convert, so Value stays unset.
				filter.ValueList = new List<EntityKey>();
				if (filter.Criterion != Criterion.Null)
				{
					filter.Value = DonnerValeur(typeCritere, filter.FilterFieldId, listeValeurs);
				}
			}
			if (autreFilter == null)
			{
				//on recherche si il n'y a pas un groupe pour le même chois de condition qui peut accueillir un nouveau Filter
				int index = -1;
				// Only a group that is exactly an In filter followed by a Null filter on the same
				// field is skipped. Element 0, created empty by CreerFiltreDepuisConditionDelphi,
				// is still present during parsing, so it is normally the one chosen.
				for (int i = 0; i < listeFiltre.Count; i++)
				{
					if (listeFiltre[i].Filter != null || listeFiltre[i].Group.Filters.Count != 2) //si en plein milieux d'un groupe qui ne sera pas un cas à éclater pour tenir compte des 2 critères de la modif des valeurs videsphydeliques (critère et valeur videphydelique)
					{
						index = i;
						break;
					}
					else
					{
						//cas avec les 2 critère de la modif des valeurs videsphydelique

						if (listeFiltre[i].Group.Filters[0].Filter.Criterion == Criterion.In && listeFiltre[i].Group.Filters[1].Filter.Criterion == Criterion.Null && string.Equals(listeFiltre[i].Group.Filters[0].Filter.FilterFieldId, listeFiltre[i].Group.Filters[1].Filter.FilterFieldId))
							continue;
						else
						{
							index = i;
							break;
						}
					}
				}
				//si il n'y en a pas on en crée un
				if (index == -1)
				{
					//on met l'opérateur de jointure si pas au début
					if (!string.IsNullOrEmpty(operateurJointure) && 0 != listeFiltre.Count)
						listeFiltre[listeFiltre.Count - 1].Operator = DonnerOperateurJointure(operateurJointure);

					//on rajoute le nouveau groupe
					listeFiltre.Add(new FilterElement
					{
						Group = new FilterGroup
						{
							Filters = new List<FilterElement>(),
						}
					});
					// The join operator, if any, was already put on the previous last element just
					// above.
					listeFiltre[listeFiltre.Count - 1].Group.Filters.Add(new FilterElement { Filter = filter });
				}
				else
				{
					//on met l'opérateur de jointure si pas au début
					if (!string.IsNullOrEmpty(operateurJointure) && 0 != listeFiltre.Count)
					{
						// For an empty group, the join goes on the group element itself, and only
						// when it is element 0 with other elements after it. For example, an
						// In/Null pair added first sits at index 1, so element 0 ends up before it
						// and carries the join.
						if (!listeFiltre[index].Group.Filters.HasElement())
						{
							if (index == 0 && listeFiltre.Count > 1)
							{
								//on met l'opérateur sur le groupe
								listeFiltre[index].Operator = DonnerOperateurJointure(operateurJointure);
							}
						}
						else
							listeFiltre[index].Group.Filters[listeFiltre[index].Group.Filters.Count - 1].Operator = DonnerOperateurJointure(operateurJointure);
					}
					// The filter is appended after the operator was set on the group's previous
					// last filter.
					listeFiltre[index].Group.Filters.Add(new FilterElement { Filter = filter });

				}
			}
			else
			{
				//on met l'opérateur de jointure si pas au début
				if (!string.IsNullOrEmpty(operateurJointure) && 0 != listeFiltre.Count)
					listeFiltre[listeFiltre.Count - 1].Operator = DonnerOperateurJointure(operateurJointure);

				//on rajoute le nouveau groupe
				listeFiltre.Add(new FilterElement
				{
					Group = new FilterGroup
					{
						Filters = new List<FilterElement>()
					}
				});
				// The Or lets the group match either a listed value or a missing one. For example,
				// In on RegimeFiscalId with "A,,RS" gives (In [1, 7]) Or (Null).
				listeFiltre[listeFiltre.Count - 1].Group.Filters.Add(new FilterElement { Filter = filter, Operator = Operator.Or });
				// The Null filter closes the group with no operator; this two-filter shape is what
				// the search loop recognises and skips.
				listeFiltre[listeFiltre.Count - 1].Group.Filters.Add(new FilterElement { Filter = autreFilter });
			 }
		}
		#endregion

		#region Méthodes publiques Statiques
		/// <summary>
		/// Permet de convertir une condition venant de Delphi
		/// </summary>
		/// <param name="conditionDelphi">La condition venant de Delphi</param>
		/// <returns></returns>
		public static string ConvertirConditionDelphi(string conditionDelphi)
		{
			// Stays null when no criterion survives; an empty input, for example, builds an empty
			// list and returns null.
			string critereSerialise = null;
			var listeFiltre = CreerFiltreDepuisConditionDelphi(conditionDelphi);
			if (listeFiltre != null && listeFiltre.HasElement())
			{
				critereSerialise = FiltreEvolueComptaRules.SerialiserFiltreEvolue(listeFiltre);
			}
			return critereSerialise;
		}

		/// <summary>
		/// Permet de créer la liste des critères dans un format de filtre évolué
		/// </summary>
		/// <param name="conditionDelphi">condition venant de delphi</param>
		/// <returns>La liste des critères sous forme de filtre évolué en liste</returns>
		public static List<FilterElement> CreerFiltreDepuisConditionDelphi(string conditionDelphi)
		{
			// Plain criteria are normally added to this element's group; if none are, the element
			// is removed before returning.
			List<FilterElement> listeFiltre = new List<FilterElement>();
			//on définie l'élément principal du filtre
			listeFiltre.Add(new FilterElement());
			listeFiltre[0].Group = new FilterGroup();
			listeFiltre[0].Group.Filters = new List<FilterElement>();

			AnalyseAction action = AnalyseAction.TypeCritere; //pour analyser étape par étape les critères
			string typeCritere = null;
			string identifiantCritere = null;
			string operateurComparaison = null;
			string listeValeurs = null;
			string operateurJointure = null;

			// A null condition throws NullReferenceException here. An empty string gives one
			// token, which is only stored as the type. A trailing criterion with fewer than four
			// tokens never reaches AjouterCondition and is dropped silently.
			string[] listeCritereAnalyser = conditionDelphi.Split(';');
			foreach (string critere in listeCritereAnalyser)
			{
				switch (action)
				{
					case AnalyseAction.TypeCritere:
						{
							typeCritere = critere;
							action = AnalyseAction.IdentifiantCritere;
						}
						break;
					case AnalyseAction.IdentifiantCritere:
						{
							identifiantCritere = critere;
							action = AnalyseAction.OperateurComparaison;
						}
						break;
					case AnalyseAction.OperateurComparaison:
						{
							operateurComparaison = critere;
							action = AnalyseAction.ListeValeur;
						}
						break;
					case AnalyseAction.ListeValeur:
						{
							// The join operator passed along is the previous criterion's, so for
							// the first criterion it is still null and no operator is set.
							listeValeurs = critere;
							action = AnalyseAction.OperateurJointure;
							// a ce niveau là on peut ajouter la ligne des critères
							AjouterCondition(listeFiltre, typeCritere, identifiantCritere, operateurComparaison, listeValeurs, operateurJointure);
						}
						break;
					case AnalyseAction.OperateurJointure:
						{
							// Kept only for the next criterion; a join token after the last
							// criterion is read but never used.
							operateurJointure = critere;
							action = AnalyseAction.TypeCritere;

						}
						break;
					default:
						break;
				}
			}
			//on nettoie si pas de critère dans l'élément principal
			if (listeFiltre[0].Group != null && listeFiltre[0].Group.Filters != null && !listeFiltre[0].Group.Filters.HasElement())
				listeFiltre.RemoveAt(0);
			// When only In/Null pairs were added, element 0 has been removed, and the list holds
			// just those groups.
			return listeFiltre;
		}
		#endregion

		#region Enumeration
		/// <summary>
		/// Order of the five tokens of one criterion; the parser returns to TypeCritere after
		/// OperateurJointure.
		/// </summary>
		private enum AnalyseAction
		{
			TypeCritere, IdentifiantCritere, OperateurComparaison, ListeValeur, OperateurJointure
		}
		#endregion

	}
}
