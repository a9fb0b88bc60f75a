using Lanlavik.Compta.ComptaGenerale.Contrat;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.MoteurComptable.Common;
using Lanlavik.Compta.MoteurComptable.Immobilisation;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.Immobilisation
{
  /// <summary>
  /// Rules pour PlanAmort
  /// </summary>
  public static class PlanAmortRules
  {
    /// <summary>
    /// Renseigner période critere
    /// > MigrationASudo Généré à partir de la méthode RenseignerPeriodeCritere de la classe VB6 CalcPlan
    /// </summary>
    /// <param name="criteres">Critere as CritereComptable</param>
    /// <param name="exercices">Les exercices du dossier</param>
    /// <param name="dateAcquisition">La date d'acquisition</param>
    public static void RenseignerPeriodeCritere(CriteresCalculImmoComptable criteres, IEnumerable<Exercice> exercices, DateTime dateAcquisition)
    {
      criteres.ExerciceComptable = RenseignerPeriodeCritere(exercices, dateAcquisition);
    }

    /// <summary>
    /// Renseigner les périodes du critère d'entrée de la demande de calcul d'amortissement de type comptable
    /// </summary>
    /// <param name="exercices"></param>
    /// <param name="dateAcquisition"></param>
    /// <returns></returns>
    public static List<PeriodeImmoComptable> RenseignerPeriodeCritere(IEnumerable<Exercice> exercices, DateTime dateAcquisition)
    {
      List<PeriodeImmoComptable> exercicesComptable = new List<PeriodeImmoComptable>();
      // A null or empty list of fiscal years throws rather than returning an empty period list.
      if (exercices != null && exercices.Any())
      {
        foreach (Exercice exercice in exercices)
        {
          // Only fiscal years ending on or after the acquisition date are kept, in the order
          // given.
          if (DateHelper.IsLessThanOrEqualTo(dateAcquisition, exercice.DtFin))
          {
            exercicesComptable.Add(new PeriodeImmoComptable { DateDebutPeriode = exercice.DtDeb, DateFinPeriode = exercice.DtFin });
          }
        }

        // When the asset was acquired after every fiscal year ends, the last year in input order
        // is used so the list is never empty.
        if (exercicesComptable.Count == 0)
        {
          Exercice dernierExercice = exercices.LastOrDefault();
          exercicesComptable.Add(new PeriodeImmoComptable { DateDebutPeriode = dernierExercice.DtDeb, DateFinPeriode = dernierExercice.DtFin });
        }
      }
      else
      {
        throw new InvalidOperationException("Le dossier ne comporte pas d'exercices");
      }

      return exercicesComptable;
    }

    /// <summary>
    /// Calcul du plan d'amortissement avec le moteur comptable pour un contrat
    /// </summary>
    /// <param name="criteresCalculPlan">Les critères pour le calcul du plan</param>
    /// <param name="br">Business result de la méthode</param>
    /// <returns>La liste des amortissements pour le contrat</returns>
    public static List<AmortissementImmoContrat> CalculPlanAmortissement(CriteresCalculImmoComptable criteresCalculPlan,  ref BusinessResult br)
    {
      BusinessResult paBr = null;
      List<AmortissementImmoContrat> retour = new List<AmortissementImmoContrat>();

      //Renseigner l'amortissement dans le critère aux rubriques prises en charge
      AmortissementImmoComptable amortissementAnterieur = null;
      // Only the economic prior depreciation is carried into the calculation; other prior amounts
      // are ignored.
      if (criteresCalculPlan.AmortAnterieur != null)
      {
        //Amortissement économique
        if (criteresCalculPlan.AmortAnterieur.MontantAmortEconomiqueAnterieur.HasValue)
        {
          amortissementAnterieur = new AmortissementImmoComptable();
          amortissementAnterieur.AmortEconomique = new MontantAmortImmoComptable();
          amortissementAnterieur.AmortEconomique.MontantAmort = criteresCalculPlan.AmortAnterieur.MontantAmortEconomiqueAnterieur;
        }
      }

      List<AmortissementImmoComptable> amortissementsImmoComptableCalcul = PlanAmortissement(criteresCalculPlan, amortissementAnterieur, out paBr);

      //Propagation des erreur lors du calcul du plan d'amortissement
      if (paBr != null && paBr.HasViolations())
      {
        // A null br is replaced by the calculation result instead of merged, so the caller's
        // reference then points to paBr.
        if (br == null)
        {
          br = paBr;
        }
        else
        {
          br.Merge(paBr);
        }
        // On violations null is returned, not an empty list; callers must handle both.
        return null;
      }

      //Transformer le résultat en liste d'amortissement contrat
      if (amortissementsImmoComptableCalcul != null)
      {
        foreach (AmortissementImmoComptable amortissementImmoComptable in amortissementsImmoComptableCalcul)
        {
          // Null entries from the engine are skipped, so the result can be shorter than the
          // engine's list.
          if (amortissementImmoComptable != null)
          {
            retour.Add(DecorerLigneAmortissement(amortissementImmoComptable));
          }
        }
      }

      return retour;
    }

    /// <summary>
    /// PlanAmortissement
      /// > MigrationASudo Généré à partir de la méthode PlanAmortissement de la classe VB6 CalcPlan
    /// </summary>
    /// <param name="criteresCalculImmoComptable">CritereCalcul as CriteresCalculImmoComptable</param>
    /// <param name="AmortissementImmoComptableAnterieurCalcul">AmortAnterieur as AmortissementImmoComptable</param>
    /// <param name="br">BusinessResult de la description</param>
    /// <returns>La liste des amortissements calculés</returns>
    public static List<AmortissementImmoComptable> PlanAmortissement(CriteresCalculImmoComptable criteresCalculImmoComptable, AmortissementImmoComptable AmortissementImmoComptableAnterieurCalcul, out BusinessResult br)
    {
      br = new BusinessResult();
      List<AmortissementImmoComptable> Retour = null;

      // With AmortNon, or when the asset is fully depreciated or disposed, null is returned with
      // an empty br.
      if (criteresCalculImmoComptable.CriteresSimples.ModeAmort != EnumModeAmortImmo.NonAmortissable)
      {
        DateTime dateFinAmortissement = CaracteristiquesImmoExterneRules.CalculerDateFinAmortissement(criteresCalculImmoComptable.CriteresSimples, ref br);

        // Uses the first period's start date, so ExerciceComptable must hold at least one period,
        // as RenseignerPeriodeCritere guarantees.
        if (!CaracteristiquesImmoExterneRules.ImmoTotalementAmortieOuSortie(criteresCalculImmoComptable.CriteresSimples, criteresCalculImmoComptable.ExerciceComptable[0].DateDebutPeriode, dateFinAmortissement))
        {
          Retour = MoteurCalculPlanAmort.CalculerPlanAmortissements(criteresCalculImmoComptable, AmortissementImmoComptableAnterieurCalcul, ref br);
        }

      }

      return Retour;
    }

    /// <summary>
    /// Calculer la valeur nette comptable de fin.
    /// </summary>
    /// <param name="montantAmortissement">MontantAmortissement as MontantAmortImmoComptable</param>
    /// <param name="br">BusinessResult de la méthode</param>
    /// <returns>valeur nette comptable de fin.</returns>
    public static decimal CalculerMontantValeurNetteComptableFin(MontantAmortImmoComptable montantAmortissement, ref BusinessResult br)
    {
      decimal valeurNetteComptableFin =  0;

      // Both amounts are checked before use so that .Value below cannot throw; a br still null
      // here means no violation was added.
      VerifierMontantsAmortissementsRenseigne(montantAmortissement, ref br);

      if (br == null || !br.HasViolations())
      {
        // Net book value = residual minus depreciation; example: residual 10000, depreciation 2500
        // gives 7500. Returns 0 on violations.
        valeurNetteComptableFin = montantAmortissement.MontantResiduel.Value - montantAmortissement.MontantAmort.Value;
      }

      return valeurNetteComptableFin;
    }

    /// <summary>
    /// Est possible calculer plan amortissement?
    /// </summary>
    /// <param name="montantAmortissement">The montant amortissement.</param>
    /// <param name="dateAmortissement">The date amortissement.</param>
    /// <param name="nombreAnneeAmortissement">The nombre annee amortissement.</param>
    /// <param name="nombreMoisAmortissement">The nombre mois amortissement.</param>
    /// <param name="tauxAmortissement">The taux amortissement.</param>
    /// <returns>True si tous les paramètres sont remplis pour pouvoir calculer le plan d'amortissement.</returns>
    public static bool EstPossibleCalculerPlanAmortissementContrat(decimal? montantAmortissement, DateTime? dateAmortissement, int? nombreAnneeAmortissement, int? nombreMoisAmortissement, decimal? tauxAmortissement)
    {
      return (montantAmortissement.HasValue
          && dateAmortissement.HasValue
          && nombreAnneeAmortissement.HasValue
          && nombreMoisAmortissement.HasValue
          && tauxAmortissement.HasValue);
    }

    /// <summary>
    /// Obtient la date de fin du dernier amortissement.
    /// </summary>
    /// <param name="listeAmortissementImmoContrat">La liste des amortissements du contrat.</param>
    /// <returns>La date de fin du dernier amortissement.</returns>
    public static DateTime? ObtenirDateFinDernierAmortissement(List<AmortissementImmoContrat> listeAmortissementImmoContrat)
    {
      if (EnumerableHelper.IsNullOrEmpty(listeAmortissementImmoContrat))
      {
        return null;
      }

      // Takes the latest period end date, independent of list order.
      return listeAmortissementImmoContrat.OrderByDescending(a => a.Amortissement.DateFinPeriode).First().Amortissement.DateFinPeriode;
    }

    /// <summary>
    /// Décorer signle contrat 
      /// > MigrationASudo Généré à partir de la méthode DecorerLigneAmortissement de la classe VB6 CalcPlan
    /// </summary>
    /// <param name="amortissement">AmortissementService as AmortissementImmoComptable</param>
    private static AmortissementImmoContrat DecorerLigneAmortissement(AmortissementImmoComptable amortissement)
    {
      return new AmortissementImmoContrat
      {
        Amortissement = amortissement,
      };
    }

    /// <summary>
    /// Vérifier montants amortissements renseigne?
      /// > MigrationASudo Généré à partir de la méthode VerifierMontantsAmortissementsRenseigne de la classe VB6 CalcPlan
    /// </summary>
    /// <param name="montantAmortissement">MontantAmortissement as MontantAmortImmoComptable</param>
    /// <param name="br">Business result de la méthode</param>
    private static void VerifierMontantsAmortissementsRenseigne(MontantAmortImmoComptable montantAmortissement, ref BusinessResult br)
    {
      if (montantAmortissement == null)
      {
        throw new ArgumentNullException("montantAmortissement");
      }

      if (!montantAmortissement.MontantAmort.HasValue)
      {
        BusinessResultHelperCompta.AddViolation(ref br, montantAmortissement, "MontantAmort", BusinessErrorKindsMoteurComptable.Immobilisation.MontantAmortissementNonRenseigne, BusinessViolationLevel.Error, ImmobilisationErrorsCodes.MontantAmortissementNonRenseigne);
      }

      if (!montantAmortissement.MontantResiduel.HasValue)
      {
        BusinessResultHelperCompta.AddViolation(ref br, montantAmortissement, "MontantResiduel", BusinessErrorKindsMoteurComptable.Immobilisation.MontantAmortResiduelDebutNonRenseigne, BusinessViolationLevel.Error, ImmobilisationErrorsCodes.MontantAmortResiduelDebutNonRenseigne);
      }
    }
  }
}
