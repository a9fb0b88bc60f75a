/*
 * Exchanges contract closing data for the liasse with a native receiver through
 * ExecuteToNativeWorld, each time as a SOAP-serialized
 * TransfertLiasseInteropCollectionContainerContrat. Both public transfers follow the same round
 * trip. First an almost empty container is sent. The deserialized reply replaces it and supplies
 * the account ranges (and, for the DEI, the end-of-measure date) that decide which contracts are
 * kept. Contracts, accounts and calculations are then loaded from services and added into that
 * same container, which is sent back in a second call. Each step's BusinessResult is merged into
 * br, and the later steps run only while br stays without violations.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Interop;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.Common.Visa;
using Lanlavik.Compta.ComptaGenerale.Contrat;
using Lanlavik.Compta.ComptaGenerale.Contrat.Preference;
using Lanlavik.Compta.ComptaGenerale.Contrat.Preferences;
using Lanlavik.Compta.ComptaGenerale.Immobilisation;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.MoteurComptable.Immobilisation;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Runtime.InteropServices;
using Lanlavik.Runtime.InteropServices.Serialization;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Compta.MoteurComptable.Contrat;

using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.Interop
{
    /// <summary>
    /// Cette classe est utilisée pour les echanges des données de la comptabilité vers les modules de cloture.
    /// </summary>
    public class ContratInteropServiceSender : CONativeObjectBase
    {
        /// <summary>
        /// Hands the receiver name to the base class, and every ExecuteToNativeWorld call in this
        /// class names an operation on that receiver.
        /// </summary>
        public ContratInteropServiceSender()
        #region Generated base constructor call

            : base("TContratInteropServiceReceiver")
        #endregion
        {
        }

        /// <summary>
        /// Transfert les données pour la liasse
        /// </summary>
        public void TransfererDonneesLiasse(Exercice exercice, string codeDeviseExercice, IObjectProvider contexte, out BusinessResult br)
        {
            // br starts empty, and every later call merges into it, so the caller sees all
            // violations gathered along the way.
            br = new BusinessResult();

            // All four lists are created empty so the serialized request carries every collection.
            // The reply is deserialized over this variable, and its ListeComptesContrat and
            // ListeComptesImmobilisation ranges drive the filtering below.
            TransfertLiasseInteropCollectionContainerContrat container = new TransfertLiasseInteropCollectionContainerContrat
            {
                Exercice = exercice.Code,
                Devise = codeDeviseExercice,
                ComptesContrat = new List<TransfertLiasseInteropContrat>(),
                ComptesImmobilisation = new List<TransfertLiasseInteropContrat>(),
                ListeComptesContrat = new List<TransfertLiasseInteropContratCompte>(),
                ListeComptesImmobilisation = new List<TransfertLiasseInteropContratCompte>()
            };

            BusinessResult brDelphi;
            string containerDelphi = SoapFormater.Serialize(container);

            // First round trip: the reply string is only used if this call reported no violations.
            // Otherwise those violations are merged and the method returns before loading
            // anything.
            string retour = ExecuteToNativeWorld("TransfererComptesPourLiasse", containerDelphi, out brDelphi);
            if (brDelphi.HasViolations())
            {
                br.Merge(brDelphi);
                return;
            }

            ContextDossierCourant ctx = contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description);
            // The deserialized reply replaces the container built above, so from here on the
            // ranges, and the lists to be filled, are those of the returned object.
            SoapFormater.DeserializeString(retour, out container);

            // The consultation filter is bounded by the exercise start and end dates, and the same
            // filter feeds the contract load below.
            FiltresConsultationContrat filtres = CalculContratRules.ConstruireFiltre(exercice.DtDeb, exercice.DtFin, false);

            List<CalculContrat> contratsCalcul;
            List<VisaEntite> visas;
            VisaModule visaModule;
            List<InfoClotureContrat> infosCloture;
            // Loads the contracts together with their CalculContrat results and the closing infos.
            // Of these, listeContrat, contratsCalcul and infosCloture are passed on to the charge
            // calculation.
            List<Contrat> listeContrat = ServiceProviderHelper<IConsultationContratService>.Instance.ChargerListeContratAvecFiltreConsultationPourCloture(ctx.DossierCourant.Id, exercice.Id, filtres, out contratsCalcul, out infosCloture, out visas, out visaModule, out brDelphi);
            br.Merge(brDelphi);

            // br is tested rather than brDelphi because br now holds every merged result, and
            // nothing is sent to the native side when it has violations.
            if (br.HasViolations())
            {
                return;
            }

            // Loads the complete contract accounts of the current dossier. The two etalon ids are
            // derived from the dossier's ListeLienDossierEtalon, and the account number size comes
            // from the context.
            List<CompteContrat> listeComptesContrat = ServiceProviderHelper<ICompteContratService>.Instance.ChargerListeCompteContratComplet(
                EnumCriteresEtendueCompteContrat.Complete,
                ctx.DossierCourant.Id,
                ContratRules.ObtenirDomaineEtalonEmpruntContratId(ctx.DossierCourant.ListeLienDossierEtalon),
                ContratRules.ObtenirEtalonEmpruntContratId(ctx.DossierCourant.ListeLienDossierEtalon),
                ctx.TypeDossier, (int)ctx.TailleNumeroCompte,
                out brDelphi);
            br.Merge(brDelphi);

            if (br.HasViolations())
            {
                return;
            }

            // ToDictionary throws on a duplicate key, so account ids and contract ids in the
            // calculation list must each be unique. These maps give the account and the
            // calculation of a contract in constant time inside the loop.
            Dictionary<Guid, CompteContrat> dicoCompte = listeComptesContrat.ToDictionary(c => c.Id, c => c);
            Dictionary<Guid, CalculContrat> dicoCalcul = contratsCalcul.ToDictionary(c => c.IdContrat, c => c);

            // The preference synthesis is merged into br, and its Value is later passed to
            // CalculerChargesContrat.
            BusinessResult<CO_PrefContrat> prefResult = contexte.InstanceFor<ContratPrefDataProvider>(ContratPrefDataProvider.Description).ChargerSynthese(ctx.DossierCourant.Id);
            br.Merge(prefResult);

            // From here the steps are nested on br.IsSuccess instead of returning early, so a
            // failure at any level simply skips the remaining steps, including the final send.
            if (br.IsSuccess)
            {
                // The boolean returned here is passed as the last argument of
                // CalculerChargesContrat, and the result is merged like any other.
                BusinessResult<bool> brCalculCCA = ServiceProviderHelper<IContratCalculChargesService>.Instance.EstCalculCcaCapPreLoyerSeulement(ctx.DossierCourant.Id);
                br.Merge(brCalculCCA);

                if (br.IsSuccess)
                {
                    // infosCloture is passed in and also received back through out, so the
                    // variable holds the updated closing infos after the call. The returned lines
                    // feed the CCA and CAP columns in TransfererDonneesContrat.
                    BusinessResult<List<LigneClotureContrat>> brChargesLoyers = ServiceProviderHelper<IContratCalculChargesService>.Instance.CalculerChargesContrat(ctx.DossierCourant.Id, ctx.GereTVA, (int)ctx.NombreDecimalesArrondiMontant,
                                                                        (int)ctx.TailleNumeroCompte, prefResult.Value, exercice.DtDeb, exercice.DtFin, listeContrat, contratsCalcul, listeComptesContrat, infosCloture, out infosCloture, brCalculCCA.Value);
                    br.Merge(brChargesLoyers);
                    if (br.IsSuccess)
                    {
                        // Each contract is placed in a row of the amount matrix according to its
                        // type of asset, then tested against both range lists from the native
                        // reply.
                        foreach (Contrat contrat in listeContrat)
                        {
                            // Row 0 receives every type not listed in the switch, and the seven
                            // listed types map to rows 1 to 7 of the 8-row Montants array. For
                            // example, a VP contract adds into row 6.
                            int indiceTypeBien = 0;
                            switch (contrat.Description.TypeBienContrat)
                            {
                                case EnumTypeBienContrat.MachineEtOutillageIndustriel:
                                    indiceTypeBien = 1;
                                    break;

                                case EnumTypeBienContrat.BatimentsCommerceEtIndustrie:
                                    indiceTypeBien = 2;
                                    break;

                                case EnumTypeBienContrat.MaterielEtMateriaux:
                                    indiceTypeBien = 3;
                                    break;

                                case EnumTypeBienContrat.Outillage:
                                    indiceTypeBien = 4;
                                    break;

                                case EnumTypeBienContrat.VU:
                                    indiceTypeBien = 5;
                                    break;

                                case EnumTypeBienContrat.VP:
                                    indiceTypeBien = 6;
                                    break;

                                case EnumTypeBienContrat.TerrainsEtAmenagements:
                                    indiceTypeBien = 7;
                                    break;
                            }

                            CompteContrat compteContrat;
                            // compteContrat is the contract's own account, looked up by
                            // CompteContratId. Its Compte number is the value tested against the
                            // ranges and the key of the output line.
                            dicoCompte.TryGetValue(contrat.Description.CompteContratId, out compteContrat);

                            // Any returns false on an empty range list, so when the reply carries
                            // no contract ranges no contract amounts are transferred.
                            if (container.ListeComptesContrat.Any(compteParametrage =>
                            IntervalleRules.TesterAppartenanceCompteAIntervalle(compteParametrage.CompteDebut, compteParametrage.CompteFin,
                            compteContrat.CaracteristiqueCompteContrat.Compte)))
                            {
                                // Adds this contract's amounts into the line of its account
                                // number, so contracts sharing an account are summed together.
                                TransfererDonneesContrat(contrat, dicoCalcul, exercice, compteContrat, container.ComptesContrat, indiceTypeBien, brChargesLoyers.Value, contexte);
                            }

                            // The immobilisation part is only considered for contracts with an
                            // ImmoContrat. The same account number is then tested against the
                            // separate immobilisation ranges.
                            if (contrat.ImmoContrat != null)
                            {
                                if (container.ListeComptesImmobilisation.Any(compteParametrage =>
                                    IntervalleRules.TesterAppartenanceCompteAIntervalle(compteParametrage.CompteDebut, compteParametrage.CompteFin,
                                    compteContrat.CaracteristiqueCompteContrat.Compte)))
                                {
                                    TransfererDonneesImmobilisation(contrat, compteContrat, container.ComptesImmobilisation, exercice, indiceTypeBien);
                                }
                            }
                        }

                        // Second round trip: the container now holds the filled ComptesContrat and
                        // ComptesImmobilisation lists. The string returned by this call is not
                        // read, and only its BusinessResult is merged.
                        string containerDelphi2 = SoapFormater.Serialize(container);
                        ExecuteToNativeWorld("TransfererPourLiasse", containerDelphi2, out brDelphi);

                        br.Merge(brDelphi);
                    }
                }
            }
        }

        /// <summary>
        /// Adds one contract into listeLigneCompte, which keeps one line per account number, each
        /// holding an 8×18 decimal matrix. The row is indiceTypeBien, and the column is the kind of
        /// amount: 1 remaining rents, 2 and 14–16 buy-back amount, 3 depreciation, 4 financial
        /// charge, 5 non-deductible VP rent, 6 CCA, 7 CAP, 8–12 and 17 calculated charges, 13
        /// original amount. This method never writes column 0.
        /// </summary>
        public static void TransfererDonneesContrat(Contrat contrat, Dictionary<Guid, CalculContrat> dicoCalcul, Exercice exercice, CompteContrat compteContrat, List<TransfertLiasseInteropContrat> listeLigneCompte, int indiceTypeBien, List<LigneClotureContrat> listeLigneCloture, IObjectProvider contexte)
        {
            // The line is matched with string.Equals, an ordinal case-sensitive comparison. A new
            // line is created only for the first contract met on that account number.
            TransfertLiasseInteropContrat ligneCompte = listeLigneCompte.FirstOrDefault(ligne => string.Equals(ligne.NumeroCompte, compteContrat.CaracteristiqueCompteContrat.Compte));
            if (ligneCompte == null)
            {
                ligneCompte = new TransfertLiasseInteropContrat
                {
                    NumeroCompte = compteContrat.CaracteristiqueCompteContrat.Compte,
                    Montants = new decimal[8][]
                };

                // A jagged array needs each row allocated, so each of the 8 rows gets 18 zeroed
                // columns before anything is added.
                for (int i = 0; i < ligneCompte.Montants.Length; ++i)
                {
                    ligneCompte.Montants[i] = new decimal[18];
                }

                listeLigneCompte.Add(ligneCompte);
            }

            CalculContrat calcul;
            // calcul stays null when the contract has no calculation. In that case only the
            // closing lines loop below adds anything.
            dicoCalcul.TryGetValue(contrat.Id, out calcul);

            // The globalised rent amounts are taken over the exercise dates and then used to
            // derive the depreciation and financial charge parts.
            MontantsEcheancesGlobaliseesParContrat montantsLoer = TransfertEcrituresContratRules.ObtenirMontantsLoyersGlobalisesPourUnContrat(contrat, exercice.DtDeb, exercice.DtFin);
            if (calcul != null)
            {
                ligneCompte.Montants[indiceTypeBien][1] += calcul.MontantLoyersRestantAPayer.GetValueOrDefault();

                // The split is rounded with the dossier's decimal count and uses
                // GestionCoefficientSIG from the contract preference singleton, with a null value
                // read as false.
                MontantsEcheancesGlobaliseesParCompteContrat montant = TransfertEcrituresContratRules.ObtenirMontantsEcheancesGlobaliseesPourUnContrat(montantsLoer, contrat, (int)contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant, exercice.DtFin,
                                                                                                                                       Preference.ManagerPreferenceContrat.Instance.EntitePreference.GestionCoefficientSIG.GetValueOrDefault());
                ligneCompte.Montants[indiceTypeBien][3] += montant.MontantAmortissement;
                ligneCompte.Montants[indiceTypeBien][4] += montant.MontantChargeFinanciere;

                ligneCompte.Montants[indiceTypeBien][8] += calcul.MontantPrestationsAnterieurs.GetValueOrDefault();
                ligneCompte.Montants[indiceTypeBien][9] += calcul.MontantChargesExercice.GetValueOrDefault();
                ligneCompte.Montants[indiceTypeBien][10] += calcul.CumulChargesMoins1An.GetValueOrDefault();
                ligneCompte.Montants[indiceTypeBien][11] += calcul.CumulCharges1A5Ans.GetValueOrDefault();
                ligneCompte.Montants[indiceTypeBien][12] += calcul.CumulChargesPlus5Ans.GetValueOrDefault();

                // The buy-back and original amounts count only for contracts not terminated within
                // the exercise. The three maturity tests below are separate ifs, so the code
                // itself does not force a single bucket.
                if (!ContratRules.EstContratTermineDansExercice(contrat, exercice.DtFin))
                {
                    ligneCompte.Montants[indiceTypeBien][2] += contrat.CriteresCalculEcheancier.LeveeOptionResiliation.MontantRachat.GetValueOrDefault();
                    ligneCompte.Montants[indiceTypeBien][13] += contrat.Description.MontantOrigine.GetValueOrDefault();
                    if (ContratRules.EstContratAUnAnMaximum(contrat, exercice.DtFin, calcul))
                    {
                        ligneCompte.Montants[indiceTypeBien][14] += contrat.CriteresCalculEcheancier.LeveeOptionResiliation.MontantRachat.GetValueOrDefault();
                    }

                    if (ContratRules.EstContratEntreUnAnEtCinqAns(contrat, exercice.DtFin, calcul))
                    {
                        ligneCompte.Montants[indiceTypeBien][15] += contrat.CriteresCalculEcheancier.LeveeOptionResiliation.MontantRachat.GetValueOrDefault();
                    }

                    if (ContratRules.EstContratAPlusDeCinqAns(contrat, exercice.DtFin, calcul))
                    {
                        ligneCompte.Montants[indiceTypeBien][16] += contrat.CriteresCalculEcheancier.LeveeOptionResiliation.MontantRachat.GetValueOrDefault();
                    }
                }

                ligneCompte.Montants[indiceTypeBien][17] += calcul.CumulChargesRestantAPayer.GetValueOrDefault();
            }

            // Runs whether or not a calculation exists. It sums the CCA into column 6 and the CAP
            // into column 7 over every closing line whose ContratId matches, with a null amount
            // adding 0.
            foreach (LigneClotureContrat ligneChargeCloture in listeLigneCloture.Where(l => GuidHelper.IsEqual(l.ContratId, contrat.Id)))
            {
                ligneCompte.Montants[indiceTypeBien][6] += ligneChargeCloture.MontantCCA.GetValueOrDefault();
                ligneCompte.Montants[indiceTypeBien][7] += ligneChargeCloture.MontantCAP.GetValueOrDefault();
            }

            if (calcul != null)
            {
                // A null PlafonnementDeductLoyers counts as false, so the VP reintegration only
                // runs when the flag is explicitly true.
                Boolean PlafonnementDeductLoyers = false;
                if (contrat.Description.PlafonnementDeductLoyers != null)
                {
                    PlafonnementDeductLoyers = (Boolean)contrat.Description.PlafonnementDeductLoyers;
                }
                
                // The single & evaluates both operands, and with these two boolean values it gives
                // the same result as &&.
                if (contrat.Description.TypeBienContrat == EnumTypeBienContrat.VP
                    & PlafonnementDeductLoyers == true)
                {
                    BusinessResult brVP = new BusinessResult();

                    // Reloads the contract with its TVTS and private-vehicle entities, which the
                    // ceiling calculation reads, using the dossier id of the default UI context.
                    Contrat contratVP = ServiceProviderHelper<IContratService>.Instance.ChargerContrat(contrat.Id,
                        EnumCriteresEtendueContrat.EntiteInfoTVTS |
                        EnumCriteresEtendueContrat.EntiteVehiculeParticulierContrat,
                        UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, exercice.Id, out brVP);

                    // The ceiling depends on the first registration date, the realisation date,
                    // the CO2 rate and the vehicle category. A null result becomes 0.
                    decimal plafondAmortissement = ContratRules.CalculerPlafondAmortissementRetenuVP(contratVP.VehiculeParticulier.VehiculeParticulierComptable.DatePremiereMiseEnCirculation, contrat.Description.DateRealisation, contratVP.VehiculeParticulier.InfosTVTS.TauxEmissionCO2, contratVP.VehiculeParticulier.InfosTVTS.CategorieVehicule, ref brVP).GetValueOrDefault();

                    //on récupère la date de fin d'amortissement
                    DateTime dateFinAmort;

                    // With depreciation criteria, the end of depreciation is computed from them
                    // plus any buy-back or termination date. Otherwise it is the latest
                    // DateFinPeriode of the schedule.
                    if (contratVP.ImmoContrat != null
                        && contratVP.ImmoContrat.CriteresAmortissement != null)
                    {
                        DateTime? dateRachat = null;
                        DateTime? dateResiliation = null;

                        if (contratVP.CriteresCalculEcheancier != null
                            && contratVP.CriteresCalculEcheancier.LeveeOptionResiliation != null)
                        {
                            if (contratVP.CriteresCalculEcheancier.LeveeOptionResiliation.DateRachat.HasValue)
                            {
                                dateRachat = contratVP.CriteresCalculEcheancier.LeveeOptionResiliation.DateRachat;
                            }

                            if (contratVP.CriteresCalculEcheancier.LeveeOptionResiliation.DateResiliation.HasValue)
                            {
                                dateResiliation = contratVP.CriteresCalculEcheancier.LeveeOptionResiliation.DateResiliation;
                            }

                        }

                        dateFinAmort = Lanlavik.Compta.MoteurComptable.Immobilisation.CaracteristiquesImmoExterneRules.CalculerDateFinAmortissement(contratVP.ImmoContrat.CriteresAmortissement, dateRachat, dateResiliation, ref brVP);
                    }
                    else
                    {
                        dateFinAmort = contratVP.Echeancier.Max(e => e.EcheanceComptable.DateFinPeriode);
                    }

                    // Column 5 receives the rent share above the depreciation ceiling that must be
                    // added back for this exercise, rounded to the dossier's decimal count.
                    ligneCompte.Montants[indiceTypeBien][5] += ContratRules.CalculerMontantLoyerNonDeductibleAReintegrer(
                        contratVP,
                        plafondAmortissement,
                        exercice.DtDeb,
                        exercice.DtFin,
                        dateFinAmort,
                        (int)contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant);
                }
            }
        }

        /// <summary>
        /// Follows the same one-line-per-account pattern as TransfererDonneesContrat, but its rows
        /// have 4 columns: 1 original amount, 2 prior depreciation, 3 depreciation of the exercise.
        /// Column 0 is not written.
        /// </summary>
        private static void TransfererDonneesImmobilisation(Contrat contrat, CompteContrat compteContrat, List<TransfertLiasseInteropContrat> listeLigneCompte, Exercice exercice, int indiceTypeBien)
        {
            TransfertLiasseInteropContrat ligneCompte = listeLigneCompte.FirstOrDefault(ligne => string.Equals(ligne.NumeroCompte, compteContrat.CaracteristiqueCompteContrat.Compte));
            if (ligneCompte == null)
            {
                ligneCompte = new TransfertLiasseInteropContrat
                {
                    NumeroCompte = compteContrat.CaracteristiqueCompteContrat.Compte,
                    Montants = new decimal[8][]
                };

                for (int i = 0; i < ligneCompte.Montants.Length; ++i)
                {
                    ligneCompte.Montants[i] = new decimal[4];
                }

                listeLigneCompte.Add(ligneCompte);
            }

            // The original amount is added before the contract is reloaded, so it counts even when
            // no depreciation period matches the exercise.
            ligneCompte.Montants[indiceTypeBien][1] += contrat.Description.MontantOrigine.GetValueOrDefault();

            BusinessResult brExterne = new BusinessResult();
            // The reload with ImmoComplet brings the AmortissementImmo periods that
            // ObtenirAmortissementImmoPourExercice searches.
            Contrat contratExterne = ServiceProviderHelper<IContratService>.Instance.ChargerContrat(contrat.Id, EnumCriteresEtendueContrat.ImmoComplet, UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, exercice.Id, out brExterne);

            // amort is null when no depreciation period ends on the exercise end date. Both
            // columns then receive 0M.
            AmortissementImmoContrat amort = ObtenirAmortissementImmoPourExercice(exercice, contratExterne);
            ligneCompte.Montants[indiceTypeBien][2] += amort != null ? amort.Amortissement.AmortEconomique.MontantAmortAnterieur.GetValueOrDefault() : 0M;
            ligneCompte.Montants[indiceTypeBien][3] += amort != null ? amort.Amortissement.AmortEconomique.MontantAmort.GetValueOrDefault() : 0M;
        }

        /// <summary>
        /// Returns the first depreciation period whose DateFinPeriode equals the exercise end date,
        /// compared on the date only so any time part is ignored. It returns null when the contract
        /// has no ImmoContrat or no period matches.
        /// </summary>
        private static AmortissementImmoContrat ObtenirAmortissementImmoPourExercice(Exercice exercice, Contrat contrat)
        {
            if (contrat.ImmoContrat != null)
            {
                return contrat.ImmoContrat.AmortissementImmo.FirstOrDefault(imm => imm.Amortissement.DateFinPeriode.IsEqualTo(exercice.DtFin, DateComparisonType.DateOnly));
            }

            return null;
        }

        /// <summary>
        /// Récupère le libellé de l'init de la liasse
        /// </summary>
        public string ObtenirLibelleLiasse(out BusinessResult brDelphi)
        {
            // Sends an empty payload and returns the native reply string as it is. Its violations
            // come back through brDelphi.
            string retour = ExecuteToNativeWorld("ObtenirLibelleLiasse", string.Empty, out brDelphi);
            return retour;
        }


        #region Export DEI

        /// <summary>
        /// DEI export: it receives the end-of-measure date and account ranges, keeps the non-VP
        /// contracts realised inside the measure window, and sends back one entry per contract
        /// instead of summed amounts.
        /// </summary>
        public void TransfererDonneesDEILiasse(Exercice exercice, IObjectProvider contexte, string codeDeviseExercice, out BusinessResult br)
        {
            br = new BusinessResult();
            // ParseExact with the invariant culture yields the same date whatever the thread
            // culture. It is the inclusive lower bound checked against each contract's
            // DateRealisation.
            DateTime dateDebutMesure = DateTime.ParseExact("15/04/2015", "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);

            // Only the DEI lists are created. The reply fills the range list and DateFinMesure,
            // and ListeContrats is filled after the contracts are loaded.
            TransfertLiasseInteropCollectionContainerContrat container = new TransfertLiasseInteropCollectionContainerContrat
            {
                Exercice = exercice.Code,
                Devise = codeDeviseExercice,
                ListeContrats = new List<TransfertLiasseInteropDEIContrat>(),
                ListeComptesContrat = new List<TransfertLiasseInteropContratCompte>()
            };

            string containerDelphi = SoapFormater.Serialize(container);

            // Unlike TransfererDonneesLiasse, a failure here does not return early. br.IsSuccess
            // below skips all the remaining steps instead.
            string retour = ExecuteToNativeWorld("TransfererInfoLiasseDEI", containerDelphi, out BusinessResult brDelphi);
            br.Merge(brDelphi);

            if (br.IsSuccess)
            {
                //on recupere les infos de base de la liasse
                SoapFormater.DeserializeString(retour, out container);

                //on appelle le service afin de déterminer les contrats concernés par le DEI
                FiltresConsultationContrat filtres = CalculContratRules.ConstruireFiltre(exercice.DtDeb, exercice.DtFin, false);
                //on retire les contrats de type VP
                filtres.TypesDeBienDesContrats.Remove(EnumTypeBienContrat.VP);

                // on limite la date de fin du filtre à la date de fin de mesure
                if (DateHelper.IsGreaterThan(filtres.DateFin, container.DateFinMesure, DateComparisonType.DateOnly))
                {
                    // The filter end becomes the earlier of the exercise end and DateFinMesure.
                    // For example, an exercise ending after DateFinMesure is cut back to
                    // DateFinMesure.
                    filtres.DateFin = container.DateFinMesure;
                }

                // The dossier context supplies the dossier id for both loads and the account
                // settings passed to the account service.
                ContextDossierCourant ctx = contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description);
                List<CalculContrat> contratsCalcul;
                List<VisaEntite> visas;
                VisaModule visaModule;
                List<InfoClotureContrat> infosCloture;
                List<Contrat> listeContrat = ServiceProviderHelper<IConsultationContratService>.Instance.ChargerListeContratAvecFiltreConsultationPourCloture(ctx.DossierCourant.Id, exercice.Id, filtres, out contratsCalcul, out infosCloture, out visas, out visaModule, out brDelphi);
                br.Merge(brDelphi);

                if (br.IsSuccess)
                {
                    List<CompteContrat> listeComptesContrat = ServiceProviderHelper<ICompteContratService>.Instance.ChargerListeCompteContratComplet(
                        EnumCriteresEtendueCompteContrat.Complete,
                        ctx.DossierCourant.Id,
                        ContratRules.ObtenirDomaineEtalonEmpruntContratId(ctx.DossierCourant.ListeLienDossierEtalon),
                        ContratRules.ObtenirEtalonEmpruntContratId(ctx.DossierCourant.ListeLienDossierEtalon),
                        ctx.TypeDossier, (int)ctx.TailleNumeroCompte,
                        out brDelphi);
                    br.Merge(brDelphi);

                    if (br.IsSuccess)
                    {
                        Dictionary<Guid, CompteContrat> dicoCompte = listeComptesContrat.ToDictionary(c => c.Id, c => c);

                        // dateFinMesure becomes the earlier of DateFinMesure and the exercise end.
                        // Together with dateDebutMesure, it bounds the realisation dates kept for
                        // the export.
                        DateTime dateFinMesure = container.DateFinMesure;
                        //si date "fin de mesure" > Date fin de l'exercice => on met la fin de l'exercice comme borne
                        if (DateHelper.IsLessThan(exercice.DtFin, dateFinMesure, DateComparisonType.DateOnly))
                        {
                            dateFinMesure = exercice.DtFin;
                        }

                        //on récupère les contrats, puis les infos nécessaires sont rajoutées dans le container
                        BusinessResult brListe;
                        // Adds the selected contracts into container.ListeContrats and returns its
                        // own result through brListe.
                        CreerListeContratPourExportDEI(dateDebutMesure, dateFinMesure, listeContrat, exercice.Id, dicoCompte, container, out brListe);
                        br.Merge(brListe);

                        //on exporte le container
                        ExecuteToNativeWorld("TransfererContratDEILiasse", SoapFormater.Serialize(container), out brDelphi);
                        // The container is sent whether or not brListe reported violations, and
                        // both results end up in br.
                        br.Merge(brDelphi);
                    }
                }
            }
        }

        /// <summary>
        /// Recquête pour récupérer la liste des contrats pour le DEI puis remplissage d'un obj container qui sera exporté pour l'export DEI.
        /// </summary>
        private static void CreerListeContratPourExportDEI(DateTime dateDebutMesure, DateTime datefinMesure, List<Contrat> listeContrat, Guid idExercice, Dictionary<Guid, CompteContrat> dicoCompte, TransfertLiasseInteropCollectionContainerContrat objContainerContratDEI, out BusinessResult br)
        {
            // A contract is kept only if it is not flagged AssujettiTVTS and its DateRealisation
            // falls within the measure window. Because br accumulates, once one reload fails,
            // every later contract fails br.IsSuccess and is skipped. At the end, ListeContrats is
            // sorted on account number followed by contract number, compared ordinally ignoring
            // case, so "411" and "a2" sort as "411A2" would.
            br = new BusinessResult();

            foreach (Contrat contrat in listeContrat)
            {
                // on vérifie que les contrats à exporter sont bien ceux valides
                bool isOKExportDEI = true;

                // A null vehicle or null TVTS info leaves the contract eligible, and so does a
                // null AssujettiTVTS.
                if (contrat.VehiculeParticulier != null
                    && contrat.VehiculeParticulier.InfosTVTS != null)
                {

                    if (contrat.VehiculeParticulier.InfosTVTS.AssujettiTVTS.GetValueOrDefault())
                    {
                        isOKExportDEI = false;
                    }
                }

                //si le contrat est concerné
                if (isOKExportDEI && !contrat.Description.DateRealisation.IsBetween(dateDebutMesure, datefinMesure, DateComparisonType.DateOnly))
                {
                    isOKExportDEI = false;
                }

                // Contrat concerné, on prend toutes les infos dont nous avons besoin
                if (isOKExportDEI)
                {
                    BusinessResult brExterne;
                    // The kept contract is reloaded with ContratComplet because
                    // TransfererDonneesDEIContrat reads its schedule criteria, buy-back data and
                    // depreciation criteria.
                    Contrat contratExterne = ServiceProviderHelper<IContratService>.Instance.ChargerContrat(contrat.Id, EnumCriteresEtendueContrat.ContratComplet, UIContextBase<EntreeComptaUIContext>.DefaultContext.IdEntreprise, idExercice, out brExterne);
                    br.Merge(brExterne);

                    if (br.IsSuccess)
                    {

                        // on vérifie que les contrats à exporter sont bien ceux valides
                        CompteContrat compteContrat;
                        dicoCompte.TryGetValue(contratExterne.Description.CompteContratId, out compteContrat);

                        // As in the liasse transfer, the account number must fall within at least
                        // one range returned by the native side, and an empty range list excludes
                        // every contract.
                        if (objContainerContratDEI.ListeComptesContrat.Any(compteParametrage =>
                            IntervalleRules.TesterAppartenanceCompteAIntervalle(compteParametrage.CompteDebut, compteParametrage.CompteFin,
                            compteContrat.CaracteristiqueCompteContrat.Compte)))
                        {
                            // Adds one DEI entry for this contract. Nothing is summed per account
                            // here.
                            TransfererDonneesDEIContrat(contratExterne, compteContrat, objContainerContratDEI);
                        }
                    }
                }
            }

            //on tri la liste des comptes de contrat sur la base du compte + le contrat
            objContainerContratDEI.ListeContrats.Sort((a, b) => (a.NumeroCompte + a.NumeroContrat).CompareTo((b.NumeroCompte + b.NumeroContrat), StringComparison.OrdinalIgnoreCase));

        }

        /// <summary>
        /// Récupère les infos nécessaires pour le DEI par contrat et rempli le container
        /// </summary>
        private static void TransfererDonneesDEIContrat(Contrat contrat, CompteContrat compteContrat, TransfertLiasseInteropCollectionContainerContrat objContainerContratDEI)
        {
            //on récupère la durée du contrat
            ContratRules.ObtenirNombreMoisAnneesFinancement(contrat.CriteresCalculEcheancier.CriteresSimples.NbPeriode, contrat.CriteresCalculEcheancier.CriteresSimples.PeriodiciteContrat, out int nbmois, out int nbJours);

            // DureeContrat packs the months and the remaining days into one decimal, months + days
            // / 100. For example, 36 months and 15 days give 36.15.
            TransfertLiasseInteropDEIContrat infosContratDEI = new TransfertLiasseInteropDEIContrat
            {
                NumeroCompte = compteContrat.CaracteristiqueCompteContrat.Compte,
                NumeroContrat = contrat.Description.Numero,
                Libelle = contrat.Description.Libelle,
                DateRealisation = contrat.Description.DateRealisation,
                MontantOrigine = contrat.Description.MontantOrigine.GetValueOrDefault(),
                TypeBien = EnumHelper.GetResourceString(contrat.Description.TypeBienContrat),
                Periodicite = EnumHelper.GetResourceString(contrat.CriteresCalculEcheancier.CriteresSimples.PeriodiciteContrat),
                DureeContrat = nbmois + (nbJours / 100M)
            };

            //si levée d'option
            if (contrat.CriteresCalculEcheancier.LeveeOptionResiliation != null)
            {
                // A missing date becomes DateTime.MinValue and a missing amount 0, so the entry
                // always carries values once LeveeOptionResiliation exists.
                infosContratDEI.DateRachat = contrat.CriteresCalculEcheancier.LeveeOptionResiliation.DateRachat.GetValueOrDefault();
                infosContratDEI.MontantRachat = contrat.CriteresCalculEcheancier.LeveeOptionResiliation.MontantRachat.GetValueOrDefault();
                infosContratDEI.DateResiliation = contrat.CriteresCalculEcheancier.LeveeOptionResiliation.DateResiliation.GetValueOrDefault();
            }

            //amortissement par défaut
            infosContratDEI.AmortDuree = infosContratDEI.DureeContrat;
            // The depreciation defaults to the contract duration and the realisation date. The
            // parameters of an ImmoContrat override them below.
            infosContratDEI.AmortDateDebut = contrat.Description.DateRealisation;
            //si amortissement paramétré dans le contrat
            if (contrat.ImmoContrat != null
                && contrat.ImmoContrat.CriteresAmortissement != null)
            {
                // A set DateAmort replaces the realisation date as the depreciation start.
                if (contrat.ImmoContrat.CriteresAmortissement.DateAmort != null)
                {
                    infosContratDEI.AmortDateDebut = contrat.ImmoContrat.CriteresAmortissement.DateAmort.GetValueOrDefault();
                }

                //test sur le nombre mois amort valable, si pas renseigné on prend le nombre d'annee pour l'export DEI
                if ((contrat.ImmoContrat.CriteresAmortissement.NombreAnneeAmort != null && contrat.ImmoContrat.CriteresAmortissement.NombreAnneeAmort > 0)
                        || (contrat.ImmoContrat.CriteresAmortissement.NombreMoisAmort != null && contrat.ImmoContrat.CriteresAmortissement.NombreMoisAmort > 0))
                {
                    // Applied when either the year count or the month count is positive, and it
                    // packs them as years + months / 100. For example, 5 years and 6 months give
                    // 5.06, while a null part counts as 0.
                    infosContratDEI.AmortDuree = contrat.ImmoContrat.CriteresAmortissement.NombreAnneeAmort.GetValueOrDefault() + (contrat.ImmoContrat.CriteresAmortissement.NombreMoisAmort.GetValueOrDefault() / 100M);
                }

                // AmortCompte is only set for contracts with depreciation criteria, and stays at
                // its default otherwise.
                infosContratDEI.AmortCompte = contrat.ImmoContrat.Compte;
            }

            //regle sur la durée et sur l'inventaire
            infosContratDEI.AmortDateDebut = infosContratDEI.AmortDateDebut.AddDays(1 - infosContratDEI.AmortDateDebut.Day);
            // The entry is added after AmortDateDebut was moved back to the first of its month by
            // AddDays(1 - Day). For example, the 17th gives 1 - 17 = -16 days and lands on the
            // 1st, while a date already on the 1st is unchanged.
            objContainerContratDEI.ListeContrats.Add(infosContratDEI);
        }

        #endregion
    }
}
