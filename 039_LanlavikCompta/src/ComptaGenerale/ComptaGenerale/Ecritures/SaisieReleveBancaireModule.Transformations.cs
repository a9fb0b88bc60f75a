/*
 * Converts bank-statement entries and their movements between the screen classes (EcritureUI,
 * MouvementUI) and the encapsulated representation interfaces, and keeps the bank balance in line
 * with save and cancel. Each conversion reads or writes fields through the representation's
 * Donner… accessors, one interface per group (base, entry, VAT, complementary, bank statement, VAT
 * amounts). A field must be mapped in both directions to survive a round trip.
 * TransformerRepresentationEcritureEnEcritureUI hands each of its movements to
 * TransformerRepresentationMouvementEnMouvementUI, and missing bank-statement, recognition or VAT
 * amount parts are replaced with new default objects. Saving records the bank balance and its
 * type, and cancelling restores them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Documents;
using System.Runtime.InteropServices;

using Microsoft.Win32;

using Microsoft.Windows.Controls;

using Lanlavik;
using Lanlavik.CFGIP.General.Tiers;

using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Strategies;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data.Internal;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;

using Lanlavik.CFGIP.General.Contracts;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
  /// <summary>
  /// Cette classe gère les fonctionnalités d'une saisie d'un relevé de compte bancaire
  /// </summary>
  public partial class SaisieReleveBancaireModule : ReleveBancaireModuleBase, IFournisseurDonneesExercice
  {
    #region Variables
    #region Variables privées

    #endregion
    #region Variables protégées

    #endregion
    #region Variables publiques

    #endregion
    #endregion

    #region Propriétés

    #region Propriétés publiques

    #endregion
    #region Propriétés protégées

    #endregion
    #region Propriétés privées

    #endregion
    #endregion

    #region Méthodes

    #region Méthodes publiques

    /// <summary>
    /// Methode permettant de transformer d'un mouvement de type view en une classe de type appliquant l'encapsulation
    /// </summary>
    /// <param name="mouvement">Mouvement a transformer</param>
    /// <returns>Mouvement encapsulé</returns>
    public static IRepresentationMouvement TransformerMouvementUIEnRepresentationMouvement(MouvementUI mouvement)
    {
      // The representation is initialised from the screen movement first; the assignments below
      // then push each scalar value through the interface that declares it.
      RepresentationMvtUI represenationMouvement = new RepresentationMvtUI();

      // A movement with no recognition flags gets an empty set before initialisation. The caller's
      // movement is changed in place, and InfosReleveBancaire itself must already be set,
      // otherwise this test throws a NullReferenceException.
      if (mouvement.InfosReleveBancaire.ElementsReconnus == null)
      {
        mouvement.InfosReleveBancaire.ElementsReconnus = new MvtUiInfosReconnaissanceReleveBancaire();
      }

      represenationMouvement.InitialiserRepresentationMvt(mouvement);

      // The part accessors below are read once and kept in locals, so every assignment goes
      // through the same seven part objects.
      IRepresentationMouvement result = represenationMouvement as IRepresentationMouvement;
      IMouvement mvt = result.DonnerMouvement();

      IMvtInfosBase mvtInfosBase = result.DonnerMvtInfosBase();

      IMvtInfosSaisie mvtInfosSaisie = result.DonnerMvtInfosSaisie();

      IMvtInfosTVA mvtInfosTVA = result.DonnerMvtInfosTVA();

      IMvtInfosComplementaire mvtInfosComplementaire = result.DonnerMvtInfosComplementaire();

      IMvtInfosReleveBancaire mvtInfosReleveBancaire = result.DonnerMvtInfosReleveBancaire();

      IMvtInfosTVAMontant mvtInfosTVAMontant = result.DonnerMvtInfosTVAMontant();

      // Values are copied one at a time with no conversion. A property added to MouvementUI is
      // lost on the way in unless it is also assigned here.
      mvtInfosBase.ClasseEcriture = mouvement.ClasseEcriture;
      mvtInfosSaisie.Date1 = mouvement.Date1;
      mvtInfosSaisie.CodeProduit = mouvement.CodeProduit;
      mvtInfosBase.CompteId = mouvement.CompteId;
      mvtInfosSaisie.Date2 = mouvement.Date2;
      mvtInfosTVA.DateDeclTVA = mouvement.DateDeclTVA;
      mvtInfosComplementaire.EstVerrouille = mouvement.EstVerrouille;
      mvtInfosTVA.TauxTVA = mouvement.TauxTVA;
      mvtInfosTVA.TVAId = mouvement.TVAId;
      mvtInfosComplementaire.DateOrigine = mouvement.DateOrigine;
      mvtInfosBase.DatePiece = mouvement.DatePiece;
      mvtInfosComplementaire.DeviseId = mouvement.DeviseId;
      // DossierId and Id belong to the core movement interface rather than to one of the info
      // groups.
      mvt.DossierId = mouvement.DossierId;
      mvtInfosBase.EcritureId = mouvement.EcritureId;
      mvtInfosTVA.EstIgnoreEncais = mouvement.EstIgnoreEncais;
      mvtInfosComplementaire.EstModifiable = mouvement.EstModifiable;
      mvtInfosBase.ExerciceId = mouvement.ExerciceId;
      mvt.Id = mouvement.Id;
      // Two different HT amounts exist. The bank-statement HT and VAT amounts go to the
      // bank-statement part, while the movement's own MontantHT goes to the VAT part further down.
      mvtInfosReleveBancaire.MontantHT = mouvement.InfosReleveBancaire.MontantHT;
      mvtInfosReleveBancaire.MontantTVA = mouvement.InfosReleveBancaire.MontantTVA;
      mvtInfosSaisie.Libelle = mouvement.Libelle;
      mvtInfosBase.MontantCredit = mouvement.MontantCredit;
      mvtInfosComplementaire.MontantCreditDevise = mouvement.MontantCreditDevise;
      mvtInfosBase.MontantDebit = mouvement.MontantDebit;
      mvtInfosComplementaire.MontantDebitDevise = mouvement.MontantDebitDevise;
      mvtInfosTVA.MontantHT = mouvement.MontantHT;
      mvtInfosComplementaire.TauxChange = mouvement.TauxChange;
      mvtInfosBase.NoOrdre = mouvement.NoOrdre;
      mvtInfosBase.NoPiece = mouvement.NoPiece;
      mvtInfosSaisie.Numero = mouvement.Numero;
      mvtInfosBase.PeriodeId = mouvement.PeriodeId;
      mvtInfosTVA.ProvenanceMouvement = mouvement.ProvenanceMouvement;
      mvtInfosSaisie.QualifiantMouvement = mouvement.QualifiantMouvement;
      mvtInfosSaisie.Quantite1 = mouvement.Quantite1;
      mvtInfosSaisie.Quantite2 = mouvement.Quantite2;
      mvtInfosSaisie.Quantite3 = mouvement.Quantite3;
      mvtInfosSaisie.Quantite4 = mouvement.Quantite4;
      mvtInfosSaisie.Quantite5 = mouvement.Quantite5;
      mvtInfosTVA.TauxProrata = mouvement.TauxProrata;
      mvtInfosTVA.TypeMouvementTVA = mouvement.TypeMouvementTVA;
      // The VAT credit and debit amounts live in a separate VAT amount part, which the reverse
      // conversion replaces with a default when it is missing.
      mvtInfosTVAMontant.MontantTVACredit = mouvement.MontantTVACredit;
      mvtInfosTVAMontant.MontantTVADebit = mouvement.MontantTVADebit;

      // The representation holds the screen movement itself, so its analytic allocations and due
      // dates are already there: recreating its lists here would empty them.

      return result;
    }

    /// <summary>
    /// Methode permettant de transformer d'une classe de type appliquant l'encapsulation en une écriture view
    /// </summary>
    /// <param name="repEcriture">Ecriture a transformer</param>
    /// <returns>Ecriture de type view</returns>
    public static EcritureUI TransformerRepresentationEcritureEnEcritureUI(IRepresentationEcriture repEcriture)
    {
      // Each property calls its Donner… accessor again, and none of these parts is null-checked,
      // so the base, entry, complementary and comment parts must all exist. ListeMouvement starts
      // empty and is filled below.
      EcritureUI result = new EcritureUI()
      {
        CollaCreation = repEcriture.DonnerEcritureInfosComplementaire().CollaCreation,
        Commentaire = repEcriture.EcritureCommentaire().Commentaire,
        DateCreation = repEcriture.DonnerEcritureInfosComplementaire().DateCreation,
        DateDerniereModif = repEcriture.DonnerEcritureInfosComplementaire().DateDerniereModif,
        DateFacture = repEcriture.DonnerEcritureInfosSaisie().DateFacture,
        DatePiece = repEcriture.DonnerEcritureInfosBase().DatePiece,
        DateValidation = repEcriture.DonnerEcritureInfosComplementaire().DateValidation,
        DeviseId = repEcriture.DonnerEcritureInfosComplementaire().DeviseId,
        DossierId = repEcriture.DonnerEcriture().DossierId,
        EstDansDeclTVA = repEcriture.DonnerEcritureInfosComplementaire().EstDansDeclTVA,
        MontantCreditDevise = repEcriture.DonnerEcritureInfosComplementaire().MontantCreditDevise,
        MontantDebit = repEcriture.DonnerEcritureInfosBase().MontantDebit,
        MontantDebitDevise = repEcriture.DonnerEcritureInfosComplementaire().MontantDebitDevise,
        TypeDocument = repEcriture.DonnerEcritureInfosSaisie().TypeDocument,
        CompteContrepartieId = repEcriture.DonnerEcritureInfosBase().CompteContrepartieId,
        EstExporte = repEcriture.DonnerEcritureInfosComplementaire().EstExporte,
        EstModifiable = repEcriture.DonnerEcritureInfosComplementaire().EstModifiable,
        EstSaisieLibLibre = repEcriture.DonnerEcritureInfosSaisie().EstSaisieLibLibre,
        EstValide = repEcriture.DonnerEcritureInfosComplementaire().EstValide,
        ExerciceId = repEcriture.DonnerEcritureInfosBase().ExerciceId,
        Id = repEcriture.DonnerEcriture().Id,
        JournalId = repEcriture.DonnerEcritureInfosBase().JournalId,
        Libelle = repEcriture.DonnerEcritureInfosBase().Libelle,
        ModeReglementId = repEcriture.DonnerEcritureInfosSaisie().ModeReglementId,
        SiteCreation = repEcriture.DonnerEcritureInfosComplementaire().SiteCreation,
        MontantCredit = repEcriture.DonnerEcritureInfosBase().MontantCredit,
        NoFacture = repEcriture.DonnerEcritureInfosSaisie().NoFacture,
        NoFiscal = repEcriture.DonnerEcritureInfosComplementaire().NoFiscal,
        NoOrdre = repEcriture.DonnerEcritureInfosComplementaire().NoOrdre,
        NoPiece = repEcriture.DonnerEcritureInfosBase().NoPiece,
        PeriodeId = repEcriture.DonnerEcritureInfosBase().PeriodeId,
        ProvenanceEcriture = repEcriture.DonnerEcritureInfosBase().ProvenanceEcriture,
        TauxChange = repEcriture.DonnerEcritureInfosComplementaire().TauxChange,
        ListeMouvement = new List<MouvementUI>()
      };

      // The movements are converted one by one in the order DonnerListeMouvement returns them, so
      // the screen list keeps that order.
      foreach (var mvt in repEcriture.DonnerListeMouvement())
      {
        result.ListeMouvement.Add(TransformerRepresentationMouvementEnMouvementUI(mvt));
      }

      // A missing bank-statement part is replaced with a new EcriInfosReleveBancaire, so the
      // screen entry then gets whatever values a fresh instance holds instead of failing.
      IEcriInfosReleveBancaire ecriInfosReleveBancaire = repEcriture.DonnerEcriInfosReleveBancaire();
      if(ecriInfosReleveBancaire==null)
      {
        ecriInfosReleveBancaire = new EcriInfosReleveBancaire();
      }

      // The recognition flags get the same fallback, so ElementsReconnus below can always be
      // built.
      IEcriInfosReconnaissanceReleveBancaire ecriInfosReconnaissanceReleveBancaire = repEcriture.DonnerEcriInfosReconnaissanceReleveBancaire();
      if (ecriInfosReconnaissanceReleveBancaire == null)
      {
        ecriInfosReconnaissanceReleveBancaire = new EcriInfosReconnaissanceReleveBancaire();
      }      

      // The screen-side bank-statement info is always a new object built from the two parts. The
      // category, comment, label and piece-number recognition flags go into ElementsReconnus, and
      // the rest are copied directly.
      result.InfosReleveBancaire = new EcriUiInfosReleveBancaire()
                                            {
                                              ElementsReconnus = new EcriUiInfosReconnaissanceReleveBancaire()
                                                      {
                                                        EstCategorieAlimentee = ecriInfosReconnaissanceReleveBancaire.EstCategorieAlimentee,
                                                        EstCommentaireAlimente = ecriInfosReconnaissanceReleveBancaire.EstCommentaireAlimente,
                                                        EstLibelleAlimente = ecriInfosReconnaissanceReleveBancaire.EstLibelleAlimente,
                                                        EstNoPieceAlimente = ecriInfosReconnaissanceReleveBancaire.EstNoPieceAlimente,
                                                      },
                                                EstReconnuAuto = ecriInfosReleveBancaire.EstReconnuAuto,
                                                DateValeur = ecriInfosReleveBancaire.DateValeur,
                                                QualifCollaboratif = ecriInfosReleveBancaire.QualifCollaboratif,
                                                IdentifiantOperation = ecriInfosReleveBancaire.IdentifiantOperation,
                                                EstVentilee = ecriInfosReleveBancaire.EstVentilee,
                                                LibelleCategorieId = ecriInfosReleveBancaire.LibelleCategorieId,
                                                LibellesComplementaires = ecriInfosReleveBancaire.LibellesComplementaires,
                                                TypeOperationBancaireCode = ecriInfosReleveBancaire.TypeOperationBancaireCode,
                                                Etat =ecriInfosReleveBancaire.Etat,
                                                DateDerniereQualification = ecriInfosReleveBancaire.DateDerniereQualification,
                                                DateDispoClientEquipe = ecriInfosReleveBancaire.DateDispoClientEquipe,
                                                DateDispoCollaboratif = ecriInfosReleveBancaire.DateDispoCollaboratif,
                                                DateDispoComptable = ecriInfosReleveBancaire.DateDispoComptable,
                                                DateEnvoyee = ecriInfosReleveBancaire.DateEnvoyee,
                                                EstSaisieManuelle = ecriInfosReleveBancaire.EstSaisieManuelle,
                                                Ordre = ecriInfosReleveBancaire.Ordre,
                                              };

      // The returned entry has no back-reference to repEcriture; later edits must be converted
      // back explicitly.
      return result;
    }

    /// <summary>
    /// Methode permettant de transformer d'une classe de type appliquant l'encapsulation en un mouvement view
    /// </summary>
    /// <param name="repMvt">Mouvement a transformer</param>
    /// <returns>Mouvement de type view</returns>
    public static MouvementUI TransformerRepresentationMouvementEnMouvementUI(IRepresentationMouvement repMvt)
    {
      // Only the bank-statement, recognition and VAT amount parts get defaults below. The base,
      // entry, VAT, complementary and core parts are dereferenced directly, so a null one throws a
      // NullReferenceException.
      IMvtInfosBase mvtInfosBase = repMvt.DonnerMvtInfosBase();
      IMvtInfosSaisie mvtInfosSaisie = repMvt.DonnerMvtInfosSaisie();
      IMvtInfosTVA mvtInfosTVA = repMvt.DonnerMvtInfosTVA();
      IMvtInfosComplementaire mvtInfosComplementaire = repMvt.DonnerMvtInfosComplementaire();
      IMouvement mvt = repMvt.DonnerMouvement();
      IMvtInfosReleveBancaire mvtInfosReleveBancaire = repMvt.DonnerMvtInfosReleveBancaire();
      IMvtInfosTVAMontant mvtInfosTvaMontant = repMvt.DonnerMvtInfosTVAMontant();

      // Without a bank-statement part, the movement's bank HT and VAT amounts take the values of a
      // new MvtInfosReleveBancaire.
      if (mvtInfosReleveBancaire == null)
      {
        mvtInfosReleveBancaire = new MvtInfosReleveBancaire();
      }

      // Missing recognition flags fall back to a new instance, so every flag copied into
      // ElementsReconnus below has a value.
      IMvtInfosReconnaissanceReleveBancaire mvtInfosReconnaissReleveBancaire = repMvt.DonnerMvtInfosReconnaissanceReleveBancaire();
      if (mvtInfosReconnaissReleveBancaire == null)
      {
        mvtInfosReconnaissReleveBancaire = new MvtInfosReconnaissanceReleveBancaire();
      }

      // With this fallback, the VAT credit and debit amounts below come from a default
      // MvtInfosTVAMontant when the representation has none.
      if (mvtInfosTvaMontant == null)
      {
        mvtInfosTvaMontant = new MvtInfosTVAMontant();
      }
      // The mapping mirrors TransformerMouvementUIEnRepresentationMouvement field for field, so a
      // movement taken through both conversions keeps these values.
      MouvementUI result = new MouvementUI();

      result.ClasseEcriture = mvtInfosBase.ClasseEcriture;
      result.Date1 = mvtInfosSaisie.Date1;
      result.CodeProduit = mvtInfosSaisie.CodeProduit;
      result.CompteId = mvtInfosBase.CompteId;
      result.Date2 = mvtInfosSaisie.Date2;
      result.DateDeclTVA = mvtInfosTVA.DateDeclTVA;
      result.EstVerrouille = mvtInfosComplementaire.EstVerrouille;
      result.TauxTVA = mvtInfosTVA.TauxTVA;
      result.TVAId = mvtInfosTVA.TVAId;
      result.DateOrigine = mvtInfosComplementaire.DateOrigine;
      result.DatePiece = mvtInfosBase.DatePiece;
      result.DeviseId = mvtInfosComplementaire.DeviseId;
      result.DossierId = mvt.DossierId;
      result.EcritureId = mvtInfosBase.EcritureId;
      result.EstIgnoreEncais = mvtInfosTVA.EstIgnoreEncais;
      result.EstModifiable = mvtInfosComplementaire.EstModifiable;
      result.ExerciceId = mvtInfosBase.ExerciceId;
      result.Id = mvt.Id;
      // The bank-statement info is nested: the HT and VAT amounts sit at the top, and the
      // per-field recognition flags (account, label, VAT amount, number, quantities 1 and 2, VAT
      // rate, VAT) sit in ElementsReconnus.
      result.InfosReleveBancaire = new MvtUiInfosReleveBancaire()
                                       {
                                         MontantHT = mvtInfosReleveBancaire.MontantHT,
                                         MontantTVA = mvtInfosReleveBancaire.MontantTVA,
                                         ElementsReconnus = new MvtUiInfosReconnaissanceReleveBancaire()
                                         {
                                           EstCompteAlimente = mvtInfosReconnaissReleveBancaire.EstCompteAlimente,
                                           EstLibelleAlimente = mvtInfosReconnaissReleveBancaire.EstLibelleAlimente,
                                           EstMontantTvaAlimente = mvtInfosReconnaissReleveBancaire.EstMontantTvaAlimente,
                                           EstNumeroAlimente = mvtInfosReconnaissReleveBancaire.EstNumeroAlimente,
                                           EstQuantite1Alimentee = mvtInfosReconnaissReleveBancaire.EstQuantite1Alimentee,
                                           EstQuantite2Alimentee = mvtInfosReconnaissReleveBancaire.EstQuantite2Alimentee,
                                           EstTauxTvaAlimente = mvtInfosReconnaissReleveBancaire.EstTauxTvaAlimente,
                                           EstTvaAlimentee = mvtInfosReconnaissReleveBancaire.EstTvaAlimentee
                                         }
                                       };
      result.Libelle = mvtInfosSaisie.Libelle;
      result.MontantCredit = mvtInfosBase.MontantCredit;
      result.MontantCreditDevise = mvtInfosComplementaire.MontantCreditDevise;
      result.MontantDebit = mvtInfosBase.MontantDebit;
      result.MontantDebitDevise = mvtInfosComplementaire.MontantDebitDevise;
      result.MontantHT = mvtInfosTVA.MontantHT;
      result.TauxChange = mvtInfosComplementaire.TauxChange;
      result.NoOrdre = mvtInfosBase.NoOrdre;
      result.NoPiece = mvtInfosBase.NoPiece;
      result.Numero = mvtInfosSaisie.Numero;
      result.PeriodeId = mvtInfosBase.PeriodeId;
      result.ProvenanceMouvement =    mvtInfosTVA.ProvenanceMouvement;
      result.QualifiantMouvement = mvtInfosSaisie.QualifiantMouvement;
      result.Quantite1 = mvtInfosSaisie.Quantite1;
      result.Quantite2 = mvtInfosSaisie.Quantite2;
      result.Quantite3 = mvtInfosSaisie.Quantite3;
      result.Quantite4 = mvtInfosSaisie.Quantite4;
      result.Quantite5 = mvtInfosSaisie.Quantite5;
      result.TauxProrata = mvtInfosTVA.TauxProrata;
      result.TypeMouvementTVA = mvtInfosTVA.TypeMouvementTVA;
      // Both lists start empty here and are filled from the representation below, so a movement
      // with no axes or due dates ends up with empty lists rather than null ones.
      result.ListeAffectationAnalytique = new List<AffectationAnalytiqueMvtUI>();
      result.ListeEcheanceMouvement = new List<EcheanceMouvementUI>();

      if (mvtInfosTvaMontant != null)
      {
        result.MontantTVACredit = mvtInfosTvaMontant.MontantTVACredit;
        result.MontantTVADebit = mvtInfosTvaMontant.MontantTVADebit;
      }

      // Each analytic axis gives one AffectationAnalytiqueMvtUI holding that axis's lines. For
      // example, axes A and B, with two lines on A and none on B, give two entries holding two and
      // zero lines.
      foreach (var axeId in repMvt.DonnerListeAxeId())
      {
        AffectationAnalytiqueMvtUI qualAna = new AffectationAnalytiqueMvtUI()
        {
          AxeId = axeId
        };
        // Each allocation line is copied into a new LigneAffectationAnalytique, including its
        // order, percentage and pro-rata flag, in the order the representation returns them.
        foreach (var ligneQualAna in repMvt.DonnerListeAffectationAnalytique(axeId))
        {
          qualAna.ListeAffectations.Add(new LigneAffectationAnalytique()
          {
            ActiviteId = ligneQualAna.ActiviteId,
            AxeAnalytiqueId = ligneQualAna.AxeAnalytiqueId,
            DonneeAffectation = ligneQualAna.DonneeAffectation,
            EstRepartitionProrata = ligneQualAna.EstRepartitionProrata,
            Ordre = ligneQualAna.Ordre,
            Pourcentage = ligneQualAna.Pourcentage,
            QteAnalytiqueId = ligneQualAna.QteAnalytiqueId,
            RadicalCodeActivite = ligneQualAna.RadicalCodeActivite
          });
        }
        result.ListeAffectationAnalytique.Add(qualAna);
      }

      // Due dates are copied one by one into new EcheanceMouvementUI objects in source order, each
      // keeping its own Id and MouvementId.
      foreach (var echeance in repMvt.DonnerListeEcheance())
      {
        EcheanceMouvementUI echeanceAjoutee = new EcheanceMouvementUI()
        {
          CompteReglementId = echeance.CompteReglementId,
          DateEcheance = echeance.DateEcheance,
          DeviseId = echeance.DeviseId,
          DossierId = echeance.DossierId,
          EstBloquee = echeance.EstBloquee,
          ExerciceId = echeance.ExerciceId,
          Id = echeance.Id,
          ModeReglementId = echeance.ModeReglementId,
          Montant = echeance.Montant,
          MontantDevise = echeance.MontantDevise,
          MontantReglement = echeance.MontantReglement,
          MouvementId = echeance.MouvementId,
          NumeroReglement = echeance.NumeroReglement,
          Ordre = echeance.Ordre,
          ReglementTiersLotId = echeance.ReglementTiersLotId,
          StatutReglement = echeance.StatutReglement,
          Taux = echeance.Taux
        };
        result.ListeEcheanceMouvement.Add(echeanceAjoutee);
      }
      return result;
    }

    #endregion
    #region Méthodes protégées

    /// <summary>
    /// The base save runs first. Only once it returns are the current balance and its type recorded
    /// as the values that a later cancel restores, so if the base call throws, the previous
    /// recorded values stay.
    /// </summary>
    protected override void SaveExecutedInterne(object sender, ExecutedEventArgs e)
    {
      base.SaveExecutedInterne(sender, e);
      soldeBanqueSauvegarde = SoldeBanque;
      typeSoldeBanqueSauvegarde = TypeSoldeBanque;
    }
    
    /// <summary>
    /// The base cancel runs before the bank balance and its type are put back to the values
    /// recorded at the last save.
    /// </summary>
    protected override void CancelEditInternal()
    {
      base.CancelEditInternal();
      SoldeBanque = soldeBanqueSauvegarde;
      TypeSoldeBanque = typeSoldeBanqueSauvegarde;
      // The label is refreshed last, once the balance and its type are back to their recorded
      // values.
      LibelleSoldeBanque = DonneLibelleSoldeBanque();      
    }

    #endregion
    #region Méthodes privées

    #endregion
    #endregion

    #region Commandes
    #endregion

    #region événements
    #endregion

  }
}
