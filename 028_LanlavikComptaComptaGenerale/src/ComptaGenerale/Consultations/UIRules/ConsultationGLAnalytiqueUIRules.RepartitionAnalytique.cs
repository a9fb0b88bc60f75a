/*
 * Splits a consultation line into per-activity copies and orders them by activity group.
 * CalculerTotalAffectationAnalytiqueARepartir builds the amount and quantities to distribute,
 * using the line's share for one stock part when a stock type is given.
 * CalculerRepartitionAnaSurListeAffectation passes that total to CalculAnalytiqueRules.
 * InitialiserMvtUIClone then makes a copy whose stock bases, percentages and analytic lists are
 * emptied. ValoriserMvtUIEclateActiviteCentPourCent fills that copy from one computed affectation
 * and gives 100 % to its activity. A null stock type means the plain axis affectations in
 * AffectationsAnalytique; a value selects the En magasin, En cours or Consommé part of
 * InfosMvtStockAppro.
 */
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIRules
{
  public partial class ConsultationGLAnalytiqueUIRules
  {
    /// <summary>
    /// Builds the total to distribute with its Pourcentage fixed at 100. For a stock type, amount
    /// and quantities are scaled by that part's percentage, so credit 200 with PourcentageEnMagasin
    /// 25 gives 200 * 25 / 100 = 50.
    /// </summary>
    private static ComptaGenerale.Analytiques.TotalAffectationAnalytique CalculerTotalAffectationAnalytiqueARepartir(Stocks.Enumerations.TypeMouvementStockAppro? typeMouvementStockAppro, LigneConsultationMvtUI ligneMvtUI)
    {
      // Divisor that turns a stored percentage such as 25 into a 0.25 share; it is also the
      // percentage stamped on the total.
      var pourcentReparAssiette = 100;
      var totalAffectationAnalytique = new ComptaGenerale.Analytiques.TotalAffectationAnalytique();
      var montantDC = ligneMvtUI.MontantCredit;
      // A line holds either a credit or a debit: credit is used whenever it has a value, otherwise
      // the debit, which may itself be null.
      if (montantDC.HasValue)
      {
        totalAffectationAnalytique.Montant = ligneMvtUI.MontantCredit;
      }
      else
      {
        totalAffectationAnalytique.Montant = ligneMvtUI.MontantDebit;
      }
      // Without a stock type, quantities are taken whole. Otherwise nullable arithmetic applies,
      // so a null percentage for the selected part makes amount and quantities null.
      if (!typeMouvementStockAppro.HasValue)
      {
        totalAffectationAnalytique.Quantite1 = ligneMvtUI.Quantite1;
        totalAffectationAnalytique.Quantite2 = ligneMvtUI.Quantite2;
      }
      else
      {
        switch (typeMouvementStockAppro.Value)
        {
          case Stocks.Enumerations.TypeMouvementStockAppro.EnMagasin:
            {
              // Montant already holds the credit or debit chosen above, so this scales that value,
              // while quantities are scaled from the line itself.
              totalAffectationAnalytique.Montant = (totalAffectationAnalytique.Montant * ligneMvtUI.InfosMvtStockAppro.PourcentageEnMagasin) / pourcentReparAssiette;
              totalAffectationAnalytique.Quantite1 = (ligneMvtUI.Quantite1 * ligneMvtUI.InfosMvtStockAppro.PourcentageEnMagasin) / pourcentReparAssiette;
              totalAffectationAnalytique.Quantite2 = (ligneMvtUI.Quantite2 * ligneMvtUI.InfosMvtStockAppro.PourcentageEnMagasin) / pourcentReparAssiette;
              break;
            }
          case Stocks.Enumerations.TypeMouvementStockAppro.EnCours:
            {
              totalAffectationAnalytique.Montant = (totalAffectationAnalytique.Montant * ligneMvtUI.InfosMvtStockAppro.PourcentageEnCours) / pourcentReparAssiette;
              totalAffectationAnalytique.Quantite1 = (ligneMvtUI.Quantite1 * ligneMvtUI.InfosMvtStockAppro.PourcentageEnCours) / pourcentReparAssiette;
              totalAffectationAnalytique.Quantite2 = (ligneMvtUI.Quantite2 * ligneMvtUI.InfosMvtStockAppro.PourcentageEnCours) / pourcentReparAssiette;
              break;
            }
          case Stocks.Enumerations.TypeMouvementStockAppro.Consomme:
            {
              totalAffectationAnalytique.Montant = (totalAffectationAnalytique.Montant * ligneMvtUI.InfosMvtStockAppro.PourcentageConsomme) / pourcentReparAssiette;
              totalAffectationAnalytique.Quantite1 = (ligneMvtUI.Quantite1 * ligneMvtUI.InfosMvtStockAppro.PourcentageConsomme) / pourcentReparAssiette;
              totalAffectationAnalytique.Quantite2 = (ligneMvtUI.Quantite2 * ligneMvtUI.InfosMvtStockAppro.PourcentageConsomme) / pourcentReparAssiette;
              break;
            }
        }
      }
      // Always 100 whatever branch ran: the scaled amount is treated as the full base to split.
      totalAffectationAnalytique.Pourcentage = pourcentReparAssiette;
      return totalAffectationAnalytique;
    }
    /// <summary>
    /// Returns a new line copied from ligneMvtUI, ready to be valued for a single activity.
    /// Clearing happens only on this copy, never through the ligneMvtUI reference.
    /// </summary>
    private static LigneConsultationMvtUI InitialiserMvtUIClone(Stocks.Enumerations.TypeMouvementStockAppro? typeMouvementStockAppro, LigneConsultationMvtUI ligneMvtUI, ComptaGenerale.Analytiques.Parametrages.Axe axeRegroupement)
    {
      var ligneMvtUIEclateeClone = new LigneConsultationMvtUI();
      Data.CloneableManager.DeepCopy(ligneMvtUI, ligneMvtUIEclateeClone);
      // All three stock parts lose their base and percentage, not just the requested one. Only the
      // part set later by ValoriserMvtUIEclateActiviteCentPourCent is filled again.
      if (ligneMvtUIEclateeClone.InfosMvtStockAppro != null)
      {
        ligneMvtUIEclateeClone.InfosMvtStockAppro.AssietteEnMagasin = null;
        ligneMvtUIEclateeClone.InfosMvtStockAppro.AssietteEnCours = null;
        ligneMvtUIEclateeClone.InfosMvtStockAppro.AssietteConsomme = null;
        ligneMvtUIEclateeClone.InfosMvtStockAppro.PourcentageEnMagasin = null;
        ligneMvtUIEclateeClone.InfosMvtStockAppro.PourcentageEnCours = null;
        ligneMvtUIEclateeClone.InfosMvtStockAppro.PourcentageConsomme = null;
      }
      // Empties the affectation lists but keeps their containers.
      // ObtenirAffectationsAnalytiquesMvtUI then finds the same emptied object when the clone is
      // valued.
      ViderAffectationsAnalytiquesMvtUI(typeMouvementStockAppro, ligneMvtUIEclateeClone, axeRegroupement);
      return ligneMvtUIEclateeClone;
    }
    /// <summary>
    /// Turns a prepared clone into one line for one computed affectation. The amount goes to the
    /// credit or debit side, with the other side null. When an activity is given, one 100 %
    /// affectation line and its code string are added. For a stock type, that part's base,
    /// percentage and ventilation fields are set before the period data is recomputed.
    /// </summary>
    private static void ValoriserMvtUIEclateActiviteCentPourCent(Stocks.Enumerations.TypeMouvementStockAppro? typeMouvementStockAppro, LigneConsultationMvtUI ligneMvtUIEclateeClone, bool estMvtCrediteur, ComptaGenerale.Analytiques.LigneAffectationAnalytiqueCalcul ligneAffectation, ComptaGenerale.Analytiques.Parametrages.IActivite activite, ComptaGenerale.Analytiques.Parametrages.Axe axeRegroupement, Stocks.LigneParamStocksApproGL ligneParamStocksApproGL)
    {
      const int pourcentage100Pour100 = 100;
      // Both start null so the side not chosen by estMvtCrediteur ends up null after the
      // assignments further down.
      decimal? montantC = null, montantD = null;
      if (estMvtCrediteur)
      {
        montantC = ligneAffectation.DonneeAffectation.Montant;
      }
      else
      {
        montantD = ligneAffectation.DonneeAffectation.Montant;
      }
      var quantite1 = ligneAffectation.DonneeAffectation.Quantite1;
      var quantite2 = ligneAffectation.DonneeAffectation.Quantite2;
      // Same object that ViderAffectationsAnalytiquesMvtUI emptied on the clone, so after the Add
      // below it holds exactly one line.
      var affectationAnalytiqueMvtUI = ObtenirAffectationsAnalytiquesMvtUI(typeMouvementStockAppro, ligneMvtUIEclateeClone, axeRegroupement);
      if (activite != null)
      {
        // CodeActiviteRules.Dupliquer gives the new line its own code value rather than the
        // activity's instance.
        affectationAnalytiqueMvtUI.ListeAffectations.Add(new ComptaGenerale.Analytiques.LigneAffectationAnalytique
        {
          ActiviteId = activite.Id,
          RadicalCodeActivite = ComptaGenerale.Analytiques.Parametrages.CodeActiviteRules.Dupliquer(activite.CodeActivite),
          Pourcentage = pourcentage100Pour100
        });
        ligneMvtUIEclateeClone.AffectationsAnalytique.Add(affectationAnalytiqueMvtUI);
        var codeActiviteString = ComptaGenerale.Analytiques.Parametrages.CodeActiviteRules.AssemblerCodeActivite(activite.CodeActivite);
        // The assembled activity code is stored where grouping reads it: on the line itself for a
        // plain movement, or on the matching stock part.
        if (!typeMouvementStockAppro.HasValue)
        {
          ligneMvtUIEclateeClone.RgpActiviteAffectation = codeActiviteString;
        }
        else
        {
          switch (typeMouvementStockAppro.Value)
          {
            case Stocks.Enumerations.TypeMouvementStockAppro.EnMagasin:
              {
                ligneMvtUIEclateeClone.InfosMvtStockAppro.RgpActiviteAffectationEnMagasin = codeActiviteString;
                break;
              }
            case Stocks.Enumerations.TypeMouvementStockAppro.EnCours:
              {
                ligneMvtUIEclateeClone.InfosMvtStockAppro.RgpActiviteAffectationEnCours = codeActiviteString;
                break;
              }
            case Stocks.Enumerations.TypeMouvementStockAppro.Consomme:
              {
                ligneMvtUIEclateeClone.InfosMvtStockAppro.RgpActiviteAffectationConsomme = codeActiviteString;
                break;
              }
          }
        }
      }
      // Assigned after the activity block so that they apply even when activite is null.
      ligneMvtUIEclateeClone.MontantCredit = montantC;
      ligneMvtUIEclateeClone.MontantDebit = montantD;
      ligneMvtUIEclateeClone.Quantite1 = quantite1;
      ligneMvtUIEclateeClone.Quantite2 = quantite2;
      // Runs after amounts and quantities are written to the clone, so DeterminerAssietteAUtiliser
      // sees the clone's new values when it falls back to ObtenirQuantiteVentilation.
      if (typeMouvementStockAppro.HasValue)
      {
        switch (typeMouvementStockAppro.Value)
        {
          case Stocks.Enumerations.TypeMouvementStockAppro.EnMagasin:
            {
              // The part receives a 100 % percentage. Its base is copied to AssietteVentilation,
              // and the affectation's Quantite1 goes to QuantiteVentilation.
              ligneMvtUIEclateeClone.InfosMvtStockAppro.AssietteEnMagasin = DeterminerAssietteAUtiliser(ligneMvtUIEclateeClone, ligneAffectation, ligneParamStocksApproGL);
              ligneMvtUIEclateeClone.InfosMvtStockAppro.PourcentageEnMagasin = pourcentage100Pour100;
              ligneMvtUIEclateeClone.InfosMvtStockAppro.QuantiteVentilation = quantite1;
              ligneMvtUIEclateeClone.InfosMvtStockAppro.AssietteVentilation = ligneMvtUIEclateeClone.InfosMvtStockAppro.AssietteEnMagasin;
              break;
            }
          case Stocks.Enumerations.TypeMouvementStockAppro.EnCours:
            {
              ligneMvtUIEclateeClone.InfosMvtStockAppro.AssietteEnCours = DeterminerAssietteAUtiliser(ligneMvtUIEclateeClone, ligneAffectation, ligneParamStocksApproGL);
              ligneMvtUIEclateeClone.InfosMvtStockAppro.PourcentageEnCours = pourcentage100Pour100;
              ligneMvtUIEclateeClone.InfosMvtStockAppro.QuantiteVentilation = quantite1;
              ligneMvtUIEclateeClone.InfosMvtStockAppro.AssietteVentilation = ligneMvtUIEclateeClone.InfosMvtStockAppro.AssietteEnCours;
              break;
            }
          case Stocks.Enumerations.TypeMouvementStockAppro.Consomme:
            {
              ligneMvtUIEclateeClone.InfosMvtStockAppro.AssietteConsomme = DeterminerAssietteAUtiliser(ligneMvtUIEclateeClone, ligneAffectation, ligneParamStocksApproGL);
              ligneMvtUIEclateeClone.InfosMvtStockAppro.PourcentageConsomme = pourcentage100Pour100;
              ligneMvtUIEclateeClone.InfosMvtStockAppro.QuantiteVentilation = quantite1;
              ligneMvtUIEclateeClone.InfosMvtStockAppro.AssietteVentilation = ligneMvtUIEclateeClone.InfosMvtStockAppro.AssietteConsomme;
              break;
            }
        }
      }
      // Called last, once every amount, quantity and stock field is in place on the clone.
      ConsultationMvtUITransformation.ValoriserDonneesPeriodeConsultation(ligneMvtUIEclateeClone);
    }
    /// <summary>
    /// Chooses the distribution base. With no stock parameters it is the affectation's Quantite1.
    /// With ParMontant it is the affectation's amount. Any other ventilation type takes the
    /// quantity from ObtenirQuantiteVentilation for the clone.
    /// </summary>
    internal static decimal? DeterminerAssietteAUtiliser(LigneConsultationMvtUI ligneMvtUIEclateeClone, ComptaGenerale.Analytiques.LigneAffectationAnalytiqueCalcul ligneAffectation, Stocks.LigneParamStocksApproGL ligneParamStocksApproGL)
    {
      decimal? assiette = ligneAffectation.DonneeAffectation.Quantite1;
      if (ligneParamStocksApproGL != null)
      {
        if (ligneParamStocksApproGL.TypeVentilationStocks == Stocks.Enumerations.TypeVentilationStocks.ParMontant)
        {
          assiette = ligneAffectation.DonneeAffectation.Montant;
        }
        else
        {
          assiette = ObtenirQuantiteVentilation(ligneMvtUIEclateeClone, ligneParamStocksApproGL);
        }
      }
      return assiette;
    }
    /// <summary>
    /// Wraps CalculAnalytiqueRules.CalculerRepartitionAnaSurListeAffectation with the instance's
    /// rounding settings for amounts, percentages and quantities. axeCourant must not be null
    /// because its Id is read.
    /// </summary>
    public Data.BusinessResult<System.Collections.Generic.List<ComptaGenerale.Analytiques.LigneAffectationAnalytiqueCalcul>> CalculerRepartitionAnaSurListeAffectation(ComptaGenerale.Analytiques.Parametrages.Axe axeCourant, ComptaGenerale.Analytiques.TotalAffectationAnalytique totalAffectationAnalytique, System.Collections.Generic.IEnumerable<ComptaGenerale.Analytiques.ILigneAffectationAnalytique> listeLigneAffectationAnalytiqueMvt, System.Collections.Generic.IEnumerable<ComptaGenerale.Analytiques.ILigneAffectationAnalytique> listeLigneAffectationAnalytiquePC, System.Collections.Generic.Dictionary<System.Guid, ComptaGenerale.Analytiques.Parametrages.IActivite> dicoActivite)
    {
      // A null movement list becomes an empty one, so only the chart-of-accounts list and the
      // total drive the calculation.
      if (listeLigneAffectationAnalytiqueMvt == null)
      {
        listeLigneAffectationAnalytiqueMvt = new System.Collections.Generic.List<ComptaGenerale.Analytiques.ILigneAffectationAnalytique>();
      }
      var nbDecimalesCalculAnalytique = new ComptaGenerale.Analytiques.NbDecimalesCalculAnalytique
      {
        NbDecimalesMontant = _nbDecimalesMontant,
        NbDecimalesPourcentage = _nbDecimalesPourcentage,
        NbDecimalesQuantite = _nbDecimalesQuantite
      };
      // The three null arguments are passed as is; the BusinessResult is returned without
      // inspection.
      var brListeLigneAffectationAnalytiqueMontant = ComptaGenerale.Analytiques.CalculAnalytiqueRules.CalculerRepartitionAnaSurListeAffectation(axeCourant.Id, totalAffectationAnalytique, listeLigneAffectationAnalytiqueMvt, listeLigneAffectationAnalytiquePC, dicoActivite, null, null, null, nbDecimalesCalculAnalytique);
      return brListeLigneAffectationAnalytiqueMontant;
    }
    /// <summary>
    /// Labels and numbers each split line by activity group, then returns the lines sorted by that
    /// number. Lines without an activity get order 0. Numbered groups start at 1 when such lines
    /// exist, otherwise at 0.
    /// </summary>
    private static System.Collections.Generic.List<LigneConsultationMvtUI> OrdonnerFormaterLigneGroupe(System.Collections.Generic.Dictionary<LigneConsultationMvtUI, ComptaGenerale.Analytiques.Parametrages.IActivite> dicMvtUIEclateAvecSonActivite, System.Collections.Generic.Dictionary<string, string> dicoCodeActiviteLibelle)
    {
      var listLigneMvt = new System.Collections.Generic.List<LigneConsultationMvtUI>();
      var listeMvtUIsEclate = dicMvtUIEclateAvecSonActivite.Select(o => o.Key);
      if (listeMvtUIsEclate != null)
      {
        var libelleRgpActivite = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGLAnalytiqueForm.LibelleRegroupementTotal");
        // Lines mapped to a null activity form the "not assigned" group, always ordered 0 and
        // labelled with that resource inside the total format.
        var ligneNonRenseigne = listeMvtUIsEclate.Where(mvt => dicMvtUIEclateAvecSonActivite[mvt] == null);
        var activiteNonAffecte = false;
        foreach (var ligne in ligneNonRenseigne)
        {
          ligne.RgpActiviteOrdre = 0;
          activiteNonAffecte = true;
          ligne.RgpActiviteLibelle = string.Format(System.Globalization.CultureInfo.CurrentUICulture, libelleRgpActivite, ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGLAnalytiqueForm.LibelleActiviteNonAffecte"));
        }
        // Sorted by activity code with ICodeActiviteComparer. Numbering below depends on equal
        // codes being consecutive in this order.
        var ligneUnActivite = listeMvtUIsEclate.Where(mvt => dicMvtUIEclateAvecSonActivite[mvt] != null).OrderBy(mvt => dicMvtUIEclateAvecSonActivite[mvt].CodeActivite, new ComptaGenerale.Analytiques.Parametrages.ICodeActiviteComparer());
        // The counter rises before each new code. Example with an unassigned line and codes A, A,
        // B: it goes 0, then 1, then 0 after the decrement, so A gets 1 and B gets 2. Without
        // unassigned lines A gets 0 and B gets 1.
        var ordreRegroupementResultat = 0;
        if (activiteNonAffecte)
        {
          ordreRegroupementResultat++;
        }
        ordreRegroupementResultat--;
        string codeActiviteString = null;
        foreach (var ligne in ligneUnActivite)
        {
          var codeActivite = ComptaGenerale.Analytiques.Parametrages.CodeActiviteRules.AssemblerCodeActivite(dicMvtUIEclateAvecSonActivite[ligne].CodeActivite);
          // Every assembled code must be a key of dicoCodeActiviteLibelle, otherwise the indexer
          // throws KeyNotFoundException.
          ligne.RgpActiviteLibelle = string.Format(System.Globalization.CultureInfo.CurrentUICulture, libelleRgpActivite, dicoCodeActiviteLibelle[codeActivite]);
          // Ordinal comparison with the previous line's code: a change starts a new group number,
          // and the same code keeps the current one.
          if (!System.String.Equals(codeActiviteString, codeActivite, System.StringComparison.Ordinal))
          {
            ordreRegroupementResultat++;
          }
          ligne.RgpActiviteOrdre = ordreRegroupementResultat;
          codeActiviteString = codeActivite;
        }
        // The final sort is by RgpActiviteOrdre only. OrderBy is stable, so lines of one group
        // keep the dictionary's key order.
        listLigneMvt.AddRange(listeMvtUIsEclate.OrderBy(l => l.RgpActiviteOrdre));
      }
      return listLigneMvt;
    }
    /// <summary>
    /// Finds the affectation container to read or fill. For a plain line it is the first entry of
    /// AffectationsAnalytique whose axis matches axeRecherche. For a stock type it is that part's
    /// affectation, and axeRecherche is not used. Returns null when the line, the list or a match
    /// is missing.
    /// </summary>
    private static ComptaGenerale.Analytiques.AffectationAnalytiqueMvtUI ObtenirAffectationsAnalytiquesMvtUI(Stocks.Enumerations.TypeMouvementStockAppro? typeMouvementStockAppro, LigneConsultationMvtUI ligneMvtUI, ComptaGenerale.Analytiques.Parametrages.Axe axeRecherche)
    {
      ComptaGenerale.Analytiques.AffectationAnalytiqueMvtUI analytique = null;
      if (ligneMvtUI != null)
      {
        if (!typeMouvementStockAppro.HasValue)
        {
          if (ligneMvtUI.AffectationsAnalytique != null)
          {
            // Axis identifiers are compared with GuidHelper.IsEqual rather than ==.
            analytique = ligneMvtUI.AffectationsAnalytique.FirstOrDefault(a => Lanlavik.GuidHelper.IsEqual(a.AxeId, axeRecherche.Id));
          }
        }
        else
        {
          // InfosMvtStockAppro must be non-null on this path because it is dereferenced for every
          // stock type.
          switch (typeMouvementStockAppro.Value)
          {
            case Stocks.Enumerations.TypeMouvementStockAppro.Consomme:
              if (ligneMvtUI.InfosMvtStockAppro.AffectationAnalytiqueConsomme != null)
              {
                analytique = ligneMvtUI.InfosMvtStockAppro.AffectationAnalytiqueConsomme;
              } break;
            case Stocks.Enumerations.TypeMouvementStockAppro.EnMagasin:
              if (ligneMvtUI.InfosMvtStockAppro.AffectationAnalytiqueEnMagasin != null)
              {
                analytique = ligneMvtUI.InfosMvtStockAppro.AffectationAnalytiqueEnMagasin;
              } break;
            case Stocks.Enumerations.TypeMouvementStockAppro.EnCours:
              if (ligneMvtUI.InfosMvtStockAppro.AffectationAnalytiqueEnCours != null)
              {
                analytique = ligneMvtUI.InfosMvtStockAppro.AffectationAnalytiqueEnCours;
              } break;
          }
        }
      }
      return analytique;
    }
    /// <summary>
    /// Empties affectation lists in place, keeping the container objects, and does nothing where a
    /// container or list is null.
    /// </summary>
    private static void ViderAffectationsAnalytiquesMvtUI(Stocks.Enumerations.TypeMouvementStockAppro? typeMouvementStockAppro, LigneConsultationMvtUI ligneMvtUI, ComptaGenerale.Analytiques.Parametrages.Axe axeRecherche)
    {
      ComptaGenerale.Analytiques.AffectationAnalytiqueMvtUI analytique;
      if (!typeMouvementStockAppro.HasValue)
      {
        analytique = ObtenirAffectationsAnalytiquesMvtUI(null, ligneMvtUI, axeRecherche);
        if (analytique != null && analytique.ListeAffectations != null)
        {
          analytique.ListeAffectations.Clear();
        }
        return;
      }
      else
      {
        // With any stock type, all three stock parts are cleared whichever one was asked for, so a
        // line split for one part keeps no activities from the others.
        analytique = ObtenirAffectationsAnalytiquesMvtUI(Stocks.Enumerations.TypeMouvementStockAppro.Consomme, ligneMvtUI, axeRecherche);
        if (analytique != null && analytique.ListeAffectations != null)
        {
          analytique.ListeAffectations.Clear();
        }
        analytique = ObtenirAffectationsAnalytiquesMvtUI(Stocks.Enumerations.TypeMouvementStockAppro.EnMagasin, ligneMvtUI, axeRecherche);
        if (analytique != null && analytique.ListeAffectations != null)
        {
          analytique.ListeAffectations.Clear();
        }
        analytique = ObtenirAffectationsAnalytiquesMvtUI(Stocks.Enumerations.TypeMouvementStockAppro.EnCours, ligneMvtUI, axeRecherche);
        if (analytique != null && analytique.ListeAffectations != null)
        {
          analytique.ListeAffectations.Clear();
        }
      }
    }
  }
}
