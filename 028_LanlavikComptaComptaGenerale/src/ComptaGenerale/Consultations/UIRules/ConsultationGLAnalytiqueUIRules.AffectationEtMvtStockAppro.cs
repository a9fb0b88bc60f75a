using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGL.Enumeration;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.Stocks;
using Lanlavik.Compta.ComptaGenerale.Stocks.Enumerations;
using Lanlavik.Data;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIRules
{
	public partial class ConsultationGLAnalytiqueUIRules
	{
		#region méthode métier

		/// <summary>
		/// Détermine si la ligne recherchée rentre dans le filtre d'activité
		/// </summary>
		/// <param name="ligneMvtUI">Ligne de mouvement recherchée</param>
		/// <param name="compteMvtUI">Compte de la ligne de mouvement (nécessaire pour voir si les axes sont mono-valués)</param>
		/// <param name="codeActiviteDebut">Code activité de début utilisé comme filtre</param>
		/// <param name="codeActiviteFin">Code activité de fin utilisé comme filtre</param>
		/// <returns>Booléen indiquant si la ligne de mouvement respecte le filtre</returns>
		private static bool EstLigneMvtCandidatFiltreActivite(LigneConsultationMvtUI ligneMvtUI, Compte compteMvtUI, CodeActivite codeActiviteDebut, CodeActivite codeActiviteFin)
		{
			// The account's own allocations are gathered here and passed with every share, so the
			// filter can fall back on them when the line's list does not settle the match. The
			// list stays empty when the account has no entry settings.
			List<ILigneAffectationAnalytique> listLigneAffect = new List<ILigneAffectationAnalytique>();

			if (!compteMvtUI.ListeParamSaisieAffectation.IsNullOrEmpty() && !ligneMvtUI.AffectationsAnalytique.IsNullOrEmpty())
			{
				// Only the first allocation's axis is used to look up the account's entry
				// settings; when AffectationsAnalytique is empty or null the lookup is skipped.
				IEnumerable<ILigneAffectationAnalytique> listLigneAffectCpt = CompteRules.ObtenirAffectationsAnalytiques(compteMvtUI, ligneMvtUI.AffectationsAnalytique[0].AxeId);
				if (listLigneAffectCpt != null)
				{
					listLigneAffect.AddRange(listLigneAffectCpt);
				}
			}

			if (ligneMvtUI.InfosMvtStockAppro != null)
			{
				// For a stock and supply line the three shares are tested in the order in store,
				// in progress, consumed, and the first share that matches the activity range is
				// enough. The ordinary allocations are ignored in this branch even if they are
				// filled.
				if (RepartitionAnalytiqueRules.EstRepartitionCandidatFiltreActivite(ligneMvtUI.InfosMvtStockAppro.AffectationAnalytiqueEnMagasin.ListeAffectations, listLigneAffect, codeActiviteDebut, codeActiviteFin) ||
					RepartitionAnalytiqueRules.EstRepartitionCandidatFiltreActivite(ligneMvtUI.InfosMvtStockAppro.AffectationAnalytiqueEnCours.ListeAffectations, listLigneAffect, codeActiviteDebut, codeActiviteFin) ||
					RepartitionAnalytiqueRules.EstRepartitionCandidatFiltreActivite(ligneMvtUI.InfosMvtStockAppro.AffectationAnalytiqueConsomme.ListeAffectations, listLigneAffect, codeActiviteDebut, codeActiviteFin))
				{
					return true;
				}
			}
			else
			{
				// Without stock and supply details, any one allocation inside the activity range
				// makes the line a candidate. An empty AffectationsAnalytique gives false and a
				// null one throws.
				foreach (AffectationAnalytiqueMvtUI affectationAnalytiqueMvtUI in ligneMvtUI.AffectationsAnalytique)
				{
					if (RepartitionAnalytiqueRules.EstRepartitionCandidatFiltreActivite(affectationAnalytiqueMvtUI.ListeAffectations, listLigneAffect, codeActiviteDebut, codeActiviteFin))
					{
						return true;
					}
				}
			}

			return false;
		}

		/// <summary>
		/// Détermine si le mouvement possède au moins une affectation
		/// </summary>
		/// <param name="ligneMvtUI">Mouvement passé en paramètre</param>
		/// <param name="affectationsPC">Poste de charge du compte passé en paramètre. </param>
		/// <returns>Booléen indiquant si se mouvement dispose d'affectation</returns>
		public static bool EstLigneMouvementAffecte(LigneConsultationMvtUI ligneMvtUI, IEnumerable<ILigneAffectationAnalytique> affectationsPC)
		{
			// Allocations coming from the account's load centre take priority: if there are any,
			// the line counts as allocated whatever it holds itself.
			if (!affectationsPC.IsNullOrEmpty())
			{
				return true;
			}
			else
            {
				// A line with stock and supply details is judged only on its three shares. Its
				// ordinary AffectationsAnalytique list is never looked at, even when it is not
				// empty.
				if (ligneMvtUI.InfosMvtStockAppro != null)
				{
					return PossedeAffectationAnalytique(ligneMvtUI.InfosMvtStockAppro.AffectationAnalytiqueConsomme) ||
						PossedeAffectationAnalytique(ligneMvtUI.InfosMvtStockAppro.AffectationAnalytiqueEnCours) ||
						PossedeAffectationAnalytique(ligneMvtUI.InfosMvtStockAppro.AffectationAnalytiqueEnMagasin);
				}
				else if (ligneMvtUI.AffectationsAnalytique == null || ligneMvtUI.AffectationsAnalytique.Count == 0)
				{
					return false;
				}
				else
				{
					foreach (AffectationAnalytiqueMvtUI affectationAnalytiqueMvtUI in ligneMvtUI.AffectationsAnalytique)
					{
						if (PossedeAffectationAnalytique(affectationAnalytiqueMvtUI))
						{
							return true;
						}
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Détermine si le mouvement possède au moins une affectation
		/// </summary>
		/// <param name="affectationMvtUI">Mouvement passé en paramètre</param>
		/// <returns>Booléen indiquant si se mouvement dispose d'affectation</returns>
		public static bool PossedeAffectationAnalytique(AffectationAnalytiqueMvtUI affectationMvtUI)
		{
			// A null list and an empty list both mean no allocation. The
			// AffectationAnalytiqueMvtUI itself must not be null, because nothing here checks it.
			if (affectationMvtUI.ListeAffectations != null && affectationMvtUI.ListeAffectations.Count > 0)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Détermine si l'affectation de la ligne de solde analytique est modifiable
		/// </summary>
		/// <param name="ligneMvtUI">Ligne de mouvement UI devant être analysée</param>
		/// <param name="axeAnalytiqueCibleId">Axe analytique à remonter dans la recherche des comptes affectés</param>
		/// <param name="modeAffichage">Mode d'affichage du GL Analytique</param>
		/// <param name="filtreApplique">Filtre appliqué sur la consultation de mouvement</param>
		/// <param name="axeStockApprosId">Id de l'axe de stocks et d'approvisionnement</param>
		/// <param name="estModuleStockClos">module de stock et d'approvisionnement parametré pour l'ouverture en analytique</param>
		/// <returns>Booléen indiquant si l'affectation de la ligne est modifiable</returns>
		public static bool EstAffectationModifiable(LigneConsultationMvtUI ligneMvtUI, Guid axeAnalytiqueCibleId, ModeAffichageGLAnalytique modeAffichage, FiltreConsultationMvt filtreApplique, Guid axeStockApprosId, bool estModuleStockClos)
		{
			// In standard display mode the allocation can be edited only on the stock and supply
			// axis, with no grouping by activity, and only when the line carries no stock split.
			// The closed-module flag plays no part in this branch.
			if (modeAffichage == ModeAffichageGLAnalytique.Analytique)
			{
				return !filtreApplique.FiltresGrandLivre.FiltresGLAnalytique.RegrouperParActivite &&
					GuidHelper.IsEqual(axeAnalytiqueCibleId, axeStockApprosId) &&
					!ligneMvtUI.PossedeVentilationStock;
			}
			else
			{
				// In the other display modes the target axis is ignored. Editing is refused when
				// the view is grouped by activity, split by activity, or when the stock and supply
				// module is closed.
				return !filtreApplique.FiltresGrandLivre.FiltresGLAnalytique.RegrouperParActivite &&
					!EstModeVentilerParActivite(filtreApplique) &&
					!estModuleStockClos;
			}
		}

        /// <summary>
        /// InfosMvtStockAppro and its three allocations must already exist, for example after
        /// DefinirInfosMvtStockAppro has run, or this throws.
        /// </summary>
        public static BusinessResult<List<LigneAffectationAnalytique>> CalculerAffectationResultante(LigneConsultationMvtUI ligneMvt, Guid axeStockApprosId, IEnumerable<Activite> listeActivitesAffectables)
        {
            Guid axeStocksApproId = axeStockApprosId;
            // The amount and quantities are passed as absolute values, and the called rule puts
            // the sign back. For example, a debit of 30 and a credit of 80 give an amount of 50,
            // and a quantity of -4 gives 4. A null side counts as 0.
            MtQtAnalytique mtQtAnalytique = new MtQtAnalytique()
            {
                Montant = System.Math.Abs(ligneMvt.MontantDebit.GetValueOrDefault() - ligneMvt.MontantCredit.GetValueOrDefault()),
                Quantite1 = System.Math.Abs(ligneMvt.Quantite1.GetValueOrDefault()),
                Quantite2 = System.Math.Abs(ligneMvt.Quantite2.GetValueOrDefault())
            };

            //on recalcule l'affectation signee
            return Lanlavik.Compta.ComptaGenerale.Stocks.VentilationStockRules.CalculerAffectationResultante(axeStocksApproId,
                                                                                                    mtQtAnalytique,
                                                                                                    ligneMvt.InfosMvtStockAppro.PourcentageEnMagasin,
                                                                                                    ligneMvt.InfosMvtStockAppro.PourcentageEnCours,
                                                                                                    ligneMvt.InfosMvtStockAppro.PourcentageConsomme,
                                                                                                    ligneMvt.InfosMvtStockAppro.AffectationAnalytiqueEnMagasin.ListeAffectations,
                                                                                                    ligneMvt.InfosMvtStockAppro.AffectationAnalytiqueEnCours.ListeAffectations,
                                                                                                    ligneMvt.InfosMvtStockAppro.AffectationAnalytiqueConsomme.ListeAffectations,
                                                                                                    listeActivitesAffectables,
                                                                                                    5);
        }

        /// <summary>
        /// Créé ou complète les informations de ventilation en stocks si besoin
        /// </summary>
        /// <param name="ligneConsultationMvtUI">Ligne devant être complété concernant les informations de ventilation</param>
        /// <param name="ecritureConsultationMvtUI">Ecriture comptable de la ligne devant être complété concernant les informations de ventilation</param>
        /// <param name="ligneParamStocksApproGL">Paramétrage du module stock et appro</param>
        /// <param name="axeStockApprosId">Id de l'axe pour les stocks et l'approvisionnement</param>
        /// <param name="sensNormalCompteConsulte">Sens normal du compte consulté</param>
        /// <param name="estAffectationModifiable">Flag si l'affectation est modifiable</param>
        /// <param name="estVentilationModifiable">Flag si la ventilation est modifiable</param>
        /// <param name="nbDecimalesArrondiMontant">Nombre de décimales à gérer pour l'arrondi sur le montant</param>
        /// <returns>calcul ok ou non</returns>
        public static BusinessResult DefinirInfosMvtStockAppro(LigneConsultationMvtUI ligneConsultationMvtUI, EcritureConsultationMvtUI ecritureConsultationMvtUI, LigneParamStocksApproGL ligneParamStocksApproGL, Guid axeStockApprosId, SensMontant sensNormalCompteConsulte, bool estAffectationModifiable, bool estVentilationModifiable, int nbDecimalesArrondiMontant, IConsultationMvtUIIntegrationUnCompte consultationMvtUIIntegration)
        {
            BusinessResult res = new BusinessResult();
            // Existing details are kept and only their missing allocations are filled in. Free
            // movements get their own initial values from the stock settings, and all other lines
            // start out fully consumed.
            if (ligneConsultationMvtUI.InfosMvtStockAppro == null)
            {
                if (ligneConsultationMvtUI.Etat == Etat.MvtLibre)
                {
                    ligneConsultationMvtUI.InfosMvtStockAppro = InitialiserMvtStockApproMvtLibre(ligneParamStocksApproGL, axeStockApprosId, estAffectationModifiable);
                }
                else
                {
                    ligneConsultationMvtUI.InfosMvtStockAppro = InitialiserMvtStockAppro(axeStockApprosId, estAffectationModifiable);
                }
            }
            else
            {
                CompleterMvtStockAppro(ligneConsultationMvtUI.InfosMvtStockAppro, axeStockApprosId, estAffectationModifiable);
            }

            //on met à jour l'état "EstModifiable" des informations de ventilation
            ligneConsultationMvtUI.InfosMvtStockAppro.EstModifiable = estVentilationModifiable;
            // A line merged by PAC-Article takes its bases from its detail lines. The quantity
            // lookup and the DefinirAssiettes call are skipped, so its percentages come only from
            // the sums of the merged lines.
            if (ligneConsultationMvtUI.Etat == Etat.FusionByPacArticle)
            {
                DefinirAssiettesEtPourcentagesFusion(ligneConsultationMvtUI, ligneParamStocksApproGL.TypeVentilationStocks, nbDecimalesArrondiMontant);
            }
            else
            {
                //recuperer les infos de quantite et PU,
                if (ligneParamStocksApproGL.TypeVentilationStocks != TypeVentilationStocks.ParQuantite)
                {
                    res.Merge(DefinirQuantiteEtPUVentilation(ligneConsultationMvtUI, ecritureConsultationMvtUI, ligneParamStocksApproGL, consultationMvtUIIntegration));
                }
                else
                {
                    ligneConsultationMvtUI.InfosMvtStockAppro.AssietteVentilation = ComptaGeneraleRules.ObtenirMontantSelonSensNormal(ligneConsultationMvtUI.MontantDebit, ligneConsultationMvtUI.MontantCredit, sensNormalCompteConsulte);
                }
                //definir les assiettes et les pourcentages manquants
                if (res.IsSuccess)
                {
                    DefinirAssiettes(ligneConsultationMvtUI, ligneParamStocksApproGL.TypeVentilationStocks, nbDecimalesArrondiMontant);
                }
            }

            //définition de la date d'operation
            if (res.IsSuccess)
            {
                DefinirDateOperation(ligneConsultationMvtUI, ecritureConsultationMvtUI, ligneParamStocksApproGL.TypeDateVentilStocks);
            }
            return res;
        }

        /// <summary>
        /// Mise à jour de la ventilation suite à la modification du montant
        /// </summary>
        /// <param name="ligneConsultationMvtUI">Ligne à mettre à jour</param>
        /// <param name="ligneParamStocksApproGL">Paramétrage du module stock et appro</param>
        /// <param name="sensNormalCompteConsulte">Sens normal du compte consulté</param>
        /// <param name="nbDecimalesArrondiMontant">Nombre de décimale a prendre en compte pour l'arrondi</param>
        public static void MettreAjourVentilationSuiteModificationMontant(LigneConsultationMvtUI ligneConsultationMvtUI, LigneParamStocksApproGL ligneParamStocksApproGL, SensMontant sensNormalCompteConsulte, int nbDecimalesArrondiMontant)
        {
            // When the split is not by quantity, a change of amount leaves the quantity and bases
            // as they are and only recomputes the unit price. When it is by quantity, the amount
            // is the base, so the shares are recomputed from it.
            if (ligneParamStocksApproGL.TypeVentilationStocks != TypeVentilationStocks.ParQuantite)
            {
                //calcul du nouveau PU de ventilation
                ligneConsultationMvtUI.InfosMvtStockAppro.PUVentilation = ConsultationMvtRules.ObtenirMontantPUMoyen(ligneConsultationMvtUI.InfosMvtStockAppro.QuantiteVentilation, ligneConsultationMvtUI.MontantDebit, ligneConsultationMvtUI.MontantCredit);
            }
            else
            {
                ligneConsultationMvtUI.InfosMvtStockAppro.AssietteVentilation = ComptaGeneraleRules.ObtenirMontantSelonSensNormal(ligneConsultationMvtUI.MontantDebit, ligneConsultationMvtUI.MontantCredit, sensNormalCompteConsulte);

                // The consumed share is the one adjusted after the base changes, so the in-store
                // and in-progress percentages the user entered are kept.
                MettreAJourVentilationSuiteModificationPourcentage(ligneConsultationMvtUI.InfosMvtStockAppro, TypeMouvementStockAppro.Consomme, ligneParamStocksApproGL.TypeVentilationStocks, nbDecimalesArrondiMontant);
            }
        }

        /// <summary>
        /// Initialisation des informations stock et appro pour une nouvelle ligne
        /// </summary>
        /// <param name="axeStockApproId">Id de l'axe pour les stocks et appro</param>
        /// <param name="estAffectationModifiable">Flag indiquant si l'affectation est modifiable</param>
        /// <returns>InfosMvtStockApproUI qui initialise les informations de ventilation</returns>
        private static InfosMvtStockApproUI InitialiserMvtStockAppro(Guid axeStockApproId, bool estAffectationModifiable)
        {
            // A new line starts 100% consumed, with in store and in progress left null.
            int pourcentage = 100;
            InfosMvtStockApproUI infosMvtStockApproUI = new InfosMvtStockApproUI
            {
                Key = Guid.NewGuid(),
                PourcentageConsomme = pourcentage
            };
            //création des informations d'affectation analytique pour la ventilation stock et approvisionnement
            CompleterMvtStockAppro(infosMvtStockApproUI, axeStockApproId, estAffectationModifiable);

            return infosMvtStockApproUI;
        }

        /// <summary>
        /// Création des trois analytiques pour les stocks et appro
        /// </summary>
        private static void CompleterMvtStockAppro(InfosMvtStockApproUI infosMvtStockApproUI, Guid axeStockApproId, bool estAffectationModifiable)
        {
            if (infosMvtStockApproUI.AffectationAnalytiqueConsomme == null)
            {
                infosMvtStockApproUI.AffectationAnalytiqueConsomme = new AffectationAnalytiqueMvtUI()
                {
                    AxeId = axeStockApproId,
                    ListeAffectations = new List<LigneAffectationAnalytique>(),
                    EstModifiable = estAffectationModifiable
                };
            }
            if (infosMvtStockApproUI.AffectationAnalytiqueEnCours == null)
            {
                infosMvtStockApproUI.AffectationAnalytiqueEnCours = new AffectationAnalytiqueMvtUI()
                {
                    AxeId = axeStockApproId,
                    ListeAffectations = new List<LigneAffectationAnalytique>(),
                    EstModifiable = estAffectationModifiable
                };
            }
            if (infosMvtStockApproUI.AffectationAnalytiqueEnMagasin == null)
            {
                infosMvtStockApproUI.AffectationAnalytiqueEnMagasin = new AffectationAnalytiqueMvtUI()
                {
                    AxeId = axeStockApproId,
                    ListeAffectations = new List<LigneAffectationAnalytique>(),
                    EstModifiable = estAffectationModifiable
                };
            }
        }

        /// <summary>
        /// Récupération de la date d'opération 
        /// </summary>
        /// <param name="ligneConsultationMvtUI">Ligne de mouvement</param>
        /// <param name="ecritureConsultationMvtUI">Ecriture de la ligne de mouvement</param>
        /// <param name="typeDateVentilStocks">Type de la date paramétré sur le dossier</param>
        private static void DefinirDateOperation(LigneConsultationMvtUI ligneConsultationMvtUI, EcritureConsultationMvtUI ecritureConsultationMvtUI, TypeDateVentilStocks typeDateVentilStocks)
        {
            DateTime? dateOperation = null;
            // When the setting names a payment date that the line does not carry, the date falls
            // back to the invoice date and then to the entry line date.
            switch (typeDateVentilStocks)
            {
                case TypeDateVentilStocks.Date1:
                    dateOperation = ligneConsultationMvtUI.Date1;
                    break;
                case TypeDateVentilStocks.Date2:
                    dateOperation = ligneConsultationMvtUI.Date2;
                    break;
                default:
                    break;
            }
            if (!dateOperation.HasValue)
            {
                dateOperation = ecritureConsultationMvtUI.DateFacture ?? ligneConsultationMvtUI.Date;
            }
            // The line date is the last fallback. If it is null too, .Value throws
            // InvalidOperationException.
            ligneConsultationMvtUI.InfosMvtStockAppro.DateOperation = dateOperation.Value;
        }

        /// <summary>
        /// Definir la quantité de ventilation et le PU de ventilation
        /// </summary>
        /// <param name="ligneConsultationMvtUI">Ligne de mouvement</param>
        /// <param name="ecritureConsultationMvtUI">Ecriture de la ligne de mouvement</param>
        /// <param name="ligneParamStocksApproGL">Paramétrage du module stock et appro</param>
        private static BusinessResult DefinirQuantiteEtPUVentilation(LigneConsultationMvtUI ligneConsultationMvtUI, EcritureConsultationMvtUI ecritureConsultationMvtUI, LigneParamStocksApproGL ligneParamStocksApproGL, IConsultationMvtUIIntegration consultationMvtUIIntegration)
        {
            BusinessResult res = new BusinessResult();
            BusinessResult<decimal?> resQteVentilation = ObtenirQuantiteVentilation(ligneConsultationMvtUI, ecritureConsultationMvtUI, ligneParamStocksApproGL, consultationMvtUIIntegration);
            res.Merge(resQteVentilation);

            if (res.IsSuccess)
            {
                AffecterQuantiteEtPUVentilation(ligneConsultationMvtUI, resQteVentilation.Value);
                // In a split that is not by quantity, the base is the signed quantity itself, so
                // the shares apply to quantities and not to amounts.
                ligneConsultationMvtUI.InfosMvtStockAppro.AssietteVentilation = ligneConsultationMvtUI.InfosMvtStockAppro.QuantiteVentilation;
            }

            return res;
        }

        /// <summary>
        /// Affectation de la quantité ventilation en tenant compte du PU
        /// </summary>
        private static void AffecterQuantiteEtPUVentilation(LigneConsultationMvtUI ligneConsultationMvtUI, decimal? quantiteVentilation)
        {
            ligneConsultationMvtUI.InfosMvtStockAppro.QuantiteVentilation = quantiteVentilation;
            ligneConsultationMvtUI.InfosMvtStockAppro.PUVentilation = ConsultationMvtRules.ObtenirMontantPUMoyen(quantiteVentilation, ligneConsultationMvtUI.MontantDebit, ligneConsultationMvtUI.MontantCredit);
        }

        /// <summary>
        /// Obtenir la quantité de ventilation pour le mouvement selon la quantité saisie à gauche du compte général
        /// </summary>
        /// <param name="ligneConsultationMvtUI">Ligne de mouvement</param>
        /// <param name="ecritureConsultationMvtUI">Ecriture de la ligne de mouvement</param>
        /// <param name="ligneParamStocksApproGL">Paramétrage du module stock et appro</param>
        /// <returns>decimal? qui est la quantité de ventilation</returns>
        private static BusinessResult<decimal?> ObtenirQuantiteVentilation(LigneConsultationMvtUI ligneConsultationMvtUI, EcritureConsultationMvtUI ecritureConsultationMvtUI, LigneParamStocksApproGL ligneParamStocksApproGL, IConsultationMvtUIIntegration consultationMvtUIIntegration)
        {
            // The raw quantity is worked out from the line and the stock settings first, and only
            // then given the sign of the movement. A failure in the signing step ends up in the
            // result.
            return ObtenirQuantiteSigne(ObtenirQuantiteVentilation(ligneConsultationMvtUI, ligneParamStocksApproGL), ligneConsultationMvtUI, ecritureConsultationMvtUI, consultationMvtUIIntegration);
        }

        /// <summary>
        /// Définies les assiettes et pourcentages de ventilation dans le cadre d'une fusion par PAC-Article
        /// </summary>
        /// <param name="ligneConsultationMvtUI">Ligne de mouvement</param>
        /// <param name="typeVentilationStocks">Type de ventilation analytique pour le dossier</param>
        /// <param name="nbDecimalesArrondiMontant">Nombre de decimales pour les montants</param>
        private static void DefinirAssiettesEtPourcentagesFusion(LigneConsultationMvtUI ligneConsultationMvtUI, TypeVentilationStocks typeVentilationStocks, int nbDecimalesArrondiMontant)
        {
            if (ligneConsultationMvtUI.Etat == Etat.FusionByPacArticle)
            {
                decimal? assietteVentilation = null;
                decimal? assietteEnMagasin = null;
                decimal? assietteEnCours = null;
                // Each base is summed only over the detail lines that have it, so a base stays
                // null when no detail line has one. This keeps "absent" apart from a real zero.
                // Every detail line must already have InfosMvtStockAppro.
                foreach (LigneConsultationMvtUI ligneDetail in ligneConsultationMvtUI.ListeLigneFusionnee)
                {
                    if (ligneDetail.InfosMvtStockAppro.AssietteVentilation != null)
                    {
                        assietteVentilation = assietteVentilation.GetValueOrDefault() + ligneDetail.InfosMvtStockAppro.AssietteVentilation;
                    }
                    if (ligneDetail.InfosMvtStockAppro.AssietteEnMagasin != null)
                    {
                        assietteEnMagasin = assietteEnMagasin.GetValueOrDefault() + ligneDetail.InfosMvtStockAppro.AssietteEnMagasin;
                    }
                    if (ligneDetail.InfosMvtStockAppro.AssietteEnCours != null)
                    {
                        assietteEnCours = assietteEnCours.GetValueOrDefault() + ligneDetail.InfosMvtStockAppro.AssietteEnCours;
                    }
                }

                ligneConsultationMvtUI.InfosMvtStockAppro.AssietteVentilation = assietteVentilation;

                if (typeVentilationStocks != TypeVentilationStocks.ParQuantite)
                {
                    // In a split that is not by quantity, the summed base is the total quantity,
                    // so the unit price is worked out again from the merged amount.
                    AffecterQuantiteEtPUVentilation(ligneConsultationMvtUI, ligneConsultationMvtUI.InfosMvtStockAppro.AssietteVentilation);
                }

                // Percentages are worked out only when the total base is not zero, which avoids
                // dividing by zero. Otherwise the in-store and in-progress percentages keep their
                // earlier values.
                if (ligneConsultationMvtUI.InfosMvtStockAppro.AssietteVentilation != null && ligneConsultationMvtUI.InfosMvtStockAppro.AssietteVentilation.Value != 0)
                {
                    // Zero sums are stored as null, the same way the "absent" bases above are kept
                    // as null.
                    ligneConsultationMvtUI.InfosMvtStockAppro.AssietteEnMagasin = ComptaGeneraleRules.NullSiZero(assietteEnMagasin);
                    ligneConsultationMvtUI.InfosMvtStockAppro.AssietteEnCours = ComptaGeneraleRules.NullSiZero(assietteEnCours);

                    ligneConsultationMvtUI.InfosMvtStockAppro.PourcentageEnMagasin = ComptaGeneraleRules.CalculerPourcentageAPartirMontant(ligneConsultationMvtUI.InfosMvtStockAppro.AssietteEnMagasin, ligneConsultationMvtUI.InfosMvtStockAppro.AssietteVentilation, NBDECIMALES_POURCVENTILATION, true);
                    ligneConsultationMvtUI.InfosMvtStockAppro.PourcentageEnCours = ComptaGeneraleRules.CalculerPourcentageAPartirMontant(ligneConsultationMvtUI.InfosMvtStockAppro.AssietteEnCours, ligneConsultationMvtUI.InfosMvtStockAppro.AssietteVentilation, NBDECIMALES_POURCVENTILATION, true);
                }

                // Consumed takes whatever is left over, so the three percentages always add up to
                // 100 and rounding on the first two lands here. For example, 33.33 in store and
                // 16.67 in progress leave 50 consumed. A result of 0 is stored as null.
                ligneConsultationMvtUI.InfosMvtStockAppro.PourcentageConsomme = ComptaGeneraleRules.NullSiZero(100 - ligneConsultationMvtUI.InfosMvtStockAppro.PourcentageEnMagasin.GetValueOrDefault() - ligneConsultationMvtUI.InfosMvtStockAppro.PourcentageEnCours.GetValueOrDefault());
                // Like DefinirAssiettes, the percentage is passed first and the base second.
                ligneConsultationMvtUI.InfosMvtStockAppro.AssietteConsomme = ConsultationGLAnalytiqueRules.CalculerAssiette(ligneConsultationMvtUI.InfosMvtStockAppro.PourcentageConsomme,
                                                                                                                            ligneConsultationMvtUI.InfosMvtStockAppro.AssietteVentilation,
                                                                                                                            typeVentilationStocks,
                                                                                                                            nbDecimalesArrondiMontant);
            }
        }

        /// <summary>
        /// Définies les assiettes en fonction des pourcentages de ventilation
        /// </summary>
        /// <param name="ligneConsultationMvtUI">Ligne de mouvement</param>
        /// <param name="typeVentilationStocks">Type de ventilation analytique pour le dossier</param>
        /// <param name="nbDecimalesArrondiMontant">Nombre de decimales pour les montants</param>
        private static void DefinirAssiettes(LigneConsultationMvtUI ligneConsultationMvtUI, TypeVentilationStocks typeVentilationStocks, int nbDecimalesArrondiMontant)
        {
            // A base is worked out only for a share whose percentage is set. A share whose
            // percentage is null keeps its previous base.
            if (ligneConsultationMvtUI.InfosMvtStockAppro.PourcentageConsomme.HasValue)
            {
                ligneConsultationMvtUI.InfosMvtStockAppro.AssietteConsomme = ConsultationGLAnalytiqueRules.CalculerAssiette(new System.Nullable<decimal>(ligneConsultationMvtUI.InfosMvtStockAppro.PourcentageConsomme.Value),
                                                                                                                                                ligneConsultationMvtUI.InfosMvtStockAppro.AssietteVentilation,
                                                                                                                                                typeVentilationStocks, nbDecimalesArrondiMontant);
            }
            if (ligneConsultationMvtUI.InfosMvtStockAppro.PourcentageEnCours.HasValue)
            {
                ligneConsultationMvtUI.InfosMvtStockAppro.AssietteEnCours = ConsultationGLAnalytiqueRules.CalculerAssiette(new System.Nullable<decimal>(ligneConsultationMvtUI.InfosMvtStockAppro.PourcentageEnCours.Value),
                                                                                                                                            ligneConsultationMvtUI.InfosMvtStockAppro.AssietteVentilation,
                                                                                                                                            typeVentilationStocks, nbDecimalesArrondiMontant);
            }
            if (ligneConsultationMvtUI.InfosMvtStockAppro.PourcentageEnMagasin.HasValue)
            {
                ligneConsultationMvtUI.InfosMvtStockAppro.AssietteEnMagasin = ConsultationGLAnalytiqueRules.CalculerAssiette(new System.Nullable<decimal>(ligneConsultationMvtUI.InfosMvtStockAppro.PourcentageEnMagasin.Value),
                                                                                                                                                ligneConsultationMvtUI.InfosMvtStockAppro.AssietteVentilation,
                                                                                                                                                typeVentilationStocks, nbDecimalesArrondiMontant);
            }
        }

        public static BusinessResult<SensMontant> ObtenirSensNormalCompte(Compte compte, IConsultationMvtUIIntegration consultationMvtUIIntegration)
        {
            BusinessResult<SensMontant> res = new BusinessResult<SensMontant>();
            // Accounts that fall inside the normally-debit ranges are normally debit, and all
            // others are normally credit.
            BusinessResult<List<IntervalleCompte>> resListeIntervalleCompte = consultationMvtUIIntegration.ChargerListeIntervalle(compte.DossierId, INTERVALLES_CPTNORMALEMENTDEBITEURS);
            res.Merge(resListeIntervalleCompte);
            // If loading fails or returns null, Value is left at its default and the error, if
            // any, is in res. Callers should check IsSuccess before using the side.
            if (res.IsSuccess && resListeIntervalleCompte.Value != null)
            {
                if (IntervalleRules.EstDansIntervalle(compte, resListeIntervalleCompte.Value))
                {
                    res.Value = SensMontant.Debit;
                }
                else
                {
                    res.Value = SensMontant.Credit;
                }
            }
            return res;
        }


        #endregion
    }
}
