using System;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using System.Collections.Generic;
using Lanlavik.Compta.MoteurComptable.Emprunt;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>
	/// Classe regroupant les règles de gestion concernant l'entité <c>Emprunt</c> liée au moteur d'emprunt.
	/// </summary>
    public static class CaracteristiquesEmpruntRules
    {
        #region Méthodes

        #region Méthodes "Initialiser"

        /// <summary>
        /// Initialise l'emprunt "par défaut" en fonction des critères étendus.
        /// </summary>
        /// <param name="emprunt">Emprunt.</param>
        /// <param name="criteresEtendue">Critères étendus des caractéristiques des emprunts.</param>
        public static void InitialiserEmprunt(out Emprunt emprunt, EnumCriteresEtendueEmprunt criteresEtendue)
        {
            // A new loan is always created, so the null tests below always create the sub-objects;
            // they only matter if the constructor already builds them.
            emprunt = new Emprunt();
            // A loan built here is marked as entered by hand.
            emprunt.Provenance = EnumProvenanceEmprunt.Saisi;
            // Each section is built only when its flag is set in the extended criteria; with no
            // flags, only the origin is set.
            if ((criteresEtendue & (EnumCriteresEtendueEmprunt.DescriptionEmprunt)) == (EnumCriteresEtendueEmprunt.DescriptionEmprunt))
            {
                if (emprunt.Description == null)
                    emprunt.Description = new DescriptionEmprunt();
                // Defaults are applied after creation, so a description is always given a fixed
                // rate type.
                InitialiserDescription(emprunt.Description, criteresEtendue);
            }
            if ((criteresEtendue & (EnumCriteresEtendueEmprunt.CriteresRemboursement)) == (EnumCriteresEtendueEmprunt.CriteresRemboursement))
            {
                if (emprunt.CriteresRemboursement == null)
                    emprunt.CriteresRemboursement = new CriteresRemboursementEmprunt();
            }
            if ((criteresEtendue & (EnumCriteresEtendueEmprunt.CriteresCalculEcheancier)) == (EnumCriteresEtendueEmprunt.CriteresCalculEcheancier))
            {
                if (emprunt.CriteresCalculEcheancier == null)
                    emprunt.CriteresCalculEcheancier = new CriteresCalculEcheancierEmprunt();
                InitialiserCriteresCalculEcheancierEmprunt(emprunt.CriteresCalculEcheancier, criteresEtendue);
            }
        }

        /// <summary>
        /// Initialise la description de l'emprunt "par défaut" en fonction des critères étendus.
        /// </summary>
        /// <param name="description">Description de l'emprunt.</param>
        /// <param name="criteresEtendue">Critères étendus des caractéristiques des emprunts.</param>
        public static void InitialiserDescription(DescriptionEmprunt description, EnumCriteresEtendueEmprunt criteresEtendue)
        {
            description.TypeTaux = EnumTypeTauxEmprunt.Fixe;
        }

        /// <summary>
        /// Initialise les critères échéancier "par défaut" en fonction des critères étendus.
        /// </summary>
        /// <param name="criteres">Critères échéancier.</param>
        /// <param name="criteresEtendue">Critères étendus des caractéristiques des emprunts.</param>
        public static void InitialiserCriteresCalculEcheancierEmprunt(CriteresCalculEcheancierEmprunt criteres, EnumCriteresEtendueEmprunt criteresEtendue)
        {
            if (criteres.CriteresSimples == null)
                criteres.CriteresSimples = new Lanlavik.Compta.MoteurComptable.Emprunt.CriteresSimplesCalculEcheancierComptable();
            // The simple criteria are always reset to their defaults, whatever the flags and
            // whatever values they already held.
            InitialiserCriteresSimplesCalculEcheancierComptable(criteres.CriteresSimples, criteresEtendue);
            if ((criteresEtendue & (EnumCriteresEtendueEmprunt.TauxInteretEmprunt)) == (EnumCriteresEtendueEmprunt.TauxInteretEmprunt)
                    && criteres.TauxInterets == null)
                criteres.TauxInterets = new List<TauxSimpleEmprunt>();
            // The tiers and capital-release lists need both their own flag and the schedule flag,
            // whereas the interest-rate list needs only its own flag.
            if ((criteresEtendue & (EnumCriteresEtendueEmprunt.PalierEmprunt | EnumCriteresEtendueEmprunt.CriteresCalculEcheancier)) == (EnumCriteresEtendueEmprunt.PalierEmprunt | EnumCriteresEtendueEmprunt.CriteresCalculEcheancier)
                   && criteres.Paliers == null)
                criteres.Paliers = new List<PalierEmprunt>();
            if ((criteresEtendue & (EnumCriteresEtendueEmprunt.DeblocagesCapitalEmprunt | EnumCriteresEtendueEmprunt.CriteresCalculEcheancier)) == (EnumCriteresEtendueEmprunt.DeblocagesCapitalEmprunt | EnumCriteresEtendueEmprunt.CriteresCalculEcheancier)
                   && criteres.DeblocagesCapital == null)
                criteres.DeblocagesCapital = new List<DeblocageCapitalEmprunt>();
            if ((criteresEtendue & (EnumCriteresEtendueEmprunt.AssuranceEmprunt)) == (EnumCriteresEtendueEmprunt.AssuranceEmprunt))
            {
                if (criteres.Assurance == null)
                    criteres.Assurance = new AssuranceEmprunt();
                // Defaults are written on every call, so values already set on an existing
                // insurance object are overwritten.
                InitialiserAssuranceEmprunt(criteres.Assurance, criteresEtendue);
            }
            if ((criteresEtendue & (EnumCriteresEtendueEmprunt.AutresFraisEmprunt)) == (EnumCriteresEtendueEmprunt.AutresFraisEmprunt))
            {
                if (criteres.AutresFrais == null)
                    criteres.AutresFrais = new AutresFraisEmprunt();
                // Defaults are written on every call, so values already set on an existing
                // other-fees object are overwritten.
                InitialiserAutresFraisEmprunt(criteres.AutresFrais, criteresEtendue);
            }
        }

        /// <summary>
        /// Initialise les critères simples comptables échéancier "par défaut" en fonction des critères étendus.
        /// </summary>
        /// <param name="criteresSimples">Critère simples de calcul de l'échéancier.</param>
        /// <param name="criteresEtendue">Critères étendus des caractéristiques des emprunts.</param>
        public static void InitialiserCriteresSimplesCalculEcheancierComptable(Lanlavik.Compta.MoteurComptable.Emprunt.CriteresSimplesCalculEcheancierComptable criteresSimples, EnumCriteresEtendueEmprunt criteresEtendue)
        {
            // Schedule defaults: constant amortisation, interest paid at period end, partial
            // deferral, no capitalisation at the end of the deferral, and no forced payment on the
            // last day of the month.
            criteresSimples.ModeAmortissement = EnumModeAmortissementEmprunt.Constant;
            criteresSimples.TypePaiementInterets = EnumTypePaiementEmprunt.FinPeriode;
            criteresSimples.TypeDiffere = EnumTypeDiffereEmprunt.DifferePartiel;
            criteresSimples.CapitalisationFinDiffere = false;
            criteresSimples.PaiementDernierJourMois = false;
        }

        /// <summary>
        /// Initialise le critère Assurance "par défaut" en fonction des critères étendus.
        /// </summary>
        /// <param name="assurance">Assurance.</param>
        /// <param name="criteresEtendue">Critères étendus des caractéristiques des emprunts.</param>
        public static void InitialiserAssuranceEmprunt(AssuranceEmprunt assurance, EnumCriteresEtendueEmprunt criteresEtendue)
        {
            if (assurance.CriteresSimples == null)
                assurance.CriteresSimples = new Lanlavik.Compta.MoteurComptable.Emprunt.CriteresSimplesAssuranceEmpruntComptable();
            // The simple criteria are always reset, while the rate list is created only when the
            // insurance-rate flag is set and no list exists yet.
            InitialiserCriteresSimplesAssuranceEmpruntComptable(assurance.CriteresSimples, criteresEtendue);
            if ((criteresEtendue & (EnumCriteresEtendueEmprunt.TauxAssuranceEmprunt)) == (EnumCriteresEtendueEmprunt.TauxAssuranceEmprunt)
                    && assurance.Taux == null)
                assurance.Taux = new List<TauxEtenduEmprunt>();
        }

        /// <summary>
        /// Initialise le critère Autres frais "par défaut" en fonction des critères étendus.
        /// </summary>
        /// <param name="autresFrais">Critère autres frais.</param>
        /// <param name="criteresEtendue">Critères étendus des caractéristiques des emprunts.</param>
        public static void InitialiserAutresFraisEmprunt(AutresFraisEmprunt autresFrais, EnumCriteresEtendueEmprunt criteresEtendue)
        {
            if (autresFrais.CriteresSimples == null)
                autresFrais.CriteresSimples = new Lanlavik.Compta.MoteurComptable.Emprunt.CriteresSimplesAutresFraisEmpruntComptable();
            // The simple criteria are always reset, while the rate list is created only when the
            // other-fees-rate flag is set and no list exists yet.
            InitialiserCriteresSimplesAutresFraisEmpruntComptable(autresFrais.CriteresSimples, criteresEtendue);
            if ((criteresEtendue & (EnumCriteresEtendueEmprunt.TauxAutresFraisEmprunt)) == (EnumCriteresEtendueEmprunt.TauxAutresFraisEmprunt)
                    && autresFrais.Taux == null)
                autresFrais.Taux = new List<TauxEtenduEmprunt>();
        }

        /// <summary>
        /// Initialise les critères simples comptables assurance "par défaut" en fonction des critères étendus.
        /// </summary>
        /// <param name="criteresSimples">Critère simples de l'assurance.</param>
        /// <param name="criteresEtendue">Critères étendus des caractéristiques des emprunts.</param>
        public static void InitialiserCriteresSimplesAssuranceEmpruntComptable(Lanlavik.Compta.MoteurComptable.Emprunt.CriteresSimplesAssuranceEmpruntComptable criteresSimples, EnumCriteresEtendueEmprunt criteresEtendue)
        {
            // Insurance defaults to payment at period end, excluded from the constant instalment,
            // and based on the remaining capital.
            criteresSimples.TypePaiement = EnumTypePaiementEmprunt.FinPeriode;
            criteresSimples.InclusionVersementConstant = false;
            criteresSimples.BaseCalcul = Lanlavik.Compta.MoteurComptable.Emprunt.EnumBaseCalculEmprunt.MontantCapitalRestant;
        }

        /// <summary>
        /// Initialise les critères simples comptables autres frais "par défaut" en fonction des critères étendus.
        /// </summary>
        /// <param name="criteresSimples">Critère simples des autres frais.</param>
        /// <param name="criteresEtendue">Critères étendus des caractéristiques des emprunts.</param>
        public static void InitialiserCriteresSimplesAutresFraisEmpruntComptable(Lanlavik.Compta.MoteurComptable.Emprunt.CriteresSimplesAutresFraisEmpruntComptable criteresSimples, EnumCriteresEtendueEmprunt criteresEtendue)
        {
            // Other fees use the same defaults as insurance: period end, excluded from the
            // constant instalment, and based on the remaining capital.
            criteresSimples.TypePaiement = EnumTypePaiementEmprunt.FinPeriode;
            criteresSimples.InclusionVersementConstant = false;
            criteresSimples.BaseCalcul = Lanlavik.Compta.MoteurComptable.Emprunt.EnumBaseCalculEmprunt.MontantCapitalRestant;
        }

        #endregion

        #region Méthodes "Vérifier"

        /// <summary>
        /// Vérifie la date de réalisation.
        /// </summary>
        /// <param name="dateRealisation">Date de réalisation.</param>
        /// <param name="simulationEmprunt">[True] si simulation, [False] sinon.</param>
        /// <param name="dateFinDernierExercice">Date de fin du dernier exercice.</param>
        /// <param name="dateDernierVisaModule">Date d'arrêté des comptes.</param>
        /// <param name="br">Liste des violations.</param>
        public static void VerifierDateRealisation(System.DateTime dateRealisation, bool simulationEmprunt, System.DateTime dateFinDernierExercice, System.DateTime? dateDernierVisaModule, out Data.BusinessResult br)
        {
            // Every check returns a new result that holds only its own violations; callers merge
            // them.
            br = new BusinessResult();
            // Date de réalisation inférieure ou égale à la date de fin du dernier exercice
            if (!simulationEmprunt && DateHelper.IsGreaterThan(dateRealisation, dateFinDernierExercice))
            {
                br.Violations.Add(BusinessErrorKindsCompta.Emprunts.DateRealisationSuperieureDateDernierExerciceDossier, BusinessViolationLevel.Error, EmpruntsErrorsCodes.DateRealisationSuperieureDateDernierExerciceDossier);
            }
            // Date de réalisation supérieure à la Date d'Arrêté des Comptes du Grand-livre
            if (DateHelper.IsLessThanOrEqualTo(dateRealisation, dateDernierVisaModule))
            {
                br.Violations.Add(BusinessErrorKindsCompta.Emprunts.DateRealisationInferieureDateFinDernierExerciceVisaModule, BusinessViolationLevel.Error, EmpruntsErrorsCodes.DateRealisationInferieureDateFinDernierExerciceVisaModule);
            }
        }

        /// <summary>
        /// Vérifie le montant emprunte.
        /// </summary>
        /// <param name="montantEmprunte">Montant de l'emprunt.</param>
        /// <param name="cumulDeblocages">Somme des déblocages de capitaux.</param>
        /// <param name="br">Liste des violations.</param>
        public static void VerifierMontantEmprunte(decimal montantEmprunte, decimal cumulDeblocages, out Data.BusinessResult br)
        {
            br = new BusinessResult();
            // Montant emprunté positif
            BusinessResult br1;
            VerifierMontant(montantEmprunte, out br1);
            // Merging keeps the violations of each sub-check in one result.
            br.Merge(br1);
            // Somme des déblocages de capitaux <= Montant emprunté
            VerifierMontantDeblocage(montantEmprunte, montantEmprunte, cumulDeblocages, out br1);
            br.Merge(br1);
        }

        /// <summary>
        /// Vérifie le numéro d'ordre.
        /// </summary>
        /// <param name="numeroOrdre">Numéro d'ordre.</param>
        /// <param name="br">Liste des violations.</param>
        public static void VerifierNumeroOrdre(int numeroOrdre, out Data.BusinessResult br)
        {
            br = new BusinessResult();
            // Zero is a valid order number; only negatives are rejected.
            if (numeroOrdre < 0)
            {
                br.Violations.Add(BusinessErrorKindsCompta.Emprunts.NumeroOrdreNegatif, BusinessViolationLevel.Error, EmpruntsErrorsCodes.NumeroOrdreNegatif);
            }
        }

        /// <summary>
        /// Vérifie le montant.
        /// </summary>
        /// <param name="montant">Montant.</param>
        /// <param name="br">Liste des violations.</param>
        public static void VerifierMontant(decimal montant, out Data.BusinessResult br)
        {
            br = new BusinessResult();
            // Montant positif
            if (montant < 0)
            {
                br.Violations.Add(BusinessErrorKindsCompta.Emprunts.MontantNegatif, BusinessViolationLevel.Error, EmpruntsErrorsCodes.MontantNegatif);
            }
        }

        /// <summary>
        /// Vérifie le jour de paiement.
        /// </summary>
        /// <param name="jourPaiement">Jour de paiement.</param>
        /// <param name="br">Liste des violations.</param>
        public static void VerifierJourPaiement(int jourPaiement, out Data.BusinessResult br)
        {
            br = new BusinessResult();
            // Jour de paiement entre 1 et 31
            if (jourPaiement < 1 || jourPaiement > 31)
            {
                br.Violations.Add(BusinessErrorKindsCompta.Emprunts.JourPaiementIncorrect, BusinessViolationLevel.Error, EmpruntsErrorsCodes.JourPaiementIncorrect);
            }
        }

        /// <summary>
        /// Vérifie le nombre de périodes positif.
        /// </summary>
        /// <param name="nbPeriodes">Nombre de périodes d'emprunt.</param>
        /// <param name="br">Liste des violations.</param>
        public static void VerifierNombrePeriodes(int nbPeriodes, out Data.BusinessResult br)
        {
            br = new BusinessResult();
            // Zero periods is rejected as well as negative counts, even though the error is named
            // for negatives.
            if (nbPeriodes <= 0)
            {
                br.Violations.Add(BusinessErrorKindsCompta.Emprunts.NombrePeriodesNegatif, BusinessViolationLevel.Error, EmpruntsErrorsCodes.NombrePeriodesNegatif);
            }
        }

        /// <summary>
        /// Vérifie la date de réalisation et la date de première échéance Capital.
        /// </summary>
        /// <param name="datePremiereEcheanceCapital">Date de première échéance capital.</param>
        /// <param name="dateRealisation">Date de réalisation de l'emprunt.</param>
        /// <param name="br">Liste des violations.</param>
        public static void VerifierDatePremierEcheanceCapital(DateTime datePremiereEcheanceCapital, DateTime dateRealisation, out Data.BusinessResult br)
        {
            br = new BusinessResult();
            // Date de 1ère échéance Capital (Aide=Date à laquelle les capitaux apparaîtront dans les comptes de bilan) >= Date de réalisation
            if (DateHelper.IsGreaterThan(dateRealisation, datePremiereEcheanceCapital))
            {
                br.Violations.Add(BusinessErrorKindsCompta.Emprunts.DatePremierEcheanceCapitalIncorrectInferieureDateRealisation, BusinessViolationLevel.Error, EmpruntsErrorsCodes.DatePremierEcheanceCapitalIncorrectInferieureDateRealisation);
            }
        }

        /// <summary>
        /// Vérifie les dates de paiement intérêts entre la date de réalisation et la date de première échéance capital
        /// (sauf pour le mode de paiement "Avance" -> date de réalisation).
        /// </summary>
        /// <param name="datePremiereEcheanceInterets">Date de première échéance intérêts.</param>
        /// <param name="dateRealisation">Date de réalisation.</param>
        /// <param name="datePremiereEcheanceCapital">Date de première échéance capital.</param>
        /// <param name="typePaiement">Type de paiement.</param>
        /// <param name="br">Liste des violations.</param>
        public static void VerifierDatePremierEcheanceInterets(DateTime datePremiereEcheanceInterets, DateTime dateRealisation, DateTime datePremiereEcheanceCapital, EnumTypePaiementEmprunt typePaiement, out Data.BusinessResult br)
        {
            br = new BusinessResult();
            switch (typePaiement)
            {
                // For end-of-period payment, the first interest date may equal either bound: any
                // date from realisation to the first capital due date, both days included, passes.
                case EnumTypePaiementEmprunt.FinPeriode:
                    if (DateHelper.IsLessThan(datePremiereEcheanceInterets, dateRealisation)
                            || DateHelper.IsGreaterThan(datePremiereEcheanceInterets, datePremiereEcheanceCapital))
                    {
                        br.Violations.Add(BusinessErrorKindsCompta.Emprunts.DatePremiereEcheanceInteretsIncorrecteNonCompriseDateRealisationDatePremEcheanceCapital, BusinessViolationLevel.Error, EmpruntsErrorsCodes.DatePremiereEcheanceInteretsIncorrecteNonCompriseDateRealisationDatePremEcheanceCapital);
                    }
                    break;
                // For advance payment, the first interest date must be the realisation date
                // itself. Other payment types fall through the switch with no check.
                case EnumTypePaiementEmprunt.Avance:
                    if (!DateHelper.IsEqualTo(datePremiereEcheanceInterets, dateRealisation))
                    {
                        br.Violations.Add(BusinessErrorKindsCompta.Emprunts.DatePremiereEcheanceInteretsIncorrecteDifferenteDateRealisation, BusinessViolationLevel.Error, EmpruntsErrorsCodes.DatePremiereEcheanceInteretsIncorrecteDifferenteDateRealisation);
                    }
                    break;
            }
        }

        /// <summary>
        /// Vérifie le paiement des intérêts à la fin du mois.
        /// </summary>
        /// <param name="paiementInteretsFinMois">Paiement des intérêts à la fin du mois.</param>
        /// <param name="datePremiereEcheanceInterets">Date de paiement des intérêts.</param>
        /// <param name="br">Liste des violations.</param>
        public static void VerifierPaiementInteretsFinMois(bool paiementInteretsFinMois, DateTime datePremiereEcheanceInterets, out Data.BusinessResult br)

        {
            br = new BusinessResult();
            // When payment at month end is off, any date passes; when it is on, the first interest
            // date must be the last day of its month, for example 30 April or 29 February in a
            // leap year.
            if (paiementInteretsFinMois && !datePremiereEcheanceInterets.IsLastDayOfMonth())
            {
                br.Violations.Add(BusinessErrorKindsCompta.Emprunts.PaiementInteretsFinMoisIncorrectDateNonFinMois, BusinessViolationLevel.Error, EmpruntsErrorsCodes.PaiementInteretsFinMoisIncorrectDateNonFinMois);
            }
        }

        /// <summary>
        /// Calcul du coût global de l'emprunt (=Cumul Capital+Intérêts+Assurances+AutresFrais+FraisDossier).
        /// </summary>
        /// <param name="cumulCapital">Cumul du capital.</param>
        /// <param name="cumulInterets">Cumul des intêrets.</param>
        /// <param name="cumulAssurances">Cumul des assurances.</param>
        /// <param name="cumulAutresFrais">Cumul des autres frais.</param>
        /// <param name="fraisDossier">Frais de dossier.</param>
        /// <returns>Coût global de l'emprunt.</returns>
        public static decimal CalculerCoutGlobalEmprunt(decimal cumulCapital, decimal cumulInterets
            , decimal cumulAssurances, decimal cumulAutresFrais, decimal fraisDossier)
        {
            // Plain decimal sum with no sign check; each total is taken as given. Example: capital
            // 10000, interest 800, insurance 120, other fees 50 and file fees 150 give 11120.
            return cumulCapital + cumulInterets + cumulAssurances + cumulAutresFrais + fraisDossier;
        }

        /// <summary>
        /// Vérifie les dates de paiement assurance entre la date de réalisation et la date de première échéance intérêts (sauf pour le mode de paiement "Avance" -> date de réalisation).
        /// </summary>
        /// <param name="datePremiereEcheanceAssurance">Date de première échéance.</param>
        /// <param name="dateRealisation">Date de réalisation.</param>
        /// <param name="datePremiereEcheanceInterets">Date de première échéance intérêts.</param>
        /// <param name="typePaiementAssurance">Type de paiement de l'assurance.</param>
        /// <param name="br">Liste des violations.</param>
        public static void VerifierDatePremiereEcheanceAssurance(DateTime datePremiereEcheanceAssurance, DateTime dateRealisation, DateTime datePremiereEcheanceInterets, EnumTypePaiementEmprunt typePaiementAssurance, out Data.BusinessResult br)
        {
            br = new BusinessResult();
            switch (typePaiementAssurance)
            {
                case EnumTypePaiementEmprunt.FinPeriode:
                    // The Short comparison type is passed to DateHelper here, while the other-fees
                    // check passes Long.
                    if (!DateHelper.IsBetween(datePremiereEcheanceAssurance, dateRealisation, datePremiereEcheanceInterets, DateComparisonType.DateOnly))
                    {
                        br.Violations.Add(BusinessErrorKindsCompta.Emprunts.DatePremiereEcheanceAssuranceIncorrecteNonCompriseDtRealisationDtPremEcheanceInterets, BusinessViolationLevel.Error, EmpruntsErrorsCodes.DatePremiereEcheanceAssuranceIncorrecteNonCompriseDtRealisationDtPremEcheanceInterets);
                    }
                    break;
                // Every type other than FinPeriode, not just Avance, must have its first insurance
                // date equal to the realisation date.
                default:
                    if (!DateHelper.IsEqualTo(datePremiereEcheanceAssurance, dateRealisation))
                    {
                        br.Violations.Add(BusinessErrorKindsCompta.Emprunts.DatePremiereEcheanceAssuranceIncorrecteDifferenteDateRealisation, BusinessViolationLevel.Error, EmpruntsErrorsCodes.DatePremiereEcheanceAssuranceIncorrecteDifferenteDateRealisation);
                    }
                    break;
            }
        }

        /// <summary>
        /// Vérifie que la périodicité de l'assurance est inférieure à celle du capital.
        /// </summary>
        /// <param name="periodiciteAssurance">Périodicité de l'assurance.</param>
        /// <param name="periodiciteEmprunt">Périodicité de l'emprunt.</param>
        /// <param name="br">Liste des violations.</param>
        public static void VerifierPeriodiciteAssurances(EnumPeriodiciteEmprunt periodiciteAssurance, EnumPeriodiciteEmprunt periodiciteEmprunt, out Data.BusinessResult br)
        {
            br = new BusinessResult();
            // The comparison uses the enum's underlying order: an insurance periodicity whose
            // value is greater than the loan's is rejected, and an equal one passes.
            if (periodiciteAssurance > periodiciteEmprunt)
            {
                br.Violations.Add(BusinessErrorKindsCompta.Emprunts.PeriodiciteAssuranceIncorrecteSupPeriodiciteCapital, BusinessViolationLevel.Error, EmpruntsErrorsCodes.PeriodiciteAssuranceIncorrecteSupPeriodiciteCapital);
            }
        }

        /// <summary>
        /// Vérifie les dates de paiement autres frais entre la date de réalisation et la date de première échéance intérêts
        /// (inclus et strictement pour le mode de paiement "Fin période" et sauf pour le mode de paiement "Avance" -> date de réalisation).
        /// </summary>
        /// <param name="datePremiereEcheanceAutresFrais">Date de première échéance.</param>
        /// <param name="dateRealisation">Date de réalisation.</param>
        /// <param name="datePremiereEcheanceInterets">Date de première échéance intérêts.</param>
        /// <param name="typePaiementAutresFrais">Type de paiement des autres frais.</param>
        /// <param name="br">Liste des violations.</param>
        public static void VerifierDatePremiereEcheanceAutresFrais(DateTime datePremiereEcheanceAutresFrais, DateTime dateRealisation, DateTime datePremiereEcheanceInterets, EnumTypePaiementEmprunt typePaiementAutresFrais, out Data.BusinessResult br)
        {
            br = new BusinessResult();
            // This range check runs for every payment type, so a non-FinPeriode date that equals
            // the realisation date but lies outside the range can report both the range error and,
            // further down, no equality error.
            if (!DateHelper.IsBetween(datePremiereEcheanceAutresFrais, dateRealisation, datePremiereEcheanceInterets, DateComparisonType.DateAndTime))
            {
                br.Violations.Add(BusinessErrorKindsCompta.Emprunts.DatePremiereEcheanceAutresFraisIncorrecteNonCompriseDtRealisationDtPremEcheanceInterets, BusinessViolationLevel.Error, EmpruntsErrorsCodes.DatePremiereEcheanceAutresFraisIncorrecteNonCompriseDtRealisationDtPremEcheanceInterets);
            }
            switch (typePaiementAutresFrais)
            {
                case EnumTypePaiementEmprunt.FinPeriode:
                    // The Count check keeps this range violation from being added a second time
                    // when the check above it has already failed, so a FinPeriode date outside the
                    // range reports one error, not two.
                    if (!DateHelper.IsBetween(datePremiereEcheanceAutresFrais, dateRealisation, datePremiereEcheanceInterets, DateComparisonType.DateAndTime) && br.Violations.Count <= 0)
                    {
                        br.Violations.Add(BusinessErrorKindsCompta.Emprunts.DatePremiereEcheanceAutresFraisIncorrecteNonCompriseDtRealisationDtPremEcheanceInterets, BusinessViolationLevel.Error, EmpruntsErrorsCodes.DatePremiereEcheanceAutresFraisIncorrecteNonCompriseDtRealisationDtPremEcheanceInterets);
                    }
                    break;
                default:
                    if (!DateHelper.IsEqualTo(datePremiereEcheanceAutresFrais, dateRealisation))
                    {
                        br.Violations.Add(BusinessErrorKindsCompta.Emprunts.DatePremiereEcheanceAutresFraisIncorrecteDifferenteDateRealisation, BusinessViolationLevel.Error, EmpruntsErrorsCodes.DatePremiereEcheanceAutresFraisIncorrecteDifferenteDateRealisation);
                    }
                    break;
            }
        }

        /// <summary>
        /// Vérifie que la périodicité des autres autres frais est inférieure à celle du capital.
        /// </summary>
        /// <param name="periodiciteAutresFrais">Périodicité des autres frais.</param>
        /// <param name="periodiciteEmprunt">Périodicité de l'emprunt.</param>
        /// <param name="br">Liste des violations.</param>
        public static void VerifierPeriodiciteAutresFrais(EnumPeriodiciteEmprunt periodiciteAutresFrais, EnumPeriodiciteEmprunt periodiciteEmprunt, out Data.BusinessResult br)
        {
            br = new BusinessResult();
            // The comparison uses the enum's underlying order: an other-fees periodicity whose
            // value is greater than the loan's is rejected, and an equal one passes.
            if (periodiciteAutresFrais > periodiciteEmprunt)
            {
                br.Violations.Add(BusinessErrorKindsCompta.Emprunts.PeriodiciteAutresFraisIncorrecteSupPeriodiciteCapital, BusinessViolationLevel.Error, EmpruntsErrorsCodes.PeriodiciteAutresFraisIncorrecteSupPeriodiciteCapital);
            }
        }

        /// <summary>
        /// Vérifie la date du palier courant.
        /// </summary>
        /// <param name="datePalierCourant">Date du palier sur lequel la vérification doit s'effectuer.</param>
        /// <param name="date1ereEcheanceCapital">Date de première échéance du capital.</param>
        /// <param name="listeDatePalier">Liste des dates des paliers.</param>
        /// <param name="indexPalierCourant">Index du palier sur lequel la vérification doit s'effectuer.</param>
        /// <param name="br">Liste des violations.</param>
        public static void VerifierDatePalier(DateTime? datePalierCourant, DateTime? date1ereEcheanceCapital, List<DateTime?> listeDatePalier, int indexPalierCourant, out Data.BusinessResult br)
        {
            br = new BusinessResult();
            // Vérif date palier
            if (datePalierCourant.HasValue)
            {
                // Date du premier palier = date 1ere échéance capital
                if (indexPalierCourant == 0)
                {
                    if (date1ereEcheanceCapital.HasValue && !DateHelper.IsEqualTo(datePalierCourant.Value, date1ereEcheanceCapital.Value))
                    {
                        br.Violations.Add(BusinessErrorKindsCompta.Emprunts.DatePremierPalierIncorrecte, BusinessViolationLevel.Error, EmpruntsErrorsCodes.DatePremierPalierIncorrecte);
                    }
                }
                else
                {
                    // Dates des autres paliers supérieures à la 1ère date d’échéance du capital
                    if (date1ereEcheanceCapital.HasValue && DateHelper.IsLessThanOrEqualTo(datePalierCourant.Value, date1ereEcheanceCapital.Value))
                    {
                        br.Violations.Add(BusinessErrorKindsCompta.Emprunts.DatePalierIncorrecte, BusinessViolationLevel.Error, EmpruntsErrorsCodes.DatePalierIncorrecte);
                    }
                    else
                    {
                        // Date de palier unique, en comparant avec les autres paliers
                        for (int i = 0; i < listeDatePalier.Count; i++)
                        {
                            if (i != indexPalierCourant)
                            {
                                if (listeDatePalier[i].HasValue)
                                {
                                    if (DateHelper.IsEqualTo(listeDatePalier[i].Value, datePalierCourant.Value))
                                    {
                                        br.Violations.Add(BusinessErrorKindsCompta.Emprunts.DatePalierExisteDeja, BusinessViolationLevel.Error, EmpruntsErrorsCodes.DatePalierExisteDeja);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Vérifie le nombre de périodes du palier courant.
        /// </summary>
        /// <param name="nombrePeriodePalier">Nombre de période du palier sur lequel la vérification doit s'effectuer.</param>
        /// <param name="nombrePeriodesEmprunt">Nombre de périodes de l'emprunt.</param>
        /// <param name="nombrePeriodeDiffere">Nombre de périodes du différé.</param>
        /// <param name="cumulPeriodesPalier">Cumul du nombre de périodes des paliers.</param>
        /// <param name="br">Liste des violations.</param>
        public static void VerifierNombrePeriodesPalier(int nombrePeriodePalier, int? nombrePeriodesEmprunt, int nombrePeriodeDiffere, int cumulPeriodesPalier, out Data.BusinessResult br)
        {
            br = new BusinessResult();
            if (nombrePeriodePalier < 0)
            {
                br.Violations.Add(BusinessErrorKindsCompta.Emprunts.NombrePeriodesNegatif, BusinessViolationLevel.Error, EmpruntsErrorsCodes.NombrePeriodesNegatif);
            }
            else if (nombrePeriodesEmprunt.HasValue && nombrePeriodesEmprunt.Value - nombrePeriodeDiffere - cumulPeriodesPalier - nombrePeriodePalier < 0)
            {
                br.Violations.Add(BusinessErrorKindsCompta.Emprunts.CumulPeriodesPaliersIncorrectDifferentPeriodesTotal, BusinessViolationLevel.Error, EmpruntsErrorsCodes.CumulPeriodesPaliersIncorrectDifferentPeriodesTotal);
            }
        }

        /// <summary>
        /// Vérifie le cumul des périodes des paliers.
        /// </summary>
        /// <param name="cumulNombrePeriodesPalier">Cumul du nombre des périodes des paliers.</param>
        /// <param name="nombrePeriodesEmprunt">Nombre de périodes de l'emprunt.</param>
        /// <param name="nombrePeriodesDiffere">Nombre de périodes du différé.</param>
        /// <param name="br">Liste des violations.</param>
        public static void VerifierCumulNombrePeriodesPalier(decimal cumulNombrePeriodesPalier, decimal nombrePeriodesEmprunt, decimal nombrePeriodesDiffere, out Data.BusinessResult br)
        {
            br = new BusinessResult();
            // Same bound as the per-tier check, but over the finished total, in decimals. Example:
            // 120 periods with 12 deferred allows at most 108 tier periods. Equality passes, and a
            // total below the limit is accepted.
            if (cumulNombrePeriodesPalier > nombrePeriodesEmprunt - nombrePeriodesDiffere)
            {
                br.Violations.Add(BusinessErrorKindsCompta.Emprunts.CumulPeriodesPaliersIncorrectDifferentPeriodesTotal, BusinessViolationLevel.Error, EmpruntsErrorsCodes.CumulPeriodesPaliersIncorrectDifferentPeriodesTotal);
            }
        }

        /// <summary>
        /// Vérifie le montant des paliers (positif et inférieur ou égal au montant de l'emprunt).
        /// </summary>
        /// <param name="montantPalier">Montant du palier sur lequel la vérification doit s'effectuer.</param>
        /// <param name="montantEmprunte">Montant de l'emprunté.</param>
        /// <param name="br">Liste des violations.</param>
        public static void VerifierMontantPalierEmprunt(decimal montantPalier, decimal montantEmprunte, out Data.BusinessResult br)
        {
            br = new BusinessResult();
            // Montant positif
            VerifierMontant(montantPalier, out br);
            // Montant du palier <= Montant emprunté
            if (!br.HasViolations() && montantPalier > montantEmprunte)
            {
                br.Violations.Add(BusinessErrorKindsCompta.Emprunts.MontantPalierSuperieurMontantEmprunte, BusinessViolationLevel.Error, EmpruntsErrorsCodes.MontantPalierSuperieurMontantEmprunte);
            }
        }

        /// <summary>
        /// Vérifie le cumul des montants des paliers.
        /// </summary>
        /// <param name="cumulMontantsPalier">Cumul des montants des paliers.</param>
        /// <param name="montantEmprunte">Montant emprunté.</param>
        /// <param name="br">Liste des violations.</param>
        public static void VerifierCumulMontantPalierEmprunt(decimal cumulMontantsPalier, decimal montantEmprunte, out Data.BusinessResult br)
        {
            br = new BusinessResult();
            if (cumulMontantsPalier > montantEmprunte)
            {
                br.Violations.Add(BusinessErrorKindsCompta.Emprunts.CumulMontantPalierSuperieurMontantEmprunte, BusinessViolationLevel.Error, EmpruntsErrorsCodes.CumulMontantPalierSuperieurMontantEmprunte);
            }
        }

        /// <summary>
        /// Vérifie le montant du déblocage.
        /// </summary>
        /// <param name="montantDeblocage">Montant du déblocage.</param>
        /// <param name="montantEmprunte">Montant emprunté.</param>
        /// <param name="cumulDeblocages">Cumul des déblocages.</param>
        /// <param name="br">Liste des violations.</param>
        public static void VerifierMontantDeblocage(decimal? montantDeblocage, decimal? montantEmprunte, decimal cumulDeblocages, out Data.BusinessResult br)
        {
            br = new BusinessResult();
            // A null release amount produces no violation at all.
            if (montantDeblocage.HasValue)
            {
                if (montantDeblocage.Value < 0)
                {
                    br.Violations.Add(BusinessErrorKindsCompta.Emprunts.MontantNegatif, BusinessViolationLevel.Error, EmpruntsErrorsCodes.MontantNegatif);
                }
                else if (montantEmprunte.HasValue && cumulDeblocages > montantEmprunte.Value)
                {
                    br.Violations.Add(BusinessErrorKindsCompta.Emprunts.CumulDeblocagesCapitalIncorrectSuperieurMontantEmprunte, BusinessViolationLevel.Error, EmpruntsErrorsCodes.CumulDeblocagesCapitalIncorrectSuperieurMontantEmprunte);
                }
            }
        }

        /// <summary>
        /// Vérifie la date du déblocage.
        /// </summary>
        /// <param name="dateDeblocageCourant">Date du déblocage sur lequel la vérification doit s'effectuer.</param>
        /// <param name="dateRealisation">Date de réalisation.</param>
        /// <param name="listeDateDeblocage">Liste des dates de déblocage.</param>
        /// <param name="indexDeblocageCourant">Index du déblocage sur lequel la vérification doit s'effectuer.</param>
        /// <param name="br">Liste des violations.</param>
        public static void VerifierDateDeblocage(DateTime? dateDeblocageCourant, DateTime? dateRealisation, List<DateTime?> listeDateDeblocage, int indexDeblocageCourant, out Data.BusinessResult br)
        {
            br = new BusinessResult();
            if (dateDeblocageCourant.HasValue)
            {
                if (dateRealisation.HasValue)
                {
                    // Premiere date de déblocage = Date de réalisation
                    if (indexDeblocageCourant == 0 && !DateHelper.IsEqualTo(dateDeblocageCourant.Value, dateRealisation.Value))
                    {
                        br.Violations.Add(BusinessErrorKindsCompta.Emprunts.PremiereDateDeblocageEgaleDateRealisation, BusinessViolationLevel.Error, EmpruntsErrorsCodes.PremiereDateDeblocageEgaleDateRealisation);
                    }
                    // Date de déblocage >= date de réalisation
                    else if (DateHelper.IsLessThan(dateDeblocageCourant.Value, dateRealisation.Value))
                    {
                        br.Violations.Add(BusinessErrorKindsCompta.Emprunts.DateDeblocageCapitalIncorrectSuperieureDateRealisation, BusinessViolationLevel.Error, EmpruntsErrorsCodes.DateDeblocageCapitalIncorrectSuperieureDateRealisation);
                    }
                }
                if (!br.HasViolations())
                {
                    // Date de déblocage unique, en comparant avec les autres déblocages
                    for (int i = 0; i < listeDateDeblocage.Count; i++)
                    {
                        if (i != indexDeblocageCourant)
                        {
                            if (listeDateDeblocage[i].HasValue)
                            {
                                if (DateHelper.IsEqualTo(listeDateDeblocage[i].Value, dateDeblocageCourant.Value))
                                {
                                    br.Violations.Add(BusinessErrorKindsCompta.Emprunts.DateDeblocageExisteDeja, BusinessViolationLevel.Error, EmpruntsErrorsCodes.DateDeblocageExisteDeja);
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion
        #endregion
    }
}
