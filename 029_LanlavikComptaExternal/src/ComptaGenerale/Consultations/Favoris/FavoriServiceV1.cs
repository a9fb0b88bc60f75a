/*
 * Exposes favourites to external callers: adding one, rewriting a list, changing activation and
 * loading them with a computed balance. Each public method first copies the external context into
 * ServiceContext.Current. It then converts between the external FavoriV1 shape and the internal
 * Favori shape through AlimenterFavori and AlimenterFavoriV1, and delegates to FavorisService,
 * folding every inner outcome into one result with Merge. Loading can read the favourites of the
 * étalon dossier linked to the requested one instead. Each favourite then gets a balance, accounts
 * from the general-ledger consultation and categories or rubriques from the balance consultation,
 * with étalon ids remapped to the dossier's own ids.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques;
using Lanlavik.Compta.External.ComptaGenerale.Consultations.Balances;
using Lanlavik.Compta.External.ComptaGenerale.Consultations.GL;
using Lanlavik.Compta.External.Common;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.External.ComptaGenerale.Consultations.Favoris
{
	/// <summary>
	/// Service Favori V1.
	/// </summary>
	/// <remarks>Voir sa signification dans la classe base.</remarks>
	public class FavoriServiceV1 : Lanlavik.ServiceModel.ServiceBase, IFavoriServiceV1
	{
		#region Public methods

		/// <summary>
		/// AjouterFavori.
		/// </summary>
		public SimpleBusinessResultV2<FavoriV1> AjouterFavori(ExternalContextV1 contexte, ParamAjoutFavoriV1 param)
		{
			// Nothing sets Value until a favourite has been written, so a missing favourite or
			// dossier returns a result with no Value.
			SimpleBusinessResultV2<FavoriV1> sbrResultat = new SimpleBusinessResultV2<FavoriV1>();

			// Must run before any service call, because later steps read ServiceContext.Current,
			// for example its DomainId when loading rubriques and categories.
			ServiceContext.Current.CopyFromExternalContext(contexte);

			if (param.Favori != null)
			{
				if (param.DossierId.HasValue)
				{
					FavorisService favorisService = new FavorisService();

					// The provenance link (Code, LienFortId, PerimetreId) together with the
					// provenance type is what identifies a favourite inside a dossier, both for
					// this existence check and for the later load.
					LienProvenanceFavori lienProvenanceFavori = new LienProvenanceFavori()
					{
						Code = param.Favori.LienProvenanceFavoriV1.Code,
						LienFortId = param.Favori.LienProvenanceFavoriV1.LientFortId,
						PerimetreId = param.Favori.LienProvenanceFavoriV1.PerimetreId
					};

					// The answer picks the branch: an existing favourite is updated and
					// reactivated, a missing one is inserted.
					BusinessResult<bool> resultatExisteFavori = favorisService.ExisteFavori(param.DossierId.Value, lienProvenanceFavori, ConvertProvenanceFavorisV1EnProvenanceFavoris(param.Favori.ProvenanceFavori));

					// Merge with COSimpleBusinessResultV2.Erreur folds the inner outcome into
					// sbrResultat, so IsSuccess below reflects the existence check.
					sbrResultat.Merge(resultatExisteFavori, COSimpleBusinessResultV2.Erreur);

					if (sbrResultat.IsSuccess && resultatExisteFavori != null)
					{
						if (resultatExisteFavori.Value)
						{
							RecupererFavoriPourAjout(sbrResultat, param.DossierId.Value, param.Favori);
						}
						else
						{
							Favori favori = AlimenterFavori(param.Favori, param.DossierId.Value);

							sbrResultat.Merge(favorisService.AjouterFavori(favori), COSimpleBusinessResultV2.Erreur);

							if (sbrResultat.IsSuccess)
							{
								// The insert path hands back the caller's own object unchanged,
								// while the update path returns an object rebuilt around the
								// stored Id.
								sbrResultat.Value = param.Favori;
							}
						}
					}
				}
			}

			return sbrResultat;
		}

		/// <summary>
		/// Update path for a favourite already stored: it loads the stored record, overlays the
		/// caller's values while keeping the stored Id and activation flag, saves it, and
		/// reactivates it when needed. The outcome and the returned favourite are written into the
		/// result passed in by AjouterFavori.
		/// </summary>
		private static void RecupererFavoriPourAjout(SimpleBusinessResultV2<FavoriV1> sBrFavoriV1, Guid dossierId, FavoriV1 favoriV1)
		{
			FavorisService favorisService = new FavorisService();

			LienProvenanceFavori lienProvenanceFavori = new LienProvenanceFavori()
			{
				Code = favoriV1.LienProvenanceFavoriV1.Code,
				LienFortId = favoriV1.LienProvenanceFavoriV1.LientFortId,
				PerimetreId = favoriV1.LienProvenanceFavoriV1.PerimetreId
			};

			// Null is passed as the first argument, the same way ChargerListeFavoris is called for
			// a dossier that isn't an étalon.
			BusinessResult<Favori> resultatFavoriCharge = favorisService.ChargerFavori(null, dossierId, lienProvenanceFavori, ConvertProvenanceFavorisV1EnProvenanceFavoris(favoriV1.ProvenanceFavori));

			sBrFavoriV1.Merge(resultatFavoriCharge, COSimpleBusinessResultV2.Erreur);

			// If the load yields no favourite, nothing is modified and Value stays unset, even
			// though the existence check answered true.
			if (sBrFavoriV1.IsSuccess && resultatFavoriCharge != null && resultatFavoriCharge.Value != null)
			{
				Favori favori = AlimenterFavori(favoriV1, dossierId);
				// The stored Id replaces the caller's Id so the modification targets the record
				// that already exists.
				favori.Id = resultatFavoriCharge.Value.Id;
				// The stored flag replaces the caller's EstActif, so the check below sees the real
				// stored state rather than what the request claims.
				favori.EstActif = resultatFavoriCharge.Value.EstActif;

				sBrFavoriV1.Merge(favorisService.ModifierFavori(favori), COSimpleBusinessResultV2.Erreur);

				// The activation change is requested only for a favourite stored as inactive, so
				// re-adding a favourite leaves it active.
				if (sBrFavoriV1.IsSuccess && !favori.EstActif)
				{
					sBrFavoriV1.Merge(favorisService.ModifierEtatActivationFavori(dossierId, favori.Id), COSimpleBusinessResultV2.Erreur);

					// Garder le bon affichage
					favori.EstActif = true;
				}

				// Built from the merged favourite, so the caller receives the stored Id and the
				// forced active flag.
				sBrFavoriV1.Value = AlimenterFavoriV1(favori);
			}
		}

		/// <summary>
		/// ModifierListeFavori.
		/// </summary>
		public SimpleBusinessResultV2 ModifierListeFavori(ExternalContextV1 contexte, ParamMAJFavoriV1 param)
		{
			// A null or empty list, or a missing dossier, leaves the result untouched and calls no
			// service.
			SimpleBusinessResultV2 sbrResultat = new SimpleBusinessResultV2();

			ServiceContext.Current.CopyFromExternalContext(contexte);

			if ((param.ListeFavori != null) && (param.ListeFavori.Count > 0))
			{
				if (param.DossierId.HasValue)
				{
					// Conversion favoris de FavorisV1 en Favori
					List<Favori> lfavoris = ConvertirListeFavorisV1EnListeFavoris(param.ListeFavori, param.DossierId.Value);

					// The whole list goes in one call; every entry is rebuilt with the request's
					// DossierId, since FavoriV1 carries no dossier of its own.
					sbrResultat.Merge(new FavorisService().ModifierListeFavori(lfavoris), COSimpleBusinessResultV2.Erreur);
				}
			}

			return sbrResultat;
		}

		/// <summary>
		/// ModifierEtatActivation.
		/// </summary>
		public SimpleBusinessResultV2 ModifierEtatActivation(ExternalContextV1 contexte, ParamActivationFavoriV1 param)
		{
			SimpleBusinessResultV2 sbrResultat = new SimpleBusinessResultV2();

			ServiceContext.Current.CopyFromExternalContext(contexte);

			// A null or empty FavoriId skips the call entirely, as does a missing DossierId below.
			if (!GuidHelper.IsNullOrEmpty(param.FavoriId))
			{
				if (param.DossierId.HasValue)
				{
					// DossierId is known to hold a value here because of the HasValue check above.
					sbrResultat.Merge(new FavorisService().ModifierEtatActivationFavori((Guid)param.DossierId, param.FavoriId), COSimpleBusinessResultV2.Erreur);
				}
			}

			return sbrResultat;
		}

		/// <summary>
		/// ChargerListeFavori.
		/// </summary>
		public SimpleBusinessResultV2<List<FavoriV1>> ChargerListeFavori(ExternalContextV1 contexte, ParamFavoriV1 param)
		{
			// Copied first, so the étalon lookup and the service loads below run in the caller's
			// context.
			ServiceContext.Current.CopyFromExternalContext(contexte);

			SimpleBusinessResultV2<List<FavoriV1>> sbrResultat = new SimpleBusinessResultV2<List<FavoriV1>>();

			// A null or empty dossier id returns a result with no Value.
			if (!GuidHelper.IsNullOrEmpty(param.DossierId))
			{
				BusinessResult<LienDossierEtalon> resultatDossierEtalon;
				// Starts as an empty result so the Merge below still works when the étalon path
				// finds no linked dossier; its Value is then null and conversion is skipped.
				BusinessResult<List<Favori>> resultatFavoris = new BusinessResult<List<Favori>>();

				// In étalon mode the favourites come from the étalon dossier linked to the
				// requested dossier with the Parametrage role, read in that étalon's domain.
				if (param.EstEtalon)
				{
					resultatDossierEtalon = ChargerDossierEtalonFavori(param.DossierId.Value);

					sbrResultat.Merge(resultatDossierEtalon, COSimpleBusinessResultV2.Erreur);

					if (sbrResultat.IsSuccess)
					{
						if (resultatDossierEtalon.Value != null)
						{
							if (resultatDossierEtalon.Value.DossierEtalonId != null)
							{
								resultatFavoris = new FavorisService().ChargerListeFavoris(resultatDossierEtalon.Value.DomaineEtalonId, (Guid)resultatDossierEtalon.Value.DossierEtalonId);
							}
						}
					}
				}
				else
				{
					// A dossier that isn't an étalon is read directly, with null as the first
					// argument.
					resultatFavoris = new FavorisService().ChargerListeFavoris(null, param.DossierId.Value);
				}

				sbrResultat.Merge(resultatFavoris, COSimpleBusinessResultV2.Erreur);

				// IsNullOrEmpty covers both a null and an empty list, so no favourites means Value
				// stays null and no balance is computed.
				if (sbrResultat.IsSuccess && resultatFavoris != null && !resultatFavoris.Value.IsNullOrEmpty())
				{
					sbrResultat.Value = ConvertirListeFavorisEnListeFavorisV1(resultatFavoris.Value);

					// Supression des favoris de l'espace de travail si le paramètre est à false
					if (!param.InclureFavorisTDB.GetValueOrDefault())
					{
						// InclureFavorisTDB left null counts as false, so FavoriTDB entries are
						// dropped unless the caller asks for them.
						sbrResultat.Value.RemoveWhere(f => f.ProvenanceFavori == ProvenanceFavorisV1.FavoriTDB);
					}

					// Balances are computed only after filtering, so removed entries cost no
					// lookup; each remaining favourite gets its Solde set in place.
					sbrResultat.Merge(CalculeSoldeFavori(sbrResultat.Value, param, contexte), COSimpleBusinessResultV2.Erreur);

					if (sbrResultat.IsSuccess)
					{
						if (sbrResultat.Value != null && sbrResultat.Value.Count > 0)
						{
							// Sorting happens last; LINQ OrderBy is stable, so favourites sharing
							// a NoOrdre keep their loaded order.
							sbrResultat.Value = sbrResultat.Value.OrderBy(a => a.NoOrdre).ToList();
						}
					}
				}
			}

			return sbrResultat;
		}

		/// <summary>
		/// Among the étalon links of the Parametrage role, the one with the highest Ordre wins:
		/// links with Ordre 1, 3 and 2 yield the one with 3. A failed or empty load leaves Value
		/// null, with any failure carried by the result.
		/// </summary>
		private static BusinessResult<LienDossierEtalon> ChargerDossierEtalonFavori(Guid dossierId)
		{
			BusinessResult<LienDossierEtalon> resultat = new BusinessResult<LienDossierEtalon>();
			// Starts empty so the Count check below also covers a failed load or a null list.
			List<LienDossierEtalon> lienDossierEtalons = new List<LienDossierEtalon>();
			BusinessResult<List<LienDossierEtalon>> resultatLienDossierEtalons = new DossierEtalonService().ChargerListeLienDossierEtalonParRole(dossierId, RoleEtalon.Parametrage);

			resultat.Merge(resultatLienDossierEtalons);

			if (resultat.IsSuccess && resultatLienDossierEtalons.Value != null && !resultatLienDossierEtalons.Value.IsNullOrEmpty())
			{
				lienDossierEtalons = resultatLienDossierEtalons.Value.OrderByDescending(b => b.Ordre).ToList();
			}

			if (lienDossierEtalons.Count > 0)
			{
				resultat.Value = lienDossierEtalons.First();
			}

			return resultat;
		}

		/// <summary>
		/// Loads the account, category and rubrique lookup lists once, then computes each
		/// favourite's balance. Compte favourites go through the general-ledger path; every other
		/// provenance goes through the balance path, where FavoriTDB gets no category or rubrique
		/// filter, only dossier and period.
		/// </summary>
		private static BusinessResult CalculeSoldeFavori(List<FavoriV1> listeFavoriV1, ParamFavoriV1 param, ExternalContextV1 contexte)
		{
			BusinessResult bResult = new BusinessResult();
			BusinessResult<decimal> resultatSoldeCompte;

			List<CompteEtalon> listeComptesDossierEtEtalon;
			List<Categorie> listeCategorieDossierEtEtalon;
			List<Rubrique> listeRubriqueDossierEtEtalon;

			// Loaded once for the whole list rather than once per favourite.
			bResult.Merge(DonnerListeComptesCategoriesEtRubriques(param.DossierId, out listeComptesDossierEtEtalon, out listeCategorieDossierEtEtalon, out listeRubriqueDossierEtEtalon));

			for (int i = 0; i < listeFavoriV1.Count; i++)
			{
				if (listeFavoriV1[i].ProvenanceFavori.Equals(ProvenanceFavorisV1.Compte))
				{
					resultatSoldeCompte = CalculSoldeFavoriCompte(listeFavoriV1[i], param, contexte, listeComptesDossierEtEtalon);
				}
				else
				{
					resultatSoldeCompte = CalculerSoldeFavoriRubriqueCategorie(listeFavoriV1[i], param, contexte, listeRubriqueDossierEtEtalon, listeCategorieDossierEtEtalon);
				}
				bResult.Merge(resultatSoldeCompte);

				// The check reads the accumulated result, so a failure from the list loading or an
				// earlier favourite can also stop later favourites from getting their Solde.
				if (bResult.IsSuccess)
				{
					listeFavoriV1[i].Solde = resultatSoldeCompte.Value;
				}
			}

			return bResult;
		}

		/// <summary>
		/// The out lists are always created, even for a null dossier, so the lookups later can
		/// search them without null checks.
		/// </summary>
		private static BusinessResult DonnerListeComptesCategoriesEtRubriques(Guid? dossierId, out List<CompteEtalon> listeCompteEtalon, out List<Categorie> listeCategorieDossierEtEtalon, out List<Rubrique> listeRubriqueDossierEtEtalon)
		{
			BusinessResult bResult = new BusinessResult();
			listeCompteEtalon = new List<CompteEtalon>();
			listeCategorieDossierEtEtalon = new List<Categorie>();
			listeRubriqueDossierEtEtalon = new List<Rubrique>();

			if (dossierId != null)
			{
				BusinessResult<List<CompteEtalon>> resultatCompteEtalons = new CompteService().ChargerListeCompteEtalon((Guid)dossierId);

				bResult.Merge(resultatCompteEtalons);

				// Reads the accumulated result, which so far holds only the account load.
				if (bResult.IsSuccess)
				{
					if (resultatCompteEtalons.Value != null)
					{
						listeCompteEtalon.AddRange(resultatCompteEtalons.Value);
					}
				}

				// Categories and rubriques are loaded even after an account failure; each helper
				// checks its own fresh result, so that failure doesn't stop their lists from
				// filling.
				bResult.Merge(DonneCategoriesDossierEtEtalon(dossierId, listeCategorieDossierEtEtalon));

				bResult.Merge(DonneRubriquesDossierEtEtalon(dossierId, listeRubriqueDossierEtEtalon));
			}

			return bResult;
		}

		/// <summary>
		/// Fills one list with the dossier's rubriques in the current domain followed by the
		/// étalon's rubriques; the étalon remapping later tells them apart by Id and DossierId.
		/// Expects dossierId to hold a value, which its caller ensures.
		/// </summary>
		private static BusinessResult DonneRubriquesDossierEtEtalon(Guid? dossierId, List<Rubrique> listeRubriqueDossierEtEtalon)
		{
			BusinessResult balanceResultat = new BusinessResult();

			BusinessResult<List<Rubrique>> resultatListeRubriqueDossier = new RubriqueService().ChargerListeRubrique(ServiceContext.Current.DomainId, dossierId.Value);

			balanceResultat.Merge(resultatListeRubriqueDossier);

			if (balanceResultat.IsSuccess && resultatListeRubriqueDossier.Value != null)
			{
				listeRubriqueDossierEtEtalon.AddRange(resultatListeRubriqueDossier.Value);
			}

			// The success check below reads the accumulated result, which already includes the
			// dossier load, so a failure there can keep étalon rubriques out as well.
			BusinessResult<List<Rubrique>> resultatListeRubriqueEtalon = new RubriqueService().ChargerListeRubriqueEtalon(dossierId.Value);

			balanceResultat.Merge(resultatListeRubriqueEtalon);

			if (balanceResultat.IsSuccess && resultatListeRubriqueEtalon.Value != null)
			{
				listeRubriqueDossierEtEtalon.AddRange(resultatListeRubriqueEtalon.Value);
			}

			return balanceResultat;
		}

		/// <summary>
		/// Same pattern as for rubriques: dossier categories in the current domain first, then
		/// étalon categories, all into the one list passed in.
		/// </summary>
		private static BusinessResult DonneCategoriesDossierEtEtalon(Guid? dossierId, List<Categorie> listeCategorieDossierEtEtalon)
		{
			BusinessResult balanceResultat = new BusinessResult();

			BusinessResult<List<Categorie>> resultatListeCategorieDossier = new CategorieService().ChargerListeCategorie(ServiceContext.Current.DomainId, dossierId.Value);

			balanceResultat.Merge(resultatListeCategorieDossier);

			if (balanceResultat.IsSuccess && resultatListeCategorieDossier.Value != null)
			{
				listeCategorieDossierEtEtalon.AddRange(resultatListeCategorieDossier.Value);
			}

			BusinessResult<List<Categorie>> resultatListeCategorieEtalon = new CategorieService().ChargerListeCategorieEtalon(dossierId.Value);

			balanceResultat.Merge(resultatListeCategorieEtalon);

			if (balanceResultat.IsSuccess && resultatListeCategorieEtalon.Value != null)
			{
				listeCategorieDossierEtEtalon.AddRange(resultatListeCategorieEtalon.Value);
			}
			return balanceResultat;
		}

		/// <summary>
		/// Runs only when the request has a dossier and a period; otherwise the result returns
		/// without a Value being set. The link id is put in the filter first and replaced in étalon
		/// mode.
		/// </summary>
		private static BusinessResult<decimal> CalculerSoldeFavoriRubriqueCategorie(FavoriV1 favori, ParamFavoriV1 param, ExternalContextV1 contexte, List<Rubrique> listeRubriqueDossierEtEtalon, List<Categorie> listeCategorieDossierEtEtalon)
		{
			BusinessResult<decimal> resultat = new BusinessResult<decimal>();

			if (param.DossierId.HasValue && param.Periode != null)
			{
				ParamFiltreConsultationBalanceV1 paramFiltre = new ParamFiltreConsultationBalanceV1
				{
					DossierId = param.DossierId,
					EstControlePreferenceLigneMax = false,
					Periode = param.Periode
				};

				if (favori.ProvenanceFavori.Equals(ProvenanceFavorisV1.Categorie))
				{
					// Expects the link to hold an id; the étalon helper may then overwrite
					// CategorieId with the dossier's matching category.
					paramFiltre.CategorieId = favori.LienProvenanceFavoriV1.LientFortId.Value;
					GererFavoriCategorieEtalon(favori, param, listeCategorieDossierEtEtalon, paramFiltre);
				}
				else if (favori.ProvenanceFavori.Equals(ProvenanceFavorisV1.Rubrique))
				{
					paramFiltre.RubriqueId = favori.LienProvenanceFavoriV1.LientFortId.Value;
					GérerFavoriRubriqueEtalon(favori, param, listeRubriqueDossierEtEtalon, paramFiltre);
				}

				// The balance is asked for in the caller's domain from the context, not the
				// ServiceContext one.
				BusinessResult<decimal> resultatSoldeBalance = BalanceServiceV1.DonneSoldeBalance(contexte.DomainId, paramFiltre);

				resultat.Merge(resultatSoldeBalance);

				if (resultat.IsSuccess && resultatSoldeBalance != null)
				{
					resultat.Value = resultatSoldeBalance.Value;
				}
			}

			return resultat;
		}

		/// <summary>
		/// In étalon mode the favourite points at an étalon rubrique, so it is swapped for the
		/// dossier rubrique sharing its IdFonctionnel. Example: link id E, whose rubrique has
		/// IdFonctionnel F, becomes the id of the rubrique with IdFonctionnel F and the request's
		/// DossierId. If no dossier rubrique matches, RubriqueId becomes null; if the étalon
		/// rubrique itself isn't found, the link id stays.
		/// </summary>
		private static void GérerFavoriRubriqueEtalon(FavoriV1 favori, ParamFavoriV1 param, List<Rubrique> listeRubriqueDossierEtEtalon, ParamFiltreConsultationBalanceV1 paramFiltre)
		{
			if (param.EstEtalon && listeRubriqueDossierEtEtalon != null)
			{
				Rubrique rubriqueEtalon = listeRubriqueDossierEtEtalon.Find(rub => Equals(rub.Id, favori.LienProvenanceFavoriV1.LientFortId.Value));

				if (rubriqueEtalon != null)
				{
					Rubrique rubriqueDossier = listeRubriqueDossierEtEtalon.Find(rub => (Equals(rub.IdFonctionnel, rubriqueEtalon.IdFonctionnel) && Equals(rub.DossierId, param.DossierId.Value)));
					paramFiltre.RubriqueId = rubriqueDossier?.Id;
				}
			}
		}

		/// <summary>
		/// Same remapping for categories: the étalon category found by the link id is swapped for
		/// the dossier category sharing its IdFonctionnel, or null when the dossier has none; an
		/// unknown étalon category keeps the link id.
		/// </summary>
		private static void GererFavoriCategorieEtalon(FavoriV1 favori, ParamFavoriV1 param, List<Categorie> listeCategorieDossierEtEtalon, ParamFiltreConsultationBalanceV1 paramFiltre)
		{
			if (param.EstEtalon && listeCategorieDossierEtEtalon != null)
			{
				Categorie categorieEtalon = listeCategorieDossierEtEtalon.Find(cat => Equals(cat.Id, favori.LienProvenanceFavoriV1.LientFortId.Value));

				if (categorieEtalon != null)
				{
					Categorie categorieDossier = listeCategorieDossierEtEtalon.Find(cat => (Equals(cat.IdFonctionnel, categorieEtalon.IdFonctionnel) && Equals(cat.DossierId, param.DossierId.Value)));
					paramFiltre.CategorieId = categorieDossier?.Id;
				}
			}
		}

		/// <summary>
		/// Needs a period and a non-empty link id, otherwise the result returns without a Value.
		/// The filter asks for the account's balance over the period with the previous period off
		/// and the preference line limit unchecked.
		/// </summary>
		private static BusinessResult<decimal> CalculSoldeFavoriCompte(FavoriV1 favori, ParamFavoriV1 param, ExternalContextV1 contexte, List<CompteEtalon> listeCompteEtalon)
		{
			BusinessResult<decimal> resultat = new BusinessResult<decimal>();

			if (param.Periode != null)
			{
				if (!GuidHelper.IsNullOrEmpty(favori.LienProvenanceFavoriV1.LientFortId.Value))
				{
					ParamFiltreConsultationGLV1 paramFiltre = new ParamFiltreConsultationGLV1
					{
						DossierId = param.DossierId,
						CompteId = favori.LienProvenanceFavoriV1.LientFortId.Value,
						EstPeriodePrecSelectionnee = false,
						Periode = param.Periode,
						EstControlePreferenceLigneMax = false
					};

					// In étalon mode the link id names an étalon account, so it is replaced by the
					// dossier account carrying the same number.
					if (param.EstEtalon)
					{
						// Recherche idCompte du dossier
						if (param.DossierId.HasValue)
						{
							resultat.Merge(ValoriseParamIdCompteDossierPourCalculSolde(favori, param.DossierId.Value, paramFiltre, listeCompteEtalon));
						}
					}

					// The ledger consultation receives the whole external context, not just its
					// domain.
					BusinessResult<decimal> resultatSoldeCompte = ConsultationMvtServiceV1.DonneSoldeCompte(contexte, paramFiltre);

					resultat.Merge(resultatSoldeCompte);

					if (resultat.IsSuccess && resultatSoldeCompte != null)
					{
						resultat.Value = resultatSoldeCompte.Value;
					}
				}
			}

			return resultat;
		}

		/// <summary>
		/// Loads the dossier at the Parametre level to read its account length, finds the étalon
		/// account whose CompteEtalonId equals the link id, adjusts its number to that length with
		/// CompteRules, and looks the number up in the dossier. CompteId is replaced only when the
		/// lookup finds an id; otherwise the filter keeps the étalon id.
		/// </summary>
		private static BusinessResult ValoriseParamIdCompteDossierPourCalculSolde(FavoriV1 favori, Guid dossierId, ParamFiltreConsultationGLV1 paramFiltreConsultationGLV1, List<CompteEtalon> listeCompteEtalon)
		{
			BusinessResult bResult = new BusinessResult();

			if (bResult.IsSuccess)
			{
				BusinessResult<Dossier> resultatDossier = new DossierService().ChargerDossierParId(dossierId, NiveauContenuDossier.Parametre);

				bResult.Merge(resultatDossier);

				if (bResult.IsSuccess)
				{
					// Récupérer le compte étalon
					if (favori.LienProvenanceFavoriV1.LientFortId.HasValue)
					{
						CompteEtalon compteEtalon = listeCompteEtalon
							.Find(cpt => Equals(cpt.CompteEtalonId, favori.LienProvenanceFavoriV1.LientFortId.Value));

						if (compteEtalon != null)
						{
							// The number is adjusted to the dossier's LongueurCompte first so the
							// lookup by number matches the dossier's own account numbering.
							string numeroCompteeSurLongueurDossier = CompteRules.MettreAJourLongueurCompte(compteEtalon.Compte, resultatDossier.Value.DossierParam.LongueurCompte);
							BusinessResult<Guid?> resultatChargerIdCompte = new CompteService().ChargerCompteIdParNumero(dossierId, numeroCompteeSurLongueurDossier);

							bResult.Merge(resultatChargerIdCompte);

							if (bResult.IsSuccess)
							{
								if (resultatChargerIdCompte.Value.HasValue)
								{
									paramFiltreConsultationGLV1.CompteId = resultatChargerIdCompte.Value.Value;
								}
							}
						}
					}
				}
			}

			return bResult;
		}

		/// <summary>
		/// Convertir une liste de FavoriV1 en une liste de Favori.
		/// </summary>
		/// <param name="listeFavorisV1">listeFavorisV1.</param>
		/// <returns>Une liste de Favori.</returns>
		private static List<Favori> ConvertirListeFavorisV1EnListeFavoris(List<FavoriV1> listeFavorisV1, Guid dossierId)
		{
			// Keeps the input order, one Favori per FavoriV1.
			List<Favori> listeFavoris = new List<Favori>();

			foreach (FavoriV1 favoriV1 in listeFavorisV1)
			{
				// Every favourite gets the same dossier id from the request.
				listeFavoris.Add(AlimenterFavori(favoriV1, dossierId));
			}

			return listeFavoris;
		}

		private static List<FavoriV1> ConvertirListeFavorisEnListeFavorisV1(List<Favori> listeFavoris)
		{
			List<FavoriV1> listeFavorisV1 = new List<FavoriV1>();

			foreach (Favori favori in listeFavoris)
			{
				listeFavorisV1.Add(AlimenterFavoriV1(favori));
			}

			return listeFavorisV1;
		}

		/// <summary>
		/// AlimenterFavoriV1.
		/// </summary>
		/// <param name="favori">favori.</param>
		/// <returns>Un FavoriV1.</returns>
		private static FavoriV1 AlimenterFavoriV1(Favori favori)
		{
			// FavoriV1 has no dossier id and no Solde here; the balance is filled in later by
			// CalculeSoldeFavori when loading.
			return new FavoriV1 { Id = favori.Id, LienProvenanceFavoriV1 = new LienProvenanceFavoriV1 { LientFortId = favori.LienProvenanceFavori.LienFortId, PerimetreId = favori.LienProvenanceFavori.PerimetreId, Code = favori.LienProvenanceFavori.Code }, EstComparaison = favori.EstComparaison, NoOrdre = favori.NoOrdre, ProvenanceFavori = ConvertProvenanceFavorisEnProvenanceFavorisV1(favori.ProvenanceFavori), EstActif = favori.EstActif, StatutReglement = ConvertStatutReglementEnStatutReglementV1(favori.StatutReglement) };
		}

		/// <summary>
		/// AlimenterFavori.
		/// </summary>
		/// <param name="favoriV1">favoriV1.</param>
		/// <param name="dossierId">dossierId.</param>
		/// <returns>Un Favori.</returns>
		private static Favori AlimenterFavori(FavoriV1 favoriV1, Guid dossierId)
		{
			// The dossier comes from the argument, not from the FavoriV1; provenance and payment
			// status go through the V1 converters.
			return new Favori { DossierId = dossierId, Id = favoriV1.Id, LienProvenanceFavori = new LienProvenanceFavori { LienFortId = favoriV1.LienProvenanceFavoriV1.LientFortId, PerimetreId = favoriV1.LienProvenanceFavoriV1.PerimetreId, Code = favoriV1.LienProvenanceFavoriV1.Code }, EstComparaison = favoriV1.EstComparaison, NoOrdre = favoriV1.NoOrdre, ProvenanceFavori = ConvertProvenanceFavorisV1EnProvenanceFavoris(favoriV1.ProvenanceFavori), EstActif = favoriV1.EstActif, StatutReglement = ConvertStatutReglementV1EnStatutReglement(favoriV1.StatutReglement) };
		}

		/// <summary>
		/// ConvertProvenanceFavorisEnProvenanceFavorisV1.
		/// </summary>
		/// <param name="provenance">provenance.</param>
		/// <returns>Un ProvenanceFavorisV1.</returns>
		private static ProvenanceFavorisV1 ConvertProvenanceFavorisEnProvenanceFavorisV1(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Enumerations.ProvenanceFavoris provenance) => provenance switch
		{
			Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Enumerations.ProvenanceFavoris.Compte => ProvenanceFavorisV1.Compte,
			Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Enumerations.ProvenanceFavoris.Categorie => ProvenanceFavorisV1.Categorie,
			Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Enumerations.ProvenanceFavoris.Rubrique => ProvenanceFavorisV1.Rubrique,
			Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Enumerations.ProvenanceFavoris.FavoriTDB => ProvenanceFavorisV1.FavoriTDB,
			_ => ProvenanceFavorisV1.Compte,
		};

		/// <summary>
		/// ConvertStatutReglementEnStatutReglementV1.
		/// </summary>
		/// <param name="statutReglement">statutReglement.</param>
		/// <returns>Un StatutReglementV1.</returns>
		private static StatutReglementV1? ConvertStatutReglementEnStatutReglementV1(StatutReglementEcheance? statutReglement)
		{
			// Null stays null; Soldee maps to Total and Partiellement to Partiellement, and any
			// other status also yields null.
			StatutReglementV1? statutReglementV1 = null;
			if (statutReglement != null)
			{
				switch (statutReglement)
				{
					case StatutReglementEcheance.Soldee:
						statutReglementV1 = Lanlavik.Compta.External.ComptaGenerale.Consultations.GL.StatutReglementV1.Total;
						break;
					case StatutReglementEcheance.Partiellement:
						statutReglementV1 = StatutReglementV1.Partiellement;
						break;
				}
			}
			return statutReglementV1;
		}

		/// <summary>
		/// ConvertStatutReglementV1EnStatutReglement.
		/// </summary>
		/// <param name="statutReglementV1">statutReglementV1.</param>
		/// <returns>Un StatutReglementEcheance.</returns>
		private static StatutReglementEcheance? ConvertStatutReglementV1EnStatutReglement(StatutReglementV1? statutReglementV1)
		{
			// Inverse mapping: Total gives Soldee, Partiellement stays Partiellement, and anything
			// else, null included, gives null, so only those two statuses survive a round trip.
			StatutReglementEcheance? statut = null;
			if (statutReglementV1 != null)
			{
				switch (statutReglementV1)
				{
					case StatutReglementV1.Total:
						statut = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.StatutReglementEcheance.Soldee;
						break;
					case StatutReglementV1.Partiellement:
						statut = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.StatutReglementEcheance.Partiellement;
						break;
				}
			}
			return statut;
		}

		/// <summary>
		/// ConvertProvenanceFavorisV1EnProvenanceFavoris.
		/// </summary>
		/// <param name="provenanceV1">provenanceV1.</param>
		/// <returns>Un ProvenanceFavoris.</returns>
		private static Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Enumerations.ProvenanceFavoris ConvertProvenanceFavorisV1EnProvenanceFavoris(ProvenanceFavorisV1 provenanceV1) => provenanceV1 switch
		{
			ProvenanceFavorisV1.Compte => Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Enumerations.ProvenanceFavoris.Compte,
			ProvenanceFavorisV1.Categorie => Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Enumerations.ProvenanceFavoris.Categorie,
			ProvenanceFavorisV1.Rubrique => Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Enumerations.ProvenanceFavoris.Rubrique,
			ProvenanceFavorisV1.FavoriTDB => Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Enumerations.ProvenanceFavoris.FavoriTDB,
			_ => Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Enumerations.ProvenanceFavoris.Compte,
		};

		#endregion Public methods
	}
}
