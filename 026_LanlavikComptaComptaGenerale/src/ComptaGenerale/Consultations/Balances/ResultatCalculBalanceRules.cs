using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
    /// <summary>
    /// Regles du résultat du calcul de la Balance
    /// </summary>
    public static class ResultatCalculBalanceRules
    {
        /// <summary>
        /// d'indiquer si la période a été sollicitée en calcul
        /// </summary>
        /// <param name="periode">Période à vérifier</param>
        /// <param name="parametreCalcul">Paramétrés du calcul de la balance</param>
        /// <returns>si la période a été sollicitée en calcul</returns>
        public static bool ExistePeriode(PeriodeCalculBalance periode, ParamCalculBalance parametreCalcul)
        {
            // A setup without filters reports no period at all instead of throwing.
            if (parametreCalcul.Filtres != null)
            {
                // An enum value outside these cases leaves the switch and returns false.
                switch (periode)
                {
                    case PeriodeCalculBalance.P:
                        return parametreCalcul.Filtres.PeriodeP != null;
                    case PeriodeCalculBalance.PPlus1:
                        return parametreCalcul.Filtres.PeriodePPlus1 != null;
                    case PeriodeCalculBalance.PMoins1:
                        return parametreCalcul.Filtres.PeriodePMoins1 != null;
                    case PeriodeCalculBalance.PMoins2:
                        return parametreCalcul.Filtres.PeriodePMoins2 != null;
                    case PeriodeCalculBalance.PMoins3:
                        return parametreCalcul.Filtres.PeriodePMoins3 != null;
                    case PeriodeCalculBalance.PMoins4:
                        return parametreCalcul.Filtres.PeriodePMoins4 != null;
                    case PeriodeCalculBalance.PMoins5:
                        return parametreCalcul.Filtres.PeriodePMoins5 != null;
                }
            }
            return false;
        }

        /// <summary>
        /// d'indiquer si des donnes de quantité doivent être présentent
        /// </summary>
        /// <param name="paramCalcul">Paramétrés du calcul de la balance</param>
        /// <param name="periode">Période à vérifier</param>
        public static bool ExisteQuantite(ParamCalculBalance paramCalcul, PeriodeCalculBalance periode)
        {
            // Quantities must be requested first. Without DonneesDemandees or InclureQuantite, no
            // period carries quantity data.
            if (paramCalcul.DonneesDemandees != null && paramCalcul.DonneesDemandees.InclureQuantite)
            {
                // pour la période P et Pmoins1 on vérifie toujours la variable car elle peut changer selon la demande de l'utilisateur.
                if (periode == PeriodeCalculBalance.P ||
                    periode == PeriodeCalculBalance.PMoins1 ||
                    paramCalcul.DonneesDemandees.InclureQteDebitCredit)
                {
                    return true;
                }
                // pour les autres périodes on vérifie sur les variations.
                else
                {
                    // Past this point, only a variation whose Quantite1 or Quantite2 is set makes
                    // a period carry quantities.
                    if (paramCalcul.Filtres.Variations != null)
                    {
                        // si la période est Pmoins1 et que les quantités sont renseignées pour PPmoins1.
                        if (periode == PeriodeCalculBalance.PMoins1 &&
                            (paramCalcul.Filtres.Variations.PPmoins1 != null &&
                            (paramCalcul.Filtres.Variations.PPmoins1.Quantite1 != null || paramCalcul.Filtres.Variations.PPmoins1.Quantite2 != null)))
                        {
                            return true;
                        }
                        // si la période est Pmoins1 et que les quantités sont renseignées pour PMoins1PMoins2.
                        else if (periode == PeriodeCalculBalance.PMoins1 &&
                                 (paramCalcul.Filtres.Variations.PMoins1PMoins2 != null &&
                                 (paramCalcul.Filtres.Variations.PMoins1PMoins2.Quantite1 != null || paramCalcul.Filtres.Variations.PMoins1PMoins2.Quantite2 != null)))
                        {
                            return true;
                        }
                        // si la période est Pmoins2 et que les quantités sont renseignées pour PMoins1PMoins2.
                        else if (periode == PeriodeCalculBalance.PMoins2 &&
                                 (paramCalcul.Filtres.Variations.PMoins1PMoins2 != null &&
                                  (paramCalcul.Filtres.Variations.PMoins1PMoins2.Quantite1 != null || paramCalcul.Filtres.Variations.PMoins1PMoins2.Quantite2 != null)))
                        {
                            return true;
                        }
                    }
                    else
                    {
                        // Without variations, periods other than P and Pmoins1 have no quantities
                        // when debit/credit quantities are off.
                        return false;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// d'indiquer si une contre valeur fiscale et gestion doivent être présente
        /// </summary>
        /// <param name="paramCalcul">Paramétrés du calcul de la balance</param>
        /// <param name="periode">Période à vérifier</param>
        public static bool ExisteContreValeurFiscalGestion(ParamCalculBalance paramCalcul, PeriodeCalculBalance periode)
        {
            // Only P and Pmoins1 can carry the fiscal/management counter-value. Other periods
            // return false whatever InclureCptInfoDetail holds.
            if (periode == PeriodeCalculBalance.P || periode == PeriodeCalculBalance.PMoins1)
            {
                if (paramCalcul.DonneesDemandees != null) { return paramCalcul.DonneesDemandees.InclureCptInfoDetail; }
            }
            return false;
        }

        /// <summary>
        /// Donner le suffixe des champs en fonction de la période de calcul
        /// </summary>
        /// <param name="periode">Période de calcul de la balance</param>
        /// <returns>Retourne le suffixe correspondant à la période</returns>
        public static string DonnerSuffixeChampPeriode(PeriodeCalculBalance periode)
        {
            // These suffixes are appended to result field names, e.g. a field for Pmoins2 ends in
            // "PMoins2". Changing a value here renames the matching columns.
            switch (periode)
            {
                case PeriodeCalculBalance.P:
                    return "P";
                case PeriodeCalculBalance.PPlus1:
                    return "PPlus1";
                case PeriodeCalculBalance.PMoins1:
                    return "PMoins1";
                case PeriodeCalculBalance.PMoins2:
                    return "PMoins2";
                case PeriodeCalculBalance.PMoins3:
                    return "PMoins3";
                case PeriodeCalculBalance.PMoins4:
                    return "PMoins4";
                case PeriodeCalculBalance.PMoins5:
                    return "PMoins5";

            }
            // An unknown period gets an empty suffix, so the unsuffixed field name is used.
            return "";
        }

        /// <summary>
        /// Indiquer si les informations analytiques doivent être calculées en seul
        /// </summary>
        /// <param name="paramCalculBalance">Paramétrage du calcul de la balance</param>
        /// <returns>Si les informations analytiques doivent être calculées en seul</returns>
        public static bool ExisteInfoAnalytiqueSeul(ParamCalculBalance paramCalculBalance)
        {
            if (paramCalculBalance.DonneesDemandees != null)
            {
                return paramCalculBalance.DonneesDemandees.InclureInfoAnlytiqueSeul;
            }
            return false;
        }

        /// <summary>
        /// Indiquer si les colonnes de qtés doivent y être
        /// </summary>
        /// <param name="paramCalculBalance">Paramétrage du calcul de la balance</param>
        /// <returns>Si les colonnes de qtés doivent y être</returns>
        public static bool ExisteQteDebitCredit(ParamCalculBalance paramCalculBalance)
        {
            // Debit/credit quantity columns need both flags. InclureQteDebitCredit alone does not
            // add them.
            return (paramCalculBalance.DonneesDemandees != null && paramCalculBalance.DonneesDemandees.InclureQuantite
                    && paramCalculBalance.DonneesDemandees.InclureQteDebitCredit);
        }

        /// <summary>
        /// Indiquer un comptes appartient à un intervalle de compte
        /// </summary>
        /// <param name="paramCalculBalance">Paramétrage du calcul de la balance</param>
        /// <returns>Si un comptes appartient à un intervalle de compte</returns>
        public static bool ExisteFiltreEstInclusDansIntervalle(ParamCalculBalance paramCalculBalance)
        {
            // True as soon as one range, in either the included or the excluded filter, has
            // EstInclusDansIntervalle set. Filter types other than interval filters are not looked
            // at.
            if (paramCalculBalance.Filtres != null)
            {
                if (paramCalculBalance.Filtres.Comptes != null && paramCalculBalance.Filtres.Comptes is FiltreIntervalleCompteBalance)
                {
                    // ListeCompte is enumerated without a null check, so an interval filter must
                    // carry a list, possibly empty, when it reaches here.
                    foreach (IntervalleCompteBalance intervalle in (paramCalculBalance.Filtres.Comptes as FiltreIntervalleCompteBalance).ListeCompte)
                    {
                        if (intervalle.EstInclusDansIntervalle)
                        {
                            return true;
                        }
                    }
                }
                if (paramCalculBalance.Filtres.ComptesAExclure != null && paramCalculBalance.Filtres.ComptesAExclure is FiltreIntervalleCompteBalance)
                {
                    foreach (IntervalleCompteBalance intervalle in (paramCalculBalance.Filtres.ComptesAExclure as FiltreIntervalleCompteBalance).ListeCompte)
                    {
                        if (intervalle.EstInclusDansIntervalle)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Indiquer si un nombre de mouvement doit être calculé 
        /// </summary>
        /// <param name="parametreCalcul">Paramétrage du calcul de la balance</param>
        /// <returns>Si un nombre de mouvement doit être calculé</returns>
        public static bool ExisteNbMouvements(ParamCalculBalance parametreCalcul)
        {
            if (parametreCalcul.DonneesDemandees != null)
            {
                return parametreCalcul.DonneesDemandees.InclureNbMouvements;
            }
            return false;
        }

        /// <summary>
        /// Indiquer si les soldes débit et crédit doivent être calculés
        /// </summary>
        /// <param name="parametreCalcul">Paramétrage du calcul de la balance</param>
        /// <returns>Si les soldes débit et crédit doivent être calculés</returns>
        public static bool ExisteSoldeDebitCredit(ParamCalculBalance parametreCalcul)
        {
            if (parametreCalcul.DonneesDemandees != null)
            {
                return parametreCalcul.DonneesDemandees.InclureSoldeDebitCredit;
            }
            return false;
        }

        /// <summary>
        /// Indiquer si le type de solde attendu n'a pas été exclus
        /// </summary>
        /// <param name="donneesDemandees">Paramétrage du calcul de la balance</param>
        /// <returns>Si le type de solde attendu n'a pas été exclus</returns>
        public static bool ExisteTypeSoldeAttendu(DetailDonneesBalance donneesDemandees)
        {
            // The expected balance type is present by default. A null DonneesDemandees counts as
            // not excluded, which is the opposite default to the other Existe checks.
            return donneesDemandees == null || !donneesDemandees.ExclureTypeSoldeAttendu;
        }

        /// <summary>
        /// Est ce que le calcul de la balance est par mois
        /// </summary>
        /// <param name="parametreCalcul">Paramétres de calcul de la balance</param>
        /// <returns>Si le calcul de la balance est par mois</returns>
        public static bool EstCalculBalanceParMois(ParamCalculBalance parametreCalcul)
        {
            return parametreCalcul.EstCalculParMois;
        }
    }
}
