/*
 * Builds the UI-side objects that wrap parameter definitions for display. The main entry point
 * takes a DonneeDefinition and a perimeter view and builds a full business code. It then fills one
 * of two lists of setting grids: calculated settings when EstCalculee is true, entered settings
 * otherwise. Each loader chooses which perimeters and which agricultural-plan flags to query. It
 * does so by comparing the definition's perimeter type with the active perimeter in
 * ApplicationParametreeUIContext.DefaultContext, and it hands the filtering to a helper that
 * returns one grid per perimeter and flag pair, or null when nothing matches. Two smaller
 * converters map either a definition or a RelationNuple to the shared UIDonneeDefinitionOuNuple
 * shape.
 */
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	public static class ConvertisseurDonneeDefinitionUIDonneeDefinition
	{
		/// <summary>
		/// Returns null for a null definition. The full code is formatted with the invariant
		/// culture as suffix-parentLabel.code, so a suffix "S", parent label "P" and business code
		/// "X" give "S-P.X".
		/// </summary>
		public static UIDonneeDefinition ObtenirUIDonneeDefinitionDepuisDonneeDefinition(DonneeDefinition donneeDefinition, VuePerimetre perimetreDonneeDefinition, string suffixePerimetreParent, string libelleParent, bool estEnConsultation, bool estDansUneCleRelative)
		{
			if (donneeDefinition != null)
			{
				UIDonneeDefinition donnee = new UIDonneeDefinition
				{
					DonneeDefinition = donneeDefinition,
					CodeMetierComplet = string.Format(CultureInfo.InvariantCulture, "{0}-{1}.{2}", suffixePerimetreParent, libelleParent, donneeDefinition.CodeMetier),
					EstEnConsultation = estEnConsultation,
					EstDansUneCleRelative = estDansUneCleRelative
				};

				// Only the list that matches EstCalculee is created here, so callers should read
				// ListeUIParametrageDonneeCalculee or ListeUIParametrageDonneeSaisie according to
				// that flag.
				if (donneeDefinition.EstCalculee)
				{
					ChargerListeParametrageDonneeCalculeeExistant(donnee, donneeDefinition.ListeDonneeCalculeeParametrage, perimetreDonneeDefinition);
				}
				else
				{
					ChargerListeParametrageDonneeSaisieExistant(donnee, donneeDefinition.ListeDonneeSaisieParametrage, perimetreDonneeDefinition);
				}

				return donnee;
			}

			return null;
		}

		/// <summary>
		/// Adds grids in a fixed order: the definition's perimeter without the agricultural flag,
		/// then with it, then the active domain perimeter in the same two variants. Empty matches
		/// are skipped, so the list can hold zero to four grids.
		/// </summary>
		private static void ChargerListeParametrageDonneeCalculeeExistant(UIDonneeDefinition donnee, IEnumerable<DonneeCalculeeParametrage> listeParametrage, VuePerimetre perimetreDonneeDefinition)
		{
			donnee.ListeUIParametrageDonneeCalculee = new List<UIDonneeCalculeeParametrageGrille>();
			UIDonneeCalculeeParametrageGrille uiParametrageCalculee;
			// A standard perimeter also shows the active domain's values. A domain perimeter only
			// gets grids when the active perimeter is also a domain. Any other combination leaves
			// the list empty.
			if (VuePerimetresRules.EstPerimetreStandard(perimetreDonneeDefinition.TypePerimetre))
			{
				// perimètre standard
				uiParametrageCalculee = ObtenirUIDonneeCalculeeParametrageGrillePourDonneeDefinition(listeParametrage, false, perimetreDonneeDefinition, donnee.DonneeDefinition.Id);
				if (uiParametrageCalculee != null)
				{
					donnee.ListeUIParametrageDonneeCalculee.Add(uiParametrageCalculee);
				}

				// The agricultural variant is queried only when the definition can be overridden
				// per chart of accounts.
				if (donnee.DonneeDefinition.EstSurchargeablePlanComptable)
				{
					uiParametrageCalculee = ObtenirUIDonneeCalculeeParametrageGrillePourDonneeDefinition(listeParametrage, true, perimetreDonneeDefinition, donnee.DonneeDefinition.Id);
					if (uiParametrageCalculee != null)
					{
						donnee.ListeUIParametrageDonneeCalculee.Add(uiParametrageCalculee);
					}
				}

				// The && short-circuit means SurchargeDonneeDefinition is read only when the
				// active perimeter is a domain. The global context decides this branch, so results
				// depend on the perimeter selected in the UI at call time.
				if (ApplicationParametreeUIContext.DefaultContext.PerimetreActif.TypePerimetre == EnumPerimetre.CodeDomaine && donnee.DonneeDefinition.SurchargeDonneeDefinition.EstSurchargeableDomaine)
				{
					// on doit ajouter à l'UI la valeur du perimetre domaine
					uiParametrageCalculee = ObtenirUIDonneeCalculeeParametrageGrillePourDonneeDefinition(listeParametrage, false, ApplicationParametreeUIContext.DefaultContext.PerimetreActif, donnee.DonneeDefinition.Id);
					if (uiParametrageCalculee != null)
					{
						donnee.ListeUIParametrageDonneeCalculee.Add(uiParametrageCalculee);
					}

					if (donnee.DonneeDefinition.EstSurchargeablePlanComptable)
					{
						uiParametrageCalculee = ObtenirUIDonneeCalculeeParametrageGrillePourDonneeDefinition(listeParametrage, true, ApplicationParametreeUIContext.DefaultContext.PerimetreActif, donnee.DonneeDefinition.Id);
						if (uiParametrageCalculee != null)
						{
							donnee.ListeUIParametrageDonneeCalculee.Add(uiParametrageCalculee);
						}
					}
				}
			}
			else if (perimetreDonneeDefinition.TypePerimetre == EnumPerimetre.CodeDomaine && ApplicationParametreeUIContext.DefaultContext.PerimetreActif.TypePerimetre == EnumPerimetre.CodeDomaine)
			{
				// on doit ajouter à l'UI la valeur du perimetre domaine
				uiParametrageCalculee = ObtenirUIDonneeCalculeeParametrageGrillePourDonneeDefinition(listeParametrage, false, perimetreDonneeDefinition, donnee.DonneeDefinition.Id);
				// Same pair of queries as the standard branch, but against the definition's own
				// domain perimeter.
				if (uiParametrageCalculee != null)
				{
					donnee.ListeUIParametrageDonneeCalculee.Add(uiParametrageCalculee);
				}

				if (donnee.DonneeDefinition.EstSurchargeablePlanComptable)
				{
					uiParametrageCalculee = ObtenirUIDonneeCalculeeParametrageGrillePourDonneeDefinition(listeParametrage, true, perimetreDonneeDefinition, donnee.DonneeDefinition.Id);
					if (uiParametrageCalculee != null)
					{
						donnee.ListeUIParametrageDonneeCalculee.Add(uiParametrageCalculee);
					}
				}
			}
		}

		/// <summary>
		/// Keeps the settings whose agricultural flag equals the requested value and whose
		/// perimeter matches. Callers pass only true or false, so entries with a null flag never
		/// match. It returns null rather than an empty grid, so callers can add only non-empty
		/// results.
		/// </summary>
		private static UIDonneeCalculeeParametrageGrille ObtenirUIDonneeCalculeeParametrageGrillePourDonneeDefinition(IEnumerable<DonneeCalculeeParametrage> listeParametrage, bool? estPlanComptableAgricole,
			VuePerimetre perimetre, Guid donneeDefinitionId)
		{
			// ToList gives the grid its own list of the matches. A null listeParametrage makes
			// Where throw ArgumentNullException.
			List<DonneeCalculeeParametrage> parametragesDonneesCalulees = listeParametrage.Where(d => d.EstPlanComptableAgricole == estPlanComptableAgricole && d.PerimetreId.IsEqual(perimetre.Id)).ToList();
			if (parametragesDonneesCalulees.Count > 0)
			{
				return new UIDonneeCalculeeParametrageGrille
				{
					PerimetreId = perimetre.Id,
					EstPlanComptableAgricole = estPlanComptableAgricole,
					ListeParametrage = parametragesDonneesCalulees,
					DonneeDefinitionId = donneeDefinitionId
				};
			}

			return null;
		}

		/// <summary>
		/// Mirrors the calculated loader step for step for entered settings. A change to the
		/// perimeter or flag rules in one loader must be repeated in the other to keep both kinds
		/// of data consistent.
		/// </summary>
		private static void ChargerListeParametrageDonneeSaisieExistant(UIDonneeDefinition donnee, IEnumerable<DonneeSaisieParametrage> listeParametrage, VuePerimetre perimetreDonneeDefinition)
		{
			donnee.ListeUIParametrageDonneeSaisie = new List<UIDonneeSaisieParametrageGrille>();
			UIDonneeSaisieParametrageGrille uiParametrageSaisie;
			if (VuePerimetresRules.EstPerimetreStandard(perimetreDonneeDefinition.TypePerimetre))
			{
				// perimètre standard
				uiParametrageSaisie = ObtenirUIDonneeSaisieParametrageGrillePourDonneeDefinition(listeParametrage, false, perimetreDonneeDefinition, donnee.DonneeDefinition.Id);
				if (uiParametrageSaisie != null)
				{
					donnee.ListeUIParametrageDonneeSaisie.Add(uiParametrageSaisie);
				}

				if (donnee.DonneeDefinition.EstSurchargeablePlanComptable)
				{
					uiParametrageSaisie = ObtenirUIDonneeSaisieParametrageGrillePourDonneeDefinition(listeParametrage, true, perimetreDonneeDefinition, donnee.DonneeDefinition.Id);
					if (uiParametrageSaisie != null)
					{
						donnee.ListeUIParametrageDonneeSaisie.Add(uiParametrageSaisie);
					}
				}

				// As in the calculated loader, the domain override flag is read only after the
				// active perimeter is confirmed to be a domain.
				if (ApplicationParametreeUIContext.DefaultContext.PerimetreActif.TypePerimetre == EnumPerimetre.CodeDomaine && donnee.DonneeDefinition.SurchargeDonneeDefinition.EstSurchargeableDomaine)
				{
					// on doit ajouter à l'UI la valeur du perimetre domaine
					uiParametrageSaisie = ObtenirUIDonneeSaisieParametrageGrillePourDonneeDefinition(listeParametrage, false, ApplicationParametreeUIContext.DefaultContext.PerimetreActif, donnee.DonneeDefinition.Id);
					if (uiParametrageSaisie != null)
					{
						donnee.ListeUIParametrageDonneeSaisie.Add(uiParametrageSaisie);
					}

					if (donnee.DonneeDefinition.EstSurchargeablePlanComptable)
					{
						uiParametrageSaisie = ObtenirUIDonneeSaisieParametrageGrillePourDonneeDefinition(listeParametrage, true, ApplicationParametreeUIContext.DefaultContext.PerimetreActif, donnee.DonneeDefinition.Id);
						if (uiParametrageSaisie != null)
						{
							donnee.ListeUIParametrageDonneeSaisie.Add(uiParametrageSaisie);
						}
					}
				}
			}
			else if (perimetreDonneeDefinition.TypePerimetre == EnumPerimetre.CodeDomaine && ApplicationParametreeUIContext.DefaultContext.PerimetreActif.TypePerimetre == EnumPerimetre.CodeDomaine)
			{
				// on doit ajouter à l'UI la valeur du perimetre domaine
				uiParametrageSaisie = ObtenirUIDonneeSaisieParametrageGrillePourDonneeDefinition(listeParametrage, false, perimetreDonneeDefinition, donnee.DonneeDefinition.Id);
				// Grid for the definition's own domain perimeter, non-agricultural variant.
				if (uiParametrageSaisie != null)
				{
					donnee.ListeUIParametrageDonneeSaisie.Add(uiParametrageSaisie);
				}

				if (donnee.DonneeDefinition.EstSurchargeablePlanComptable)
				{
					uiParametrageSaisie = ObtenirUIDonneeSaisieParametrageGrillePourDonneeDefinition(listeParametrage, true, perimetreDonneeDefinition, donnee.DonneeDefinition.Id);
					if (uiParametrageSaisie != null)
					{
						donnee.ListeUIParametrageDonneeSaisie.Add(uiParametrageSaisie);
					}
				}
			}
		}

		/// <summary>
		/// Same filtering rule as the calculated helper, applied to entered settings. A non-null
		/// result always holds at least one entry.
		/// </summary>
		private static UIDonneeSaisieParametrageGrille ObtenirUIDonneeSaisieParametrageGrillePourDonneeDefinition(IEnumerable<DonneeSaisieParametrage> listeParametrage, bool? estPlanComptableAgricole,
			VuePerimetre perimetre, Guid donneeDefinitionId)
		{
			List<DonneeSaisieParametrage> parametragesDonneesSaisies = listeParametrage.Where(d => d.EstPlanComptableAgricole == estPlanComptableAgricole &&
				d.PerimetreId.IsEqual(perimetre.Id)).ToList();
			if (parametragesDonneesSaisies.Count > 0)
			{
				return new UIDonneeSaisieParametrageGrille
				{
					PerimetreId = perimetre.Id,
					EstPlanComptableAgricole = estPlanComptableAgricole,
					ListeParametrage = parametragesDonneesSaisies,
					DonneeDefinitionId = donneeDefinitionId
				};
			}
			return null;
		}

		/// <summary>
		/// Null in gives null out. EstDonneeDefinition set to true marks the item as coming from a
		/// definition, so its Id refers to a DonneeDefinition.
		/// </summary>
		public static UIDonneeDefinitionOuNuple ObtenirUIDonneeDefinitionOuNupleDepuisDonneeDefinition(DonneeDefinition donneeDefinition)
		{
			UIDonneeDefinitionOuNuple uiDonneeDefinition = null;
			if (donneeDefinition != null)
			{
				uiDonneeDefinition = new UIDonneeDefinitionOuNuple
				{
					Id = donneeDefinition.Id,
					CodeMetier = donneeDefinition.CodeMetier,
					EstDonneeDefinition = true
				};
			}
			return uiDonneeDefinition;
		}

		/// <summary>
		/// The relation's Libelle fills CodeMetier, so both kinds of item can be shown in one list.
		/// EstDonneeDefinition set to false is the only field that tells them apart.
		/// </summary>
		public static UIDonneeDefinitionOuNuple ObtenirUIDonneeDefinitionOuNupleDepuisRelationNuple(RelationNuple relationNuple)
		{
			UIDonneeDefinitionOuNuple uiDonneeDefinition = null;
			if (relationNuple != null)
			{
				uiDonneeDefinition = new UIDonneeDefinitionOuNuple
				{
					Id = relationNuple.Id,
					CodeMetier = relationNuple.Libelle,
					EstDonneeDefinition = false
				};
			}
			return uiDonneeDefinition;
		}
	}
}
