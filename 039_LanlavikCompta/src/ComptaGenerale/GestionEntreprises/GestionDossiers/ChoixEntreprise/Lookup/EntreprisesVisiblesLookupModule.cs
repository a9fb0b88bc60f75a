/*
 * Builds the short list of visibility choices offered by the company-choice lookup and turns each
 * choice value into a displayable entity. LoadEntities always puts "my files" first and "all
 * files" last. Between them it adds group, site and sector, in that order, only when the UI rules
 * return a read-only display right for each. Every entry, whether loaded or resolved from a key,
 * comes from DonneEntiteChoixEtsVisibles. That method sets the choice value and takes the label
 * either from localized application resources or from the rules' label getters. The single rules
 * instance made in the constructor serves all rights and label queries.
 */
using System.Collections.Generic;
using System.Globalization;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.Lookup
{
	/// <summary>
	/// Module de lookup des Entreprises visibles
	/// </summary>
	public class EntreprisesVisiblesLookupModule : UICustomLookupModule<EntreprisesVisiblesLookupModule, EntiteChoixEtsVisibles, ChoixEntrepriseVisible>
	{
		#region Variables d'instance

		//règles de l'interface de ChoixEntreprise
		private readonly IChoixEntrepriseUIRules _uiRules;

		#endregion

		#region Constructeurs

		/// <summary>Constructeur par défaut</summary>
		public EntreprisesVisiblesLookupModule()
		{
			// Created once per module, so every rights and label query in this class goes through
			// the same rules object.
			_uiRules = ChoixEntrepriseUIRulesFactory.DonnerChoixEntrepriseUIRules();
		}

		#endregion

		#region Propriétés protégées

		/// <summary>
		/// Obtient la valeur par défaut de la clé d'une nouvelle entrée.
		/// </summary>
		protected override object DefaultKey
		{
			get
			{
				// A new entry starts with no key at all rather than with the enum's default
				// member.
				return null;
			}
		}

		#endregion

		#region Méthodes protégées

		/// <summary>
		/// Méthode permettant de déduire le texte à afficher dans le lookup à partir
		/// des différentes informations contenues dans la vue.
		/// </summary>
		/// <param name="view">vue de l'entité à rechercher</param>
		/// <returns>libellé du vue ets visibles</returns>
		protected override string ViewToText(EntityViewBase<EntiteChoixEtsVisibles> view)
		{
			return view.Entity.Libelle.Trim();
		}

		/// <summary>
		/// Méthode permettant de déduire l'entité graphique à partir de l'entité métier à afficher
		/// </summary>
		/// <param name="key">Accès à l'entité de type Territoire</param>
		/// <returns>entité : Visible, Groupe, Site et Secteur</returns>
		protected override EntiteChoixEtsVisibles KeyToEntity(ChoixEntrepriseVisible key)
		{
			// The entity is rebuilt from the key rather than looked up in the loaded list, so a
			// key such as MonSecteur resolves even when LoadEntities left that entry out.
			return DonneEntiteChoixEtsVisibles(key);
		}

		/// <summary>Charger les vues-entité</summary>
		/// <returns>Les vues-entité chargées</returns>
		protected override IEnumerable<EntiteChoixEtsVisibles> LoadEntities()
		{
			var liste = new List<EntiteChoixEtsVisibles>();

			// Insertion order is display order: with group and sector rights but no site right,
			// the list reads MesDossiers, MonGroupe, MonSecteur, TousDossier.
			liste.Add(DonneEntiteChoixEtsVisibles(ChoixEntrepriseVisible.MesDossiers));

			BusinessResult<RightType> retourDroitGroupe = _uiRules.DonnerDroitAffichageGroupe();

			CheckBusinessResult(retourDroitGroupe);

			// Only a successful result equal to ReadOnly adds the entry; any other right value, or
			// a failed result, leaves it out.
			if (retourDroitGroupe.IsSuccess && retourDroitGroupe.Value == RightType.ReadOnly)
			{
				 liste.Add(DonneEntiteChoixEtsVisibles(ChoixEntrepriseVisible.MonGroupe));
			}

			BusinessResult<RightType> retourDroitSite = _uiRules.DonnerDroitAffichageSite();

			CheckBusinessResult(retourDroitSite);

			if (retourDroitSite.IsSuccess && retourDroitSite.Value == RightType.ReadOnly)
			{
				liste.Add(DonneEntiteChoixEtsVisibles(ChoixEntrepriseVisible.MonSite));
			}

			BusinessResult<RightType> retourDroitSecteur = _uiRules.DonnerDroitAffichageSecteur();

			CheckBusinessResult(retourDroitSecteur);

			if (retourDroitSecteur.IsSuccess && retourDroitSecteur.Value == RightType.ReadOnly)
			{
				liste.Add(DonneEntiteChoixEtsVisibles(ChoixEntrepriseVisible.MonSecteur));
			}

			liste.Add(DonneEntiteChoixEtsVisibles(ChoixEntrepriseVisible.TousDossier));

			return liste;
		}

		#endregion

		private EntiteChoixEtsVisibles DonneEntiteChoixEtsVisibles(ChoixEntrepriseVisible choixEntrepriseVisible)
		{
			var etsVisiblesResultat = new EntiteChoixEtsVisibles();
			etsVisiblesResultat.ChoixEntrepriseVisible = choixEntrepriseVisible;
			
			// Both fixed entries read their label from resources in the current culture, while
			// group, site and sector take theirs from the rules; any other value gets an empty
			// label.
			switch (choixEntrepriseVisible)
			{
				case ChoixEntrepriseVisible.MesDossiers:
					etsVisiblesResultat.Libelle = ApplicationResources.Instance.GetStringByLanguage("ChoixEntreprise.ChoixEntrepriseLookup.MesDossiers", CultureInfo.CurrentCulture);
					break;
				case ChoixEntrepriseVisible.MonGroupe:
					RecupererLibelleGroupe(etsVisiblesResultat);
					break;
				case ChoixEntrepriseVisible.MonSecteur:
					RecupererLibelleSecteur(etsVisiblesResultat);
					break;
				case ChoixEntrepriseVisible.MonSite:
					RecupererLibelleSite(etsVisiblesResultat);
					break;
				case ChoixEntrepriseVisible.TousDossier:
					etsVisiblesResultat.Libelle = ApplicationResources.Instance.GetStringByLanguage("ChoixEntreprise.ChoixEntrepriseLookup.TousDossiers", CultureInfo.CurrentCulture);
					break;
				default:
					etsVisiblesResultat.Libelle = string.Empty;
					break;
			}
			return etsVisiblesResultat;
		}

		private void RecupererLibelleSecteur(EntiteChoixEtsVisibles etsVisiblesSecteur)
		{
			// A failed result is reported by CheckBusinessResult, and the label is then left as
			// the new entity had it.
			BusinessResult<string> retourLibelleSecteur = _uiRules.DonnerLibelleSecteur();
			CheckBusinessResult(retourLibelleSecteur);
			if (retourLibelleSecteur.IsSuccess)
			{
				etsVisiblesSecteur.Libelle = retourLibelleSecteur.Value;
			}
		}

		private void RecupererLibelleSite(EntiteChoixEtsVisibles etsVisiblesSite)
		{
			BusinessResult<string> retourLibelleSite = _uiRules.DonnerLibelleSite();
			CheckBusinessResult(retourLibelleSite);
			if (retourLibelleSite.IsSuccess)
			{
				etsVisiblesSite.Libelle = retourLibelleSite.Value;
			}
		}

		private void RecupererLibelleGroupe(EntiteChoixEtsVisibles etsVisiblesGroupe)
		{
			BusinessResult<string> retourLibelleGroupe = _uiRules.DonnerLibelleGroupe();
			CheckBusinessResult(retourLibelleGroupe);
			if (retourLibelleGroupe.IsSuccess)
			{
				etsVisiblesGroupe.Libelle = retourLibelleGroupe.Value;
			}
		}
	}
}
