using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Compta.MoteurComptable.Contrat;
using Lanlavik.Data;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    /// <summary>
    /// Module de gestion des contrats, pour la gestion de l'échéancier
    /// Classe pour la gestion des règles métiers sur les contrats
    /// </summary>
    public static class EcheancierComptaRules
    {
        /// <summary>
        /// Encapsule l'échéance comptable dans une échéance contrat
        /// </summary>
        /// <param name="echeance"></param>
        /// <returns></returns>
        private static EcheanceContrat DecorerEcheance(EcheanceContratComptable echeance)
        {
            var echeanceContrat = new EcheanceContrat { EcheanceComptable = echeance };

            return echeanceContrat;
        }

        /// <summary>
        /// Calcule l'échéancier des échéances à comptabiliser selon les critères d'un contrat
        /// Génère une erreur si le normalisateur n'est pas instancier ou si le paramétrage
        ///  du type d'échéance est incorrect
        /// </summary>
        /// <returns>L'échéancier calculé</returns>
        public static List<EcheanceContrat> CalculEcheancier(CriteresCalculEcheancierContratComptable criteres, TVA tva, short nbDecimalesArrondi, System.DateTime? dateDebutExerciceCreation, BusinessResult br)
        {
            // A fresh result is created only when none is supplied, so violations recorded by the
            // engine reach the caller's object as well as producing the null return.
            br = br ?? new BusinessResult();
            var moteur = new MoteurCalculEcheancier();
            // The engine computes the schedule from the criteria alone; any violation aborts the
            // whole calculation with null rather than a partial schedule.
            List<EcheanceContratComptable> echeances = moteur.CalculerEcheancier(criteres, 0, br);
            if (br.HasViolations()) { return null; }
            List<EcheanceContrat> echeancier = new List<EcheanceContrat>();

            foreach (EcheanceContratComptable echeance in echeances)
            {
                if (echeance.MontantLoyer != null)
                {
                    // Resetting br here clears any state before each VAT computation, so the check
                    // below only reflects this iteration.
                    br = new BusinessResult();
                    // VAT applies to rent plus ancillary services, not insurance, at the rate in
                    // force on the invoice date, rounded to nbDecimalesArrondi places. For
                    // example, 1000 rent plus 200 services at 20% gives 240.
                    echeance.MontantTVA = CalculTVARules.CalculerMontantTVA(echeance.MontantLoyer.Value + echeance.MontantPrestationAnnexe, GenerationEcritureRules.ObtenirTauxTva(tva, null, echeance.DateFacture), nbDecimalesArrondi);
                }
                // Instalments invoiced before the start of the creation fiscal year are marked
                // EnCours, so they count as already processed rather than still to be posted.
                if (dateDebutExerciceCreation != null && echeance.DateFacture < dateDebutExerciceCreation)
                {
                    echeance.StatutEcheanceContrat = EnumStatutEcheanceContrat.EnCours;
                }
                if (br.HasViolations())
                {
                    return null;
                }
                else
                {
                    echeancier.Add(DecorerEcheance(echeance));
                }
            }
            return echeancier;
        }

        /// <summary>
        /// Recalcule l'échéancier des échéances à comptabiliser selon les critères d'un contrat
        /// </summary>
        /// <param name="criteres"></param>
        /// <param name="echeancierOrigine"></param>
        /// <param name="dateRecalcul"></param>
        /// <param name="preferenceGestionAssurance"></param>
        /// <param name="preferenceGestionPrestationsAnnexes"></param>
        /// <param name="nbDecimalesArrondi"></param>
        /// <returns></returns>
        public static List<EcheanceContrat> CalculEcheancier(CriteresCalculEcheancierContratComptable criteres, List<EcheanceContrat> echeancierOrigine, System.DateTime dateRecalcul, TVA tva, bool? preferenceGestionAssurance, bool? preferenceGestionPrestationsAnnexes, short nbDecimalesArrondi, ref BusinessResult br)
        {
            MoteurCalculEcheancier moteur = new MoteurCalculEcheancier();

            List<EcheanceContratComptable> echeances = new List<EcheanceContratComptable>();
            foreach (EcheanceContrat echeanceContrat in echeancierOrigine)
            {
                echeances.Add(echeanceContrat.EcheanceComptable);
            }
            foreach (ModalitePaiementContratComptable modalite in criteres.ModalitePaiement)
            {
                // This mutates the caller's criteria: insurance and services are zeroed unless the
                // preference is explicitly true, so null counts as false.
                modalite.MontantAssurance = preferenceGestionAssurance == true ? modalite.MontantAssurance : 0;
                modalite.MontantPrestationAnnexe = preferenceGestionPrestationsAnnexes == true ? modalite.MontantPrestationAnnexe : 0;
            }
            var br2 = new BusinessResult();
            // Progressive reinitialisation keeps the existing instalments and recalculates only
            // from dateRecalcul; engine errors are merged into the caller's br before returning
            // null.
            List<EcheanceContratComptable> nouvellesEcheances = moteur.CalculerEcheancier(criteres, echeances, reinitialisationProgressive: true, dateRecalcul: dateRecalcul, br: br2);
            if (BusinessResultHelperCompta.HasViolations(br2))
            {
                BusinessResultHelperCompta.MergeViolations(ref br, br2);
                return null;
            }
            // retourner les échéanciers de l'UMR avec recalcul des montants tva si les montants sont modifiés
            if (nouvellesEcheances != null)
            {
                List<EcheanceContrat> retour = new List<EcheanceContrat>();
                foreach (EcheanceContratComptable nouvelleEcheance in nouvellesEcheances)
                {
                    // VAT is recomputed only from the recalculation date onwards; earlier
                    // instalments keep their stored VAT even if their amounts differ.
                    if (nouvelleEcheance.MontantLoyer != null && nouvelleEcheance.DateFacture >= dateRecalcul)
                    {
                        nouvelleEcheance.MontantTVA = CalculTVARules.CalculerMontantTVA(nouvelleEcheance.MontantLoyer.Value + nouvelleEcheance.MontantPrestationAnnexe, GenerationEcritureRules.ObtenirTauxTva(tva, null, nouvelleEcheance.DateFacture), nbDecimalesArrondi);
                    }
                    // Matching is by reference, so instalments the engine returned unchanged keep
                    // their original wrapper and any data it carries; new ones get a fresh
                    // wrapper.
                    EcheanceContrat optionalResult = echeancierOrigine.Where(e => e.EcheanceComptable == nouvelleEcheance).FirstOrDefault();
                    if (optionalResult != null)
                    {
                        retour.Add(optionalResult);
                    }
                    else
                    {
                        retour.Add(DecorerEcheance(nouvelleEcheance));
                    }
                }
                return retour;
            }

            return null;
        }

        /// <summary>
        /// Retourne la date de recalcul de l'échéancier par défaut
        /// </summary>
        /// <param name="echeances">échéancier contrat</param>
        /// <returns>Si le contrat a des échéances, retourne la date comptable de la première échéance à comptabiliser ou bien, si aucune échance n'est à comptabiliser, retourne la date de fin de période de l'échéance comptable du bien après la dernière comptabilisée</returns>
        public static System.DateTime? DeterminerDateRecalculEcheancierParDefaut(List<EcheanceContrat> echeances)
        {
            // Returns null for an empty or null schedule; otherwise a date is always assigned, so
            // MaxValue is never returned.
            if (echeances == null || echeances.Count <= 0) { return null; }

            //valeur de date par défaut
            var dateRecalcul = System.DateTime.MaxValue;

            var indexDerniereEcheanceEnCours = echeances.Count - 1;
            // Scans backwards for the last instalment that is in progress or posted; the index
            // ends at -1 when none exists.
            for (; indexDerniereEcheanceEnCours >= 0; indexDerniereEcheanceEnCours--)
            {
                EcheanceContrat echeanceContrat = echeances[indexDerniereEcheanceEnCours];
                if (echeanceContrat.EcheanceComptable.StatutEcheanceContrat == EnumStatutEcheanceContrat.EnCours ||
                    echeanceContrat.EcheanceComptable.StatutEcheanceContrat == EnumStatutEcheanceContrat.Comptabilisee)
                {
                    break;
                }
            }

            // Nothing has been processed yet, so recalculation starts at the first invoice date.
            if (indexDerniereEcheanceEnCours < 0)
            {
                // premier calcul on prend la première date de facturation de l'échéancier calculè
                dateRecalcul = echeances[0].EcheanceComptable.DateFacture;
            }
            else if (indexDerniereEcheanceEnCours >= echeances.Count - 1)
            {
                // The last instalment is already processed, so recalculation starts at the end of
                // its period, after the whole schedule.
                dateRecalcul = echeances[indexDerniereEcheanceEnCours].EcheanceComptable.DateFinPeriode;
            }
            else
            {
                //.si la dernière échéance comptabilisée alors retourne date dernière échéance - sinon retourne la date 1ère écheance ne statut Non comptabilisée
                dateRecalcul = echeances[indexDerniereEcheanceEnCours + 1].EcheanceComptable.DateFacture;
            }

            return dateRecalcul;
        }

        /// <summary>
        /// Retourne la date comptable de la dernière échéance comptabilisée
        /// </summary>
        /// <param name="echeances">échéancier contrat</param>
        /// <returns>la date comptable de la dernière échéance comptabilisée</returns>
        public static System.DateTime? DeterminerDateDerniereEcheanceComptabilisee(List<EcheanceContrat> echeances)
        {
            // The list must not be null, since Count is read without a check. Returns null when no
            // instalment is in progress or posted.
            for (int i = echeances.Count - 1; i >= 0; i--)
            {
                EcheanceContrat echeanceContrat = echeances[i];
                if (echeanceContrat.EcheanceComptable.StatutEcheanceContrat == EnumStatutEcheanceContrat.EnCours ||
                    echeanceContrat.EcheanceComptable.StatutEcheanceContrat == EnumStatutEcheanceContrat.Comptabilisee)
                {
                    return echeanceContrat.EcheanceComptable.DateFacture;
                }
            }

            return null;
        }

        /// <summary>
        /// Vérifie la présence d'échéances comptables non supprimables (comptabilisées)
        /// </summary>
        /// <returns></returns>
        public static bool VerifierPresenceEcheancesAvecEcrituresNonSupprimables(List<EcheanceContrat> echeances)
        {
            if (echeances == null) { throw new System.ArgumentNullException(nameof(echeances)); }

            // Only Comptabilisee counts here; EnCours instalments do not block deletion, unlike
            // the date lookups above.
            return echeances.Any(e => e.EcheanceComptable != null && e.EcheanceComptable.StatutEcheanceContrat == EnumStatutEcheanceContrat.Comptabilisee);
        }
    }
}
