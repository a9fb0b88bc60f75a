/*
 * Turns computed loan figures into the view model used to consult a loan, and handles the visa and
 * closing steps for a list of loans. ValoriserEmpruntVisuelParEmpruntMetierCalcule resolves the
 * account radical, copies amounts and dates, and builds the three schedule rows: booked, planned
 * and gaps. The closing-charge helpers route one charge by its type into the suffixed fields of an
 * InfoClotureEmprunt, split by the chosen extent. Per-account charge totals are netted from
 * movement cumulations. The public methods rebuild business objects from the view models, call
 * IVisaEmpruntService, and write the returned visa data back onto the view models.
 */
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.Common.Visa;
using Lanlavik.Compta.ComptaGenerale.Common.RulesVisuel;
using Lanlavik.Compta.ComptaGenerale.Emprunt;
using Lanlavik.Compta.ComptaGenerale.Emprunt.ClotureEmprunt;
using Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.EntitiesVisuel;
using Lanlavik.Compta.Common;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Exceptions;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Adaptateurs
{
    /// <summary>
    /// Permet de convertir une instance de la couche métier en une instance adaptée à la couche visuelle, 
    /// relative à la consultation d'un emprunt.
    /// </summary>
    public partial class ConsultationEmpruntAdaptateur : Adaptateur<ConsultationEmpruntAdaptateur>
    {
        #region Méthodes privées
        #region ValoriserEmpruntVisuelParEmpruntMetierCalcule
        /// <summary>
        /// Méthode de valorisation de l'instance <see cref="EmpruntConsultationVisuel"/>
        /// avec l'instance métier <see cref="DonneesCalculeesEmpruntConsultationEmprunt"/>.
        /// </summary>
        /// <param name="empruntVisuel">Instance de classe <see cref="EmpruntConsultationVisuel"/>.</param>
        /// <param name="radicaux"> les radicaux propres aux différents types de comptes</param>
        /// <param name="empruntMetierCalcule">Instance de classe <see cref="Lanlavik.Compta.ComptaGenerale.Emprunt.DonneesCalculeesEmpruntConsultationEmprunt"/>.</param>        
        private static void ValoriserEmpruntVisuelParEmpruntMetierCalcule(EmpruntConsultationVisuel empruntVisuel, IEnumerable<RadicalConsultationEmprunt> radicaux, DonneesCalculeesEmpruntConsultationEmprunt empruntMetierCalcule)
        {            
            // Stays null when no radicals are supplied or none matches, and is then stored as such
            // on empruntVisuel.Radical further down.
            RadicalConsultationEmprunt radical = null;
            if (radicaux != null)
            {
                // The first radical whose Id equals the computed radical of the loan wins; any
                // later duplicates are ignored.
                radical = radicaux.FirstOrDefault(rad => GuidHelper.IsEqual(rad.Id, empruntMetierCalcule.RadicalCompte));
                if (radical != null)
                {
                    // A matched radical with an empty Id raises a user warning. The radical code
                    // is still copied afterwards.
                    if (GuidHelper.IsEqual(radical.Id, Guid.Empty))
                    {
                        string erreur = string.Format(CultureInfo.CurrentCulture, GetResource("ErreurComptePasDeRadical"), empruntVisuel.EntiteCompte.CaracteristiqueCompteEmprunt.Compte);
                        // The warning is queued on the current dispatcher at Loaded priority
                        // rather than shown at once, so the mapping finishes first and the dialog
                        // opens once the view has loaded.
                        System.Windows.Threading.Dispatcher.CurrentDispatcher.BeginInvoke((Action)delegate ()
                        {
                            Windows.DialogBox.DialogBoxService.Warning(erreur);
                        }, System.Windows.Threading.DispatcherPriority.Loaded);
                    }
                    // Only the code of the radical goes into RadicalCompte. The whole radical
                    // object is kept separately in Radical.
                    empruntVisuel.RadicalCompte = radical.Code;                    
                }
            }         
            // Keeps the whole computed object on the view model, alongside the individual fields
            // copied below.
            empruntVisuel.Calcul = empruntMetierCalcule;
            empruntVisuel.Radical = radical;

            //récupération des données issues de l'instance du métier
            empruntVisuel.CapitalRestantDuTheorique = empruntMetierCalcule.CapitalRestantDu;
            // The values below are copied as they are. Amounts of the last period and of the next
            // instalment come from the MontantDerniereEcheancePeriode and MontantProchaineEcheance
            // sub-objects.
            empruntVisuel.MontantDernierDeblocageCapitalPeriode = empruntMetierCalcule.MontantDernierDeblocageCapital;
            empruntVisuel.TauxInteretsCourantPourDerniereEcheance = empruntMetierCalcule.TauxInteretsCourantPourDerniereEcheancePeriode;
            empruntVisuel.TauxAssurancesCourantPourDerniereEcheance = empruntMetierCalcule.TauxAssurancesCourantPourDerniereEcheancePeriode;
            empruntVisuel.TauxAutresFraisCourantPourDerniereEcheance = empruntMetierCalcule.TauxAutresFraisCourantPourDerniereEcheancePeriode;
            empruntVisuel.DateDerniereEcheanceEmprunt = empruntMetierCalcule.DateDerniereEcheanceEmprunt;
            empruntVisuel.DateDerniereEcheanceAssurances = empruntMetierCalcule.DateDerniereEcheancePeriodeAssurance;
            empruntVisuel.DateDerniereEcheanceAutresFrais = empruntMetierCalcule.DateDerniereEcheancePeriodeAutresFrais;
            empruntVisuel.DateDerniereEcheanceInterets = empruntMetierCalcule.DateDerniereEcheancePeriodeInteret;
            empruntVisuel.DateProchaineEcheanceAssurances = empruntMetierCalcule.DateProchaineEcheanceAssurance;
            empruntVisuel.DateProchaineEcheanceAutresFrais = empruntMetierCalcule.DateProchaineEcheanceAutreFrais;
            empruntVisuel.DateProchaineEcheanceInterets = empruntMetierCalcule.DateProchaineEcheanceInteret;
            // When no deferred instalments are computed, the five EcheancesReportees fields keep
            // whatever value the view model already held.
            if (empruntMetierCalcule.EcheancesReportees != null)
            {
                empruntVisuel.EcheancesReporteesCapital = empruntMetierCalcule.EcheancesReportees.MontantCapital;
                empruntVisuel.EcheancesReporteesInterets = empruntMetierCalcule.EcheancesReportees.MontantInterets;
                empruntVisuel.EcheancesReporteesAssurances = empruntMetierCalcule.EcheancesReportees.MontantAssurances;
                empruntVisuel.EcheancesReporteesAutresFrais = empruntMetierCalcule.EcheancesReportees.MontantAutresFrais;
                empruntVisuel.EcheancesReporteesInteretsCapitalises = empruntMetierCalcule.EcheancesReportees.MontantInteretsCapitalises;
            }
            empruntVisuel.DureeRestante = empruntMetierCalcule.DureeRestante;
            empruntVisuel.MontantVersementConstant = empruntMetierCalcule.MontantVersementConstant;
            empruntVisuel.MontantCapitalMoinsUnAn = empruntMetierCalcule.MontantCapitalMoins1An;
            empruntVisuel.MontantCapitalEntreUnAnEtCinqAns = empruntMetierCalcule.MontantCapital1A5ans;
            empruntVisuel.MontantCapitalPlusDeCinqAns = empruntMetierCalcule.MontantCapitalPlus5Ans;
            // The breakdowns of the last period's instalment and of the next instalment each give
            // assurance, other fees, capital, interest and total.
            empruntVisuel.MontantAssurancesDerniereEcheancePeriode = empruntMetierCalcule.MontantDerniereEcheancePeriode.MontantAssurances;
            empruntVisuel.MontantAutresFraisDerniereEcheancePeriode = empruntMetierCalcule.MontantDerniereEcheancePeriode.MontantAutresFrais;
            empruntVisuel.MontantCapitalDerniereEcheancePeriode = empruntMetierCalcule.MontantDerniereEcheancePeriode.MontantCapital;
            empruntVisuel.MontantInteretsDerniereEcheancePeriode = empruntMetierCalcule.MontantDerniereEcheancePeriode.MontantInterets;
            empruntVisuel.MontantTotalDerniereEcheancePeriode = empruntMetierCalcule.MontantDerniereEcheancePeriode.MontantTotal;
            empruntVisuel.MontantAssurancesProchaineEcheance = empruntMetierCalcule.MontantProchaineEcheance.MontantAssurances;
            empruntVisuel.MontantAutresFraisProchaineEcheance = empruntMetierCalcule.MontantProchaineEcheance.MontantAutresFrais;
            empruntVisuel.MontantCapitalProchaineEcheance = empruntMetierCalcule.MontantProchaineEcheance.MontantCapital;
            empruntVisuel.MontantInteretsProchaineEcheance = empruntMetierCalcule.MontantProchaineEcheance.MontantInterets;
            empruntVisuel.MontantTotalProchaineEcheance = empruntMetierCalcule.MontantProchaineEcheance.MontantTotal;
            empruntVisuel.MontantAssurancesDerniereEcheanceAssurancesPeriode = empruntMetierCalcule.MontantDerniereEcheancePeriodeAssurances;
            empruntVisuel.MontantInteretsDerniereEcheanceInteretsPeriode = empruntMetierCalcule.MontantDerniereEcheancePeriodeInterets;
            empruntVisuel.MontantAutresFraisDerniereEcheanceAutresFraisPeriode = empruntMetierCalcule.MontantDerniereEcheancePeriodeAutresFrais;
            empruntVisuel.MontantAssurancesProchaineEcheanceAssurancesPeriode = empruntMetierCalcule.MontantProchaineEcheanceAssurances;
            empruntVisuel.MontantAutresFraisProchaineEcheanceAutresFraisPeriode = empruntMetierCalcule.MontantProchaineEcheanceAutresFrais;
            empruntVisuel.MontantInteretsProchaineEcheanceInteretsPeriode = empruntMetierCalcule.MontantProchaineEcheanceInterets;
            empruntVisuel.MontantAssurancesCourantPourDerniereEcheance = empruntMetierCalcule.MontantAssurancesCourantPourDerniereEcheancePeriode;
            empruntVisuel.MontantAutresFraisCourantPourDerniereEcheance = empruntMetierCalcule.MontantAutresFraisCourantPourDerniereEcheancePeriode;

            // Détail des échéances.
            empruntVisuel.Echeances = new List<DetailEcheanceConsultationVisuel>();

            // Echéances comptables
            DetailEcheanceConsultationVisuel detailEcheance = new DetailEcheanceConsultationVisuel();
            // The booked row is always added to the list, even when EcheancesRealisees is null. In
            // that case it stays a fresh object with no Id, label or amounts set here.
            if (empruntMetierCalcule.EcheancesRealisees != null)
            {
                detailEcheance.Id = (int)EnumIdentifiantDetailEcheanceConsultationEmprunt.EcheancesComptabilisees;
                // A lump-sum loan labels the row as booked instalments and copies no amounts. The
                // other repayment modes label it as repaid and copy the realised amounts.
                // MontantTotal is not set on this branch.
                if (empruntVisuel.ModeRemboursement == EnumModeRemboursementEmprunt.Forfaitaire)
                {
                    detailEcheance.Libelle = GetResource("EcheancesComptabilisees");
                }
                else
                {
                    detailEcheance.Libelle = GetResource("EcheancesRemboursees");
                    detailEcheance.MontantAutresFrais = empruntMetierCalcule.EcheancesRealisees.MontantAutresFrais;
                    detailEcheance.MontantAssurances = empruntMetierCalcule.EcheancesRealisees.MontantAssurances;
                    detailEcheance.MontantInterets = empruntMetierCalcule.EcheancesRealisees.MontantInterets;
                    detailEcheance.MontantInteretsCapitalises = empruntMetierCalcule.EcheancesRealisees.MontantInteretsCapitalises;
                    detailEcheance.MontantCapital = empruntMetierCalcule.EcheancesRealisees.MontantCapital;
                }
                // The booked row shows the remaining capital entered on the view model, while the
                // planned row shows the theoretical remaining capital.
                detailEcheance.RestantDu = empruntVisuel.CapitalRestantDuSaisi;
            }

            // Echéances prévues
            DetailEcheanceConsultationVisuel detailEcheancePrevue = new DetailEcheanceConsultationVisuel();
            // Like the booked row, the planned row is added even when EcheancesPrevues is null,
            // left as a fresh object.
            if (empruntMetierCalcule.EcheancesPrevues != null)
            {
                detailEcheancePrevue.Id = (int)EnumIdentifiantDetailEcheanceConsultationEmprunt.EcheancesPrevues;
                detailEcheancePrevue.Libelle = GetResource("EcheancesPrevues");
                detailEcheancePrevue.MontantInteretsCapitalises = empruntMetierCalcule.EcheancesPrevues.MontantInteretsCapitalises;
                detailEcheancePrevue.MontantAutresFrais = empruntMetierCalcule.EcheancesPrevues.MontantAutresFrais;
                detailEcheancePrevue.MontantAssurances = empruntMetierCalcule.EcheancesPrevues.MontantAssurances;
                detailEcheancePrevue.MontantInterets = empruntMetierCalcule.EcheancesPrevues.MontantInterets;
                detailEcheancePrevue.MontantCapital = empruntMetierCalcule.EcheancesPrevues.MontantCapital;
                detailEcheancePrevue.MontantTotal = empruntMetierCalcule.EcheancesPrevues.MontantTotal;

                // Le montant de [RestantDu] correspond au [CapitalRestantDu] calculé théoriquement.                    
                detailEcheancePrevue.RestantDu = empruntVisuel.CapitalRestantDuTheorique;
            }

            // True only when realised instalments exist and their other fees, assurance, interest
            // and capital sum to the planned total. Capitalised interest is left out of the sum.
            // Example: planned total 10 000 against realised 100 + 200 + 700 + 9 000 = 10 000
            // gives true; realised capital of 8 000 gives 9 000 and false.
            empruntVisuel.EcheancesToutesRemboursees = empruntMetierCalcule.EcheancesRealisees != null && detailEcheancePrevue.MontantTotal == (empruntMetierCalcule.EcheancesRealisees.MontantAutresFrais
                                                                                           + empruntMetierCalcule.EcheancesRealisees.MontantAssurances
                                                                                           + empruntMetierCalcule.EcheancesRealisees.MontantInterets
                                                                                           + empruntMetierCalcule.EcheancesRealisees.MontantCapital);

            // With a total deferral, the flag also requires realised capitalised interest to equal
            // the planned figure. If the first test already failed, the flag stays false without
            // this check.
            if (empruntVisuel.EcheancesToutesRemboursees && empruntVisuel.TypeDiffere == Lanlavik.Compta.MoteurComptable.Emprunt.EnumTypeDiffereEmprunt.Total)
            {
                empruntVisuel.EcheancesToutesRemboursees = empruntMetierCalcule.EcheancesRealisees.MontantInteretsCapitalises == detailEcheancePrevue.MontantInteretsCapitalises;
            }

            // Runs after the flag is computed. The flag reads only the computed data and the
            // planned row, so zeroing the booked row here changes what is displayed and not the
            // flag. It also applies when EcheancesRealisees is null.
            if (empruntVisuel.ModeRemboursement == EnumModeRemboursementEmprunt.Forfaitaire)
            {
                detailEcheance.MontantInteretsCapitalises = 0;
                detailEcheance.MontantAutresFrais = 0;
                detailEcheance.MontantAssurances = 0;
                detailEcheance.MontantInterets = 0;
                detailEcheance.MontantCapital = 0;
                detailEcheance.MontantTotal = 0;
            }

            // Ecarts
            DetailEcheanceConsultationVisuel detailEcheanceEcarts = new DetailEcheanceConsultationVisuel();
            // The gaps row gets only its Id and label here. No amounts are computed for it in this
            // method.
            detailEcheanceEcarts.Id = (int)EnumIdentifiantDetailEcheanceConsultationEmprunt.Ecarts;
            detailEcheanceEcarts.Libelle = GetResource("Ecarts");

            // Détail des échéances.
            empruntVisuel.Echeances.Add(detailEcheance); // Echeances comptables.
            // The list is rebuilt on each call and always ends with three rows, in this order:
            // booked, planned, gaps.
            empruntVisuel.Echeances.Add(detailEcheancePrevue); // Echeances prévues.
            empruntVisuel.Echeances.Add(detailEcheanceEcarts); // Echeances écarts.
        }
        #endregion

        #region ValoriserInfoClotureEmpruntParInfoClotureVisuel
        /// <summary>
        /// Méthode de valorisation de l'instance <see cref="InfoClotureEmprunt" />
        /// avec l'instance métier <see cref="InfoChargeClotureEmprunt" />.
        /// </summary>
        /// <param name="infoClotureMetier">Instance de classe <see cref="InfoClotureEmprunt" />.</param>
        /// <param name="charge">Instance de classe <see cref="InfoChargeClotureEmprunt" />.</param>
        /// <param name="criteresEtendue">Les critéres étendues a valorisés</param>        
        private static void ValoriserInfoClotureEmpruntParInfoClotureVisuel(ref InfoClotureEmprunt infoClotureMetier, InfoChargeClotureEmprunt charge, EnumCriteresEtendueInfoClotureEmprunt criteresEtendue)
        {
            // When either argument is null the method returns without touching anything. The ref
            // parameter is never reassigned, so the caller's reference stays the same and only its
            // fields change.
            if (infoClotureMetier != null && charge != null)
            {
                // The charge type chooses which family of suffixed fields is filled: Int for
                // interest, Ass for assurance, Frais for other fees.
                switch (charge.TypeCharge)
                {
                    case EnumTypeChargeEmprunt.Interets:
                        ValoriserInfoClotureEmpruntParInfoClotureVisuelInterets(infoClotureMetier, charge, criteresEtendue);
                        break;
                    case EnumTypeChargeEmprunt.Assurances:
                        ValoriserInfoClotureEmpruntParInfoClotureVisuelAssurances(infoClotureMetier, charge, criteresEtendue);
                        break;
                    case EnumTypeChargeEmprunt.AutresFrais:
                        ValoriserInfoClotureEmpruntParInfoClotureVisuelAutresFrais(infoClotureMetier, charge, criteresEtendue);
                        break;
                    default:
                        // A charge type outside the three handled values stops the mapping with an
                        // EnumException instead of being silently ignored.
                        throw new EnumException(charge.TypeCharge);
                }
            }
        }

        /// <summary>
        /// Méthode de valorisation de l'instance <see cref="InfoClotureEmprunt"/>
        /// avec l'instance métier <see cref="InfoChargeClotureEmprunt"/>.
        /// </summary>
        /// <param name="infoClotureMetier">Instance de classe <see cref="InfoClotureEmprunt"/>.</param>
        /// <param name="charge">Instance de classe <see cref="InfoChargeClotureEmprunt"/>.</param>
        /// <param name="criteresEtendue">Les critéres étendues a valorisés</param>
        private static void ValoriserInfoClotureEmpruntParInfoClotureVisuelAutresFrais(InfoClotureEmprunt infoClotureMetier, InfoChargeClotureEmprunt charge, EnumCriteresEtendueInfoClotureEmprunt criteresEtendue)
        {
            // ResultatIntermediaire copies only the opening charge, ResultatFinal copies only the
            // final amounts, and Tout copies both. Any other extent leaves the fields unchanged.
            if (criteresEtendue == EnumCriteresEtendueInfoClotureEmprunt.ResultatIntermediaire || criteresEtendue == EnumCriteresEtendueInfoClotureEmprunt.Tout)
            {
                infoClotureMetier.MontantChgeDebutFrais = charge.MontantChgeDebut;
            }
            // Final amounts copied to the Frais fields: AP, CA, booked, net, paid, carried
            // forward, and the gap.
            if (criteresEtendue == EnumCriteresEtendueInfoClotureEmprunt.ResultatFinal || criteresEtendue == EnumCriteresEtendueInfoClotureEmprunt.Tout)
            {
                infoClotureMetier.MontantChgeAPFrais = charge.MontantChgeAP;
                infoClotureMetier.MontantChgeCAFrais = charge.MontantChgeCA;
                infoClotureMetier.MontantChgeComptableFrais = charge.MontantChgeComptable;
                infoClotureMetier.MontantChgeNetteFrais = charge.MontantChgeNette;
                infoClotureMetier.MontantChgePayeeFrais = charge.MontantChgePayee;
                infoClotureMetier.MontantChgeReporteeFrais = charge.MontantChgeReportee;
                infoClotureMetier.MontantEcartFrais = charge.MontantEcart;
            }
        }

        /// <summary>
        /// Méthode de valorisation de l'instance <see cref="InfoClotureEmprunt"/>
        /// avec l'instance métier <see cref="InfoChargeClotureEmprunt"/>.
        /// </summary>
        /// <param name="infoClotureMetier">Instance de classe <see cref="InfoClotureEmprunt"/>.</param>
        /// <param name="charge">Instance de classe <see cref="InfoChargeClotureEmprunt"/>.</param>
        /// <param name="criteresEtendue">Les critéres étendues a valorisés</param>
        private static void ValoriserInfoClotureEmpruntParInfoClotureVisuelAssurances(InfoClotureEmprunt infoClotureMetier, InfoChargeClotureEmprunt charge, EnumCriteresEtendueInfoClotureEmprunt criteresEtendue)
        {
            // Same split by extent as for other fees, written to the Ass fields.
            if (criteresEtendue == EnumCriteresEtendueInfoClotureEmprunt.ResultatIntermediaire || criteresEtendue == EnumCriteresEtendueInfoClotureEmprunt.Tout)
            {
                infoClotureMetier.MontantChgeDebutAss = charge.MontantChgeDebut;
            }
            // Final assurance amounts are copied only for ResultatFinal or Tout, so an
            // intermediate-only call keeps any earlier final values.
            if (criteresEtendue == EnumCriteresEtendueInfoClotureEmprunt.ResultatFinal || criteresEtendue == EnumCriteresEtendueInfoClotureEmprunt.Tout)
            {
                infoClotureMetier.MontantChgeAPAss = charge.MontantChgeAP;
                infoClotureMetier.MontantChgeCAAss = charge.MontantChgeCA;
                infoClotureMetier.MontantChgeComptableAss = charge.MontantChgeComptable;
                infoClotureMetier.MontantChgeNetteAss = charge.MontantChgeNette;
                infoClotureMetier.MontantChgePayeeAss = charge.MontantChgePayee;
                infoClotureMetier.MontantChgeReporteeAss = charge.MontantChgeReportee;
                infoClotureMetier.MontantEcartAss = charge.MontantEcart;
            }
        }

        /// <summary>
        /// Méthode de valorisation de l'instance <see cref="InfoClotureEmprunt"/>
        /// avec l'instance métier <see cref="InfoChargeClotureEmprunt"/>.
        /// </summary>
        /// <param name="infoClotureMetier">Instance de classe <see cref="InfoClotureEmprunt"/>.</param>
        /// <param name="charge">Instance de classe <see cref="InfoChargeClotureEmprunt"/>.</param>
        /// <param name="criteresEtendue">Les critéres étendues a valorisés</param>
        private static void ValoriserInfoClotureEmpruntParInfoClotureVisuelInterets(InfoClotureEmprunt infoClotureMetier, InfoChargeClotureEmprunt charge, EnumCriteresEtendueInfoClotureEmprunt criteresEtendue)
        {
            // Same split by extent again, here for the Int fields.
            if (criteresEtendue == EnumCriteresEtendueInfoClotureEmprunt.ResultatIntermediaire || criteresEtendue == EnumCriteresEtendueInfoClotureEmprunt.Tout)
            {
                infoClotureMetier.MontantChgeDebutInt = charge.MontantChgeDebut;
            }
            // Final interest amounts, including the gap, are copied only for ResultatFinal or
            // Tout.
            if (criteresEtendue == EnumCriteresEtendueInfoClotureEmprunt.ResultatFinal || criteresEtendue == EnumCriteresEtendueInfoClotureEmprunt.Tout)
            {
                infoClotureMetier.MontantChgeAPInt = charge.MontantChgeAP;
                infoClotureMetier.MontantChgeCAInt = charge.MontantChgeCA;
                infoClotureMetier.MontantChgeComptableInt = charge.MontantChgeComptable;
                infoClotureMetier.MontantChgeNetteInt = charge.MontantChgeNette;
                infoClotureMetier.MontantChgePayeeInt = charge.MontantChgePayee;
                infoClotureMetier.MontantChgeReporteeInt = charge.MontantChgeReportee;
                infoClotureMetier.MontantEcartInt = charge.MontantEcart;
            }
        }
        #endregion

        #region ValoriserCompteChargesVisuelParCompteChargesMetier

        /// <summary>
        /// Permet de valoriser une liste de <see cref="List[CompteChargeEmpruntConsultationVisuel]"/> à partir d'une liste de comptes (chaines de caractères)
        /// et d'une liste de <see cref="List[CumulMouvement]"/>.
        /// </summary>
        /// <remarks>La liste retournée est vide s'il est impossible de parcourir les paramètres fournis.</remarks>
        /// <param name="compteChargeUtilises">Liste des comptes utilisés pour le calcul des montants <see cref="List[String]"/></param>
        /// <param name="cumulsMouvements">Liste de mouvements <see cref="List[CumulMouvement]"/></param>
        /// <param name="contexte"> Le contexte des comptables</param>
        private static List<CompteChargeEmpruntConsultationVisuel> ValoriserCompteChargesVisuelParCompteChargesMetier(List<string> compteChargeUtilises,
                                                                                                                      List<CumulMouvement> cumulsMouvements,
                                                                                                                      IObjectProvider contexte)
        {
            // An empty list is returned rather than null when either input list is missing.
            List<CompteChargeEmpruntConsultationVisuel> retour = new List<CompteChargeEmpruntConsultationVisuel>();
            // The context is read only when both lists are present, so a null context with a null
            // list never gets dereferenced here.
            if (compteChargeUtilises != null && cumulsMouvements != null)
            {
                // The number of decimals comes from the current dossier and is used for every
                // rounding in the loop.
                Int16 nombreDecimales = contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant;

                // Produces one row per entry of compteChargeUtilises, in the same order. A
                // duplicated account gives duplicated rows, and an account with no movement gets a
                // row with 0.
                foreach (string cpt in compteChargeUtilises)
                {
                    CompteChargeEmpruntConsultationVisuel compteCharge = new CompteChargeEmpruntConsultationVisuel();
                    compteCharge.Compte = cpt;
                    compteCharge.MontantComptable = 0;
                    // Each movement of the account adds its debit minus its credit. The running
                    // total and both movement amounts are rounded to the dossier's decimals at
                    // each step. Example with 2 decimals: debit 150.00 and credit 20.00, then
                    // debit 0 and credit 30.00, gives 130.00 then 100.00.
                    foreach (CumulMouvement mvt in cumulsMouvements)
                    {
                        // string.Equals(string, string) compares ordinally and is case-sensitive,
                        // so account codes must match exactly.
                        if (string.Equals(mvt.Compte, cpt))
                        { compteCharge.MontantComptable = compteCharge.MontantComptable.ArrondirMontant(nombreDecimales) + mvt.CumulDebit.ArrondirMontant(nombreDecimales) - mvt.CumulCredit.ArrondirMontant(nombreDecimales); }
                    }
                    // The row is added once every movement has been scanned, so MontantComptable
                    // holds the final net amount.
                    retour.Add(compteCharge);
                }
            }
            // The result is a new list owned by the caller.
            return retour;
        }
        #endregion
        #endregion
        #region Public
        /// <summary>
        /// Méthodes de reconstruction d'un objet VisaEntite métier à partir d'un emprunt visuel
        /// </summary>
        /// <param name="empruntVisuel"> emprunt visuel</param>
        public static VisaEntite ReconstruireVisaEntite(EmpruntConsultationVisuel empruntVisuel)
        {
            // Only the pose and withdrawal collaborators and dates are copied, keyed by the loan
            // Id. Nothing else on the view model goes into the VisaEntite.
            return new VisaEntite
            {
                CollaborateurPoseVisa = empruntVisuel.VisaCollaborateurPose,
                DatePoseVisa = empruntVisuel.VisaDatePose,
                CollaborateurRetraitVisa = empruntVisuel.VisaCollaborateurRetrait,
                DateRetraitVisa = empruntVisuel.VisaDateRetrait,
                Id = empruntVisuel.Id
            };
        }

        /// <summary>
        /// Méthode de Pose et Dépose du Visa d'une liste d'emprunts visuels
        /// </summary>
        /// <param name="empruntsVisuels">emprunts visuels</param>
        /// <param name="dateReference">Date du travail</param>
        /// <param name="br">Résultat du travail</param>
        static public void PoseDeposeVisaListeEmprunt(List<EmpruntConsultationVisuel> empruntsVisuels, DateTime dateReference, out BusinessResult br)
        {
            // The list must not be empty: Enumerable.First throws InvalidOperationException on an
            // empty sequence.
            EmpruntConsultationVisuel firstVisuel = empruntsVisuels.First();

            // Simulation loans are left out of the list sent to the service. The visa work below
            // is still built from the first view model, even if that one is a simulation.
            List<Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt> listeEmpMetier = empruntsVisuels.Where(e => !e.Simulation).Select(e => ConstruitEmpruntMetier(e)).ToList();

            // A single visa work, built from the reference date and the first loan's visa state,
            // is applied to the whole list.
            VisaEntite vu = VisaRulesVisuel.ConstruireVisaTravail(dateReference, ReconstruireVisaEntite(firstVisuel));

            br = new BusinessResult();

            // The service records the visa on every non-simulated loan in one call. Its messages
            // are merged into br, which the caller should check.
            BusinessResult<EnregistrementListeVisaEntite> result1 = ServiceProviderHelper<IVisaEmpruntService>.Instance.EnregistrerListeVisaEmprunt(listeEmpMetier, vu);
            br.Merge(result1);

            // After a failure, or when the service returns no value, the list is empty and no view
            // model is updated.
            List<VisaEntite> listeVisaMetier = br.IsSuccess && result1.Value != null ? result1.Value.ListeVisaEntite : new List<VisaEntite>();

            // Each returned visa is written back onto the view model with the same Id, so the
            // screen shows the recorded pose or withdrawal.
            foreach (VisaEntite visa in listeVisaMetier)
            {
                // Matching is by loan Id. Enumerable.First throws InvalidOperationException when
                // no view model carries the returned Id.
                EmpruntConsultationVisuel visuel = empruntsVisuels.First(empruntV => GuidHelper.IsEqual(empruntV.Id, visa.Id));
                if (visuel != null)
                {
                    ValoriserEmpruntVisuelParVisaEntiteMetier(visuel, visa);
                }
            }
        }

        /// <summary>
        /// Permet d'enregistrer l'ensemble des visas d'un dossier (conditionné par l'entité encadrée par le visa module).
        /// </summary>
        /// <param name="dateReference">Référence de la date du travail.</param>        
        /// <param name="visaModule">Le Visa Module.</param>
        /// <param name="empruntsVisuels">Le Visa des comptes.</param>
        /// <param name="chargesVisuelles">Les données pour les calculs des charges.</param>
        /// <param name="br">Le BusinessResult.</param>
        public static VisaModuleEmpruntConsultationVisuel EnregistrerVisaModuleEmprunt(DateTime dateReference, VisaModuleEmpruntConsultationVisuel visaModule, List<EmpruntConsultationVisuel> empruntsVisuels, List<InfoChargeClotureEmprunt> chargesVisuelles, out BusinessResult br)
        {
            // br is always set first, so the caller gets a result object even when an exception
            // occurs afterwards.
            br = new BusinessResult();

            // Unlike the pose/withdrawal method, every loan is converted here, simulations
            // included.
            List<Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt> listeEmpMetier = empruntsVisuels.Select(emp =>
                ConstruitEmpruntMetier(emp)).ToList();
            List<InfoClotureEmprunt> listeInfoClotureMetier = new List<InfoClotureEmprunt>();

            // Closing data is built per loan from the charges that carry its Id. A loan for which
            // ConstruitInfosClotureMetier returns null adds no entry, so this list can be shorter
            // than the list of loans.
            foreach (EmpruntConsultationVisuel emp in empruntsVisuels)
            {
                // FindAll returns an empty list when a loan has no charge. Such a list is passed
                // on unchanged.
                InfoClotureEmprunt infoClotureMetier = ConstruitInfosClotureMetier(chargesVisuelles.FindAll(charge => GuidHelper.IsEqual(charge.EmpruntId, emp.Id)));
                if (infoClotureMetier != null)
                {
                    listeInfoClotureMetier.Add(infoClotureMetier);
                }
            }

            // The visual module visa is first turned into a business object, then made into a visa
            // work for the reference date.
            VisaModule visaModuleMetier = ConstruitVisaModuleTravail(dateReference, ConstruitVisaModuleMetier(visaModule));
            VisaModule visaModuleMetierRetour = new VisaModule();

            br = new BusinessResult();

            // Loans, closing data and module visa are recorded in one service call, and its
            // messages are merged into br.
            BusinessResult<EnregistrementVisaModule> result = ServiceProviderHelper<IVisaEmpruntService>.Instance.EnregistrerVisaModuleEmprunt(listeEmpMetier, listeInfoClotureMetier, visaModuleMetier);
            br.Merge(result);
            // The returned visa module is used only when the call succeeded and returned a value.
            // Otherwise the default-constructed VisaModule above is kept.
            if (br.IsSuccess && result.Value != null)
            {
                visaModuleMetierRetour = result.Value.VisaModule;
            }
            // After a failure this returns a view model built from an empty VisaModule, so callers
            // must read br to tell success from failure.
            return ConstruitVisaModuleVisuel(visaModuleMetierRetour);
        }
        #endregion
    }
}
