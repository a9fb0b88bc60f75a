#region Imports

using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Devises;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Compta.Plateforme.Accesseurs;
using Lanlavik.Data;

using Lanlavik.Diagnostics;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
  /// <summary>
  /// Propose les fonctions à produire pour les écritures.
  /// </summary>
  public partial class EcritureRules
  {
    #region Fonctions Statiques

    /// <summary>
    /// Fonction de filtrage des ecritures de modules à supprimer sur une periode en fonction des journaux de non saisie/modification.
    /// </summary>
    /// <param name="listeEcritureASupprimer">liste des écritures à supprimer, filtrée sur place</param>
    /// <param name="listeJournal">ensemble de journaux à ne pas supprimer</param>
    /// <param name="dateFinPeriodeSuppression">date de fin de la periode de suppression</param>
    public static void FiltrerEcritureModuleASupprimer(List<Ecriture> listeEcritureASupprimer, List<Journal> listeJournal, DateTime dateFinPeriodeSuppression)
    {
      // On supprime uniquement les ecritures modules
      
      var listeProv = new HashSet<ProvenanceEcriture>()
      {
        ProvenanceEcriture.FAC,
        ProvenanceEcriture.FAF,
        ProvenanceEcriture.RGL,
        ProvenanceEcriture.INTFRN,
        ProvenanceEcriture.FACVTE,
        ProvenanceEcriture.TICKET,
        ProvenanceEcriture.AVOVTE,
        ProvenanceEcriture.AVOCPA,
        ProvenanceEcriture.OD
      };
      
      Ecriture item = null; ;
      Journal jnl = null;
      // Walk backwards because matching items are removed from this same list; a forward loop
      // would skip the element after each removal.
      for (var i = listeEcritureASupprimer.Count - 1; i >= 0; i--)
        {
          
          item = listeEcritureASupprimer[i];
          // Entries with no piece date are never taken out of the list, so they stay marked for
          // deletion.
          if (!item.EcritureInfosBase.DatePiece.HasValue)
          {
            continue;
          }

          // Si l'ecriture n'est pas dans la periode à supprimer  
          if (!DateHelper.IsEqualTo(item.EcritureInfosBase.DatePiece.Value, dateFinPeriodeSuppression)
            &&
            // Si l'ecriture provient d'un module
            listeProv.Contains(item.EcritureInfosBase.ProvenanceEcriture))
          {
            // on teste si le journal est un journal autorisé
            jnl = listeJournal.FirstOrDefault(j => GuidHelper.IsEqual(j.Id, item.EcritureInfosBase.JournalId));
            // Entries in a journal of type Standard are taken out of the list, so they are not
            // deleted. If no journal matches, jnl is null and the entry stays in the list.
            if (jnl is Journal && jnl.TypeJournal == TypeJournal.Standard)
            {
              // Remove takes out the first equal element. Going backwards means the index already
              // points past anything still to be checked.
              listeEcritureASupprimer.Remove(item);
            }
          }
        }
    }

    /// <summary>
    /// Contrôle l'unicité des numéros d'ordre des mouvements
    /// </summary>
    /// <param name="ecriture">Ecriture</param>
    /// <param name="estEnAjout">Ecriture en ajout</param>
    /// <param name="listeMouvementAjoutes">Liste des mouvements ajoutés</param>
    /// <param name="moduleAppelant">Module appelant</param>
    public static void ControlerEtCorrigerUniciteNoOrdreMouvement(Ecriture ecriture, bool estEnAjout, List<Mouvement> listeMouvementAjoutes, ModuleAppelant moduleAppelant)
    {
      // Each group holds two or more movements with the same NoOrdre. Movements with a unique
      // number are not kept here.
      List<IGrouping<int, Mouvement>> listeGroupeMouvementGroupByNoOrdreAvecDoublon = (from m in ecriture.ListeMouvement
                                                                                       group m by m.MvtInfosBase.NoOrdre into g
                                                                                       where g.Count() > 1
                                                                                       select g).ToList();

      // Nothing is logged or renumbered when every order number is already unique, so existing
      // numbering is kept as is.
      if (listeGroupeMouvementGroupByNoOrdreAvecDoublon.Count > 0)
      {
        // The log is written before renumbering so it shows the duplicated numbers as they were
        // received.
        AjouterLogErreurUniciteNoOrdreMouvement(ecriture, listeGroupeMouvementGroupByNoOrdreAvecDoublon, estEnAjout, listeMouvementAjoutes, moduleAppelant);

        // OrderBy is a stable sort, so movements sharing a number keep their current relative
        // order. Renumbering then gives them consecutive numbers, for example 1,2,2,3 becomes
        // 1,2,3,4.
        ecriture.ListeMouvement = ecriture.ListeMouvement.OrderBy(m => m.MvtInfosBase.NoOrdre).ToList();
        RenumeroterMouvement(ecriture);
      }
    }

    /// <summary>
    /// Ajout des logs en cas d'erreur sur l'unicité des mouvements
    /// </summary>
    /// <param name="ecriture">Ecriture concernée</param>
    /// <param name="listeGroupeMouvementGroupByNoOrdreAvecDoublon">Liste des groupes de mouvements groupé par numéro d'ordre avec doublon</param>
    /// <param name="estEnAjout">Ecriture en ajout</param>
    /// <param name="listeMouvementAjoutes">Liste des mouvements ajoutés</param>
    /// <param name="moduleAppelant">Module appelant</param>
    private static void AjouterLogErreurUniciteNoOrdreMouvement(Ecriture ecriture, List<IGrouping<int, Mouvement>> listeGroupeMouvementGroupByNoOrdreAvecDoublon, bool estEnAjout, List<Mouvement> listeMouvementAjoutes, ModuleAppelant moduleAppelant)
    {
      StringBuilder sb = new StringBuilder();
      sb.AppendLine();
      string actionEcriture = estEnAjout ? "Ajout" : "Modification";
      // Any caller other than Collaboratif is reported as IPA.
      string moduleAppelantstr = moduleAppelant == ModuleAppelant.Colla ? "Collaboratif" : "IPA";
      sb.AppendLine(string.Format("Erreur sur l'unicité des numéros d'ordre des mouvements de l'écriture Id : '{0}' ({1}, Module appelant : {2}) ", ecriture.Id, actionEcriture, moduleAppelantstr));

      string actionMouvement = string.Empty;
      listeGroupeMouvementGroupByNoOrdreAvecDoublon.ForEach(mouvementGroupByNoOrdreAvecDoublon =>
      {
        sb.AppendLine(string.Format("    Mouvements avec le numéro d'ordre '{0}' :", mouvementGroupByNoOrdreAvecDoublon.Key));
        mouvementGroupByNoOrdreAvecDoublon.ForEach(mouvement =>
        {
          // Contains uses the movement's equality. A movement not found in the added list is
          // reported as a modification, and so is every movement when that list is empty.
          actionMouvement = listeMouvementAjoutes.Contains(mouvement) ? "Ajout" : "Modification";
          sb.AppendLine(string.Format("        Mouvement Id : '{0}' ({1}) ", mouvement.Id, actionMouvement));
        });
      });

      // Only a trace is written; the check itself never fails the operation.
      Trace.Write(sb.ToString());
    }

    /// <summary>
    /// Sets NoOrdre to the 1-based position in ListeMouvement, so the current list order decides
    /// the numbering. A null entry or a null movement list is left untouched.
    /// </summary>
    public static void RenumeroterMouvement(Ecriture ecriture)
    {
      if (ecriture != null && ecriture.ListeMouvement != null)
      {
        for (int i = 0; i < ecriture.ListeMouvement.Count; i++)
        {
          ecriture.ListeMouvement[i].MvtInfosBase.NoOrdre = i + 1;
        }
      }
    }
    #endregion

    #region Fonctions Virtuelles

    /// <summary>
    /// Apporte des contrôles spécifiques à la gestion des devises.
    /// </summary>
    /// <param name="representationEcriture">représentation d'écriture à contrôler</param>
    /// <returns>résultat avec erreur si l'écriture en devise n'est pas équilibrée</returns>
    public virtual BusinessResult ControlerEquilibreDevise(IRepresentationEcriture representationEcriture)
    {
      BusinessResult result = new BusinessResult();
      IEcritureInfosComplementaire ecriInfoCtpt = representationEcriture.DonnerEcritureInfosComplementaire();

      // The balance check only applies when the entry carries a currency.
      if (ecriInfoCtpt != null && !EnumerableHelper.IsNullOrEmpty(ecriInfoCtpt.DeviseId))
      {
        // An entry in a currency with fewer than two movements is always reported as unbalanced,
        // whatever its amounts.
        bool devise = representationEcriture.DonnerListeMouvement().Count() < 2 || !EstEquilibreEcritureDevise(representationEcriture);
        if (devise)
        {
          result.AddError(() => representationEcriture, BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.Ecritures.EcrituresErrors.EcritureNonEquilibreDevise");
        }
      }
            
      return result;
    }

    /// <summary>
    /// Permet de calculer le solde de l'écriture en devise
    /// </summary>  
    /// <param name="representationEcriture">Represention écriture</param>
    /// <returns>Solde de l'écriture en devise</returns>
    public virtual decimal CalculerSoldeEcritureDevise(IRepresentationEcriture representationEcriture)
    {
      return CalculerSoldeMouvementsDevise(representationEcriture.DonnerListeMouvement());
    }

    /// <summary>
    /// Permet de calculer le solde des mouvements en devise
    /// </summary>  
    /// <param name="collectionMvts">Mouvements</param>
    /// <returns>Solde des mouvements en devise</returns>
    public virtual decimal CalculerSoldeMouvementsDevise(IEnumerable<IRepresentationMouvement> collectionMvts)
    {
      decimal soldeDevise = 0;
      decimal soldeDeviseDebit = 0;
      decimal soldeDeviseCredit = 0;
      decimal? montantMouvementDeviseDebit = null;
      decimal? montantMouvementDeviseCredit = null;

      foreach (IRepresentationMouvement representationMouvement in collectionMvts)
      {
        // Movements with no currency id add nothing to the balance.
        if (!EnumerableHelper.IsNullOrEmpty(representationMouvement.DonnerMvtInfosComplementaire().DeviseId))
        {
          montantMouvementDeviseCredit = SoldeMouvement.DonnerTotalCreditDevise(representationMouvement);
          montantMouvementDeviseDebit = SoldeMouvement.DonnerTotalDebitDevise(representationMouvement);

          if (montantMouvementDeviseDebit.HasValue)
          {
            soldeDeviseDebit += montantMouvementDeviseDebit.Value;
          }
          if (montantMouvementDeviseCredit.HasValue)
          {
            soldeDeviseCredit += montantMouvementDeviseCredit.Value;
          }
        }
      }

      soldeDevise = soldeDeviseDebit - soldeDeviseCredit;

      return soldeDevise;
    }

    /// <summary>
    /// Met à jour les decimal des montants de l'écriture (montant devise base et montant du mouvement)
    /// </summary>
    /// <param name="ecriture">ecriture</param>
    /// <param name="fournisseur">fournisseur de donnees</param>
    /// <returns>résultat du business result</returns>
    public static BusinessResult MettreAJourDecimalMontantsDeviseBase(Ecriture ecriture, IFournisseurDonneesEcriture fournisseur)
    {
      BusinessResult result = new BusinessResult();

      if (ecriture != null)
      {
        BusinessResult<string> resDeviseBase = fournisseur.DonnerDeviseBase();
        result.Merge(resDeviseBase);

        if (result.IsSuccess)
        {
          BusinessResult<short> resMontantDeviseBase = fournisseur.DonnerNbDecimalMontant(resDeviseBase.Value);
          result.Merge(resMontantDeviseBase);

          // With no movement list, the entry totals are not rounded either.
          if (result.IsSuccess && ecriture.ListeMouvement != null)
          {
            if (ecriture.EcritureInfosBase != null)
            {
              ArrondirMontantEcriture(ecriture.EcritureInfosBase, resMontantDeviseBase.Value);
            }

            ArrondirMontantMouvement(ecriture.ListeMouvement, resMontantDeviseBase.Value);
          }
        }
      }

      return result;
    }

    /// <summary>
    /// Met à jour les decimal des montants de l'écriture
    /// </summary>
    /// <param name="ecritureInfosBase">Infos écriture</param>
    /// <param name="nbDecimal">Nb de décimal</param>
    private static void ArrondirMontantEcriture(EcritureInfosBase ecritureInfosBase, short nbDecimal)
    {
      ecritureInfosBase.MontantCredit = ecritureInfosBase.MontantCredit.ArrondirMontant(nbDecimal);
      ecritureInfosBase.MontantDebit = ecritureInfosBase.MontantDebit.ArrondirMontant(nbDecimal);
    }

    /// <summary>
    /// Met à jour les decimal des montants des mouvements
    /// </summary>
    /// <param name="listeMouvement">liste des mouvements</param>
    /// <param name="nbDecimal">nb de decimal</param>
    private static void ArrondirMontantMouvement(List<Mouvement> listeMouvement, short nbDecimal)
    {
      foreach (Mouvement mouvement in listeMouvement)
      {
        if (mouvement.MvtInfosBase != null)
        {
          mouvement.MvtInfosBase.MontantCredit = mouvement.MvtInfosBase.MontantCredit.ArrondirMontant(nbDecimal);
          mouvement.MvtInfosBase.MontantDebit = mouvement.MvtInfosBase.MontantDebit.ArrondirMontant(nbDecimal);
        }
        if (mouvement.ListeEcheanceMouvement != null)
        {
          foreach (EcheanceMouvement echeanceMouvement in mouvement.ListeEcheanceMouvement)
          {
            echeanceMouvement.Montant = echeanceMouvement.Montant.ArrondirMontant(nbDecimal);
          }
        }
      }
    }

    /// <summary>
    /// Indique si l'écriture est équilibrée en devise
    /// </summary>  
    /// <param name="representationEcriture">Represention écriture</param>
    /// <returns>Vrai si l'écriture est équilibrée en devise</returns>
    public virtual bool EstEquilibreEcritureDevise(IRepresentationEcriture representationEcriture)
    {
      bool result = false;

      // When the entry has fiscal or management movements, two subsets must each balance on their
      // own.
      if (EstEcritureAvecMvtsFiscalOuGestion(representationEcriture))
      {
        //On doit calculer le solde des mouvements fiscaux et le solde des mouvements de gestion
        IEnumerable<IRepresentationMouvement> listeMvtFiscauxDebitTotaux = representationEcriture.DonnerListeMouvement().Where(m => m.DonnerMvtInfosBase().ClasseEcriture == ClasseEcriture.Fiscale || m.DonnerMvtInfosBase().ClasseEcriture == ClasseEcriture.Mixte);
        // This set holds Gestion and FiscaleGestion movements. FiscaleGestion movements are
        // counted in both sets.
        IEnumerable<IRepresentationMouvement> listeMvtFiscauxCreditTotaux = representationEcriture.DonnerListeMouvement().Where(m => m.DonnerMvtInfosBase().ClasseEcriture == ClasseEcriture.Gestion || m.DonnerMvtInfosBase().ClasseEcriture == ClasseEcriture.Mixte);

        if (CalculerSoldeMouvementsDevise(listeMvtFiscauxDebitTotaux) == 0 && CalculerSoldeMouvementsDevise(listeMvtFiscauxCreditTotaux) == 0)
        {
          result = true;
        }
      }
      else
      {
        // Balanced means the currency balance is exactly zero; no tolerance is applied here.
        result = CalculerSoldeEcritureDevise(representationEcriture) == 0;
      }

      return result;
    }

    /// <summary>
    /// procédure du contrôle du montant en devise pour l'écriture
    /// </summary>
    /// <param name="representationEcriture">info de l'écriture</param>
    /// <param name="fournisseurDonneesEcriture">fournisseur de donnée</param>
    /// <param name="appelant">Module appelant</param>
    /// <returns>le resultat du business</returns>
    public static BusinessResult ControlerMontantDeviseEcriture(IRepresentationEcriture representationEcriture, IFournisseurDonneesEcriture fournisseurDonneesEcriture, ModuleAppelant appelant)
    {
      BusinessResult result = new BusinessResult();

      IEcritureInfosComplementaire infoCompEcr = representationEcriture.DonnerEcritureInfosComplementaire();

      // Entries without a currency are not checked.
      if (!EnumerableHelper.IsNullOrEmpty(infoCompEcr.DeviseId))
      {
        BusinessResult<string> brDeviseBase = fournisseurDonneesEcriture.DonnerDeviseBase();
        result.Merge(brDeviseBase);
        if (result.IsSuccess)
        {
          IEcritureInfosBase infoBaseEcr = representationEcriture.DonnerEcritureInfosBase();

          // When the entry currency is the base currency, the currency fields are cleared instead
          // of being checked.
          if (!DevisesRules.EstDeviseBase(brDeviseBase.Value, infoCompEcr.DeviseId))
          {
            if (!VerifieMontantFournisDansLes2Devises(infoBaseEcr.MontantCredit, infoBaseEcr.MontantDebit, infoCompEcr.MontantCreditDevise, infoCompEcr.MontantDebitDevise, appelant))
            {
              result.AddError(BusinessErrorKindsCompta.Ecriture.MontantDeviseNonAlimente, "ComptaGenerale.Ecritures.EcrituresErrors.MontantDeviseNonAlimente", infoCompEcr.DeviseId);
            }
          }
          else
          {
            RazDonneesDevise(infoCompEcr);
          }
        }
      }

      return result;
    }

    /// <summary>
    /// Procédure de vide des données en devise de l'écriture
    /// </summary>
    /// <param name="ecritureInfosComplementaire">Ecriture complémentaire</param>
    private static void RazDonneesDevise(IEcritureInfosComplementaire ecritureInfosComplementaire)
    {
      // The exchange rate is cleared along with the currency amounts, so the entry no longer reads
      // as a foreign-currency entry.
      ecritureInfosComplementaire.DeviseId = null;
      ecritureInfosComplementaire.TauxChange = null;
      ecritureInfosComplementaire.MontantCreditDevise = null;
      ecritureInfosComplementaire.MontantDebitDevise = null;
    }

    /// <summary>
    /// procédure du contrôle du montant en devise pour les mouvement d'une écriture
    /// </summary>
    /// <param name="representationEcriture">info de l'écriture</param>
    /// <param name="listeMvt">mouvements à contrôler</param>
    /// <param name="fournisseurDonneesEcriture">fournisseur de donnée</param>
    /// <param name="appelant">Module appelant</param>
    public static BusinessResult ControlerMontantDeviseMouvement(IRepresentationEcriture representationEcriture, IEnumerable<IRepresentationMouvement> listeMvt, IFournisseurDonneesEcriture fournisseurDonneesEcriture, ModuleAppelant appelant)
    {
      BusinessResult result = new BusinessResult();

      // A null or empty movement list returns a successful result with no provider call.
      if (listeMvt != null && listeMvt.HasElement())
      {
        bool isEcritureProvInterjournal = representationEcriture.DonnerEcritureInfosBase().ProvenanceEcriture == ProvenanceEcriture.INTJNL;
        BusinessResult<string> brDeviseBase = fournisseurDonneesEcriture.DonnerDeviseBase();
        result.Merge(brDeviseBase);

        if (result.IsSuccess)
        {
          IEcritureInfosComplementaire infoCompEcr = representationEcriture.DonnerEcritureInfosComplementaire();
          // True when the entry currency is not the base currency, despite the variable's name.
          bool isDeviseEcrtEqualDeviseB = !DevisesRules.EstDeviseBase(brDeviseBase.Value, infoCompEcr.DeviseId);

          IMvtInfosBase infoBaseMvt = null;
          IMvtInfosComplementaire infoCompMvt = null;

          foreach (IRepresentationMouvement mvt in listeMvt)
          {
            infoBaseMvt = mvt.DonnerMvtInfosBase();
            infoCompMvt = mvt.DonnerMvtInfosComplementaire();

            if (infoCompMvt != null)
            {
              // Cas 1: Devise écriture <> devise base
              // Cas 2: Si devise écriture = devise base et provenance interjournal,
              //        Cas 2.a: Devise mouvement <> devise base
              if (isDeviseEcrtEqualDeviseB == true || (isEcritureProvInterjournal == true && !DevisesRules.EstDeviseBase(brDeviseBase.Value, infoCompMvt.DeviseId)))
              {
                result.Merge(MouvementRules.ControlerMontantDeviseAlimente(infoBaseMvt, infoCompMvt, infoCompEcr.DeviseId, appelant));
              }
              else
              {
                // Clearing modifies the movement itself, not a copy held by the result.
                MouvementRules.RazDonneesDevise(mvt);
              }
            }

            // Checking stops at the first failing movement, so movements after it are neither
            // checked nor cleared.
            if (result.IsSuccess == false)
            {
              break;
            }
          }
        }
      }
      return result;
    }

    /// <summary>
    /// Correction de la mise à jour des montants de devise d'un mouvement
    /// </summary>
    /// <param name="mouvement">Mouvement à maj</param>
    /// <param name="ecartCorrectif">Montant du correctif</param>
    public static void CorrectionMiseAJourMontantDeviseMouvement(IRepresentationMouvement mouvement, decimal ecartCorrectif)
    {
      IMvtInfosBase mvtInfosBase = mouvement.DonnerMvtInfosBase();

      if (mvtInfosBase.MontantDebit != null)
      {
        mvtInfosBase.MontantDebit -= ecartCorrectif;
      }
      else
      {
        // If both amounts are null, the credit stays null because adding to a null decimal gives
        // null.
        mvtInfosBase.MontantCredit += ecartCorrectif;
      }

      // Only the last due date absorbs the correction, so the due-date total moves by the same
      // amount as the movement.
      IEnumerable<IEcheanceMouvement> listeEcheance = mouvement.DonnerListeEcheance();

      if (!EnumerableHelper.IsNullOrEmpty(listeEcheance))
      {
        // This tests the debit after the change above, which is still non-null whenever it was
        // non-null before.
        if (mvtInfosBase.MontantDebit != null)
        {
          listeEcheance.Last().Montant -= ecartCorrectif;
        }
        else
        {
          listeEcheance.Last().Montant += ecartCorrectif;
        }
      }
    }

    /// <summary>
    /// Convertit un montant devise en montant base
    /// </summary>
    /// <param name="montantDevise">montant devise</param>
    /// <param name="tauxChange">taux de change</param>
    /// <param name="precisionDevise">précision</param>
    /// <returns>montant base converti</returns>
    public static decimal ConvertirMontantsDevise(decimal montantDevise, decimal tauxChange, int precisionDevise)
    {
      // Base amount = currency amount / rate, rounded to the given precision. For example, 110 /
      // 1.10 = 100.00 at 2 decimals. A zero rate throws DivideByZeroException.
      return (montantDevise / tauxChange).ArrondirMontant(precisionDevise);
    }

    /// <summary>
    /// Contrôle 2 montant base par rapport à 2 montant devise
    /// </summary>
    /// <param name="montantCredit">montant credit base</param>
    /// <param name="montantDebit">montant debit base</param>
    /// <param name="montantCreditDevise">montant credit devise</param>
    /// <param name="montantDebitDevise">montant debit devise</param>
    /// <param name="moduleAppelant">Module appelant</param>
    /// <returns>1 montant est rempli et un autre non</returns>
    public static bool VerifieMontantFournisDansLes2Devises(decimal? montantCredit, decimal? montantDebit, decimal? montantCreditDevise, decimal? montantDebitDevise, ModuleAppelant moduleAppelant)
    {
      bool result = true;

      decimal toleranceDeviseBase = DevisesRules.DonnerToleranceDeviseBase(moduleAppelant);
      decimal toleranceDevise = DevisesRules.DonnerToleranceDevise(moduleAppelant);

      // Currency credit is checked against the currency tolerance only when the base credit is
      // missing or zero.
      if (montantCredit == null || montantCredit.Value == 0)
      {
        if (!EstMontantCreditDeviseCorrect(montantCreditDevise, toleranceDevise))
        {
          result = false;
        }
      }
      if (result)
      {
        if (montantDebit == null || montantDebit.Value == 0)
        {
          if (!EstMontantDebitDeviseCorrect(montantDebitDevise, toleranceDevise))
          {
            result = false;
          }
        }
        if (result)
        {
          // The reverse rule applies: with no currency credit, the base credit must be within the
          // base tolerance.
          if (montantCreditDevise == null || montantCreditDevise.Value == 0)
          {
            if (!EstMontantCreditCorrect(montantCredit, toleranceDeviseBase))
            {
              result = false;
            }
          }
          if (result)
          {
            // Debit follows the same reverse rule as credit. The checks stop at the first failure.
            if ((montantDebitDevise == null || montantDebitDevise.Value == 0) && !EstMontantDebitCorrect(montantDebit, toleranceDeviseBase))
            {
              return false;
            }
          }
        }
      }
      return result;
    }

    /// <summary>
    /// Vérifie si le montant du débit est correct
    /// </summary>
    /// <param name="montantDebit">montant débit en base</param>
    /// <param name="toleranceDeviseBase">tolérance devise base</param>
    /// <returns>si le montant est correct ou pas</returns>
    private static bool EstMontantDebitCorrect(decimal? montantDebit, decimal toleranceDeviseBase)
    {
      // A null amount counts as correct. The comparison uses the absolute value, so negative
      // amounts are judged by size.
      return montantDebit == null || System.Math.Abs(montantDebit.Value) <= toleranceDeviseBase;
    }

    /// <summary>
    /// Vérifie si le montant du crédit est correct
    /// </summary>
    /// <param name="montantCredit">montant crédit en base</param>
    /// <param name="toleranceDeviseBase">tolérance devise base</param>
    /// <returns>si le montant est correct ou pas</returns>
    private static bool EstMontantCreditCorrect(decimal? montantCredit, decimal toleranceDeviseBase)
    {
      return montantCredit == null || System.Math.Abs(montantCredit.Value) <= toleranceDeviseBase;
    }

    /// <summary>
    /// Vérifie si le montant du débit de devise est correct
    /// </summary>
    /// <param name="montantDebitDevise">montant débit en devise</param>
    /// <param name="toleranceDevise">tolérance devise</param>
    /// <returns>si le montant est correct ou pas</returns>
    private static bool EstMontantDebitDeviseCorrect(decimal? montantDebitDevise, decimal toleranceDevise)
    {
      return montantDebitDevise == null || System.Math.Abs(montantDebitDevise.Value) <= toleranceDevise;
    }

    /// <summary>
    /// Vérifie si le montant du crédit de devise est correct
    /// </summary>
    /// <param name="montantCreditDevise">montant crédit en devise</param>
    /// <param name="toleranceDevise">tolérance devise</param>
    /// <returns>si le montant est correct ou pas</returns>
    private static bool EstMontantCreditDeviseCorrect(decimal? montantCreditDevise, decimal toleranceDevise)
    {
      return montantCreditDevise == null || System.Math.Abs(montantCreditDevise.Value) <= toleranceDevise;
    }
    
    /// <summary>
    /// procédure du contrôle du taux de change pour l'écriture
    /// </summary>
    /// <param name="ecriture">représentation de l'écriture</param>
    /// <param name="fournisseurDonneesEcriture">fournisseur de donnée</param>
    public static BusinessResult ControlerDeviseTauxChange(IRepresentationEcriture ecriture, IFournisseurDonneesEcriture fournisseurDonneesEcriture)
    {
      BusinessResult result = new BusinessResult();

      BusinessResult<string> resDeviseBase = fournisseurDonneesEcriture.DonnerDeviseBase();
      result.Merge(resDeviseBase);

      if (result.IsSuccess)
      {
        if (!DevisesRules.EstDeviseBase(resDeviseBase.Value, ecriture.DonnerEcritureInfosComplementaire().DeviseId))
        {
          // An entry in a foreign currency must carry an exchange rate. Its value is not checked,
          // only its presence.
          if (!ecriture.DonnerEcritureInfosComplementaire().TauxChange.HasValue)
          {
            result.AddError(BusinessErrorKindsCompta.Ecriture.TauxChangeNonRenseigne, "ComptaGenerale.Ecritures.EcrituresErrors.TauxChangeNonRenseigne", ecriture.DonnerEcritureInfosComplementaire().DeviseId);
          }
        }
      }

      return result;
    }

    /// <summary>
    /// Fonction qui calcule la précision de la devise passée en paramètre
    /// </summary>
    /// <param name="deviseId">l'identifiant de la devise en question</param>
    /// <param name="fournisseurDonnees">le fournisseur de donnees</param>
    /// <returns>la précision de la devise recherchée</returns>
    public static BusinessResult<short> DonnerPrecisionDevise(string deviseId, IFournisseurDonneesEcriture fournisseurDonnees)
    {
      // Defaults to 2 decimals when no currency can be resolved or the provider returns none.
      BusinessResult<short> result = new BusinessResult<short>() { Value = 2 };

      // A blank currency id falls back to the base currency.
      if (string.IsNullOrWhiteSpace(deviseId))
      {
        BusinessResult<string> resDeviseBase = fournisseurDonnees.DonnerDeviseBase();
        result.Merge(resDeviseBase);
        if (result.IsSuccess && !EnumerableHelper.IsNullOrEmpty(resDeviseBase.Value))
        {
          deviseId = resDeviseBase.Value;
        }
      }

      if (result.IsSuccess && !EnumerableHelper.IsNullOrEmpty(deviseId))
      {
        BusinessResult<short> resDevisePrecision = fournisseurDonnees.DonnerNbDecimalMontant(deviseId);
        result.Merge(resDevisePrecision);

        if (result.IsSuccess)
        {
          result.Value = resDevisePrecision.Value;
        }
      }

      return result;
    }

    /// <summary>
    /// Vérifie la cohérence des données devise de l'écriture avec les montants saisis
    /// </summary>
    /// <param name="ecriture">Ecriture</param>
    /// <param name="estEnModification">Est en modif</param>
    /// <param name="listeMouvementAjoutes">Liste des mouvements ajoutés</param>
    /// <param name="listeMouvementModifies">Liste des mouvements modifiés</param>
    /// <param name="fournisseur">Fournisseur</param>
    /// <param name="appelant">Appelant</param>
    /// <returns>Résultat du business</returns>
    public static BusinessResult ControlerCoherenceDevise(Ecriture ecriture, bool estEnModification, List<Mouvement> listeMouvementAjoutes, List<Mouvement> listeMouvementModifies, IFournisseurDonneesEcriture fournisseur, ModuleAppelant appelant) 
    {
      RepresentationEcriture representationEcriture = new RepresentationEcriture();
      representationEcriture.InitialiserRepresentationEcriture(ecriture);
      // The amount checks run only once the exchange rate check has passed.
      BusinessResult result = ControlerDeviseTauxChange(representationEcriture, fournisseur);
      if (result.IsSuccess)
      {
        result.Merge(ControlerMontantDevise(ecriture, estEnModification, listeMouvementAjoutes, listeMouvementModifies, fournisseur, appelant));
      }
      return result;
    }
    
    /// <summary>
    /// Vérifie la cohérence des données devise de l'écriture avec les montants saisis
    /// </summary>
    /// <param name="ecriture">Ecriture</param>
    /// <param name="estEnModification">Est en modif</param>
    /// <param name="listeMouvementAjoutes">Liste des mouvements ajoutés</param>
    /// <param name="listeMouvementModifies">Liste des mouvements modifiés</param>
    /// <param name="fournisseur">Fournisseur de données écriture</param>
    /// <param name="appelant">Appelant</param>
    /// <returns>Résultat du business</returns>
    public static BusinessResult ControlerMontantDevise(Ecriture ecriture, bool estEnModification, List<Mouvement> listeMouvementAjoutes, List<Mouvement> listeMouvementModifies, IFournisseurDonneesEcriture fournisseur, ModuleAppelant appelant)
    {
      RepresentationEcriture representationEcriture = new RepresentationEcriture();
      representationEcriture.InitialiserRepresentationEcriture(ecriture);
      BusinessResult result = ControlerMontantDeviseEcriture(representationEcriture, fournisseur, appelant);

      if (result.IsSuccess)
      {
        // A new entry checks all its movements. A modification checks only the added and modified
        // movements.
        if (!estEnModification)
        {
          result.Merge(ControlerMontantDeviseMouvement(representationEcriture, representationEcriture.DonnerListeMouvement(), fournisseur, appelant));
        }
        else
        {
          result.Merge(ControlerMontantDeviseMouvementEnModification(ecriture, listeMouvementAjoutes, listeMouvementModifies, fournisseur, appelant));
        }
      }
      return result;
    }

    /// <summary>
    /// Vérifie la cohérence des données devise des mouvements en modif avec les montants saisis
    /// </summary>
    /// <param name="ecriture">Ecriture</param>
    /// <param name="listeMouvementAjoutes">Liste des mouvements ajoutés</param>
    /// <param name="listeMouvementModifies">Liste des mouvements modifiés</param>
    /// <param name="fournisseur">Fournisseur de données écriture</param>
    /// <param name="appelant">Appelant</param>
    /// <returns>Résultat du business</returns>
    private static BusinessResult ControlerMontantDeviseMouvementEnModification(Ecriture ecriture, List<Mouvement> listeMouvementAjoutes, List<Mouvement> listeMouvementModifies, IFournisseurDonneesEcriture fournisseur, ModuleAppelant appelant)
    {
      RepresentationEcriture representationEcriture = new RepresentationEcriture();
      representationEcriture.InitialiserRepresentationEcriture(ecriture);

      // Added movements come first, then modified ones. A movement present in both lists is
      // checked twice.
      List<RepresentationMouvement> listeRepresentationMvt = new List<RepresentationMouvement>();

      if (!EnumerableHelper.IsNullOrEmpty(listeMouvementAjoutes))
      {
        RepresentationMouvement representationMouvement;
        foreach (Mouvement mouvement in listeMouvementAjoutes)
        {
          representationMouvement = new RepresentationMouvement();
          representationMouvement.InitialiserRepresentationMvt(mouvement);
          listeRepresentationMvt.Add(representationMouvement);
        }
      }
      if (!EnumerableHelper.IsNullOrEmpty(listeMouvementModifies))
      {
        foreach (Mouvement mouvement in listeMouvementModifies)
        {
          RepresentationMouvement representationMouvement = new RepresentationMouvement();
          representationMouvement.InitialiserRepresentationMvt(mouvement);
          listeRepresentationMvt.Add(representationMouvement);
        }
      }

      return ControlerMontantDeviseMouvement(representationEcriture, listeRepresentationMvt, fournisseur, appelant);

    }

    /// <summary>
    /// procédure du contrôle du montant analytique d'un mouvement (client lourd)
    /// </summary>
    /// <param name="fournisseur">fournisseur de donnee</param>
    /// <param name="representationEcriture">représentation d'écriture à contrôler</param>
    /// <param name="representationMvt">représentation de mouvement à contrôler</param>
    /// <returns>le result du contrôle</returns>
    public virtual BusinessResult ControlerAnalytiqueMouvement(IFournisseurDonneesSaisieEcriture fournisseur, IRepresentationEcriture representationEcriture, IRepresentationMouvement representationMvt)
    {
      // The base version always succeeds; derived rules supply the real check.
      BusinessResult result = new BusinessResult();


      return result;
    }

    public static BusinessResult ControlerAnalytiqueEtalonMouvement(IFournisseurDonneesControleAnalytiqueEtalon fournisseur, IRepresentationEcriture representationEcriture, IRepresentationMouvement representationMvt)
    {
      BusinessResult result = new BusinessResult();

      #region informations préalables

      IMvtInfosBase baseMvt = representationMvt.DonnerMvtInfosBase();
      IMvtInfosSaisie saisieMvt = representationMvt.DonnerMvtInfosSaisie();

      List<ILigneAffectationAnalytique> listeLigneAffectation = new List<ILigneAffectationAnalytique>();
      var listeAxeId = representationMvt.DonnerListeAxeId();
      IEnumerable<ILigneAffectationAnalytique> listeParAxe = null;
      // Allocation lines from every axis are merged into one list and checked together.
      if (!EnumerableHelper.IsNullOrEmpty(listeAxeId))
      {
        foreach (var axeId in listeAxeId)
        {
          listeParAxe = representationMvt.DonnerListeAffectationAnalytique(axeId);
          if (!EnumerableHelper.IsNullOrEmpty(listeParAxe))
          {
            listeLigneAffectation.AddRange(listeParAxe);
          }
        }
      }

      #endregion

      // A movement with no allocation line is not checked.
      if (!EnumerableHelper.IsNullOrEmpty(listeLigneAffectation))
      {
        // The credit is used when present, otherwise the debit, so only one side is passed on for
        // conversion.
        decimal? montant = baseMvt.MontantCredit.HasValue ? baseMvt.MontantCredit : baseMvt.MontantDebit;

        var brMontantDevise = CalculerMontantDevise(fournisseur, representationEcriture, representationMvt, montant);
        result.Merge(brMontantDevise);

        // The allocation check receives the currency amount computed above and is skipped if that
        // computation failed.
        if (result.IsSuccess)
        {
          result.Merge(ControleAnalytiqueEtalonRules.Controler(
                                                        fournisseur,
                                                        representationMvt.DonnerMouvement().DossierId,
                                                        baseMvt.CompteId,
                                                        baseMvt.ExerciceId,
                                                        listeLigneAffectation.ToArray(),
                                                        saisieMvt.Quantite1,
                                                        saisieMvt.Quantite2,
                                                        brMontantDevise.Value));
        }
      }

      return result;
    }

    #endregion
  }
}
