/*
 * Works out each contract's closing charges (lease, insurance, ancillary services) split into
 * prepaid (CCA) and accrued (CAP) parts, then totals them per contract.
 * CalculerChargesPourUnContrat either copies the stored closing figures into lines, or creates one
 * line per managed charge type and then runs every due date of the schedule through
 * CalculerChargesContratPourUnTypeDeCharge. Those calls find or add lines in one shared list, so
 * amounts from successive due dates add up on the same line.
 * ValoriserInfoClotureAPartirListeLigneClotureContrat then zeroes the InfoClotureContrat totals
 * and rebuilds them from the lines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Contrat.Preferences;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
	/// <summary>
	/// Classe permettant de réaliser diverses opérations sur les contrats
	/// </summary>
	public static class CalculContratRules
	{
		/// <summary>
		/// Adds up debit minus credit over the movements whose account starts with the prefix
		/// compte, skipping any that start with an excluded prefix. A movement with a null Compte
		/// is skipped, and a null exclusion list excludes nothing. For example, with prefix "613"
		/// and exclusion "6135", a 6132 movement (debit 100, credit 20) counts and a 6135 movement
		/// (debit 50) does not, giving 80. An empty list gives 0.
		/// </summary>
		public static decimal ObtenirCumulComptabiliteAPartirListeMouvement(List<CumulMouvement> listeCumulMouvement, string compte, List<String> comptesAIgnorer)
		{
			return listeCumulMouvement.Where(mvt => mvt.Compte != null && mvt.Compte.StartsWith(compte, StringComparison.Ordinal) && (comptesAIgnorer == null || !comptesAIgnorer.Any(c => mvt.Compte.StartsWith(c, StringComparison.Ordinal)))).Sum(m => (m.CumulDebit - m.CumulCredit));
		}
		/// <summary>
		/// Same sum with no excluded account prefixes.
		/// </summary>
		public static decimal ObtenirCumulComptabiliteAPartirListeMouvement(List<CumulMouvement> listeCumulMouvement, string compte)
		{
			return ObtenirCumulComptabiliteAPartirListeMouvement(listeCumulMouvement, compte, null);
		}

		/// <summary>
		/// Builds the closing lines for one contract and returns them with any messages from the
		/// charge calculation. Lease lines are always built, while insurance and service lines
		/// depend on the GestionAss and GestionPrest preferences. If
		/// estCalculCcaCapPreLoyerSeulement is set, only the pre-rent due date contributes CCA/CAP
		/// amounts.
		/// </summary>
		public static BusinessResult<List<LigneClotureContrat>> CalculerChargesPourUnContrat(
			DateTime dateFinExo, Contrat contrat, CompteContrat compteContrat, CalculContrat calculContrat, InfoClotureContrat infoClotureContrat, bool existeVisaModule,
			CO_PrefContrat preferenceContrat, int nbDecimalesArrondiMontant, bool dossierGereTVA, List<TVA> listeTva, bool estCalculCcaCapPreLoyerSeulement)
		{
			var resultat = new BusinessResult<List<LigneClotureContrat>>
			{
				Value = new List<LigneClotureContrat>()
			};

			//Si une simulation: valoriser les lignes de clôture à partir des infos de clôture
			if (existeVisaModule)
			{
				// Here nothing is recalculated: the lines reflect the figures already stored in
				// infoClotureContrat.
				ValoriserLigneClotureContratAPartirInfoCloture
				(
					contrat,
					infoClotureContrat,
					compteContrat,
					resultat.Value,
					preferenceContrat
				);
			}
				//Si pas de simulation on va calculer les charges contrat à partir comptabilité puis echéancier
			else
			{
				//Loyer
				InitialiserLigneCloture
				(
					resultat.Value, EnumTypeChargeContrat.EstLoyer, true,
					compteContrat.CompteContratComptable, contrat, calculContrat.MontantLoyersExercice.GetValueOrDefault(),
					infoClotureContrat.MontantChgeCADebutLoyer.GetValueOrDefault(), infoClotureContrat.MontantChgeAPDebutLoyer.GetValueOrDefault()
				);

				//Assurance
				InitialiserLigneCloture
				(
					resultat.Value, EnumTypeChargeContrat.EstAssurance, preferenceContrat.GestionAss.GetValueOrDefault(),
					compteContrat.CompteChgeAssurance, contrat, calculContrat.MontantAssurances.GetValueOrDefault(),
					infoClotureContrat.MontantChgeCADebutAss.GetValueOrDefault(), infoClotureContrat.MontantChgeAPDebutAss.GetValueOrDefault()
				);

				//Prestation
				InitialiserLigneCloture
				(
					resultat.Value, EnumTypeChargeContrat.EstPrestation, preferenceContrat.GestionPrest.GetValueOrDefault(),
					compteContrat.CompteChgePrestationAnnexe, contrat, calculContrat.MontantPrestAnnexes.GetValueOrDefault(),
					infoClotureContrat.MontantChgeCADebutPrest.GetValueOrDefault(), infoClotureContrat.MontantChgeAPDebutPrest.GetValueOrDefault()
				);

				// With no schedule, the lines keep only their opening amounts and the period
				// amount, with zero CCA and CAP.
				if (calculContrat.EcheancesCCACAP != null)
				{
					foreach (EcheanceContrat dateFacture in calculContrat.EcheancesCCACAP)
					{
                        // The due date whose Id matches IdEchPreLoyer is flagged "P" (pre-rent)
                        // and every other one "E". The "P" flag later feeds
                        // MontantChgeLoyerCAPreLoyer.
                        var indicateur = dateFacture.Id.Equals(calculContrat.IdEchPreLoyer) ? "P" : "E";

                        // With the pre-rent-only flag set, due dates flagged "E" are skipped
                        // entirely. Otherwise every due date is processed.
                        if (!estCalculCcaCapPreLoyerSeulement || (estCalculCcaCapPreLoyerSeulement && indicateur.Equals("P")))
                        {
                            // existeVisaModule is always false in this branch, so it is passed as
                            // chargementDetailSansLigneCloture = false and the line totals are
                            // updated. The lease type is always passed as managed (true).
                            resultat.Merge(
                                          CalculerChargesContratPourUnTypeDeCharge(
                                                                                  dateFinExo, resultat.Value, EnumTypeChargeContrat.EstLoyer, true, compteContrat.CompteContratComptable, contrat
                                                                                , dateFacture.EcheanceComptable.DateFacture, dateFacture.EcheanceComptable.DateDebutPeriode, dateFacture.EcheanceComptable.DateFinPeriode
                                                                                , calculContrat.MontantLoyersExercice.GetValueOrDefault(), dateFacture.EcheanceComptable.MontantLoyer
                                                                                , infoClotureContrat.MontantChgeCADebutLoyer, infoClotureContrat.MontantChgeAPDebutLoyer, indicateur
                                                                                , existeVisaModule, preferenceContrat, nbDecimalesArrondiMontant, dossierGereTVA, listeTva));

                            resultat.Merge(
                                           CalculerChargesContratPourUnTypeDeCharge(
                                                                                   dateFinExo, resultat.Value, EnumTypeChargeContrat.EstAssurance, preferenceContrat.GestionAss.GetValueOrDefault(), compteContrat.CompteChgeAssurance, contrat
                                                                                 , dateFacture.EcheanceComptable.DateFacture, dateFacture.EcheanceComptable.DateDebutPeriode, dateFacture.EcheanceComptable.DateFinPeriode
                                                                                 , calculContrat.MontantAssurances.GetValueOrDefault(), dateFacture.EcheanceComptable.MontantAssurance
                                                                                 , infoClotureContrat.MontantChgeCADebutAss, infoClotureContrat.MontantChgeAPDebutAss, indicateur
                                                                                 , existeVisaModule, preferenceContrat, nbDecimalesArrondiMontant, dossierGereTVA, listeTva));

                            resultat.Merge(
                                           CalculerChargesContratPourUnTypeDeCharge(
                                                                                   dateFinExo, resultat.Value, EnumTypeChargeContrat.EstPrestation, preferenceContrat.GestionPrest.GetValueOrDefault(), compteContrat.CompteChgePrestationAnnexe, contrat
                                                                                 , dateFacture.EcheanceComptable.DateFacture, dateFacture.EcheanceComptable.DateDebutPeriode, dateFacture.EcheanceComptable.DateFinPeriode
                                                                                 , calculContrat.MontantPrestAnnexes.GetValueOrDefault(), dateFacture.EcheanceComptable.MontantPrestationAnnexe
                                                                                 , infoClotureContrat.MontantChgeCADebutPrest, infoClotureContrat.MontantChgeAPDebutPrest, indicateur
                                                                                 , existeVisaModule, preferenceContrat, nbDecimalesArrondiMontant, dossierGereTVA, listeTva));
                        }
					}
				}
			}
			return resultat;
		}

		/// <summary>
		/// Rebuilds lines from stored closing figures. The lease line's MontantCCA is regular CCA
		/// plus pre-rent CCA, with the pre-rent part also kept in MontantChgeLoyerCAPreLoyer.
		/// ValoriserInfoClotureAPartirListeLigneClotureContrat subtracts it again to keep the two
		/// apart. A line is added only when its account is non-empty, and insurance and services
		/// also need their preference enabled.
		/// </summary>
		private static void ValoriserLigneClotureContratAPartirInfoCloture
		(
			Contrat contrat, InfoClotureContrat infoCloture, CompteContrat compteContrat, List<LigneClotureContrat> ligneClotureContrats, CO_PrefContrat preferenceContrat
		)
		{
		    if (!string.IsNullOrEmpty(compteContrat.CompteContratComptable))
		    {
                ligneClotureContrats.Add(new LigneClotureContrat
		        {
                    ContratId = contrat.Id, Compte = compteContrat.CompteContratComptable, MontantChgeCADebut = infoCloture.MontantChgeCADebutLoyer,
                    MontantChgeAPDebut = infoCloture.MontantChgeAPDebutLoyer, MontantLoyersPeriode = infoCloture.MontantLoyer,
                    MontantCCA = infoCloture.MontantChgeCALoyer.GetValueOrDefault() + infoCloture.MontantChgeCAPreLoyer.GetValueOrDefault(), MontantCAP = infoCloture.MontantChgeAPLoyer, 
                    MontantChgeLoyerCAPreLoyer = infoCloture.MontantChgeCAPreLoyer,
                    MontantTVAsurCAP = infoCloture.MontantTVAChgeAPLoyer,
                    MontantChargesNettes = infoCloture.MontantChgeNetteLoyer, MontantChargesComptabilite = infoCloture.MontantChgeComptableLoyer,
			        MontantEcart = infoCloture.MontantEcartLoyer, Detail = new List<LigneDetailClotureContrat>()
		        });
		    }
		    
            //Ass
            //Si la gestion Ass n'existe pas pas de gestion des charges ass donc il n'a pas de ligne dans les données comptables
            if (preferenceContrat.GestionAss.GetValueOrDefault() && !string.IsNullOrEmpty(compteContrat.CompteChgeAssurance))
			{
				ligneClotureContrats.Add(new LigneClotureContrat
				{
					ContratId = contrat.Id, Compte = compteContrat.CompteChgeAssurance, MontantChgeCADebut = infoCloture.MontantChgeCADebutAss,
					MontantChgeAPDebut = infoCloture.MontantChgeAPDebutAss, MontantLoyersPeriode = infoCloture.MontantAss, MontantCCA = infoCloture.MontantChgeCAAss,
					MontantCAP = infoCloture.MontantChgeAPAss, MontantTVAsurCAP = infoCloture.MontantTVAChgeAPAss, MontantChargesNettes = infoCloture.MontantChgeNetteAss,
                    MontantChargesComptabilite = infoCloture.MontantChgeComptableAss, MontantEcart = infoCloture.MontantEcartAss,
					Detail = new List<LigneDetailClotureContrat>()
				});
			}
		    
            //Prest
			if (preferenceContrat.GestionPrest.GetValueOrDefault() && !string.IsNullOrEmpty(compteContrat.CompteChgePrestationAnnexe))
			{
				ligneClotureContrats.Add(new LigneClotureContrat
				{
					ContratId = contrat.Id, Compte = compteContrat.CompteChgePrestationAnnexe, MontantChgeCADebut = infoCloture.MontantChgeCADebutPrest,
					MontantChgeAPDebut = infoCloture.MontantChgeAPDebutPrest, MontantLoyersPeriode = infoCloture.MontantPrest, MontantCCA = infoCloture.MontantChgeCAPrest,
					MontantCAP = infoCloture.MontantChgeAPPrest, MontantTVAsurCAP = infoCloture.MontantTVAChgeAPPrest, MontantChargesNettes = infoCloture.MontantChgeNettePrest,
					MontantChargesComptabilite = infoCloture.MontantChgeComptablePrest, MontantEcart = infoCloture.MontantEcartPrest,
					Detail = new List<LigneDetailClotureContrat>()
				});
			}
		}

		/// <summary>
		/// Finds or creates the line for this contract and account; an existing line is returned
		/// unchanged. It returns null when the charge type is not managed or the account is empty,
		/// so callers must check. Lines are matched on account rather than charge type, so two
		/// types posting to one account share the first type's line. A new line starts with zero
		/// CCA/CAP, and net charges are computed from the opening amounts and the period amount
		/// only.
		/// </summary>
		private static LigneClotureContrat InitialiserLigneCloture(List<LigneClotureContrat> ligneClotureContrats, EnumTypeChargeContrat typeChargeContrat,
			bool estTypeChargeContratGerer, string compte, Contrat contrat, decimal montantChargePeriode, decimal montantChgeCADebut, decimal montantChgeAPDebut)
		{
			LigneClotureContrat ligneClotureContrat = null;
			if (estTypeChargeContratGerer && !string.IsNullOrEmpty(compte))
			{
				ligneClotureContrat = ligneClotureContrats.Where(ligne => ligne.ContratId.Equals(contrat.Id) && ligne.Compte.Equals(compte, StringComparison.InvariantCulture)).FirstOrDefault();
				if (ligneClotureContrat == null)
				{
					ligneClotureContrat = new LigneClotureContrat
					{
						ContratId = contrat.Id, TypeCharge = typeChargeContrat, Numero = contrat.Description.Numero, Compte = compte,
						MontantCCA = 0, MontantChgeLoyerCAPreLoyer = 0, MontantCAP = 0, MontantTVAsurCAP = 0, MontantChgeCADebut = montantChgeCADebut,
						MontantChgeAPDebut = montantChgeAPDebut, MontantChargesComptabilite = 0, 
						MontantChargesNettes = ContratRules.CalculerChargesNettes(montantChgeCADebut, montantChgeAPDebut, montantChargePeriode, 0, 0), 
						MontantEcart = 0, MontantLoyersPeriode = montantChargePeriode,
						Detail = new List<LigneDetailClotureContrat>()
					};
					ligneClotureContrats.Add(ligneClotureContrat);
				}
			}
			return ligneClotureContrat;
		}

		/// <summary>
		/// Adds one due date's amount for one charge type to the matching closing line and records
		/// a detail row. It returns only messages, since the results land in ligneClotureContrats.
		/// When montantChargeInitial is non-zero, all three dates must have values, because .Value
		/// on an empty nullable throws InvalidOperationException.
		/// </summary>
		private static BusinessResult CalculerChargesContratPourUnTypeDeCharge(
			DateTime dateFinExo, List<LigneClotureContrat> ligneClotureContrats, EnumTypeChargeContrat typeChargeContrat, bool estTypeChargeContratGerer, string compte, Contrat contrat,
			DateTime? dateFacture, DateTime? dateDebut, DateTime? dateFin, decimal? montantChargeTotal, decimal? montantChargeInitial,
			decimal? montantChgeCADebut, decimal? montantChgeAPDebut, string indicateur, bool chargementDetailSansLigneCloture,
			CO_PrefContrat preferenceContrat, int nbDecimalesArrondiMontant, bool dossierGereTVA, List<TVA> listeTva)
		{
			var resultatReport = new BusinessResult();

			//Vérification type charge géré
			if (estTypeChargeContratGerer)
			{
				var gestionCalculChge = false;

				//Initialisation ligne clôture contrat
				var ligneClotureContrat = InitialiserLigneCloture(ligneClotureContrats, typeChargeContrat, estTypeChargeContratGerer, 
					compte, contrat, montantChargeTotal.GetValueOrDefault(), montantChgeCADebut.GetValueOrDefault(), montantChgeAPDebut.GetValueOrDefault());
				// A null line means the type is unmanaged or has no account, so nothing is
				// recorded and net charges are not recalculated.
				if (ligneClotureContrat != null)
				{
					//Si le montant de la charge n'est pas à zéro
					if (montantChargeInitial.GetValueOrDefault() != 0)
					{
						// A zero (or null) amount skips straight to the net-charge recalculation
						// below.
						var dateFact = dateFacture.Value;
						var dateDeb = dateDebut.Value;
						var dateFi = dateFin.Value;

						//Calcul des charges contrats pour ls charges de la facture
						double nbJoursCA = 0;
						double nbJours = 0;

						//Test si on doit calculer le type de charge
						switch (typeChargeContrat)
						{
							// Each charge type has its own preference that turns the CCA/CAP
							// calculation on. With it off, no detail is recorded, but net charges
							// are still recomputed.
							case EnumTypeChargeContrat.EstLoyer:
								gestionCalculChge = preferenceContrat.GestionCalculChgeLoyer.GetValueOrDefault();
								break;
							case EnumTypeChargeContrat.EstAssurance:
								gestionCalculChge = preferenceContrat.GestionCalculChgeAss.GetValueOrDefault();
								break;
							case EnumTypeChargeContrat.EstPrestation:
								gestionCalculChge = preferenceContrat.GestionCalculChgePrest.GetValueOrDefault();
								break;
						}
						if (gestionCalculChge)
						{
							bool? prechargeLoyer = null;
							decimal? montantCharge = null;

							//Facture postérieure à la date de fin d'exercice et fin de période antérieure ou égale à cette date
							if (DateHelper.IsGreaterThan(dateFact, dateFinExo, DateComparisonType.DateOnly) && DateHelper.IsLessThanOrEqualTo(dateFi, dateFinExo, DateComparisonType.DateOnly))
							{
								prechargeLoyer = false;
								//Arrondir le montant par rapport aux préférences
								montantCharge = ConsultationModuleRules.ArrondirMontantSelonPreference(preferenceContrat.GestionArrondiChge, preferenceContrat.TypeArrondiChgeId, nbDecimalesArrondiMontant, montantChargeInitial.GetValueOrDefault());
								//Le nombre de jours de l'échéance
								nbJoursCA = ConsultationModuleRules.calculNombreJoursDansEcheance((DateTime) dateDeb, ((DateTime) dateFi).AddDays(1));
								nbJours = nbJoursCA;
							}
								//Début strictement supérieure à la date de fin d'exercice 
							else if (DateHelper.IsGreaterThan(dateDeb, dateFinExo, DateComparisonType.DateOnly))
							{
								prechargeLoyer = true;
								//Arrondir le montant par rapport aux préférences
								montantCharge = ConsultationModuleRules.ArrondirMontantSelonPreference(preferenceContrat.GestionArrondiChge, preferenceContrat.TypeArrondiChgeId, nbDecimalesArrondiMontant, montantChargeInitial.GetValueOrDefault());
								//Le nombre de jours de l'échéance
								nbJoursCA = ConsultationModuleRules.calculNombreJoursDansEcheance((DateTime) dateDeb, ((DateTime) dateFi).AddDays(1));
								nbJours = nbJoursCA;
							}
							else
							{
								// Every remaining case, such as a period straddling year end, goes
								// to CalculerCharge. It sets the amount, the CCA/CAP choice and
								// both day counts, and its messages are merged into the result.
								montantCharge = ConsultationModuleRules.CalculerCharge(
									dateDeb, dateFi.AddDays(1), dateFinExo, dateFact, montantChargeInitial.GetValueOrDefault(), preferenceContrat.GestionArrondiChge, 
									preferenceContrat.TypeArrondiChgeId, nbDecimalesArrondiMontant, out prechargeLoyer, out nbJoursCA, out nbJours, out var resultCalculCharge);
								resultatReport.Merge(resultCalculCharge);
							}

							// A null amount from CalculerCharge records nothing.
							if (montantCharge.HasValue)
							{
								//Ne pas retenir les montants CCA ou CAP dont la valeur est inférieur au seuil significatif de la préférence
								if (!(montantCharge < preferenceContrat.MontantSignificatifChge.GetValueOrDefault()))
								{
									decimal? montantCCA = null;
									decimal? montantCAP = null;
									decimal? montantTVA = null;

									//CCA
									if (prechargeLoyer.GetValueOrDefault())
									{
										// The CCA includes the pre-rent share; "P" due dates also
										// add it to MontantChgeLoyerCAPreLoyer so it can be
										// separated later.
										montantCCA = montantCharge;
										if (!chargementDetailSansLigneCloture)
										{
											ligneClotureContrat.MontantCCA += montantCCA;
											if (string.Equals(indicateur, "P", StringComparison.Ordinal))
											{
												ligneClotureContrat.MontantChgeLoyerCAPreLoyer += montantCCA;
											}
										}
									}
											//CAP
									else
									{
										// The CAP is added to the line only when totals are being
										// loaded; it still goes into the detail row either way.
										montantCAP = montantCharge;
										if (!chargementDetailSansLigneCloture)
										{
											ligneClotureContrat.MontantCAP += montantCAP;
										}

										//Charge prestation annexe non recup = TVA a comptabiliser
										if (typeChargeContrat != EnumTypeChargeContrat.EstAssurance) 
										{
											//TVA que si le contrat à une TVA et que la gestion de la TVA est active
											if (contrat.Description.TVAId.HasValue && dossierGereTVA)
											{
												//recup TVA
												if (contrat.Description.TVANonRecuperable.HasValue)
												{
													if (!contrat.Description.TVANonRecuperable.Value)
													{
														var tva = listeTva.Find(t => GuidHelper.IsEqual(t.Id, contrat.Description.TVAId.Value));
														if (tva != null)
														{
															montantTVA =
																ContratRules.CalculerMontantTVA(
																	true, contrat.Description.TVANonRecuperable.Value, montantCAP, GenerationEcritureRules.ObtenirTauxTva(tva, null, dateDeb));
															if (montantTVA.HasValue)
															{
																montantTVA = montantTVA.Value.ArrondirMontant(nbDecimalesArrondiMontant);
																if (!chargementDetailSansLigneCloture)
																{
																	ligneClotureContrat.MontantTVAsurCAP += montantTVA;
																}
															}
														}
													}
												}
											}
										}
									}

									// The detail row is added even when line totals are not
									// updated. Day counts are truncated to int.
									ligneClotureContrat.Detail.Add(
										new LigneDetailClotureContrat
										{
											DateFacture = dateFact, DateDebut = dateDeb, DateFin = dateFi, Indicateur = indicateur, Montant = montantChargeInitial,
											MontantCAP = montantCAP, MontantTVAsurCAP = montantTVA, MontantCCA = montantCCA, 
											NbJoursPeriode = (int)nbJoursCA, NbJoursTotal = (int)nbJours
										});
								}
							}
						}
					}

					// Net charges are recomputed from the line's cumulative fields after each due
					// date. After the last call they reflect every due date seen so far.
					if (!chargementDetailSansLigneCloture)
					{
						//Recalcul du montant des charges nettes
						ligneClotureContrat.MontantChargesNettes = ContratRules.CalculerChargesNettes
						(
							ligneClotureContrat.MontantChgeCADebut, ligneClotureContrat.MontantChgeAPDebut, ligneClotureContrat.MontantLoyersPeriode,
							ligneClotureContrat.MontantCCA, ligneClotureContrat.MontantCAP
						);
					}
				}
			}
			return resultatReport;
		}

		/// <summary>
		/// Zeroes every lease, insurance and service total.
		/// ValoriserInfoClotureAPartirListeLigneClotureContrat only adds to these fields, so
		/// skipping this would double-count figures from an earlier run.
		/// </summary>
		private static void InitialiserMontantsInfoCloture(InfoClotureContrat infoCloture)
		{
            // MODULE LOYER 
		    infoCloture.MontantChgeAPDebutLoyer = 0;
			infoCloture.MontantChgeCADebutLoyer = 0;
			infoCloture.MontantLoyer = 0; 
			infoCloture.MontantChgeCALoyer = 0; 
            infoCloture.MontantChgeCAPreLoyer = 0;
            infoCloture.MontantChgeAPLoyer = 0; 
            infoCloture.MontantTVAChgeAPLoyer = 0; 
			infoCloture.MontantChgeNetteLoyer = 0;
			infoCloture.MontantChgeComptableLoyer = 0;
			infoCloture.MontantEcartLoyer = 0; 

            // MODULE ASSURANCE
			infoCloture.MontantChgeAPDebutAss = 0;
			infoCloture.MontantChgeCADebutAss = 0;
			infoCloture.MontantAss = 0; 
			infoCloture.MontantChgeCAAss = 0; 
			infoCloture.MontantChgeAPAss = 0;
			infoCloture.MontantTVAChgeAPAss = 0; 
			infoCloture.MontantChgeNetteAss = 0;
			infoCloture.MontantChgeComptableAss = 0; 
			infoCloture.MontantEcartAss = 0;

            // PRESTATIONS ANNEXES
            infoCloture.MontantChgeAPDebutPrest = 0;
            infoCloture.MontantChgeCADebutPrest = 0;
            infoCloture.MontantPrest = 0;
            infoCloture.MontantChgeCAPrest = 0;
            infoCloture.MontantChgeAPPrest = 0;
            infoCloture.MontantTVAChgeAPPrest = 0;
            infoCloture.MontantChgeNettePrest = 0;
            infoCloture.MontantChgeComptablePrest = 0;
            infoCloture.MontantEcartPrest = 0;
		}

		/// <summary>
		/// Builds a consultation filter covering dtDebut to dtFin for contracts in every state,
		/// with the listed asset types, including insurance and services and excluding supplier
		/// accounts. The previous year end is the day before dtDebut. For example, a start on the
		/// first of a month gives the last day of the previous month.
		/// </summary>
		public static FiltresConsultationContrat ConstruireFiltre(DateTime dtDebut, DateTime dtFin , bool simulation)
		{
			var filtres = new FiltresConsultationContrat
			{
				CompteDebut = "",
				CompteFin = "",
                DateDebut = dtDebut,
				DateFin = dtFin,
				DateFinExerciceReference = dtFin,
				EtatContrat = EnumEtatContrat.Tous,
				Simulation = simulation,
				DateFinExerciceReferencePrecedent = dtDebut.AddDays(-1),
				AssurancesPrestationsAnnexe = true,
				ComptesFournisseurs = false,
				TypesDeBienDesContrats = { 
					EnumTypeBienContrat.InstallationsMateriels, 
					EnumTypeBienContrat.VP,
					EnumTypeBienContrat.Constructions,
					EnumTypeBienContrat.Terrains,
					EnumTypeBienContrat.AutresImmosCorporelles,
					EnumTypeBienContrat.VU,
					EnumTypeBienContrat.ImmobilisationsIncorporelles
				}
			};
			return filtres;
		}

		/// <summary>
		/// Rebuilds the closing totals from the lines. Every existing info is zeroed first, even
		/// one with no lines. A contract with no info gets a new zeroed one appended to
		/// infosCloture. Lines are then summed by charge type, and a TypeCharge outside the three
		/// cases is ignored.
		/// </summary>
		public static void ValoriserInfoClotureAPartirListeLigneClotureContrat(Guid dossierId, DateTime dateReference, List<LigneClotureContrat> ligneClotureContrats, List<InfoClotureContrat> infosCloture)
		{
			foreach (var infoCloture in infosCloture)
			{
				InitialiserMontantsInfoCloture(infoCloture);
			}

			foreach (var ligneCloture in ligneClotureContrats)
			{
				var infoCloture = infosCloture.FirstOrDefault(info => GuidHelper.IsEqual(info.ContratId, ligneCloture.ContratId));
				if (infoCloture == null)
				{
					infoCloture = new InfoClotureContrat
					{
						ContratId = ligneCloture.ContratId, DossierId = dossierId, DateReference = dateReference
					};
					InitialiserMontantsInfoCloture(infoCloture);
					infosCloture.Add(infoCloture);
				}

				switch (ligneCloture.TypeCharge)
				{
					case EnumTypeChargeContrat.EstLoyer:
						infoCloture.MontantChgeCADebutLoyer += ligneCloture.MontantChgeCADebut.GetValueOrDefault();
						infoCloture.MontantChgeAPDebutLoyer += ligneCloture.MontantChgeAPDebut.GetValueOrDefault();
						infoCloture.MontantLoyer += ligneCloture.MontantLoyersPeriode.GetValueOrDefault();
						// Line MontantCCA includes the pre-rent share, so it is removed here and
						// stored on its own. For example, a CCA of 300 with 50 pre-rent gives 250
						// regular and 50 pre-rent.
						infoCloture.MontantChgeCALoyer += (ligneCloture.MontantCCA.GetValueOrDefault() - ligneCloture.MontantChgeLoyerCAPreLoyer.GetValueOrDefault());
						infoCloture.MontantChgeCAPreLoyer += ligneCloture.MontantChgeLoyerCAPreLoyer.GetValueOrDefault();
						infoCloture.MontantChgeAPLoyer += ligneCloture.MontantCAP.GetValueOrDefault();
						infoCloture.MontantTVAChgeAPLoyer += ligneCloture.MontantTVAsurCAP.GetValueOrDefault();
						infoCloture.MontantChgeNetteLoyer += ligneCloture.MontantChargesNettes.GetValueOrDefault();
						infoCloture.MontantChgeComptableLoyer += ligneCloture.MontantChargesComptabilite.GetValueOrDefault();
						infoCloture.MontantEcartLoyer += ligneCloture.MontantEcart.GetValueOrDefault();
						break;
					case EnumTypeChargeContrat.EstAssurance:
						infoCloture.MontantChgeCADebutAss += ligneCloture.MontantChgeCADebut.GetValueOrDefault();
						infoCloture.MontantChgeAPDebutAss += ligneCloture.MontantChgeAPDebut.GetValueOrDefault();
						infoCloture.MontantAss += ligneCloture.MontantLoyersPeriode.GetValueOrDefault();
						infoCloture.MontantChgeCAAss += ligneCloture.MontantCCA.GetValueOrDefault();
						infoCloture.MontantChgeAPAss += ligneCloture.MontantCAP.GetValueOrDefault();
						infoCloture.MontantTVAChgeAPAss += ligneCloture.MontantTVAsurCAP.GetValueOrDefault();
						infoCloture.MontantChgeNetteAss += ligneCloture.MontantChargesNettes.GetValueOrDefault();
						infoCloture.MontantChgeComptableAss += ligneCloture.MontantChargesComptabilite.GetValueOrDefault();
						infoCloture.MontantEcartAss += ligneCloture.MontantEcart.GetValueOrDefault();
						break;
					case EnumTypeChargeContrat.EstPrestation:
						infoCloture.MontantChgeCADebutPrest += ligneCloture.MontantChgeCADebut.GetValueOrDefault();
						infoCloture.MontantChgeAPDebutPrest += ligneCloture.MontantChgeAPDebut.GetValueOrDefault();
						infoCloture.MontantPrest += ligneCloture.MontantLoyersPeriode.GetValueOrDefault();
						infoCloture.MontantChgeCAPrest += ligneCloture.MontantCCA.GetValueOrDefault();
						infoCloture.MontantChgeAPPrest += ligneCloture.MontantCAP.GetValueOrDefault();
						infoCloture.MontantTVAChgeAPPrest += ligneCloture.MontantTVAsurCAP.GetValueOrDefault();
						infoCloture.MontantChgeNettePrest += ligneCloture.MontantChargesNettes.GetValueOrDefault();
						infoCloture.MontantChgeComptablePrest += ligneCloture.MontantChargesComptabilite.GetValueOrDefault();
						infoCloture.MontantEcartPrest += ligneCloture.MontantEcart.GetValueOrDefault();
						break;
				}
			}
		}

		/// <summary>
		/// Carries last year's closing into this year's charges: CCA is added and CAP subtracted
		/// for each type. For the lease, pre-rent CCA is stored apart, so it is added as well. For
		/// example, CA 300, AP 100 and pre-rent 50 add 250. A null infoNm1 leaves the amounts
		/// unchanged.
		/// </summary>
		public static void AjouterChargesDebut(EditionContratMontantsSimulationParExercice edtMontant, InfoClotureContrat infoNm1)
		{
			if (infoNm1 != null)
			{
				edtMontant.MtChgeAss += (infoNm1.MontantChgeCAAss.GetValueOrDefault() - infoNm1.MontantChgeAPAss.GetValueOrDefault());
				edtMontant.MtChgeLoyer += (infoNm1.MontantChgeCALoyer.GetValueOrDefault() - infoNm1.MontantChgeAPLoyer.GetValueOrDefault() + infoNm1.MontantChgeCAPreLoyer.GetValueOrDefault());
				edtMontant.MtChgePrest += (infoNm1.MontantChgeCAPrest.GetValueOrDefault() - infoNm1.MontantChgeAPPrest.GetValueOrDefault()); 
			}
		}
	}
}
