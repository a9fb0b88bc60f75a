using System;
using System.Collections.Generic;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
    /// <summary>
    /// Parametrages de calcul de la balance
    /// </summary>
    public static class ParamCalculBalanceRules
    {
        /// <summary>
        /// Creer un parametrage de calcul
        /// </summary>
        /// <param name="dossierId">Id de Dossier sur lequel on calcul la balance</param>
        /// <returns>Parametrage de calcul de balance paramétré par défaut</returns>
        public static ParamCalculBalance CreerParametrage(Guid dossierId)
        {
            // Only the dossier and the fiscal/accounting mode are set here; period, account ranges
            // and requested data stay unset, so this result alone fails ControlerCalculBalance on
            // the missing period and accounts.
            ParamCalculBalance parametreCalcul = new ParamCalculBalance();

            parametreCalcul.Filtres = new FiltreBalance();
            parametreCalcul.Filtres.DossierId = dossierId;
            // Default mode. The overload with a calculation mode overwrites it, except for modes
            // its switch does not list, which keep this value.
            parametreCalcul.Filtres.ModeFiscalGestion = ModeCalculFiscalGestion.Comptable_Fiscalité;

            return parametreCalcul;
        }

        /// <summary>
        /// Creer un parametrage de calcul
        /// </summary>
        /// <param name="dossierId">Id de Dossier sur lequel on calcul la balance</param>
        /// <param name="dateDebut">Date de début de la période</param>
        /// <param name="dateFin">Date de fin de la période</param>
        /// <param name="modeCalcul">Mode de calcul (par ex: calcul Comptable, Gestion, CptComplementaire, etc)</param>
        /// <param name="estQteACalcule">Si on veut calculer les quantités ou non</param>
        /// <returns>Parametrage de calcul de balance</returns>
        public static ParamCalculBalance CreerParametrage(Guid dossierId, DateTime dateDebut, DateTime dateFin,
                                    ModeCalculCptBalance modeCalcul, bool estQteACalcule)
        {
            // Par défaut : Utiliser une date safe sinon erreur Sql
            ParamCalculBalance parametreCalcul = ParamCalculBalanceRules.CreerParametrage(dossierId);

            // Dates are clamped before being stored, so a DateTime.MinValue start becomes
            // 1753-01-01 instead of reaching SQL, where dates below 1753 are rejected.
            dateDebut = ControlerDateCalculBalance(dateDebut, true);
            // The end date goes through the upper bound only. A DateTime.MaxValue end compares
            // equal by day to 9999-12-31 and passes through unchanged.
            dateFin = ControlerDateCalculBalance(dateFin, false);
            // Only period P is filled, so EstSeulementPresentePeriodeP is true for this setup
            // until a caller adds comparison periods.
            parametreCalcul.Filtres.PeriodeP = new PeriodeIntervalleDateBalance()
            {
                DateDebut = dateDebut,
                DateFin = dateFin
            };

            // A mode not listed here keeps Comptable_Fiscalité from the base overload and leaves
            // EstInclusExtraComptable at its default.
            switch (modeCalcul)
            {
                case ModeCalculCptBalance.Comptable:
                    parametreCalcul.Filtres.ModeFiscalGestion = ModeCalculFiscalGestion.Comptable_Fiscalité;
                    break;

                case ModeCalculCptBalance.Gestion:
                    parametreCalcul.Filtres.ModeFiscalGestion = ModeCalculFiscalGestion.Gestion;
                    break;

                // The "_Prov" modes use the same fiscal/management split as their base mode and
                // also include extra-accounting entries.
                case ModeCalculCptBalance.ComptableCalcul_Prov:
                    parametreCalcul.Filtres.ModeFiscalGestion = ModeCalculFiscalGestion.Comptable_Fiscalité;
                    parametreCalcul.Filtres.EstInclusExtraComptable = true;
                    break;

                case ModeCalculCptBalance.Gestion_Prov:
                    parametreCalcul.Filtres.ModeFiscalGestion = ModeCalculFiscalGestion.Gestion;
                    parametreCalcul.Filtres.EstInclusExtraComptable = true;
                    break;
            }

            // The quantity flags are only ever switched on here, never off. Passing false leaves
            // DonneesDemandees as the base overload built it.
            if (estQteACalcule)
            {
                // The null check keeps any DonneesDemandees the constructor may already provide,
                // so only the two quantity flags change on it.
                if (parametreCalcul.DonneesDemandees == null)
                {
                    parametreCalcul.DonneesDemandees = new DetailDonneesBalance();
                }
                parametreCalcul.DonneesDemandees.InclureQuantite = true;
                // Both flags are set together because ExisteQteDebitCredit needs InclureQuantite
                // and InclureQteDebitCredit both true.
                parametreCalcul.DonneesDemandees.InclureQteDebitCredit = true;
            }

            return parametreCalcul;
        }

        /// <summary>
        /// Creer un parametrage de calcul
        /// </summary>
        /// <param name="dossierId">Id de Dossier sur lequel on calcul la balance</param>
        /// <param name="dateDebutP">Date de début de la période</param>
        /// <param name="dateFinP">Date de fin de la période</param>
        /// <param name="modeCalcul">Mode de calcul (par ex: calcul Comptable, Gestion, CptComplementaire, etc)</param>
        /// <param name="estQteACalcule">Si on veut calculer les quantités ou non</param>
        /// <param name="listeIntervalleDeCpt">Liste des comptes pour le calcul</param>
        /// <returns>Parametrage de calcul de balance</returns>
        public static ParamCalculBalance CreerParametrage(Guid dossierId, DateTime dateDebutP, DateTime dateFinP,
                                        ModeCalculCptBalance modeCalcul, bool estQteACalcule, List<IntervalleDeCompte> listeIntervalleDeCpt)
        {
            ParamCalculBalance parametreCalcul = ParamCalculBalanceRules.CreerParametrage(dossierId, dateDebutP, dateFinP, modeCalcul, estQteACalcule);

            // With a null or empty list, Comptes stays null, and ControlerCalculBalance then
            // reports IntervalleCompteObligatoire.
            if (EnumerableHelper.IsNotNullOrEmpty(listeIntervalleDeCpt))
            {
                FiltreIntervalleCompteBalance intervalleAInclure = new FiltreIntervalleCompteBalance();
                // The filter is attached before it is filled, so the same instance is seen through
                // Filtres.Comptes as ranges are added.
                parametreCalcul.Filtres.Comptes = intervalleAInclure;
                intervalleAInclure.ListeCompte = new List<IntervalleCompteBalance>();
                foreach (IntervalleDeCompte intervalle in listeIntervalleDeCpt)
                {
                    // Each range is copied as given. Start/end order and overlaps between ranges
                    // are not checked here.
                    intervalleAInclure.ListeCompte.Add(new IntervalleCompteBalance() { CompteDebut = intervalle.CompteDebut, CompteFin = intervalle.CompteFin });
                }
            }

            return parametreCalcul;
        }

        /// <summary>
        /// Creer un parametrage de calcul
        /// </summary>
        /// <param name="dossierId">Id de Dossier sur lequel on calcul la balance</param>
        /// <param name="dateDebutP">Date de début de la période</param>
        /// <param name="dateFinP">Date de fin de la période</param>
        /// <param name="modeCalcul">Mode de calcul (par ex: calcul Comptable, Gestion, CptComplementaire, etc)</param>
        /// <param name="estQteACalcule">Si on veut calculer les quantités ou non</param>
        /// <param name="listeNumeroCompte">Liste des comptes pour le calcul</param>
        /// <returns>Parametrage de calcul de balance</returns>
        public static ParamCalculBalance CreerParametrage(Guid dossierId, DateTime dateDebutP, DateTime dateFinP,
                                        ModeCalculCptBalance modeCalcul, bool estQteACalcule, List<string> listeNumeroCompte)
        {
            ParamCalculBalance parametreCalcul = ParamCalculBalanceRules.CreerParametrage(dossierId, dateDebutP, dateFinP, modeCalcul, estQteACalcule);

            // With a null or empty list, Comptes stays null, and ControlerCalculBalance then
            // reports IntervalleCompteObligatoire.
            if (EnumerableHelper.IsNotNullOrEmpty(listeNumeroCompte))
            {
                FiltreIntervalleCompteBalance intervalleAInclure = new FiltreIntervalleCompteBalance();
                parametreCalcul.Filtres.Comptes = intervalleAInclure;
                intervalleAInclure.ListeCompte = new List<IntervalleCompteBalance>();
                foreach (string compte in listeNumeroCompte)
                {
                    // A single account is stored as a one-account range with start equal to end,
                    // e.g. "401000" becomes "401000".."401000". Duplicate numbers give duplicate
                    // ranges.
                    intervalleAInclure.ListeCompte.Add(new IntervalleCompteBalance() { CompteDebut = compte, CompteFin = compte });
                }
            }

            return parametreCalcul;
        }

        /// <summary>
        /// Controler les données du parametrage de calcul
        /// </summary>
        /// <param name="parametreCalcul">Parametrage a contrôler</param>
        /// <returns>BusinessResult contenant les erreurs trouvées</returns>
        public static BusinessResult ControlerCalculBalance(ParamCalculBalance parametreCalcul)
        {
            // Errors accumulate instead of stopping at the first one, so one call can report the
            // dossier, the period and the accounts together.
            BusinessResult resultat = new BusinessResult();
            // Filtres is read without a null check, so the parameter must come with Filtres set,
            // as CreerParametrage does.
            if (GuidHelper.IsNullOrEmpty(parametreCalcul.Filtres.DossierId))
            {
                resultat.AddError(BusinessErrorKindsCompta.Balance.DossierIdObligatoire, BusinessErrorResCompta.Balance.DossierIdObligatoire);
            }

            if (parametreCalcul.Filtres.PeriodeP == null)
            {
                resultat.AddError(BusinessErrorKindsCompta.Balance.PeriodePObligatoire, BusinessErrorResCompta.Balance.PeriodePObligatoire);
            }

            // Some account filter is required. Its subtype then decides whether an empty selection
            // counts as missing.
            if (parametreCalcul.Filtres.Comptes == null)
            {
                resultat.AddError(BusinessErrorKindsCompta.Balance.IntervalleCompteObligatoire, BusinessErrorResCompta.Balance.IntervalleCompteObligatoire);
            }
            else
            {
                // An interval filter must contain at least one range. A null list and an empty
                // list give the same error.
                if (parametreCalcul.Filtres.Comptes is FiltreIntervalleCompteBalance)
                {
                    if ((parametreCalcul.Filtres.Comptes as FiltreIntervalleCompteBalance).ListeCompte == null || (parametreCalcul.Filtres.Comptes as FiltreIntervalleCompteBalance).ListeCompte.Count == 0)
                    {
                        resultat.AddError(BusinessErrorKindsCompta.Balance.IntervalleCompteObligatoire, BusinessErrorResCompta.Balance.IntervalleCompteObligatoire);
                    }
                }
                else if (parametreCalcul.Filtres.Comptes is FiltreCptCentralisateurBalance)
                {
                    // A centralizing-account filter needs a list only under partial selection. Any
                    // other selection mode passes with an empty or null list.
                    if ((parametreCalcul.Filtres.Comptes as FiltreCptCentralisateurBalance).FiltreComptesCentralisateur == ModeSelectionPartielleBalance.SelectionPartielle)
                    {
                        if ((parametreCalcul.Filtres.Comptes as FiltreCptCentralisateurBalance).ListeCptCentralisateur == null || (parametreCalcul.Filtres.Comptes as FiltreCptCentralisateurBalance).ListeCptCentralisateur.Count == 0)
                        {
                            resultat.AddError(BusinessErrorKindsCompta.Balance.IntervalleCompteObligatoire, BusinessErrorResCompta.Balance.IntervalleCompteObligatoire);
                        }
                    }
                }
            }
            return resultat;
        }

        /// <summary>
        /// Controler la date passée en paramètre, si elle est trop petite ou grande, 1753 
        /// (date safe pour sql) ou 9999 sera renvoyée et la date prise en compte.
        /// </summary>
        /// <param name="dateAControler">Date se limite à contrôler</param>
        /// <param name="estDateDebut">true si date de debut, false si date de fin</param>
        /// <returns>Date contrôlée, si pas de modification renvoi de la date passée en param</returns>
        public static DateTime ControlerDateCalculBalance(DateTime dateAControler, bool estDateDebut)
        {
            // 1753-01-01 is the lowest date SQL Server's datetime type accepts.
            DateTime petiteDateSafeSql = new DateTime(1753, 1, 1);
            DateTime grandeDateSafeSql = new DateTime(9999, 12, 31);
            // Comparison is by day, and each bound applies to one side only: a start date is never
            // raised by the upper bound, and an end date is never raised to 1753.
            if ((estDateDebut && DateHelper.IsLessThan(dateAControler, petiteDateSafeSql, DateComparisonType.DateOnly)) || (!estDateDebut && DateHelper.IsGreaterThan(dateAControler, grandeDateSafeSql, DateComparisonType.DateOnly)))
            {
                // Out-of-range dates are replaced by the bound, not rejected, so the calculation
                // runs over the widest range SQL allows.
                dateAControler = estDateDebut ? petiteDateSafeSql : grandeDateSafeSql;
            }
            return dateAControler;
        }

        /// <summary>
        /// Donner la période en fonction de la période calcul balance
        /// </summary>
        /// <param name="parametreCalcul">Parametre de calcul</param>
        /// <param name="periodeCalcul">Periode de calcul balance</param>
        /// <returns>Periode à calculer</returns>
        public static PeriodeBalanceBase DonnerPeriode(ParamCalculBalance parametreCalcul, PeriodeCalculBalance periodeCalcul)
        {
            // Maps each period to its filter property. A period that was not set returns null, the
            // same as an unknown enum value.
            switch (periodeCalcul)
            {
                case PeriodeCalculBalance.P:
                    return parametreCalcul.Filtres.PeriodeP;

                case PeriodeCalculBalance.PPlus1:
                    return parametreCalcul.Filtres.PeriodePPlus1;

                case PeriodeCalculBalance.PMoins1:
                    return parametreCalcul.Filtres.PeriodePMoins1;

                case PeriodeCalculBalance.PMoins2:
                    return parametreCalcul.Filtres.PeriodePMoins2;

                case PeriodeCalculBalance.PMoins3:
                    return parametreCalcul.Filtres.PeriodePMoins3;

                case PeriodeCalculBalance.PMoins4:
                    return parametreCalcul.Filtres.PeriodePMoins4;

                case PeriodeCalculBalance.PMoins5:
                    return parametreCalcul.Filtres.PeriodePMoins5;

                default:
                    return null;
            }
        }

        /// <summary>
        /// Est ce que la période P se sépare en plusieurs calculs (contre valeur)?
        /// </summary>
        /// <param name="filtres">Filtre de la balance</param>
        /// <returns>Si on a seulement la période P remplie</returns>
        public static bool EstSeulementPresentePeriodeP(FiltreBalance filtres)
        {
            // True only when every comparison period besides P is null. The value of PeriodeP
            // itself is not checked, so a setup with no periods at all also returns true.
            return filtres.PeriodePPlus1 == null && filtres.PeriodePMoins1 == null && filtres.PeriodePMoins2 == null
                    && filtres.PeriodePMoins3 == null && filtres.PeriodePMoins4 == null && filtres.PeriodePMoins5 == null;
        }
    }
}
