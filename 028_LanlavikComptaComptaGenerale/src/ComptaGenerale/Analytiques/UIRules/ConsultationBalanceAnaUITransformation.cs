/*
 * Turns analytic calculation result lines into the balance lines shown by the analytic balance
 * consultation view, wrapped in a BusinessResult that collects every load error.
 * CreerConsultationBalanceAnaUI copies the amounts of each result line and derives its balances
 * and unit prices. It then calls OrdonneListeActiviteAxe to lay out one activity per axis in the
 * order of ListeAxeExoOrdonnePourConsultation, and that method calls ObtenirQuantiteAna to resolve
 * the two filter quantities. Zero amounts are turned into null by ValeurOuNullSiEgalZero.
 */
#region Usings

using System.Collections.Generic;
using System.Linq;

using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Data;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.UIRules
{
  /// <summary>
  /// Classe statique regroupant les méthodes de transformations des objets servant à l'alimentation pour la vue
  /// «ConsultationBalanceAnaUIView »
  /// </summary>
  public static class ConsultationBalanceAnaUITransformation
  {
    #region Methodes

    /// <summary>
    /// Méthode de transformation d'objet vers un objet LigneBalanceAnaUI pour affichage dans
    /// «ConsultationBalanceAnaUIView »
    /// </summary>
    /// <param name="resultat">Liste contenant les résultats provenant du calcul analytique.</param>
    /// <param name="fournisseurDonnees">Permet de récupérer de la donnée tel que l'identifiant d'une activité UI</param>
    /// <param name="filtreBalanceAnaUI">Ensemble des valeurs sur lesquelles on a filtré à l'utilisateur dans la vue</param>
    /// <return>La liste des ligne balance analytique à afficher dans la vue «ConsultationBalanceAnaUIVi</return>
    public static BusinessResult<ConsultationBalanceAnaUI> CreerConsultationBalanceAnaUI(List<LigneCalculAnalytique> resultat, ILigneBalanceAnaUIIntegration fournisseurDonnees, FiltreBalanceAnaUI filtreBalanceAnaUI)
    {
      var businessResult = new BusinessResult<ConsultationBalanceAnaUI>();
      // The list is created before any check, so every early exit returns an empty list rather
      // than a null one.
      businessResult.Value = new ConsultationBalanceAnaUI() { ListeLigneBalanceAna = new List<LigneBalanceAnaUI>() };
      var businessResultAxe = new BusinessResult<Axe>();

      // On charge l'axe existant le plus récent afin de gérer un contexte par défaut où l'activité n'est pas renseignée ('*' par défaut).
      if (fournisseurDonnees.ListeAxeExoOrdonnePourConsultation.HasElement())
      {
        // Key is used as the axis code and Value as the exercise id, the same way
        // OrdonneListeActiviteAxe reads each pair.
        businessResultAxe = fournisseurDonnees.ChargerAxe(filtreBalanceAnaUI.FiltreBalanceAna.DossierId, fournisseurDonnees.ListeAxeExoOrdonnePourConsultation.First().Value, fournisseurDonnees.ListeAxeExoOrdonnePourConsultation.First().Key);
        businessResult.Merge(businessResultAxe);
      }

      // Lines are built only when a fallback axis was actually loaded, because lines without an
      // origin activity need its id, code and exercise.
      if (resultat != null && businessResult.IsSuccess && businessResultAxe.Value != null)
      {
        foreach (var item in resultat)
        {
          var resultatBalanceAna = new LigneBalanceAnaUI()
          {
            DossierId = filtreBalanceAnaUI.FiltreBalanceAna.DossierId,
            ClasseEcriture = item.ClasseEcriture,
            CompteId = item.CompteId,
            EstAffectationDirecte = !item.EstAffectationIndirecte,
            EstStructure = item.EstStructure,
            CumulMontantCredit = item.MontantCredit,
            CumulMontantDebit = item.MontantDebit,
            CumulSoldeFiscal = item.SoldeFiscal,
            CumulSoldeGestion = item.SoldeGestion,
            ExerciceId = item.ExerciceId
          };

          if (item.ActiviteOrigine != null)
          {
            resultatBalanceAna.LienActiviteOrigine = new ActiviteCalculAnalytiqueUI()
            {
              ActiviteId = item.ActiviteOrigine.ActiviteId,
              AxeId = item.ActiviteOrigine.AxeId,
              CodeActivite = item.ActiviteOrigine.CodeActivite,
              CodeAxe = item.ActiviteOrigine.CodeAxe,
              ExerciceId = item.ActiviteOrigine.ExerciceId
            };
          }
          else
          {
            // Origin placeholder for result lines with no origin activity: it has no activity id
            // and an empty activity code, and it sits on the fallback axis.
            resultatBalanceAna.LienActiviteOrigine = new ActiviteCalculAnalytiqueUI()
            {
              ActiviteId = null,
              AxeId = businessResultAxe.Value.Id,
              CodeActivite = new Parametrages.CodeActivite(),
              CodeAxe = businessResultAxe.Value.Code,
              ExerciceId = businessResultAxe.Value.ExerciceId
            };
          }

          // If laying out the activities fails, the loop stops and the current line is not added.
          // Lines built before it stay in the returned list.
          businessResult.Merge(OrdonneListeActiviteAxe(item.ListeActivite, filtreBalanceAnaUI, fournisseurDonnees, resultatBalanceAna));
          if (!businessResult.IsSuccess)
          {
            break;
          }

          // Affectation du solde débiteur ou créditeur selon signe résultant du calcul
          var soldeCalc = resultatBalanceAna.CumulMontantDebit.GetValueOrDefault() - resultatBalanceAna.CumulMontantCredit.GetValueOrDefault();
          // A zero balance leaves CumulSolde, CumulSoldeDebit and CumulSoldeCredit untouched.
          // Example: debit 150 and credit 100 give 50, stored as the debit balance.
          if (soldeCalc != 0)
          {
            if (soldeCalc > 0)
            {
              resultatBalanceAna.CumulSoldeDebit = soldeCalc;
            }
            else
            {
              // A credit balance is kept negative here. Example: debit 100 and credit 150 give
              // -50.
              resultatBalanceAna.CumulSoldeCredit = soldeCalc;
            }

            resultatBalanceAna.CumulSolde = soldeCalc;
          }

          // Debit and credit quantities are added together, not netted against each other.
          resultatBalanceAna.CumulQuantite1 = ValeurOuNullSiEgalZero(item.Quantite1Debit.GetValueOrDefault() + item.Quantite1Credit.GetValueOrDefault());
          if (resultatBalanceAna.CumulQuantite1.HasValue)
          {
            // The divisor is known to be non-zero because a zero sum became null. Example: balance
            // 50 over quantity 20 + 5 = 25 gives a unit price of 2. A zero balance gives a null
            // unit price.
            resultatBalanceAna.PUQuantite1 = ValeurOuNullSiEgalZero(resultatBalanceAna.CumulSolde.GetValueOrDefault() / resultatBalanceAna.CumulQuantite1.GetValueOrDefault());
          }

          resultatBalanceAna.CumulQuantite2 = ValeurOuNullSiEgalZero(item.Quantite2Debit.GetValueOrDefault() + item.Quantite2Credit.GetValueOrDefault());
          if (resultatBalanceAna.CumulQuantite2.HasValue)
          {
            resultatBalanceAna.PUQuantite2 = ValeurOuNullSiEgalZero(resultatBalanceAna.CumulSolde.GetValueOrDefault() / resultatBalanceAna.CumulQuantite2.GetValueOrDefault());
          }

          resultatBalanceAna.CumulSoldeGestion = ValeurOuNullSiEgalZero(resultatBalanceAna.CumulSoldeGestion);
          resultatBalanceAna.CumulSoldeFiscal = ValeurOuNullSiEgalZero(resultatBalanceAna.CumulSoldeFiscal);
          // The gap is taken after the zero-to-null step, so a missing side counts as 0. Example:
          // fiscal 120 and management null give 120.
          resultatBalanceAna.EcartFiscalGestion = ValeurOuNullSiEgalZero(resultatBalanceAna.CumulSoldeFiscal.GetValueOrDefault() - resultatBalanceAna.CumulSoldeGestion.GetValueOrDefault());

          businessResult.Value.ListeLigneBalanceAna.Add(resultatBalanceAna);
        }
      }

      return businessResult;
    }

    /// <summary>
    /// Rebuilds ligneCible.ListeActiviteAxe with one entry per axis of the consultation order.
    /// Errors are merged and the loop keeps going, so the caller sees them all through IsSuccess.
    /// </summary>
    private static BusinessResult<bool> OrdonneListeActiviteAxe(
      List<ActiviteCalculAnalytique> listeActiviteAxeAOrdonner,
      FiltreBalanceAnaUI filtre,
      ILigneBalanceAnaUIIntegration fournisseurDonnee,
      LigneBalanceAnaUI ligneCible)
    {
      var businessResult = new BusinessResult<bool>();
      ligneCible.ListeActiviteAxe = new List<ActiviteCalculAnalytiqueUI>();

      foreach (var axe in fournisseurDonnee.ListeAxeExoOrdonnePourConsultation)
      {
        // Uses an ordinal, case-sensitive code comparison. Only the first activity on a given axis
        // is kept.
        var activiteCalculAnalytiqueCourante = listeActiviteAxeAOrdonner.Find(a => string.Equals(a.CodeAxe, axe.Key));
        if (activiteCalculAnalytiqueCourante != null)
        {
          ligneCible.ListeActiviteAxe.Add(
            new ActiviteCalculAnalytiqueUI()
            {
              ActiviteId = activiteCalculAnalytiqueCourante.ActiviteId,
              AxeId = activiteCalculAnalytiqueCourante.AxeId,
              CodeActivite = activiteCalculAnalytiqueCourante.CodeActivite,
              CodeAxe = activiteCalculAnalytiqueCourante.CodeAxe,
              ExerciceId = activiteCalculAnalytiqueCourante.ExerciceId
            });

          // Runs for every matched axis, so the quantity ids left on the line come from the last
          // matched axis whose quantity load succeeded.
          businessResult.Merge(ObtenirQuantiteAna(ligneCible, fournisseurDonnee, activiteCalculAnalytiqueCourante.ExerciceId, filtre.Quantite1, filtre.Quantite2));
        }
        else
        {
          // No activity on this axis: the axis is loaded so a placeholder can keep the column
          // position. It is added only if the load succeeds and returns a value.
          var axeBusinessResult = fournisseurDonnee.ChargerAxe(filtre.FiltreBalanceAna.DossierId, axe.Value, axe.Key);
          businessResult.Merge(axeBusinessResult);
          if (axeBusinessResult.IsSuccess && axeBusinessResult.Value != null)
          {
            ligneCible.ListeActiviteAxe.Add(
            new ActiviteCalculAnalytiqueUI()
            {
              ActiviteId = null,
              AxeId = axeBusinessResult.Value.Id,
              CodeActivite = new Parametrages.CodeActivite(),
              CodeAxe = axe.Key,
              ExerciceId = axe.Value
            });
          }
        }
      }

      return businessResult;
    }

    /// <summary>
    /// Looks up both filter quantities by code in the given exercise and stores their ids on the
    /// line. An id is left unchanged when its lookup returns no value.
    /// </summary>
    private static BusinessResult<bool> ObtenirQuantiteAna(LigneBalanceAnaUI ligneCible, ILigneBalanceAnaUIIntegration fournisseurDonnees, System.Guid exerciceId, string quantiteAna1, string quantiteAna2)
    {
      var businessResult = new BusinessResult<bool>();

      // Recherche de la quantite analytique 1
      var quantiteAnaBusinessResult = fournisseurDonnees.ChargerQuantite(ligneCible.DossierId, exerciceId, quantiteAna1);
      businessResult.Merge(quantiteAnaBusinessResult);
      if (businessResult.IsSuccess && quantiteAnaBusinessResult.Value != null)
      {
        ligneCible.Quantite1AnaId = quantiteAnaBusinessResult.Value.Id;
      }

      // Recherche de la quantite analytique 2
      quantiteAnaBusinessResult = fournisseurDonnees.ChargerQuantite(ligneCible.DossierId, exerciceId, quantiteAna2);
      businessResult.Merge(quantiteAnaBusinessResult);
      // The check reads the accumulated result, so if the first lookup failed, the second id is
      // not set even when its own lookup succeeds.
      if (businessResult.IsSuccess && quantiteAnaBusinessResult.Value != null)
      {
        ligneCible.Quantite2AnaId = quantiteAnaBusinessResult.Value.Id;
      }

      return businessResult;
    }

    /// <summary>
    /// Permet de retourner null si la valeru passée en paramètre est égal à 0.
    /// Sinon, la valeur est retournée
    /// </summary>
    /// <param name="value">La valeur à tester</param>
    /// <return>La valeur ou Nul</return>
    private static decimal? ValeurOuNullSiEgalZero(decimal? value)
    {
      // A null input stays null, and only an exact zero is replaced by null.
      return value.GetValueOrDefault() == 0 ? null : value;
    }

    #endregion
  }
}
