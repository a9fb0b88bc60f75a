namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
  using System;
  using System.Collections.Generic;
  using System.Linq;

  using Lanlavik.CFGIP.General.Production.Devises;
  using Lanlavik.Compta.Common;
  using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
  using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
  using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
  using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
  using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
  using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;
  using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
  using Lanlavik.Compta.External.ComptaGenerale.Analytiques;
  using Lanlavik.Compta.External.ComptaGenerale.Ecritures;
  using Lanlavik.Compta.External.ComptaGenerale.Ecritures.CollecteEcriture;
  using Lanlavik.Compta.External.ComptaGenerale.TVAs;
  using StatutReglementV1 = Lanlavik.Compta.External.ComptaGenerale.Consultations.GL.StatutReglementV1;
  using Lanlavik.Data;

  /// <summary>Classe de règles concernant un mouvement</summary>
  public class MouvementRules
  {

    /// <summary>Préinitialise le mouvement</summary>
    /// <param name="representationMouvement">Représentation du mouvement à préinitialiser</param>
    public virtual void InitialiserMouvement(IRepresentationMouvement representationMouvement)
    {
      // A line without an id gets a new Guid here, so callers can rely on a non-empty id
      // afterwards.
      var mouvement = representationMouvement.DonnerMouvement();

      if (mouvement.Id.IsNullOrEmpty())
      {
        mouvement.Id = Guid.NewGuid();
      }

      // Each new line starts as automatic, not ignored for cash-based VAT, editable and unlocked.
      var mvtInfosTva = representationMouvement.DonnerMvtInfosTVA();
      mvtInfosTva.ProvenanceMouvement = Enumerations.ProvenanceMouvement.Automatique;
      mvtInfosTva.EstIgnoreEncais = false;
      var mvtInfosComplementaire = representationMouvement.DonnerMvtInfosComplementaire();
      mvtInfosComplementaire.EstModifiable = true;
      mvtInfosComplementaire.EstVerrouille = false;
    }

    /// <summary>
    /// Donner renseignements pour Ecriture
    /// </summary>
    /// <returns>niveau contenu pour Ecriture</returns>
    public static Enumerations.NiveauContenuMouvement DonnerNiveauContenuMouvementParDefaut()
    {
      // The default content is every level except InfoTVATiers.
      return Enumerations.NiveauContenuMouvement.InfoBase | Enumerations.NiveauContenuMouvement.InfoSaisie | Enumerations.NiveauContenuMouvement.InfoComple | Enumerations.NiveauContenuMouvement.InfoTVA | Enumerations.NiveauContenuMouvement.InfoEcheances | Enumerations.NiveauContenuMouvement.InfoAnalytique;
    }

    /// <summary>
    /// Converti le booléen en enumeration
    /// </summary>
    /// <param name="niveauContenuMouvementBooleen">indique les champs à retourner</param>
    /// <returns>Enuméré de niveau de contenu d'écriture</returns>
    public static Enumerations.NiveauContenuMouvement DonnerNiveauContenuMouvementDepuisBooleen(NiveauContenuMouvementV1 niveauContenuMouvementBooleen)
    {
      // The key alone maps to Null, which adds no flag. Each other requested block adds its flag.
      var niveauContenu = Enumerations.NiveauContenuMouvement.Null;
      if (niveauContenuMouvementBooleen.EstCleDemandee)
      {
        niveauContenu = Enumerations.NiveauContenuMouvement.Null;
      }

      if (niveauContenuMouvementBooleen.EstInfosBaseDemandee)
      {
        niveauContenu |= Enumerations.NiveauContenuMouvement.InfoBase;
      }

      if (niveauContenuMouvementBooleen.EstInfosComplementaireDemandee)
      {
        niveauContenu |= Enumerations.NiveauContenuMouvement.InfoComple;
      }

      if (niveauContenuMouvementBooleen.EstInfosSaisieDemandee)
      {
        niveauContenu |= Enumerations.NiveauContenuMouvement.InfoSaisie;
      }

      if (niveauContenuMouvementBooleen.EstInfosEcheancesDemandee)
      {
        niveauContenu |= Enumerations.NiveauContenuMouvement.InfoEcheances;
      }

      if (niveauContenuMouvementBooleen.EstInfosTVADemandee)
      {
        niveauContenu |= Enumerations.NiveauContenuMouvement.InfoTVA;
      }

      if (niveauContenuMouvementBooleen.EstInfosTVATiersDemandee)
      {
        niveauContenu |= Enumerations.NiveauContenuMouvement.InfoTVATiers;
      }

      if (niveauContenuMouvementBooleen.EstInfosAnalytiqueDemandee)
      {
        niveauContenu |= Enumerations.NiveauContenuMouvement.InfoAnalytique;
      }

      return niveauContenu;
    }

    /// <summary>
    /// A partir d'un mouvement, retourne si le niveau d'infos demandées est présent dans le mouvement
    /// </summary>
    /// <param name="ecriture">Ecriture à analyser</param>
    /// <param name="niveauATester">Niveau qui porte le niveau de contenu attendu par l'appellant</param>
    /// <returns>Vrai si le mouvement contient le niveau d'info demandé, Faux sinon</returns>
    public static bool EstNiveauPresentDansMouvement(Ecriture ecriture, Enumerations.NiveauContenuMouvement niveauATester)
    {
      // An entry counts as having the level as soon as one line has it. An entry without lines
      // never does.
      if (ecriture.ListeMouvement != null)
      {
        foreach (var mvt in ecriture.ListeMouvement)
        {
          if (EstNiveauPresentDansMouvement(mvt, niveauATester))
          {
            return true;
          }
        }
      }

      return false;
    }

    /// <summary>
    /// A partir d'un mouvement, retourne si le niveau d'infos demandées est présent dans le mouvement
    /// </summary>
    /// <param name="mvt">Mouvement à analyser</param>
    /// <param name="niveauATester">Niveau qui porte le niveau de contenu attendu par l'appellant</param>
    /// <returns>Vrai si le mouvement contient le niveau d'info demandé, Faux sinon</returns>
    public static bool EstNiveauPresentDansMouvement(Mouvement mvt, Enumerations.NiveauContenuMouvement niveauATester)
    {
      // A level is present only when no requested block is null. Requesting Null always succeeds.
      return NiveauContenuMvtManquant(mvt, niveauATester) == Enumerations.NiveauContenuMouvement.Null;
    }

    /// <summary>
    /// A partir d'un mouvement, retourne le niveau d'infos demandées manquantes dans le mouvement
    /// </summary>
    /// <param name="mouvement">Mouvement à analyser</param>
    /// <param name="niveauSouhaite">Niveau qui porte le niveau de contenu attendu par l'appellant</param>
    /// <returns>Le niveau de contenu des info qui sont attendues mais manquantes dans le mouvement</returns>
    public static Enumerations.NiveauContenuMouvement NiveauContenuMvtManquant(Mouvement mouvement, Enumerations.NiveauContenuMouvement niveauSouhaite)
    {
      Enumerations.NiveauContenuMouvement niveauManquant = Enumerations.NiveauContenuMouvement.Null;

      if ((niveauSouhaite & Enumerations.NiveauContenuMouvement.InfoBase) == Enumerations.NiveauContenuMouvement.InfoBase &&
           mouvement.MvtInfosBase == null)
      {
        niveauManquant |= Enumerations.NiveauContenuMouvement.InfoBase;
      }

      if ((niveauSouhaite & Enumerations.NiveauContenuMouvement.InfoComple) == Enumerations.NiveauContenuMouvement.InfoComple &&
           mouvement.MvtInfosComplementaire == null)
      {
        niveauManquant |= Enumerations.NiveauContenuMouvement.InfoComple;
      }

      if ((niveauSouhaite & Enumerations.NiveauContenuMouvement.InfoSaisie) == Enumerations.NiveauContenuMouvement.InfoSaisie &&
           mouvement.MvtInfosSaisie == null)
      {
        niveauManquant |= Enumerations.NiveauContenuMouvement.InfoSaisie;
      }

      if ((niveauSouhaite & Enumerations.NiveauContenuMouvement.InfoTVA) == Enumerations.NiveauContenuMouvement.InfoTVA &&
           mouvement.MvtInfosTVA == null)
      {
        niveauManquant |= Enumerations.NiveauContenuMouvement.InfoTVA;
      }

      if ((niveauSouhaite & Enumerations.NiveauContenuMouvement.InfoEcheances) == Enumerations.NiveauContenuMouvement.InfoEcheances &&
           mouvement.ListeEcheanceMouvement == null)
      {
        niveauManquant |= Enumerations.NiveauContenuMouvement.InfoEcheances;
      }

      if ((niveauSouhaite & Enumerations.NiveauContenuMouvement.InfoTVATiers) == Enumerations.NiveauContenuMouvement.InfoTVATiers &&
           mouvement.ListeTVATiers == null)
      {
        niveauManquant |= Enumerations.NiveauContenuMouvement.InfoTVATiers;
      }

      if ((niveauSouhaite & Enumerations.NiveauContenuMouvement.InfoAnalytique) == Enumerations.NiveauContenuMouvement.InfoAnalytique &&
           mouvement.ListeAffectationAnalytique == null)
      {
        niveauManquant |= Enumerations.NiveauContenuMouvement.InfoAnalytique;
      }

      return niveauManquant;
    }

    /// <summary>
    /// Compléter l'objet Mouvement avec les infos d'un mouvement
    /// </summary>
    /// <param name="mouvementACompleter">mouvement inversé qui sera complété</param>
    /// <param name="mouvementSource">mouvement source duquel nous completons les informations du mouvement inversé</param>
    /// <param name="niveauContenuACompleter">niveau de contenu à compléter</param>
    public static void CompleterMouvement(Mouvement mouvementACompleter, Mouvement mouvementSource, Enumerations.NiveauContenuMouvement niveauContenuACompleter)
    {
      if ((niveauContenuACompleter & Enumerations.NiveauContenuMouvement.InfoBase) == Enumerations.NiveauContenuMouvement.InfoBase)
      {
        // Base and additional info are copied even when the source block is null. Entry and VAT
        // info are copied only when present. The blocks are assigned by reference, not copied.
        mouvementACompleter.MvtInfosBase = mouvementSource.MvtInfosBase;
      }

      if ((niveauContenuACompleter & Enumerations.NiveauContenuMouvement.InfoComple) == Enumerations.NiveauContenuMouvement.InfoComple)
      {
        mouvementACompleter.MvtInfosComplementaire = mouvementSource.MvtInfosComplementaire;
      }

      if ((niveauContenuACompleter & Enumerations.NiveauContenuMouvement.InfoSaisie) == Enumerations.NiveauContenuMouvement.InfoSaisie &&
          mouvementSource.MvtInfosSaisie != null)
      {
        mouvementACompleter.MvtInfosSaisie = mouvementSource.MvtInfosSaisie;
      }

      if ((niveauContenuACompleter & Enumerations.NiveauContenuMouvement.InfoTVA) == Enumerations.NiveauContenuMouvement.InfoTVA &&
          mouvementSource.MvtInfosTVA != null)
      {
        mouvementACompleter.MvtInfosTVA = mouvementSource.MvtInfosTVA;
      }
    }

    /// <summary>
    /// Vérifier si le mouvement est lettré ou non
    /// </summary>
    /// <param name="lettrageId">identifiant de lettrage du mouvement</param>
    /// <returns>vrai si le mouvement est lettré</returns>
    public static bool VerifierLettrageMouvement(Guid? lettrageId)
    {
      // A line is reconciled when it has a non-empty reconciliation id.
      return !lettrageId.IsNullOrEmpty();
    }

    /// <summary>
    /// Vérifier si le mouvement est pointé ou non
    /// </summary>
    /// <param name="datePointageMvt">date du pointage du mouvement</param>
    /// <returns>vrai si le mouvement est pointé</returns>
    public static bool VerifierPointageMouvement(DateTime? datePointageMvt)
    {
      return datePointageMvt.HasValue;
    }

    /// <summary>Evénement de confirmation lorsque le code TVA n'est pas valide à la date de l'écriture</summary>
    public event EventHandler<ConfirmationEventArgs> ConfirmationTvaNonValideEvent;

    /// <summary>
    /// Contrôle le compte du mouvement
    /// </summary>
    /// <param name="representationMouvement">Représentation du mouvement à controler</param>
    /// <param name="fournisseurDonneesEcriture">Fournisseur de données quand au paramètre du compte</param>
    /// <returns>BusinessResult avec les erreurs</returns>
    public virtual BusinessResult ControlerCompte(IRepresentationMouvement representationMouvement, IFournisseurDonneesEcriture fournisseurDonneesEcriture)
    {
      var result = new BusinessResult();
      var mvtInfosBase = representationMouvement.DonnerMvtInfosBase();
      var resultControleComptePresent = this.ControlerComptePresent(mvtInfosBase.CompteId, mvtInfosBase.NoOrdre);
      // A missing account reports only the save-time message. The existence check in the year is
      // skipped, because it would fail for the same reason.
      if (resultControleComptePresent.HasViolations(BusinessErrorKindsCompta.Common.DonneeObligatoire))
      {
        result.AddError(() => mvtInfosBase.CompteId, BusinessErrorKindsCompta.Common.DonneeObligatoire, "ComptaGenerale.Ecritures.EcrituresErrors.CompteObligatoireEnregistrement", mvtInfosBase.NoOrdre);
      }
      else
      {
        result.Merge(resultControleComptePresent);
        resultControleComptePresent = ControlerCompteExercice(representationMouvement, fournisseurDonneesEcriture);
        result.Merge(resultControleComptePresent);
      }

      return result;
    }

    /// <summary>
    /// Control de la présence du compte
    /// </summary>
    /// <param name="cptExoId">Identifiant du compte</param>
    /// <param name="nbMvt">Numéro d'ordre du mouvement</param>
    /// <returns>BusinessResult avec les erreurs</returns>
    public virtual BusinessResult ControlerComptePresent(Guid cptExoId, int nbMvt)
    {
      // The order number is not used by the check itself. It is kept only for the virtual
      // signature.
      return ControlerComptePresent(cptExoId);
    }

    /// <summary>
    /// Control de la présence du compte
    /// </summary>
    /// <param name="compteId">Identifiant du compte</param>
    /// <returns>BusinessResult avec les erreurs</returns>
    public static BusinessResult ControlerComptePresent(Guid compteId)
    {
      BusinessResult result = new BusinessResult();
      if (compteId.IsNullOrEmpty())
      {
        result.AddError(BusinessErrorKindsCompta.Common.DonneeObligatoire, "ComptaGenerale.Ecritures.EcrituresErrors.CompteObligatoire");
      }

      return result;
    }

    /// <summary>
    /// Contrôle l'existence du compte dans l'exercice
    /// </summary>
    /// <param name="representationMouvement">Représentation du mouvement à controler</param>
    /// <param name="fournisseurDonneesEcriture">Fournisseur de données quand au paramètre du compte</param>
    /// <returns>BusinessResult avec les erreurs</returns>
    public virtual BusinessResult ControlerCompteExercice(IRepresentationMouvement representationMouvement, IFournisseurDonneesEcriture fournisseurDonneesEcriture)
    {
      BusinessResult result = new BusinessResult();

      var mouvement = representationMouvement.DonnerMouvement();
      var mvtInfosBase = representationMouvement.DonnerMvtInfosBase();

      var businessResultCompte = fournisseurDonneesEcriture.DonnerCompte(mouvement.DossierId, mvtInfosBase.ExerciceId, mvtInfosBase.CompteId, NiveauContenuCompte.Base);

      result.Merge(businessResultCompte);

      // A successful lookup with no account means the account does not exist in this year. A
      // failed lookup already carries its own errors through Merge.
      if (businessResultCompte.IsSuccess && businessResultCompte.Value == null)
      {
        result.AddError(() => mvtInfosBase.CompteId, BusinessErrorKindsCompta.Comptes.CompteInexistant, "ComptaGenerale.Ecritures.EcrituresErrors.CompteInexistantExercice", mvtInfosBase.NoOrdre);
      }

      return result;
    }

    /// <summary>Controles sur un mouvement</summary>
    /// <param name="representationMvt">Représentation du mouvement à controler</param>
    /// <param name="fournisseurDonneesEcriture">interface pour récupérer des informations</param>
    /// <returns>BusinessResult avec les erreurs</returns>
    public virtual BusinessResult ControlerMouvement(IRepresentationMouvement representationMvt, IFournisseurDonneesEcriture fournisseurDonneesEcriture)
    {
      BusinessResult result = new BusinessResult();
      var mvtInfosBase = representationMvt.DonnerMvtInfosBase();
      BusinessResult resultControle = ControlerCompte(representationMvt, fournisseurDonneesEcriture);
      result.Merge(resultControle);

      resultControle = ControlerMontantDebitCredit(mvtInfosBase);
      result.Merge(resultControle);

      return result;
    }

    /// <summary>Controles sur les montants des mouvements</summary>
    /// <param name="mouvement">Mouvement à controler</param>
    /// <returns>BusinessResult avec les erreurs</returns>
    public virtual BusinessResult ControlerMontantDebitCredit(IMvtInfosBase mouvement)
    {
      BusinessResult result = new BusinessResult();
      // A line with neither amount set is rejected as missing data.
      if (!mouvement.MontantDebit.HasValue && !mouvement.MontantCredit.HasValue)
      {
        result.AddError(() => mouvement, BusinessErrorKindsCompta.Common.DonneeObligatoire, "ComptaGenerale.Ecritures.EcrituresErrors.MontantObligatoire", mouvement.NoOrdre);
      }
      else if (mouvement.MontantDebit == 0 && mouvement.MontantCredit == 0)
      {
        // Debit and credit both zero is allowed: credit is cleared, so the line keeps a single
        // explicit zero on the debit side and no error is raised.
        mouvement.MontantCredit = null;
      }
      else if (!mouvement.MontantDebit.GetValueOrDefault().Equals(decimal.Zero) && !mouvement.MontantCredit.GetValueOrDefault().Equals(decimal.Zero))
      {
        result.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Ecritures.EcrituresErrors.MontantUniqueObligatoire", mouvement.NoOrdre);
      }

      return result;
    }

    /// <summary>
    /// Contrôle que le code TVA soit valide par rapport à la date de l'écriture
    /// </summary>
    /// <param name="representationMvt">Représentation du mouvement</param>
    /// <param name="datePiece">Date piece de l'écriture</param>
    /// <param name="fournisseur">Fournisseur de données quand au paramètre TVA</param>
    /// <returns>BusinessResult avec les erreurs</returns>
    public virtual BusinessResult ControlerTVADansDate(IRepresentationMouvement representationMvt, DateTime? datePiece, IFournisseurDonneesEcriture fournisseur)
    {
      BusinessResult result = new BusinessResult();
      if (!representationMvt.DonnerMvtInfosTVA().TVAId.IsNullOrEmpty())
      {
        // The piece date is read with .Value. A null date with a VAT code set throws
        // InvalidOperationException.
        var dateEcheance = datePiece;
        var businessResultControleTVA = fournisseur.DonnerTVA(representationMvt.DonnerMouvement().DossierId, representationMvt.DonnerMvtInfosTVA().TVAId.Value);

        result.Merge(businessResultControleTVA);

        if (businessResultControleTVA.IsSuccess)
        {
          var tva = businessResultControleTVA.Value;
          if (tva == null)
          {
            result.AddError(BusinessErrorKindsCompta.Ecriture.ErreurTVA, "ComptaGenerale.Ecritures.EcrituresErrors.TVAIncorrecte", representationMvt.DonnerMvtInfosBase().NoOrdre);
          }
          else if (!dateEcheance.IsBetweenDateNullable(tva.DateDebut, tva.DateFin) && this.ConfirmationTvaNonValideEvent != null)
          {
            result.Merge(this.ConfirmerCodeTVANonValide("ComptaGenerale.Ecritures.EcrituresErrors.ConfirmationTVANonValide", "ComptaGenerale.Ecritures.EcrituresErrors.CodeTVAInvalide"));
          }
        }
      }

      return result;
    }

    /// <summary>
    /// The handler decides through Continuer. If the handler does not set it to continue, the code
    /// is rejected with messageId.
    /// </summary>
    private BusinessResult ConfirmerCodeTVANonValide(string resourceId, string messageId)
    {
      var result = new BusinessResult();
      var eventArgs = new ConfirmationEventArgs(resourceId, null);
      // Callers reach this only after checking that the event has a subscriber. Invoking it with
      // none would throw.
      this.ConfirmationTvaNonValideEvent.Invoke(this, eventArgs);

      if (!eventArgs.Continuer)
      {
        result.AddError(BusinessErrorKindsCompta.Common.DonneeIncorrecte, messageId);
      }

      return result;
    }

    /// <summary>Controle de la présence d'une TVA sur un compte</summary>
    /// <param name="representationMvt">Représentation de l'écriture à enregistrer</param>
    /// <param name="representationEcriEnBase">Représentation de l'écriture en base (null si l'écriture n'existe pas en base)</param>
    /// <param name="appelant">Module appellant le service</param>
    /// <param name="fournisseur">Fournisseur de données quand au paramètre du compte</param>
    /// <returns>BusinessResult avec les erreurs</returns>
    public virtual BusinessResult ControlerPresenceTVACompte(IRepresentationMouvement representationMvt, IRepresentationEcriture representationEcriEnBase, Enumerations.ModuleAppelant appelant, IFournisseurDonneesEcriture fournisseur)
    {
      BusinessResult result = new BusinessResult();

      // The VAT-per-account check runs only when the caller requires it and the line actually
      // carries a VAT code.
      if (EstControleTvaCompteNecessaire(representationMvt, representationEcriEnBase, appelant) && representationMvt.DonnerMvtInfosTVA() != null && !representationMvt.DonnerMvtInfosTVA().TVAId.IsNullOrEmpty())
      {
        var compteId = representationMvt.DonnerMvtInfosBase().CompteId;
        var dossierId = representationMvt.DonnerMouvement().DossierId;
        var exerciceId = representationMvt.DonnerMvtInfosBase().ExerciceId;

        var businessResult = fournisseur.DonnerCompte(dossierId, exerciceId, compteId, NiveauContenuCompte.Base | NiveauContenuCompte.ParamSaisie);
        result.Merge(businessResult);

        if (result.IsSuccess)
        {
          var compte = businessResult.Value;
          // An unknown account, or one without base info, is not reported here.
          // ControlerCompteExercice reports a missing account.
          if (compte == null || compte.CompteInfosBase == null)
          {
            return result;
          }

          // Any of the following allows a VAT code on the account: access to the VAT column in
          // entry settings, membership of range 14, or being the account of any VAT code in any
          // year. The error is raised only when none of them holds.
          if (compte.CompteParamSaisie != null && compte.CompteParamSaisie.EstAccesColonneTVA)
          {
            return result;
          }

          var resultBool = EcritureRules.EstCompteDansIntervalle(dossierId, exerciceId, compteId, IntervalleRules.CodeInterv_14_CptesAdmettantCodeTVA, fournisseur);
          result.Merge(resultBool);

          // A failed range lookup goes on to the next test. Its errors remain in the result, and
          // the final error is then not added.
          if (result.IsSuccess && resultBool.Value)
          {
            return result;
          }

          var resultTvas = fournisseur.DonnerListeTVA(dossierId);

          result.Merge(resultTvas);

          // This test matches the account against every year of every VAT code, unlike
          // DonnerTVAsLieeAuCompte, which also requires the same year.
          if (result.IsSuccess && resultTvas.Value != null && resultTvas.Value.Any(t => t.ListeTvaExo.Any(e => compteId.IsEqual(e.CompteId))))
          {
            return result;
          }

          result.AddError(BusinessErrorKindsCompta.Ecriture.ErreurTVA, "ComptaGenerale.Ecritures.EcrituresErrors.TVANonAutoriseSurCompte", compte.CompteInfosBase.Compte);
        }
      }

      return result;
    }

    /// <summary>Controle de la présence d'une TVA sur un compte</summary>
    /// <param name="representationMvt">Représentation de l'écriture à enregistrer</param>
    /// <param name="ecritureEnBase">Représentation de l'écriture en base (null si l'écriture n'existe pas en base)</param>
    /// <param name="appelant">Module appellant le service</param>
    /// <param name="fournisseur">Fournisseur de données quand au paramètre du compte</param>
    /// <returns>BusinessResult avec les erreurs</returns>
    public virtual BusinessResult ControlerPresenceTVACompte(IRepresentationMouvement representationMvt, Ecriture ecritureEnBase, Enumerations.ModuleAppelant appelant, IFournisseurDonneesEcriture fournisseur)
    {
      // The stored entry is wrapped only when one exists. Null is passed through to mean a new
      // entry.
      RepresentationEcriture representationEcritureEnBase = ecritureEnBase != null ? new RepresentationEcriture() : null;
      if (representationEcritureEnBase != null)
      {
        representationEcritureEnBase.InitialiserRepresentationEcriture(ecritureEnBase);
      }

      return ControlerPresenceTVACompte(representationMvt, representationEcritureEnBase, appelant, fournisseur);
    }

    private static bool EstControleTvaCompteNecessaire(IRepresentationMouvement representationMvt, IRepresentationEcriture representationEcriEnBase, Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ModuleAppelant appelant)
    {
      // Automatic validations and purchase or sales imports never run this check.
      switch (appelant)
      {
        case Enumerations.ModuleAppelant.ValidationAutoEcritureGenerique:
        case Enumerations.ModuleAppelant.ValidationAutoEcritureTVA:
        case Enumerations.ModuleAppelant.ImportAchat:
        case Enumerations.ModuleAppelant.ImportVente:
          {
            return false;
          }
      }

      // On a list update, a line that already exists in the stored entry with the same account is
      // not checked again. Only new lines, or lines whose account changed, are checked.
      if (appelant == Enumerations.ModuleAppelant.MiseaJourListeMvt
          && representationEcriEnBase != null
          && !representationEcriEnBase.DonnerListeMouvement().IsNullOrEmpty())
      {
        foreach (var mouvement in representationEcriEnBase.DonnerListeMouvement())
        {
          if (representationMvt.DonnerMouvement().Id.IsEqual(mouvement.DonnerMouvement().Id)
            && representationMvt.DonnerMvtInfosBase().CompteId.IsEqual(mouvement.DonnerMvtInfosBase().CompteId))
          {
            return false;
          }
        }
      }

      return true;
    }

    /// <summary>Controle de l'existence des données analytiques dans l'exercice</summary>
    /// <param name="representationMvt">Représentation du mouvement à accéder</param>
    /// <param name="listeAffectation">List d'affectation analytique à contrôler</param>
    /// <param name="fournisseur">Fournisseur de données quand au paramètre du compte</param>
    /// <returns>Un businessresult avec le mouvement</returns>
    public virtual BusinessResult ControlerAnalytiqueExercice(IRepresentationMouvement representationMvt, IEnumerable<ILigneAffectationAnalytique> listeAffectation, Compta.ComptaGenerale.ComptaGenerale.Ecritures.IFournisseurDonneesEcriture fournisseur)
    {
      BusinessResult result = new BusinessResult();

      var mouvement = representationMvt.DonnerMouvement();
      var mvtInfosBase = representationMvt.DonnerMvtInfosBase();

      // si l'axe n'est pas présent dans la liste, vous signalez une erreur
      foreach (var item in listeAffectation)
      {
        // An unknown axis is reported, but the activity and quantity checks still run for the same
        // allocation.
        var businessResultAxe = fournisseur.DonnerAxeAnalytique(mouvement.DossierId, mvtInfosBase.ExerciceId, item.AxeAnalytiqueId);

        result.Merge(businessResultAxe);

        if (businessResultAxe.IsSuccess && businessResultAxe.Value == null)
        {
          result.AddError(BusinessErrorKindsCompta.Analytique.Parametrages.Axes.AxeInexistant, "ComptaGenerale.Ecritures.EcrituresErrors.AxeInexistantExercice", mvtInfosBase.NoOrdre);
        }

        result.Merge(this.ControlerActiviteExercice(item, fournisseur, mvtInfosBase, mouvement));
        // The quantity is checked only when the allocation refers to one.
        if (item.QteAnalytiqueId.HasValue)
        {
          var businessResultQte = fournisseur.DonnerQuantiteAnalytique(mouvement.DossierId, mvtInfosBase.ExerciceId, item.QteAnalytiqueId.Value);

          result.Merge(businessResultQte);

          if (businessResultQte.IsSuccess && businessResultQte.Value == null)
          {
            result.AddError(BusinessErrorKindsCompta.Analytique.Parametrages.Quantites.QuantiteInexistante, "ComptaGenerale.Ecritures.EcrituresErrors.QuantiteInexistanteExercice", mvtInfosBase.NoOrdre);
          }
        }
      }

      return result;
    }

    private BusinessResult ControlerActiviteExercice(ILigneAffectationAnalytique item, IFournisseurDonneesEcriture fournisseur, IMvtInfosBase mvtInfosBase, IMouvement mvt)
    {
      BusinessResult result = new BusinessResult();
      if (item.ActiviteId.HasValue)
      {
        var businessResultActivite = fournisseur.DonnerActiviteAnalytique(mvt.DossierId, mvtInfosBase.ExerciceId, item.AxeAnalytiqueId, item.ActiviteId.Value);

        result.Merge(businessResultActivite);

        // Détermination si l a'activité existe pour ce code dans l'exercice en cours
        if (result.IsSuccess && businessResultActivite.Value == null)
        {
          // An activity id unknown in this year is retried by its code. This handles years where
          // the same activity has another id.
          var businessResultActiviteParCode = fournisseur.DonnerActiviteAnalytiqueParCode(mvt.DossierId, mvtInfosBase.ExerciceId, item.AxeAnalytiqueId, item.RadicalCodeActivite);
          result.Merge(businessResultActiviteParCode);

          // Aucune activité trouvée, on renvoi une erreur
          if (result.IsSuccess && businessResultActiviteParCode.Value == null)
          {
            result.AddError(BusinessErrorKindsCompta.Analytique.Parametrages.Activites.ActiviteInexistante, "ComptaGenerale.Ecritures.EcrituresErrors.ActiviteInexistanteExercice", mvtInfosBase.NoOrdre, item.RadicalCodeActivite.Code);
          }
          else if (!businessResultActiviteParCode.Value?.Id.IsNullOrEmpty() == true && !item.ActiviteId.Equals(businessResultActiviteParCode.Value.Id))
          {
            // Une activité est trouvée avec un autre id alors on utilise l'id retrouvé
            item.ActiviteId = businessResultActiviteParCode.Value.Id;
            item.AxeAnalytiqueId = businessResultActiviteParCode.Value.AxeAnalytiqueId;
          }
        }
      }

      return result;
    }

    /// <summary>Controle que tous les mouvements d'une écriture sont identiques</summary>
    /// <param name="mvt1">Premier mouvement</param>
    /// <param name="mvtOriginie">Deuxième mouvement</param>
    /// <param name="listeChampsAExclure">Liste des champs à exclure pour le controle</param>
    /// <returns>True si les données sont identiques, False sinon</returns>
    public static bool EstMouvementIdentique(Mouvement mvt1, Mouvement mvtOriginie, ChampsAExclure listeChampsAExclure = ChampsAExclure.None)
    {
      // Two null lines are equal, and exactly one null line is a difference. The same rule is used
      // by every comparison helper below.
      if (mvt1 == null && mvtOriginie == null)
      {
        return true;
      }

      if (mvt1 == null || mvtOriginie == null)
      {
        return false;
      }

      if (!mvt1.DossierId.IsEqual(mvtOriginie.DossierId))
      {
        return false;
      }

      if (!mvt1.Id.IsEqual(mvtOriginie.Id))
      {
        return false;
      }

      if (!EstMvtInfosBaseIdentique(mvt1.MvtInfosBase, mvtOriginie.MvtInfosBase, listeChampsAExclure))
      {
        return false;
      }

      if (!EstMvtInfosTVAIdentique(mvt1.MvtInfosTVA, mvtOriginie.MvtInfosTVA))
      {
        return false;
      }

      if (!EstMvtInfosTVAMontantIdentique(mvt1.MvtInfosTVAMontant, mvtOriginie.MvtInfosTVAMontant))
      {
        return false;
      }

      if (!EstMvtInfosSaisieIdentique(mvt1.MvtInfosSaisie, mvtOriginie.MvtInfosSaisie))
      {
        return false;
      }

      if (!EstMvtInfosComplementaireIdentique(mvt1.MvtInfosComplementaire, mvtOriginie.MvtInfosComplementaire, listeChampsAExclure))
      {
        return false;
      }

      if (!EstMouvementListeEcheanceIdentique(mvt1.ListeEcheanceMouvement, mvtOriginie.ListeEcheanceMouvement))
      {
        return false;
      }

      if (!EstMouvementListeTVATiersIdentique(mvt1.ListeTVATiers, mvtOriginie.ListeTVATiers))
      {
        return false;
      }

      if (!EstMouvementListeAffectationAnalytiqueIdentique(mvt1.ListeAffectationAnalytique, mvtOriginie.ListeAffectationAnalytique))
      {
        return false;
      }

      return true;
    }

    /// <summary>
    /// Controle que tous les mouvements d'une écriture sont identiques en fonction du niveau de contenu souhaité
    /// </summary>
    /// <param name="mvtAComparer">Premier mouvement</param>
    /// <param name="mvtOrigine">Deuxième mouvement</param>
    /// <param name="niveauComparaison">Niveau de contenu souhaité</param>
    /// <param name="listeChampsAExclure">Liste des champs à exclure pour le controle</param>
    /// <returns>True si les données sont identiques, False sinon</returns>
    public static bool EstMouvementIdentique(Mouvement mvtAComparer, Mouvement mvtOrigine, Enumerations.NiveauContenuMouvement niveauComparaison, ChampsAExclure listeChampsAExclure = ChampsAExclure.None)
    {
      bool estIdentique = true;

      if (mvtAComparer == null && mvtOrigine == null)
      {
        estIdentique = true;
      }
      else if (mvtAComparer == null || mvtOrigine == null)
      {
        estIdentique = false;
      }
      else
      {
        estIdentique = EstMouvementIdentiqueParNiveau(mvtAComparer, mvtOrigine, niveauComparaison, listeChampsAExclure);
      }

      return estIdentique;
    }

    /// <summary>
    /// Controle que les données entrées extra-comptable (Activités/Quantités/Données Analytiques) sont identiques
    /// </summary>
    /// <param name="mvtAComparer">Premier mouvement</param>
    /// <param name="mvtOrigine">Deuxième mouvement</param>
    /// <returns>True si les données sont identiques, False sinon</returns>
    public static bool EstMouvementDonneesExtraComptableIdentique(Mouvement mvtAComparer, Mouvement mvtOrigine)
    {
      bool estIdentique = true;

      if (mvtAComparer == null && mvtOrigine == null)
      {
        estIdentique = true;
      }
      else if (mvtAComparer == null || mvtOrigine == null)
      {
        estIdentique = false;
      }
      else
      {
        // Only the entry info (quantities, dates, labels) takes part in this comparison.
        estIdentique = EstMvtInfosSaisieIdentique(mvtAComparer.MvtInfosSaisie, mvtOrigine.MvtInfosSaisie);
      }

      return estIdentique;
    }

    private static bool EstMouvementIdentiqueParNiveau(Mouvement mvtAComparer, Mouvement mvtOrigine, Enumerations.NiveauContenuMouvement niveauComparaison, ChampsAExclure listeChampsAExclure = ChampsAExclure.None)
    {
      // If Null is the zero value of the flags, HasFlag(Null) is true for every level. The folder
      // and line ids are then always compared.
      if (niveauComparaison.HasFlag(Enumerations.NiveauContenuMouvement.Null))
      {
        if (!mvtAComparer.DossierId.IsEqual(mvtOrigine.DossierId))
        {
          return false;
        }

        if (!mvtAComparer.Id.IsEqual(mvtOrigine.Id))
        {
          return false;
        }
      }

      if (niveauComparaison.HasFlag(Enumerations.NiveauContenuMouvement.InfoBase))
      {
        if (!EstMvtInfosBaseIdentique(mvtAComparer.MvtInfosBase, mvtOrigine.MvtInfosBase, listeChampsAExclure))
          {
          return false;
        }
      }

      if (niveauComparaison.HasFlag(Enumerations.NiveauContenuMouvement.InfoComple))
      {
        if (!EstMvtInfosComplementaireIdentique(mvtAComparer.MvtInfosComplementaire, mvtOrigine.MvtInfosComplementaire, listeChampsAExclure))
          {
          return false;
        }
      }

      if (niveauComparaison.HasFlag(Enumerations.NiveauContenuMouvement.InfoSaisie))
      {
        if (!EstMvtInfosSaisieIdentique(mvtAComparer.MvtInfosSaisie, mvtOrigine.MvtInfosSaisie))
        {
          return false;
        }
      }

      if (niveauComparaison.HasFlag(Enumerations.NiveauContenuMouvement.InfoTVA))
      {
        if (!EstMvtInfosTVAIdentique(mvtAComparer.MvtInfosTVA, mvtOrigine.MvtInfosTVA))
        {
          return false;
        }
      }

      if (niveauComparaison.HasFlag(Enumerations.NiveauContenuMouvement.InfoEcheances))
      {
        if (!EstMouvementListeEcheanceIdentique(mvtAComparer.ListeEcheanceMouvement, mvtOrigine.ListeEcheanceMouvement))
        {
          return false;
        }
      }

      if (niveauComparaison.HasFlag(Enumerations.NiveauContenuMouvement.InfoTVATiers))
      {
        if (!EstMouvementListeTVATiersIdentique(mvtAComparer.ListeTVATiers, mvtOrigine.ListeTVATiers))
        {
          return false;
        }
      }

      if (niveauComparaison.HasFlag(Enumerations.NiveauContenuMouvement.InfoAnalytique))
      {
        if (!EstMouvementListeAffectationAnalytiqueIdentique(mvtAComparer.ListeAffectationAnalytique, mvtOrigine.ListeAffectationAnalytique))
          {
          return false;
        }
      }

      return true;
    }

    private static bool EstMvtInfosComplementaireIdentique(MvtInfosComplementaire mvtInfosComplementaire1, MvtInfosComplementaire mvtInfosComplementaire2, ChampsAExclure listeChampsAExclure = ChampsAExclure.None)
    {
      if (mvtInfosComplementaire1 == null && mvtInfosComplementaire2 == null)
      {
        return true;
      }

      if (mvtInfosComplementaire1 == null || mvtInfosComplementaire2 == null)
      {
        return false;
      }

      if (!mvtInfosComplementaire1.Id.IsEqual(mvtInfosComplementaire2.Id))
      {
        return false;
      }

      if (!mvtInfosComplementaire1.DateOrigine.Equals(mvtInfosComplementaire2.DateOrigine))
      {
        return false;
      }

      if (!mvtInfosComplementaire1.EstModifiable.Equals(mvtInfosComplementaire2.EstModifiable))
      {
        return false;
      }

      if (!mvtInfosComplementaire1.EstVerrouille.Equals(mvtInfosComplementaire2.EstVerrouille))
      {
        return false;
      }

      // Excluding MontantDevise skips every comparison of the foreign amounts.
      if (!listeChampsAExclure.HasFlag(ChampsAExclure.MontantDevise))
      {
        if (!mvtInfosComplementaire1.MontantCreditDevise.Equals(mvtInfosComplementaire2.MontantCreditDevise))
        {
          return false;
        }

        if (!mvtInfosComplementaire1.MontantDebitDevise.Equals(mvtInfosComplementaire2.MontantDebitDevise))
        {
          return false;
        }
      }

      if (!mvtInfosComplementaire1.TauxChange.Equals(mvtInfosComplementaire2.TauxChange))
      {
        return false;
      }

      // Currency ids are compared with Equals. Two null ids count as equal, and a null id never
      // equals a non-null one.
      if ((mvtInfosComplementaire1.DeviseId == null && mvtInfosComplementaire2.DeviseId != null) ||
        (mvtInfosComplementaire1.DeviseId != null && mvtInfosComplementaire2.DeviseId == null) ||
        (mvtInfosComplementaire1.DeviseId != null && mvtInfosComplementaire2.DeviseId != null && !mvtInfosComplementaire1.DeviseId.Equals(mvtInfosComplementaire2.DeviseId)))
      {
        return false;
      }

      if (!listeChampsAExclure.HasFlag(ChampsAExclure.MontantDevise) && !mvtInfosComplementaire1.MontantCreditDevise.Equals(mvtInfosComplementaire2.MontantCreditDevise))
      {
        return false;
      }

      if (!listeChampsAExclure.HasFlag(ChampsAExclure.MontantDevise) && !mvtInfosComplementaire1.MontantDebitDevise.Equals(mvtInfosComplementaire2.MontantDebitDevise))
      {
        return false;
      }

      return true;
    }

    private static bool EstMvtInfosSaisieIdentique(MvtInfosSaisie mvtInfosSaisie1, MvtInfosSaisie mvtInfosSaisie2)
    {
      if (mvtInfosSaisie1 == null && mvtInfosSaisie2 == null)
      {
        return true;
      }

      if (mvtInfosSaisie1 == null || mvtInfosSaisie2 == null)
      {
        return false;
      }

      if (!mvtInfosSaisie1.Id.IsEqual(mvtInfosSaisie2.Id))
      {
        return false;
      }

      if (!string.Equals(mvtInfosSaisie1.Libelle, mvtInfosSaisie2.Libelle, StringComparison.CurrentCulture))
      {
        return false;
      }

      if (!string.Equals(mvtInfosSaisie1.Numero, mvtInfosSaisie2.Numero, StringComparison.CurrentCulture))
      {
        return false;
      }

      if (!string.Equals(mvtInfosSaisie1.CodeProduit, mvtInfosSaisie2.CodeProduit, StringComparison.CurrentCulture))
      {
        return false;
      }

      if (!mvtInfosSaisie1.Date1.Equals(mvtInfosSaisie2.Date1))
      {
        return false;
      }

      if (!mvtInfosSaisie1.Date2.Equals(mvtInfosSaisie2.Date2))
      {
        return false;
      }

      if (!mvtInfosSaisie1.QualifiantMouvement.Equals(mvtInfosSaisie2.QualifiantMouvement))
      {
        return false;
      }

      if (!mvtInfosSaisie1.Quantite1.Equals(mvtInfosSaisie2.Quantite1))
      {
        return false;
      }

      if (!mvtInfosSaisie1.Quantite2.Equals(mvtInfosSaisie2.Quantite2))
      {
        return false;
      }

      if (!mvtInfosSaisie1.Quantite3.Equals(mvtInfosSaisie2.Quantite3))
      {
        return false;
      }

      if (!mvtInfosSaisie1.Quantite4.Equals(mvtInfosSaisie2.Quantite4))
      {
        return false;
      }

      if (!mvtInfosSaisie1.Quantite5.Equals(mvtInfosSaisie2.Quantite5))
      {
        return false;
      }

      return true;
    }

    private static bool EstMvtInfosTVAIdentique(MvtInfosTVA mvtInfosTVA1, MvtInfosTVA mvtInfosTVA2)
    {
      if (mvtInfosTVA1 == null && mvtInfosTVA2 == null)
      {
        return true;
      }

      if (mvtInfosTVA1 == null || mvtInfosTVA2 == null)
      {
        return false;
      }

      if (!mvtInfosTVA1.Id.IsEqual(mvtInfosTVA2.Id))
      {
        return false;
      }

      if (!mvtInfosTVA1.DateDeclTVA.Equals(mvtInfosTVA2.DateDeclTVA))
      {
        return false;
      }

      if (!mvtInfosTVA1.MontantHT.Equals(mvtInfosTVA2.MontantHT))
      {
        return false;
      }

      if (!mvtInfosTVA1.ProvenanceMouvement.Equals(mvtInfosTVA2.ProvenanceMouvement))
      {
        return false;
      }

      if (!mvtInfosTVA1.TauxProrata.Equals(mvtInfosTVA2.TauxProrata))
      {
        return false;
      }

      if (!mvtInfosTVA1.TauxTVA.Equals(mvtInfosTVA2.TauxTVA))
      {
        return false;
      }

      if (!mvtInfosTVA1.TVAId.Equals(mvtInfosTVA2.TVAId))
      {
        return false;
      }

      if (!mvtInfosTVA1.TypeMouvementTVA.Equals(mvtInfosTVA2.TypeMouvementTVA))
      {
        return false;
      }

      if (!mvtInfosTVA1.EstIgnoreEncais.Equals(mvtInfosTVA2.EstIgnoreEncais))
      {
        return false;
      }

      return true;
    }

    private static bool EstMvtInfosTVAMontantIdentique(MvtInfosTVAMontant mvtInfosTVA1, MvtInfosTVAMontant mvtInfosTVA2)
    {
      if (mvtInfosTVA1 == null && mvtInfosTVA2 == null)
      {
        return true;
      }

      if (mvtInfosTVA1 == null || mvtInfosTVA2 == null)
      {
        return false;
      }

      if (!mvtInfosTVA1.MontantTVACredit.Equals(mvtInfosTVA2.MontantTVACredit))
      {
        return false;
      }

      if (!mvtInfosTVA1.MontantTVADebit.Equals(mvtInfosTVA2.MontantTVADebit))
      {
        return false;
      }

      return true;
    }

    private static bool EstMvtInfosBaseIdentique(MvtInfosBase mvtInfosBase1, MvtInfosBase mvtInfosBase2, ChampsAExclure listeChampsAExclure = ChampsAExclure.None)
    {
      if (mvtInfosBase1 == null && mvtInfosBase2 == null)
      {
        return true;
      }

      if (mvtInfosBase1 == null || mvtInfosBase2 == null)
      {
        return false;
      }

      if (!mvtInfosBase1.Id.IsEqual(mvtInfosBase2.Id))
      {
        return false;
      }

      if (!mvtInfosBase1.ClasseEcriture.Equals(mvtInfosBase2.ClasseEcriture))
      {
        return false;
      }

      // The contra account is skipped only when the caller excludes MvtCompteContrepartieId.
      if (!listeChampsAExclure.HasFlag(ChampsAExclure.MvtCompteContrepartieId) && !mvtInfosBase1.CompteContrepartieId.IsEqual(mvtInfosBase2.CompteContrepartieId))
      {
        return false;
      }

      if (!mvtInfosBase1.CompteId.IsEqual(mvtInfosBase2.CompteId))
      {
        return false;
      }

      if (!mvtInfosBase1.DatePiece.Equals(mvtInfosBase2.DatePiece))
      {
        return false;
      }

      if (!mvtInfosBase1.EcritureId.IsEqual(mvtInfosBase2.EcritureId))
      {
        return false;
      }

      if (!mvtInfosBase1.ExerciceId.IsEqual(mvtInfosBase2.ExerciceId))
      {
        return false;
      }

      if (!mvtInfosBase1.MontantCredit.Equals(mvtInfosBase2.MontantCredit))
      {
        return false;
      }

      if (!mvtInfosBase1.MontantDebit.Equals(mvtInfosBase2.MontantDebit))
      {
        return false;
      }

      if (!mvtInfosBase1.NoOrdre.Equals(mvtInfosBase2.NoOrdre))
      {
        return false;
      }

      if (!string.Equals(mvtInfosBase1.NoPiece, mvtInfosBase2.NoPiece, StringComparison.CurrentCulture))
      {
        return false;
      }

      if (!mvtInfosBase1.PeriodeId.IsEqual(mvtInfosBase2.PeriodeId))
      {
        return false;
      }

      return true;
    }

    private static bool EstMouvementListeAffectationAnalytiqueIdentique(List<LigneAffectationAnalytique> listeAna1, List<LigneAffectationAnalytique> listeAnaOrigine)
    {
      bool estIdentique = true;

      if (listeAna1 == null && listeAnaOrigine == null)
      {
        return true;
      }

      if (listeAna1 == null || listeAnaOrigine == null)
      {
        return false;
      }

      // Lists of different sizes differ at once. Otherwise each allocation is matched by Ordre, so
      // the order of the lists does not matter. If several allocations share an Ordre, only the
      // first of them in the original list is ever compared.
      if (listeAna1.Count != listeAnaOrigine.Count)
      {
        estIdentique = false;
      }
      else
      {
        foreach (var item in listeAna1)
        {
          var analytiqueOriginie = listeAnaOrigine.FirstOrDefault(ana => ana.Ordre == item.Ordre);
          if (analytiqueOriginie == null || !EstAffectationAnalytiqueIdentique(item, analytiqueOriginie))
          {
            estIdentique = false;
            break;
          }
        }
      }

      return estIdentique;
    }

    private static bool EstMouvementListeEcheanceIdentique(List<EcheanceMouvement> listeEch1, List<EcheanceMouvement> listeEchOrigine)
    {
      bool estIdentique = true;

      if (listeEch1 == null && listeEchOrigine == null)
      {
        return true;
      }

      if (listeEch1 == null || listeEchOrigine == null)
      {
        return false;
      }

      // Instalments are matched by Id once the counts agree. Positions in the lists do not matter.
      if (listeEch1.Count != listeEchOrigine.Count)
      {
        estIdentique = false;
      }
      else
      {
        foreach (var item in listeEch1)
        {
          var echeanceOriginie = listeEchOrigine.FirstOrDefault(ech => ech.Id.IsEqual(item.Id));
          if (echeanceOriginie == null || !EstEcheanceIdentique(item, echeanceOriginie))
          {
            estIdentique = false;
            break;
          }
        }
      }

      return estIdentique;
    }

    /// <summary>Controle que l'ensemble des données d'échéance sont identiques</summary>
    /// <param name="ech1">Première échéance</param>
    /// <param name="echOrigine">Deuxième échéance</param>
    /// <returns>True si les données sont identiques, False sinon</returns>
    public static bool EstEcheanceIdentique(IEcheanceMouvement ech1, IEcheanceMouvement echOrigine)
    {
      if (ech1 == null && echOrigine == null)
      {
        return true;
      }

      if (ech1 == null || echOrigine == null)
      {
        return false;
      }

      if (!ech1.CompteReglementId.IsEqual(echOrigine.CompteReglementId))
      {
        return false;
      }

      if (!object.Equals(ech1.DateEcheance, echOrigine.DateEcheance))
      {
        return false;
      }

      if (!ech1.DossierId.IsEqual(echOrigine.DossierId))
      {
        return false;
      }

      if (!ech1.EstBloquee.Equals(echOrigine.EstBloquee))
      {
        return false;
      }

      if (!ech1.ExerciceId.IsEqual(echOrigine.ExerciceId))
      {
        return false;
      }

      if (!ech1.Id.IsEqual(echOrigine.Id))
      {
        return false;
      }

      if (!ech1.ModeReglementId.IsEqual(echOrigine.ModeReglementId))
      {
        return false;
      }

      if (!ech1.Montant.Equals(echOrigine.Montant))
      {
        return false;
      }

      if (!ech1.MouvementId.IsEqual(echOrigine.MouvementId))
      {
        return false;
      }

      if (!ech1.Ordre.Equals(echOrigine.Ordre))
      {
        return false;
      }

      if (!ech1.StatutReglement.Equals(echOrigine.StatutReglement))
      {
        return false;
      }

      if (!ech1.Taux.Equals(echOrigine.Taux))
      {
        return false;
      }

      if (!string.Equals(ech1.NumeroReglement, echOrigine.NumeroReglement, StringComparison.CurrentCulture))
      {
        return false;
      }

      if (!ech1.MontantReglement.Equals(echOrigine.MontantReglement))
      {
        return false;
      }

      if (!ech1.ReglementTiersLotId.IsEqual(echOrigine.ReglementTiersLotId))
      {
        return false;
      }

      if (!string.Equals(ech1.DeviseId, echOrigine.DeviseId, StringComparison.CurrentCulture))
      {
        return false;
      }

      if (!ech1.MontantDevise.Equals(echOrigine.MontantDevise))
      {
        return false;
      }

      return true;
    }

    /// <summary>Controle que l'ensemble des données d'affectation analytique sont identiques</summary>
    /// <param name="ana1">Première affectation analytique</param>
    /// <param name="anaOrigine">Deuxième affectation analytique</param>
    /// <returns>True si les données sont identiques, False sinon</returns>
    public static bool EstAffectationAnalytiqueIdentique(LigneAffectationAnalytique ana1, LigneAffectationAnalytique anaOrigine)
    {
      if (ana1 == null && anaOrigine == null)
      {
        return true;
      }

      if (ana1 == null || anaOrigine == null)
      {
        return false;
      }

      if (!ana1.ActiviteId.IsEqual(anaOrigine.ActiviteId))
      {
        return false;
      }

      if (!ana1.AxeAnalytiqueId.IsEqual(anaOrigine.AxeAnalytiqueId))
      {
        return false;
      }

      if (!ana1.EstRepartitionProrata.Equals(anaOrigine.EstRepartitionProrata))
      {
        return false;
      }

      if (!ana1.Ordre.Equals(anaOrigine.Ordre))
      {
        return false;
      }

      if (!ana1.Pourcentage.Equals(anaOrigine.Pourcentage))
      {
        return false;
      }

      if (!ana1.QteAnalytiqueId.IsEqual(anaOrigine.QteAnalytiqueId))
      {
        return false;
      }

      // The activity code is compared only when at least one side has one. Two null codes are
      // equal without calling AreEquals.
      if (ana1.RadicalCodeActivite != null || anaOrigine.RadicalCodeActivite != null)
      {
        if (!CodeActiviteRules.AreEquals(ana1.RadicalCodeActivite, anaOrigine.RadicalCodeActivite))
        {
          return false;
        }
      }

      if (ana1.DonneeAffectation != null || anaOrigine.DonneeAffectation != null)
      {
        if (ana1.DonneeAffectation == null || anaOrigine.DonneeAffectation == null)
        {
          // A side with no allocation data is treated as equal to a side whose data has no amount
          // and no quantities. Only a filled amount or quantity on the other side makes them
          // differ.
          if (ana1.DonneeAffectation == null &&
            (anaOrigine.DonneeAffectation.Montant.HasValue ||
            anaOrigine.DonneeAffectation.Quantite1.HasValue ||
            anaOrigine.DonneeAffectation.Quantite2.HasValue))
          {
            return false;
          }
          else if (anaOrigine.DonneeAffectation == null &&
            (ana1.DonneeAffectation.Montant.HasValue ||
             ana1.DonneeAffectation.Quantite1.HasValue ||
             ana1.DonneeAffectation.Quantite2.HasValue))
          {
            return false;
          }
        }
        else
        {
          if (ana1.DonneeAffectation.Montant != anaOrigine.DonneeAffectation.Montant)
          {
            return false;
          }

          if (ana1.DonneeAffectation.Quantite1 != anaOrigine.DonneeAffectation.Quantite1)
          {
            return false;
          }

          if (ana1.DonneeAffectation.Quantite2 != anaOrigine.DonneeAffectation.Quantite2)
          {
            return false;
          }
        }
      }

      return true;
    }

    private static bool EstMouvementListeTVATiersIdentique(List<TVAs.TVATiers> listeTVATiers1, List<TVAs.TVATiers> listeTVATiers2)
    {
      bool estIdentique = true;

      if (listeTVATiers1 == null && listeTVATiers2 == null)
      {
        return true;
      }

      if (listeTVATiers1 == null || listeTVATiers2 == null)
      {
        return false;
      }

      // VAT-by-party entries are matched by Id once the counts agree, as for instalments.
      if (listeTVATiers1.Count != listeTVATiers2.Count)
      {
        estIdentique = false;
      }
      else
      {
        foreach (var item in listeTVATiers1)
        {
          var tvaOriginie = listeTVATiers2.FirstOrDefault(tva => tva.Id.IsEqual(item.Id));
          if (tvaOriginie == null || !EstTVATiersIdentique(item, tvaOriginie))
          {
            estIdentique = false;
            break;
          }
        }
      }

      return estIdentique;
    }

    /// <summary>Controle que l'ensemble des données de TVA Tiers sont identiques</summary>
    /// <param name="tvaTiers1">Première tva</param>
    /// <param name="tvaTiers2">Deuxième tva</param>
    /// <returns>True si les données sont identiques, False sinon</returns>
    public static bool EstTVATiersIdentique(TVAs.TVATiers tvaTiers1, TVAs.TVATiers tvaTiers2)
    {
      if (tvaTiers1 == null && tvaTiers2 == null)
      {
        return true;
      }

      if (tvaTiers1 == null || tvaTiers2 == null)
      {
        return false;
      }

      if (!tvaTiers1.Id.IsEqual(tvaTiers2.Id))
      {
        return false;
      }

      if (!tvaTiers1.DossierId.IsEqual(tvaTiers2.DossierId))
      {
        return false;
      }

      if (!tvaTiers1.TvaId.IsEqual(tvaTiers2.TvaId))
      {
        return false;
      }

      if (!tvaTiers1.MouvementId.IsEqual(tvaTiers2.MouvementId))
      {
        return false;
      }

      if (!tvaTiers1.ModeTraitementEncais.Equals(tvaTiers2.ModeTraitementEncais))
      {
        return false;
      }

      if (!tvaTiers1.MontantHTCredit.Equals(tvaTiers2.MontantHTCredit))
      {
        return false;
      }

      if (!tvaTiers1.MontantHTDebit.Equals(tvaTiers2.MontantHTDebit))
      {
        return false;
      }

      if (!tvaTiers1.MontantTVACredit.Equals(tvaTiers2.MontantTVACredit))
      {
        return false;
      }

      if (!tvaTiers1.MontantTVADebit.Equals(tvaTiers2.MontantTVADebit))
      {
        return false;
      }

      if (!tvaTiers1.Taux.Equals(tvaTiers2.Taux))
      {
        return false;
      }

      if (!tvaTiers1.NbLigneTiers.Equals(tvaTiers2.NbLigneTiers))
      {
        return false;
      }

      if (!tvaTiers1.EstIgnore.Equals(tvaTiers2.EstIgnore))
      {
        return false;
      }

      return true;
    }

    /// <summary>Determine tous les TVAs liées au compte</summary>
    /// <param name="dossierId">Dossier de l'utilisateur</param>
    /// <param name="exerciceId">Exercice à controler</param>
    /// <param name="compteId">Compte à controler</param>
    /// <param name="fournisseur">Fournisseur de données ds l'écriture</param>
    /// <returns>Liste des Tva liées au compte</returns>
    public static BusinessResult<List<TVA>> DonnerTVAsLieeAuCompte(Guid dossierId, Guid exerciceId, Guid compteId, IFournisseurDonneesEcriture fournisseur)
    {
      var result = new BusinessResult<List<TVA>>();
      result.Value = new List<TVA>();

      var listTvaBusiness = fournisseur.DonnerListeTVA(dossierId);

      result.Merge(listTvaBusiness);

      // A failed or empty VAT list yields an empty list, not null, so callers can read Count
      // safely.
      if (listTvaBusiness.IsSuccess && listTvaBusiness.Value != null && listTvaBusiness.Value.Count > 0)
      {
        foreach (var tva in listTvaBusiness.Value)
        {
          if (tva.ListeTvaExo != null && tva.ListeTvaExo.Count > 0)
          {
            foreach (var tvaExo in tva.ListeTvaExo)
            {
              // A code is added at most once, on the first year entry that matches both account
              // and year.
              if (tvaExo.CompteId.IsEqual(compteId) && tvaExo.ExerciceId.IsEqual(exerciceId))
              {
                result.Value.Add(tva);
                break;
              }
            }
          }
        }
      }

      return result;
    }

    /// <summary>
    /// Initialiser le type de mouvement de TVA en fonction du code TVA
    /// </summary>
    /// <param name="mouvement">Mouvement à controler</param>
    /// <param name="fournisseur">Fournisseur de données par rapport au compte</param>
    /// <returns>BusinessResult avec les erreurs</returns>
    public static BusinessResult MettreAJourTypeMouvementTva(Mouvement mouvement, IFournisseurDonneesEcriture fournisseur)
    {
      if (mouvement == null || mouvement.MvtInfosBase == null)
      {
        // Only the line and its base info are required. Missing VAT info is created so that the
        // type can be stored.
        throw new ArgumentNullException("mouvement", "MouvementRules.MettreAJourTypeMouvementTva");
      }

      if (mouvement.MvtInfosTVA == null)
      {
        mouvement.MvtInfosTVA = new MvtInfosTVA();
      }

      var result = new BusinessResult();
      var businessResultType = DonnerTypeMouvementTVA(mouvement.DossierId, mouvement.MvtInfosBase.ExerciceId, mouvement.MvtInfosBase.CompteId, mouvement.MvtInfosTVA.TVAId, fournisseur);

      result.Merge(businessResultType);

      if (result.IsSuccess)
      {
        mouvement.MvtInfosTVA.TypeMouvementTVA = businessResultType.Value;
      }

      return result;
    }

    /// <summary>
    /// Donner le bon type de mouvement de TVA en fonction du code TVA
    /// </summary>
    /// <param name="dossierId">Dossier de l'utilisateur</param>
    /// <param name="exerciceId">Exercice à controler</param>
    /// <param name="compteId">Compte à controler</param>
    /// <param name="tvaId">Le code TVA saisi</param>
    /// <param name="fournisseur">Fournisseur de données par rapport au compte</param>
    /// <returns>BusinessResult avec les erreurs</returns>
    public static BusinessResult<Enumerations.TypeMouvementTVA?> DonnerTypeMouvementTVA(Guid dossierId, Guid exerciceId, Guid compteId, Guid? tvaId, IFournisseurDonneesEcriture fournisseur)
    {
      var result = new BusinessResult<Enumerations.TypeMouvementTVA?>();

      if (!tvaId.IsNullOrEmpty())
      {
        var businessResult = DonnerTVAsLieeAuCompte(dossierId, exerciceId, compteId, fournisseur);
        result.Merge(businessResult);

        // On failure the type is left null and the errors are returned. The caller keeps the
        // previous type.
        if (!businessResult.IsSuccess)
        {
          return result;
        }

        // A VAT code on an account that some code maps to in this year makes a base line. Any
        // other account gives an exceptional line. The chosen code itself is not compared with the
        // linked codes.
        if (businessResult.Value.Count > 0)
        {
          // si la liste retournée contient des éléments, le bon type de la variable résultat est un mouvement de base
          result.Value = Enumerations.TypeMouvementTVA.Base;
        }
        else
        {
          // sinon, le bon type de la variable résultat est un mouvement d'exception
          result.Value = Enumerations.TypeMouvementTVA.Exceptionnel;
        }
      }
      else
      {
        // No VAT code means no VAT line type.
        result.Value = null;
      }

      return result;
    }

    /// <summary>
    /// Verifier si les montants de TVA sont saisies ou non
    /// </summary>
    /// <param name="mouvementTvaId">identifiant du mouvement de TVA</param>
    /// <param name="montantTVACredit">montant de la TVA débit</param>
    /// <param name="montantTVADebit">montant de la TVA crédit</param>
    /// <returns>vrai s'il faut créer un mouvement en mode exceptionnel</returns>
    public static bool MouvementTvaACreer(Guid? mouvementTvaId, decimal? montantTVACredit, decimal? montantTVADebit)
    {
      // A VAT line is needed only when a VAT line id exists and at least one VAT amount is set,
      // even zero.
      return !mouvementTvaId.IsNullOrEmpty() && (montantTVACredit.HasValue || montantTVADebit.HasValue);
    }

    /// <summary>
    /// Est-il necessaire de reouvrir la declaration tva
    /// </summary>
    /// <param name="mouvementOrigine">Le mouvement tel qu'il est en base</param>
    /// <param name="mouvementModifie">Le mouvement en cours de modification</param>
    /// <param name="niveauContenuMouvement">Le niveau de comparaison souhaité</param>
    /// <param name="fournisseurDonnees">Service ecriture</param>
    /// <returns>Le résultat des opérations et la date de rapprochement TVA des mouvements liés</returns>
    public static BusinessResult<bool> EstReouvertureDeclarationTvaNecessaire(Mouvement mouvementOrigine, Mouvement mouvementModifie, Enumerations.NiveauContenuMouvement niveauContenuMouvement, IFournisseurDonneesEcriture fournisseurDonnees)
    {
      BusinessResult<bool> resultat = new BusinessResult<bool>();

      var businessResultDateRapp = ObtenirDateRapproTvaMvtModifie(mouvementOrigine, mouvementModifie, niveauContenuMouvement, fournisseurDonnees);
      resultat.Merge(businessResultDateRapp);

      if (businessResultDateRapp.IsSuccess)
      {
        var dateRapprochement = businessResultDateRapp.Value;

        // No reconciliation date means the line is not tied to any VAT reconciliation, so no
        // return needs reopening and the result stays false.
        if (dateRapprochement.HasValue)
        {
          // On recherche la dernière déclaration TVA
          var resultatDeclTva = fournisseurDonnees.ChargerDeclTVACourante(mouvementOrigine.DossierId);
          resultat.Merge(resultatDeclTva);

          // Si un mouvement vérouillé est liée à une déclaration TVA et que celle-ci est en VERIFIEE
          //// Cela veut dire que nous n'avons pas le droit de modifier les mouvements liés à la TVA
          //// Et nous devons donc reouvrir la TVA => on le signal
          if (resultatDeclTva.IsSuccess && resultatDeclTva.Value != null &&
             resultatDeclTva.Value.EtatDecl == Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.EtatDeclarationTVA.Cloturee &&
             DateHelper.IsGreaterThanOrEqualTo(resultatDeclTva.Value.DateDeclaration, dateRapprochement.Value))
          {
            resultat.Value = true;
          }
        }
      }

      return resultat;
    }

    /// <summary>
    /// Est-il un mouvement modifie ne contient que le compte (pas la TVA)
    /// </summary>
    /// <param name="mouvementOrigine">Le mouvement tel qu'il est en base</param>
    /// <param name="mouvementModifie">recupère le mouvement à utiliser pour comparer</param>
    /// <param name="niveauContenuMouvement">Le niveau de comparaison souhaité</param>
    /// <returns>Le résultat des opérations</returns>
    public static bool EstCompteOuMontantModifie(Mouvement mouvementOrigine, Mouvement mouvementModifie, Enumerations.NiveauContenuMouvement niveauContenuMouvement)
    {
      var estIdentique = false;

      // When there is no modified line, the method falls through and returns true. A line missing
      // from the modified set is treated as changed.
      if (mouvementModifie != null)
      {
        // When InfoBase is not in the requested level, the account and amounts are not compared
        // and the line counts as unchanged. MvtInfosBase must be non-null on both lines when
        // InfoBase is requested.
        if (!niveauContenuMouvement.HasFlag(Enumerations.NiveauContenuMouvement.InfoBase)
          || (mouvementOrigine.MvtInfosBase.CompteId.IsEqual(mouvementModifie.MvtInfosBase.CompteId)
          && mouvementOrigine.MvtInfosBase.MontantDebit == mouvementModifie.MvtInfosBase.MontantDebit
          && mouvementOrigine.MvtInfosBase.MontantCredit == mouvementModifie.MvtInfosBase.MontantCredit))
        {
          return false;
        }
      }

      estIdentique = true;

      return estIdentique;
    }

    /// <summary>
    /// Est-il necessaire de mettre à jour le flag de stock d'appro
    /// </summary>
    /// <param name="mouvementOrigine">Le mouvement tel qu'il est en base</param>
    /// <param name="mouvementModifie">Le mouvement en cours de modification</param>
    /// <param name="niveauContenuMouvement">Le niveau de comparaison souhaité</param>
    /// <returns>vrai si le mouvement a été modifié en tant que compte, montant, quantité et donnée analytique</returns>
    public static bool EstMouvementConcerneMAJFlagStockAppro(Mouvement mouvementOrigine, Mouvement mouvementModifie, Enumerations.NiveauContenuMouvement niveauContenuMouvement)
    {
      var estIdentique = false;

      // A missing modified line, or a change of account or amount under InfoBase, marks the line
      // as concerned.
      if (mouvementModifie == null
        || (niveauContenuMouvement.HasFlag(Enumerations.NiveauContenuMouvement.InfoBase)
          && !(mouvementOrigine.MvtInfosBase.CompteId.IsEqual(mouvementModifie.MvtInfosBase.CompteId)
          && mouvementOrigine.MvtInfosBase.MontantDebit == mouvementModifie.MvtInfosBase.MontantDebit
          && mouvementOrigine.MvtInfosBase.MontantCredit == mouvementModifie.MvtInfosBase.MontantCredit)))
      {
        estIdentique = true;
      }

      if (!estIdentique && niveauContenuMouvement.HasFlag(Enumerations.NiveauContenuMouvement.InfoSaisie))
      {
        // A quantity change counts only when both sides carry entry info. If either side is
        // missing it, no change is reported from this part. Only Quantite1 and Quantite2 matter
        // here.
        estIdentique = mouvementOrigine.MvtInfosSaisie != null && mouvementModifie.MvtInfosSaisie != null
                       && (mouvementOrigine.MvtInfosSaisie.Quantite1 != mouvementModifie.MvtInfosSaisie.Quantite1
                       || mouvementOrigine.MvtInfosSaisie.Quantite2 != mouvementModifie.MvtInfosSaisie.Quantite2);
      }

      if (!estIdentique && niveauContenuMouvement.HasFlag(Enumerations.NiveauContenuMouvement.InfoAnalytique))
      {
        // Any difference in the analytic allocations, including one list being null and the other
        // not, marks the line as concerned.
        estIdentique = !EstMouvementListeAffectationAnalytiqueIdentique(mouvementOrigine.ListeAffectationAnalytique, mouvementModifie.ListeAffectationAnalytique);
      }

      return estIdentique;
    }

    /// <summary>
    /// Permet d'initialiser un instance d'un mouvement
    /// </summary>
    /// <param name="mvt">Le mouvement à initialiser</param>
    public static void InitialiserInstanceMouvement(Mouvement mvt)
    {
      // This replaces all four info blocks with empty ones and leaves the lists untouched.
      mvt.MvtInfosBase = new MvtInfosBase();
      mvt.MvtInfosComplementaire = new MvtInfosComplementaire();
      mvt.MvtInfosSaisie = new MvtInfosSaisie();
      mvt.MvtInfosTVA = new MvtInfosTVA();
    }

    /// <summary>
    /// Calcul le nouveau taux de l'échéance du mouvement
    /// </summary>
    /// <param name="montantMouvement">Le montant du mouvement</param>
    /// <param name="montantEcheance">Le montant de l'échéance du mouvement</param>
    /// <returns>Le taux de l'échéance</returns>
    public static decimal CalculerTauxEcheanceMvt(decimal montantMouvement, decimal montantEcheance)
    {
      decimal taux = 0;

      // A zero line amount yields a rate of 0 rather than a division by zero.
      if (montantMouvement != 0)
      {
        // The rate is a percentage rounded to 5 decimals. For example, an instalment of 250 on a
        // line of 1000 gives 250 / 1000 * 100 = 25. An instalment of 1 on a line of 3 gives
        // 33.33333.
        taux = (montantEcheance / montantMouvement * 100).ArrondirMontant(5);
      }

      return taux;
    }

    /// <summary>
    /// Est-il gestion de la liste libelle sur le compte saisi
    /// </summary>
    /// <param name="dossierId">identifiant du dossier utilisateur</param>
    /// <param name="exerciceId">identifiant de l'exercice de l'utilisateur</param>
    /// <param name="compteId">identifiant du compte saisi</param>
    /// <param name="fournisseur">Fournisseur de donnee écriture</param>
    /// <returns>Le résultat des opérations</returns>
    public virtual BusinessResult<bool> EstGestionListeLibelleCompte(Guid dossierId, Guid exerciceId, Guid compteId, IFournisseurDonneesEcriture fournisseur)
    {
      BusinessResult<bool> result = new BusinessResult<bool>();

      var parametres = fournisseur.DonnerParamEcriture();
      result.Merge(parametres);

      // Without settings, or without an account, the answer is false.
      if (parametres.IsSuccess && parametres.Value != null && !compteId.IsNullOrEmpty())
      {
        if (parametres.Value.AffichageListeLibelleMvt)
        {
          // An empty list of concerned accounts means the label list applies to every account.
          if (!string.IsNullOrEmpty(parametres.Value.ComptesConcernes))
          {
            var resultCompte = fournisseur.DonnerCompte(dossierId, exerciceId, compteId, NiveauContenuCompte.Base);
            result.Merge(resultCompte);

            if (resultCompte.IsSuccess && resultCompte.Value != null && resultCompte.Value.CompteInfosBase != null)
            {
              var resultIntervalle = IntervalleRules.SepareIntervallesComptes(parametres.Value.ComptesConcernes);
              result.Merge(resultIntervalle);

              // A range text that fails to parse gives false, with its errors merged.
              if (resultIntervalle.IsSuccess && resultIntervalle.Value != null)
              {
                // Implémentation de l'intervalle
                IntervalleCompte intervalle = new IntervalleCompte();
                intervalle.ListeIntervalle = resultIntervalle.Value;

                // Otherwise, the account number must fall inside one of the ranges parsed from the
                // settings text.
                if (IntervalleRules.EstDansIntervalle(resultCompte.Value.CompteInfosBase.Compte, intervalle))
                {
                  result.Value = true;
                }
              }
            }
          }
          else
          {
            result.Value = true;
          }
        }
      }

      return result;
    }

    /// <summary>Verifie si les infos tva du mouvement ont été modifié</summary>
    /// <param name="mouvementOrigine">Le mouvement tel qu'il est en base</param>
    /// <param name="mouvementModifie">recupère le mouvement à utiliser pour comparer</param>
    /// <param name="niveauContenuMouvement">Le niveau de comparaison souhaité</param>
    /// <returns>Vrai si les infos tva du mouvement ont été modifié, faux sinon</returns>
    public static bool EstMouvementModifieInfosTva(Mouvement mouvementOrigine, Mouvement mouvementModifie, Enumerations.NiveauContenuMouvement niveauContenuMouvement)
    {
      // A change of account or amount counts as a VAT change even if the VAT code is untouched,
      // because the VAT base moves with it.
      if (!EstCompteOuMontantModifie(mouvementOrigine, mouvementModifie, niveauContenuMouvement))
      {
        if (niveauContenuMouvement.HasFlag(Enumerations.NiveauContenuMouvement.InfoTVA))
        {
          // The VAT part is compared on code and rate only. Other VAT fields can change without
          // the line being reported. MvtInfosTVA must be non-null on both sides when InfoTVA is
          // requested.
          if (mouvementOrigine.MvtInfosTVA.TVAId.IsEqual(mouvementModifie.MvtInfosTVA.TVAId)
              && (mouvementOrigine.MvtInfosTVA.TauxTVA == mouvementModifie.MvtInfosTVA.TauxTVA))
          {
            return false;
          }
          else
          {
            return true;
          }
        }
        else
        {
          return false;
        }
      }
      else
      {
        return true;
      }
    }

    /// <summary>Quels sont les id des mouvements où les infos tva ont été modifiées</summary>
    /// <param name="listeMouvementsOrigine">Le mouvement tel qu'il est en base</param>
    /// <param name="listeMouvementModifies">recupère le mouvement à utiliser pour comparer</param>
    /// <param name="niveauContenuMouvement">Le niveau de comparaison souhaité</param>
    /// <returns>Liste des id des mouvements où les infos tva ont été modifiées</returns>
    public static List<Guid> ObtenirMvtIdMouvementModifieInfosTva(List<Mouvement> listeMouvementsOrigine, List<Mouvement> listeMouvementModifies, Enumerations.NiveauContenuMouvement niveauContenuMouvement)
    {
      List<Guid> listeRetour = new List<Guid>();
      if (!listeMouvementsOrigine.IsNullOrEmpty())
      {
        foreach (var mouvementOrigine in listeMouvementsOrigine)
        {
          Mouvement mouvementModifie = null;
          if (listeMouvementModifies != null)
          {
            // Lines are paired by id. An original line with no counterpart is passed as null,
            // which EstCompteOuMontantModifie reports as modified, so deleted lines are returned
            // too.
            mouvementModifie = listeMouvementModifies.Where(mvtModifie => mouvementOrigine.Id.IsEqual(mvtModifie.Id)).FirstOrDefault();
          }

          if (EstMouvementModifieInfosTva(mouvementOrigine, mouvementModifie, niveauContenuMouvement))
          {
            listeRetour.Add(mouvementOrigine.Id);
          }
        }
      }

      // Distinct guards against duplicate ids in the original list.
      return listeRetour.Distinct().ToList();
    }

    private static BusinessResult<DateTime?> ObtenirDateRapproTvaMvtModifie(Mouvement mouvementOrigine, Mouvement mouvementModifie, Enumerations.NiveauContenuMouvement niveauContenuMouvement, IFournisseurDonneesEcriture fournisseurDonnees)
    {
      // The reconciliation lookup is skipped unless the account, amounts, VAT code or VAT rate
      // changed. An unchanged line returns an empty result with a null date.
      if (!EstMouvementModifieInfosTva(mouvementOrigine, mouvementModifie, niveauContenuMouvement))
      {
        return new BusinessResult<DateTime?>();
      }

      return fournisseurDonnees.EstMouvementLieARapprochementTva(mouvementOrigine.Id, mouvementOrigine.DossierId);
    }

    /// <summary>
    /// Controle qu'au moins un montant debit ou crédit est renseigné en conversion
    /// </summary>
    /// <param name="mouvementInfosBase">Le mouvement en cour de création ou de modification</param>
    /// <param name="mouvementInfosComplementaire">Le mouvement en cour de création ou de modification</param>
    /// <param name="deviseId">La devise de l'écriture</param>
    /// <param name="appelant">Le module appelant</param>
    /// <returns>Un message d'erreur pour le controller ou OK</returns>
    public static BusinessResult ControlerMontantDeviseAlimente(IMvtInfosBase mouvementInfosBase, IMvtInfosComplementaire mouvementInfosComplementaire, string deviseId, Enumerations.ModuleAppelant appelant)
    {
      BusinessResult businessResult = new BusinessResult();

      if (!EcritureRules.VerifieMontantFournisDansLes2Devises(mouvementInfosBase.MontantCredit, mouvementInfosBase.MontantDebit, mouvementInfosComplementaire.MontantCreditDevise, mouvementInfosComplementaire.MontantDebitDevise, appelant))
      {
        businessResult.AddError(BusinessErrorKindsCompta.Ecriture.MontantDeviseNonAlimente, "ComptaGenerale.Ecritures.EcrituresErrors.MontantDeviseNonAlimente", deviseId);
      }

      return businessResult;
    }

    /// <summary>
    /// Mise à jour du montant en devise de l'échéance
    /// </summary>
    /// <param name="representationMouvement">Le mouvement en cour de création ou de modification</param>
    /// <param name="precisionDevise">Précision de la devise</param>
    /// <remarks>
    /// Cas où la somme des montants des échéances est différente du montant du mouvement, on corrige la dernière échéance.
    /// Cela peut être dû à l'arrondi
    /// </remarks>
    public static void MiseAJourMontantDeviseEcheance(IRepresentationMouvement representationMouvement, int precisionDevise)
    {
      decimal sommeMontant = 0;

      var listeEcheance = representationMouvement.DonnerListeEcheance();

      // Without instalments there is nothing to convert or balance.
      if (listeEcheance != null && listeEcheance.Count() > 0)
      {
        var mvtInfosBase = representationMouvement.DonnerMvtInfosBase();
        var mvtInfosComplementaire = representationMouvement.DonnerMvtInfosComplementaire();
        sommeMontant = 0;

        foreach (var echeance in listeEcheance)
        {
          // Each instalment is first given the foreign-currency view of itself: the amount typed
          // in is kept as MontantDevise, and Montant is then rewritten as the converted amount.
          // The order matters, because the original Montant is lost once line 1900 runs.
          echeance.DeviseId = mvtInfosComplementaire.DeviseId;
          echeance.MontantDevise = echeance.Montant;
          // TauxChange.Value throws when no exchange rate is set, so this is only valid for lines
          // that carry a currency and a rate.
          echeance.Montant = EcritureRules.ConvertirMontantsDevise(echeance.Montant, mvtInfosComplementaire.TauxChange.Value, precisionDevise);
          sommeMontant += echeance.Montant;
        }

        // The debit is used when it is not zero, and the credit otherwise, so a credit line whose
        // debit is 0 keeps its credit amount. A line with neither amount counts as zero.
        decimal montant = mvtInfosBase.MontantDebit.GetValueOrDefault() != 0 ? mvtInfosBase.MontantDebit.Value : mvtInfosBase.MontantCredit.GetValueOrDefault();

        // The instalment amounts were each converted and rounded on their own, so their sum can
        // differ from the line amount by a few units of the last decimal. For example, three
        // instalments of 33.333 at precision 2 give 33.33 each, a total of 99.99, against a line
        // of 100.00. The whole gap goes to the last instalment, so their sum always equals the
        // line amount.
        if (sommeMontant != montant)
        {
          // Last() is the last instalment in the order the representation enumerates them. The
          // correction can be negative when rounding pushed the sum above the line amount.
          listeEcheance.Last().Montant += montant - sommeMontant;
        }
      }
    }

    /// <summary>
    /// Controle si l'échéance peut être modifiée
    /// </summary>
    /// <param name="statutReglementEcheanceFichier">statut de l'échéance sur le fichier saisi par l'utilisateur</param>
    /// <param name="statutReglementEcheanceDossier">statut de l'échéance dans le dossier de l'utilisateur</param>
    /// <returns>vrai si l'échéance peut être modifiée ou non</returns>
    public static bool EstEcheanceAModifier(Enumerations.StatutReglementEcheance statutReglementEcheanceFichier, Enumerations.StatutReglementEcheance statutReglementEcheanceDossier)
    {
      // An instalment may be updated when the folder copy is unpaid, whatever the file says. It
      // may also be updated when the folder copy is partly paid and the file marks it fully paid.
      // A fully paid folder copy is never updated. && binds tighter than ||, so the second pair is
      // evaluated as one condition.
      return Equals(statutReglementEcheanceDossier, Enumerations.StatutReglementEcheance.NonReglee)
        || Equals(statutReglementEcheanceDossier, Enumerations.StatutReglementEcheance.Partiellement) && Equals(statutReglementEcheanceFichier, Enumerations.StatutReglementEcheance.Total);
    }

    /// <summary>
    /// Raz du monat devise dans les échéances
    /// </summary>
    /// <param name="representationMvt">Représentation mouvement à traiter</param>
    public static void RazDonneesDevise(IRepresentationMouvement representationMvt)
    {
      if (representationMvt != null)
      {
        var mouvementInfoComplementaire = representationMvt.DonnerMvtInfosComplementaire();
        if (mouvementInfoComplementaire != null)
        {
          // The currency data is cleared on both the line and its instalments, so no foreign
          // amount survives without a currency. Nothing is cleared when the additional info is
          // missing.
          mouvementInfoComplementaire.MontantCreditDevise = null;
          mouvementInfoComplementaire.MontantDebitDevise = null;
          mouvementInfoComplementaire.DeviseId = null;
          mouvementInfoComplementaire.TauxChange = null;

          var listeEcheance = representationMvt.DonnerListeEcheance();

          if (!listeEcheance.IsNullOrEmpty())
          {
            foreach (IEcheanceMouvement echeance in listeEcheance)
            {
              echeance.DeviseId = null;
              echeance.MontantDevise = null;
            }
          }
        }
      }
    }

    /// <summary>
    /// Verifie si le controle est nécessaire pour déterminer le mouvement pivot
    /// </summary>
    /// <param name="estDeviseEcritureDifferenteDeviseBase">Devise de l'ecriture différent de la devise base</param>
    /// <param name="provenance">Prévenance de l'écriture</param>
    /// <param name="mouvementDeviseId">Devise du mouvement</param>
    /// <returns>vrai si le controle est nécessaire, faux sinon</returns>
    public static bool EstConversionMouvementDeviseAFaire(bool estDeviseEcritureDifferenteDeviseBase, Enumerations.ProvenanceEcriture provenance, string mouvementDeviseId)
    {
      // Conversion is needed whenever the entry currency differs from the base currency. For an
      // entry from EcriturePR it is also needed when the line itself carries a currency id, even
      // if the entry is in base currency.
      return estDeviseEcritureDifferenteDeviseBase || (provenance == Enumerations.ProvenanceEcriture.EcriturePR && !mouvementDeviseId.IsNullOrEmpty());
    }

    /// <summary>
    /// Verifie si le mouvement a un impact sur les intervalles taux de change
    /// </summary>
    /// <param name="representationMouvement">Représentation du mouvement à controler</param>
    /// <param name="fournisseurDonneesEcriture">Fournisseur de données quand au paramètre du compte</param>
    /// <returns>Le résultat du controle : Vrai si le mouvement a un impact sur les intervalles taux de change, faux sinon</returns>
    private static BusinessResult<bool> EstMvtCandidatCorrectionConversionDevise(IRepresentationMouvement representationMouvement, IFournisseurDonneesEcriture fournisseurDonneesEcriture)
    {
      BusinessResult<bool> result = new BusinessResult<bool>();
      result.Value = false;

      var mouvement = representationMouvement.DonnerMouvement();
      var mvtInfosBase = representationMouvement.DonnerMvtInfosBase();

      // Récupération du compte
      var businessResultCompte = fournisseurDonneesEcriture.DonnerCompte(mouvement.DossierId, mvtInfosBase.ExerciceId, mvtInfosBase.CompteId, NiveauContenuCompte.Base);
      result.Merge(businessResultCompte);

      // Each range is fetched only if every earlier lookup succeeded. A failure at any stage
      // leaves the value false and carries the errors up.
      if (result.IsSuccess && businessResultCompte.Value != null)
      {
        // On recherche si le compte est dans l'intervalle des comptes fournisseurs ou clients ou de bank ou de caisse
        var listeIntervalles = new List<IntervalleCompte>();

        // Compte Fournisseur
        var businessResultIntervalles = fournisseurDonneesEcriture.DonnerIntervalle(mouvement.DossierId, IntervalleRules.CodeInterv_15_ComptesFournisseurs);
        result.Merge(businessResultIntervalles);
        if (result.IsSuccess)
        {
          listeIntervalles.Add(businessResultIntervalles.Value);

          // Compte Client
          businessResultIntervalles = fournisseurDonneesEcriture.DonnerIntervalle(mouvement.DossierId, IntervalleRules.CodeInterv_16_ComptesClients);
          result.Merge(businessResultIntervalles);
          if (result.IsSuccess)
          {
            listeIntervalles.Add(businessResultIntervalles.Value);

            // Compte Banque
            businessResultIntervalles = fournisseurDonneesEcriture.DonnerIntervalle(mouvement.DossierId, IntervalleRules.CodeInterv_27_ComptesDeBanque);
            result.Merge(businessResultIntervalles);
            if (result.IsSuccess)
            {
              listeIntervalles.Add(businessResultIntervalles.Value);

              // Compte Caisse
              businessResultIntervalles = fournisseurDonneesEcriture.DonnerIntervalle(mouvement.DossierId, IntervalleRules.CodeInterv_28_ComptesDeCaisse);
              result.Merge(businessResultIntervalles);
              if (result.IsSuccess)
              {
                listeIntervalles.Add(businessResultIntervalles.Value);

                // Indique si le compte est un compte fournisseur, ou client ou de bank ou de caisse
                result.Value = !IntervalleRules.EstDansIntervalle(businessResultCompte.Value.CompteInfosBase.Compte, listeIntervalles);
              }
            }
          }
        }
      }

      return result;
    }

    /// <summary>
    /// Verifie si l'écart sur le conversion au total debit/credit est à affecter
    /// </summary>
    /// <param name="estDeviseEcritureDifferenteDeviseBase">Devise écritude != Devise base</param>
    /// <param name="estEcritureProvientTransfertSolde">Origine Ecriture = Transfert de solde</param>
    /// <param name="estEcartTotalDebitCredit">Total debit != Total crédit</param>
    /// <returns> vrai si écart à affecter, faux sinon</returns>
    public static bool EstAAffecterEcartConversionDevise(bool estDeviseEcritureDifferenteDeviseBase, bool estEcritureProvientTransfertSolde, bool estEcartTotalDebitCredit)
    {
      // A gap between total debit and total credit is assigned only for a foreign-currency entry
      // that does not come from a balance transfer. Balance transfers keep their gap.
      return (estDeviseEcritureDifferenteDeviseBase && !estEcritureProvientTransfertSolde) && estEcartTotalDebitCredit;
    }

    /// <summary>
    /// Récupère le mouvement concerné pur le controle de la somme des totaux d'écritures en conversion
    /// </summary>
    /// <param name="listeMouvement">représentation des mouvements à contrôler</param>
    /// <param name="fournisseur">Service ecriture</param>
    /// <returns>Représentation du mouvement concernés</returns>
    public static BusinessResult<IRepresentationMouvement> DonnerMouvementCorrectifDevise(List<IRepresentationMouvement> listeMouvement, IFournisseurDonneesEcriture fournisseur)
    {
      BusinessResult<IRepresentationMouvement> result = new BusinessResult<IRepresentationMouvement>();

      // Etape 1
      // On recherche si l'une des écritures est dans les interval : Intervalle 134 Compte Ecart de règlement positif, 135 Compte Ecart de règlement négatif , 141 Compte Ecart de change positif, 142 Compte Ecart de change négatif
      BusinessResult<bool> businessResultEstMvtCorrDeviseAutorise;

      // Step 1 takes the first line whose account lies in one of the settlement or exchange
      // difference ranges (134, 135, 141, 142). Later lines are not examined once one matches.
      foreach (var representationMvt in listeMouvement)
      {
        // Indique si le mouvement est dans les intervalles comptes écart de règlement/change
        businessResultEstMvtCorrDeviseAutorise = EstMvtCorrDevisePrIntervAutorise(representationMvt, fournisseur);
        result.Merge(businessResultEstMvtCorrDeviseAutorise);

        // Once a lookup has failed, result.IsSuccess stays false, so no later line can be chosen
        // in this step. Step 3 then applies.
        if (result.IsSuccess && businessResultEstMvtCorrDeviseAutorise.Value)
        {
          // On le prend par defaut
          result.Value = representationMvt;
          break;
        }
      }

      // Etape 2
      // On contrôle si le mouvement candidat répond aux règles de l'intervalle
      if (result.Value == null)
      {
        // Step 2 runs only when step 1 found nothing. It takes the first line whose account is
        // outside the supplier, customer, bank and cash ranges.
        foreach (var representationMvt in listeMouvement)
        {
          // Indique si le mouvement est dans les intervalles comptes fournisseur, compte client, compte banque, compte caisse
          businessResultEstMvtCorrDeviseAutorise = EstMvtCandidatCorrectionConversionDevise(representationMvt, fournisseur);
          result.Merge(businessResultEstMvtCorrDeviseAutorise);

          if (result.IsSuccess && businessResultEstMvtCorrDeviseAutorise.Value)
          {
            // On le prend par defaut
            result.Value = representationMvt;
            break;
          }
        }
      }

      // Etape 3
      // On prend par defaut le mouvement au crédit
      if (result.Value == null)
      {
        // Step 3 falls back to the last line in the list. This assumes the caller lists the credit
        // line last. An empty list throws ArgumentOutOfRangeException here.
        result.Value = listeMouvement[listeMouvement.Count - 1];
      }

      return result;
    }

    /// <summary>
    /// Verifie si le mouvement a un impact sur les intervalles taux de change
    /// </summary>
    /// <param name="representationMvt">Représentation du mouvement à controler</param>
    /// <param name="fournisseur">Fournisseur de données quand au paramètre du compte</param>
    /// <returns>Le résultat du controle : Vrai si le mouvement a un impact sur les intervalles taux de change, faux sinon</returns>
    private static BusinessResult<bool> EstMvtCorrDevisePrIntervAutorise(IRepresentationMouvement representationMvt, IFournisseurDonneesEcriture fournisseur)
    {
      BusinessResult<bool> result = new BusinessResult<bool>();

      var mouvement = representationMvt.DonnerMouvement();
      var mvtInfosBase = representationMvt.DonnerMvtInfosBase();

      // Récupération du compte
      var businessResultCompte = fournisseur.DonnerCompte(mouvement.DossierId, mvtInfosBase.ExerciceId, mvtInfosBase.CompteId, NiveauContenuCompte.Base);
      result.Merge(businessResultCompte);

      // An unknown account, meaning a success with a null value, is simply not a candidate.
      if (result.IsSuccess && businessResultCompte.Value != null)
      {
        // On recherche si le compte est dans les intervalles des comptes d'écart de règlement ou de change
        var businessResultIntervalle = fournisseur.DonnerIntervalle(mouvement.DossierId, IntervalleRules.CodeInterv_134_ComptesEcartReglementPositif);
        result.Merge(businessResultIntervalle);
        // A range that comes back null counts as no match rather than as an error.
        if (result.IsSuccess && businessResultIntervalle.Value != null && IntervalleRules.EstDansIntervalle(businessResultCompte.Value.CompteInfosBase.Compte, businessResultIntervalle.Value))
        {
          result.Value = true;
        }

        // The four ranges are tried in order and the search stops at the first match. A failed
        // lookup also stops it, with the value still false.
        if (result.IsSuccess && !result.Value)
        {
          businessResultIntervalle = fournisseur.DonnerIntervalle(mouvement.DossierId, IntervalleRules.CodeInterv_135_ComptesEcartReglementNegatif);
          result.Merge(businessResultIntervalle);
          if (result.IsSuccess && businessResultIntervalle.Value != null && IntervalleRules.EstDansIntervalle(businessResultCompte.Value.CompteInfosBase.Compte, businessResultIntervalle.Value))
          {
            result.Value = true;
          }
        }

        if (result.IsSuccess && !result.Value)
        {
          businessResultIntervalle = fournisseur.DonnerIntervalle(mouvement.DossierId, IntervalleRules.CodeInterv_141_ComptesEcartChangePositif);
          result.Merge(businessResultIntervalle);
          if (result.IsSuccess && businessResultIntervalle.Value != null && IntervalleRules.EstDansIntervalle(businessResultCompte.Value.CompteInfosBase.Compte, businessResultIntervalle.Value))
          {
            result.Value = true;
          }
        }

        if (result.IsSuccess && !result.Value)
        {
          businessResultIntervalle = fournisseur.DonnerIntervalle(mouvement.DossierId, IntervalleRules.CodeInterv_142_ComptesEcartChangeNegatif);
          result.Merge(businessResultIntervalle);
          if (result.IsSuccess && businessResultIntervalle.Value != null && IntervalleRules.EstDansIntervalle(businessResultCompte.Value.CompteInfosBase.Compte, businessResultIntervalle.Value))
          {
            result.Value = true;
          }
        }
      }

      return result;
    }

    /// <summary>
    /// Complète le montantTVA du mouvement, si ce dernier comporte un codeTVA
    /// </summary>
    /// <param name="mouvement">Mouvement à completer</param>
    /// <param name="fournisseurDonneesEcri">Fournisseur de données par rapport à la règle</param>
    /// <returns>Le résultat des opérations</returns>
    public static BusinessResult CompleterMouvementMontantTVA(Mouvement mouvement, IFournisseurDonneesEcriture fournisseurDonneesEcri)
    {
      BusinessResult result = new BusinessResult();

      // The account is derived from the VAT code only when the line has a code but no account. An
      // account entered by the user is never overwritten.
      if (mouvement.MvtInfosBase.CompteId.IsNullOrEmpty() && !mouvement.MvtInfosTVA.TVAId.IsNullOrEmpty())
      {
        // Permet de réaupérer le compte en fonction du codeTVA, de l'exercice et du dossier de Mouvement
        var businessResultTVA = fournisseurDonneesEcri.DonnerTVA(mouvement.DossierId, mouvement.MvtInfosTVA.TVAId.Value);

        result.Merge(businessResultTVA);

        if (result.IsSuccess && businessResultTVA.Value != null)
        {
          // The account is taken from the VAT code's entry for the line's year. With no entry for
          // that year, the line is left without an account.
          var TVAExo = businessResultTVA.Value.ListeTvaExo.FirstOrDefault(t => t.ExerciceId.IsEqual(mouvement.MvtInfosBase.ExerciceId));

          if (TVAExo != null)
          {
            mouvement.MvtInfosBase.CompteId = TVAExo.CompteId;
            // TvaCompte marks the account as derived from the VAT code.
            // CompleterMouvementDepuisMouvementV1 keeps this value rather than overwriting it from
            // the exchange record.
            mouvement.MvtInfosTVA.ProvenanceMouvement = Enumerations.ProvenanceMouvement.TvaCompte;
          }
        }
      }

      return result;
    }

    /// <summary>
    /// Compléter l'objet Mouvement avec les infos d'un mouvement
    /// </summary>
    /// <param name="mouvement">mouvement à completer</param>
    /// <param name="mouvementV1">mouvement source à partir duquel on compléte le reste</param>
    /// <param name="deviseBase">Devise de base</param>
    public static void CompleterMouvementDepuisMouvementV1(Mouvement mouvement, MouvementV1 mouvementV1, DeviseEntreprise deviseBase)
    {
      // The base, additional and VAT info all reuse the line's own id. The entry info alone takes
      // the id from the exchange record.
      mouvement.MvtInfosBase.Id = mouvement.Id;
      mouvement.MvtInfosBase.DatePiece = mouvementV1.MvtInfosBase.DatePiece;
      mouvement.MvtInfosBase.NoPiece = mouvementV1.MvtInfosBase.NoPiece;
      mouvement.MvtInfosBase.ClasseEcriture = ClasseEcritureV1VersClasseEcriture(mouvementV1.MvtInfosBase.ClasseEcriture);
      mouvement.MvtInfosBase.NoOrdre = mouvementV1.MvtInfosBase.NoOrdre;

      // Ce n'est pas un pb d'utilisé le pivot car on est dans l'alimentation d'un pivot
      mouvement.MvtInfosComplementaire.Id = mouvement.Id;
      mouvement.MvtInfosComplementaire.DateOrigine = mouvementV1.MvtInfosComplementaire.DateOrigine;

      // The target's info blocks must already exist, for example through
      // InitialiserInstanceMouvement. Nothing here allocates them.
      MouvementV1InfosSaisieVersMouvementInfosSaisie(mouvement, mouvementV1);

      mouvement.MvtInfosTVA.Id = mouvement.Id;
      mouvement.MvtInfosTVA.TauxTVA = mouvementV1.MvtInfosTVA.TauxTVA;
      mouvement.MvtInfosTVA.DateDeclTVA = mouvementV1.MvtInfosTVA.DateDeclTVA;
      mouvement.MvtInfosTVA.TVAId = mouvementV1.MvtInfosTVA.TVAId;
      mouvement.MvtInfosTVA.EstIgnoreEncais = mouvementV1.MvtInfosTVA.EstIgnoreEncais;

      // Changement de comportement depuis la version
      // Provenance gérée dans les controleurs
      if (mouvement.MvtInfosTVA.ProvenanceMouvement != Enumerations.ProvenanceMouvement.TvaCompte)
      {
        mouvement.MvtInfosTVA.ProvenanceMouvement = ProvenanceMouvementV1VersProvenanceMouvement(mouvementV1.MvtInfosTVA.ProvenanceMouvement);
      }

      // The VAT-by-party and analytic lists are replaced only when the exchange record has
      // entries. An empty or null source list leaves the target list unchanged.
      MouvementV1InfosTVATiersVersMouvementInfosTVATiers(mouvementV1, mouvement, deviseBase);

      MouvementV1InfosAnalytiqueVersMouvementInfosAnalytique(mouvementV1, mouvement);
    }

    private static Enumerations.ClasseEcriture ClasseEcritureV1VersClasseEcriture(ClasseEcritureV1 classeV1)
    {
      // An unknown exchange class falls back to NonDefinie.
      Enumerations.ClasseEcriture classe = Enumerations.ClasseEcriture.NonDefinie;

      switch (classeV1)
      {
        case ClasseEcritureV1.NonDefinie:
          classe = Enumerations.ClasseEcriture.NonDefinie;
          break;
        case ClasseEcritureV1.Materielle:
          classe = Enumerations.ClasseEcriture.Materielle;
          break;
        case ClasseEcritureV1.ChangementControleDeGestion:
          classe = Enumerations.ClasseEcriture.ChangementControleDeGestion;
          break;
        case ClasseEcritureV1.ChangementOrganiqueDeGestion:
          classe = Enumerations.ClasseEcriture.ChangementOrganiqueDeGestion;
          break;
        default:
          break;
      }

      return classe;
    }

    /// <summary>
    /// migration des quelques info du mouvementV1 vers mouvement dans le conteneur SaisieEcriture
    /// </summary>
    /// <param name="mouvement">mouvement à completer</param>
    /// <param name="mouvementV1">mouvement V1 servant de source</param>
    private static void MouvementV1InfosSaisieVersMouvementInfosSaisie(Mouvement mouvement, MouvementV1 mouvementV1)
    {
      mouvement.MvtInfosSaisie.Id = mouvementV1.MvtInfosSaisie.Id;
      mouvement.MvtInfosSaisie.CodeProduit = mouvementV1.MvtInfosSaisie.CodeProduit;
      mouvement.MvtInfosSaisie.Date1 = mouvementV1.MvtInfosSaisie.Date1;
      mouvement.MvtInfosSaisie.Date2 = mouvementV1.MvtInfosSaisie.Date2;
      mouvement.MvtInfosSaisie.QualifiantMouvement = QualifiantMouvementV1VersQualifiantMouvement(mouvementV1.MvtInfosSaisie.QualifiantMouvement);
      mouvement.MvtInfosSaisie.Quantite1 = mouvementV1.MvtInfosSaisie.Quantite1;
      mouvement.MvtInfosSaisie.Quantite2 = mouvementV1.MvtInfosSaisie.Quantite2;
      mouvement.MvtInfosSaisie.Quantite3 = mouvementV1.MvtInfosSaisie.Quantite3;
      mouvement.MvtInfosSaisie.Quantite4 = mouvementV1.MvtInfosSaisie.Quantite4;
      mouvement.MvtInfosSaisie.Quantite5 = mouvementV1.MvtInfosSaisie.Quantite5;
      mouvement.MvtInfosSaisie.Libelle = mouvementV1.MvtInfosSaisie.Libelle;
      mouvement.MvtInfosSaisie.Numero = mouvementV1.MvtInfosSaisie.Numero;
    }

    private static Enumerations.QualifiantMouvement? QualifiantMouvementV1VersQualifiantMouvement(QualifiantMouvementV1? qualifiantV1)
    {
      Enumerations.QualifiantMouvement? qualifiant = null;

      if (qualifiantV1 != null)
      {
        // A non-null value not covered by the switch maps to Unite. Null stays null.
        qualifiant = Enumerations.QualifiantMouvement.Unite;

        switch (qualifiantV1)
        {
          case QualifiantMouvementV1.Unite:
            qualifiant = Enumerations.QualifiantMouvement.Unite;
            break;
          case QualifiantMouvementV1.Colis:
            qualifiant = Enumerations.QualifiantMouvement.Colis;
            break;
          case QualifiantMouvementV1.Palette:
            qualifiant = Enumerations.QualifiantMouvement.Palette;
            break;
          case QualifiantMouvementV1.Bobine:
            qualifiant = Enumerations.QualifiantMouvement.Bobine;
            break;
          case QualifiantMouvementV1.Kilogramme:
            qualifiant = Enumerations.QualifiantMouvement.Kilogramme;
            break;
          case QualifiantMouvementV1.Litre:
            qualifiant = Enumerations.QualifiantMouvement.Litre;
            break;
          case QualifiantMouvementV1.Milliers:
            qualifiant = Enumerations.QualifiantMouvement.Millier;
            break;
          case QualifiantMouvementV1.KWh:
            qualifiant = Enumerations.QualifiantMouvement.KWhh;
            break;
          case QualifiantMouvementV1.Journee:
            qualifiant = Enumerations.QualifiantMouvement.Journee;
            break;
          case QualifiantMouvementV1.Heure:
            qualifiant = Enumerations.QualifiantMouvement.Heure;
            break;
          case QualifiantMouvementV1.QualifiantInconnu:
            qualifiant = Enumerations.QualifiantMouvement.QualifiantInconnu;
            break;
          default:
            qualifiant = Enumerations.QualifiantMouvement.Unite;
            break;
        }
      }

      return qualifiant;
    }

    private static Enumerations.ProvenanceMouvement ProvenanceMouvementV1VersProvenanceMouvement(Compta.External.ComptaGenerale.Ecritures.Enumerations.ProvenanceMouvementV1 provenanceV1)
    {
      // An unknown exchange provenance falls back to Automatique.
      Enumerations.ProvenanceMouvement provenance = Enumerations.ProvenanceMouvement.Automatique;

      switch (provenanceV1)
      {
        case Compta.External.ComptaGenerale.Ecritures.Enumerations.ProvenanceMouvementV1.Automatique:
          provenance = Enumerations.ProvenanceMouvement.Automatique;
          break;
        case Compta.External.ComptaGenerale.Ecritures.Enumerations.ProvenanceMouvementV1.ModifieParUtilisateur:
          provenance = Enumerations.ProvenanceMouvement.ModifieParUtilisateur;
          break;
        case Compta.External.ComptaGenerale.Ecritures.Enumerations.ProvenanceMouvementV1.EcritureProrata:
          provenance = Enumerations.ProvenanceMouvement.EcritureProrata;
          break;
        case Compta.External.ComptaGenerale.Ecritures.Enumerations.ProvenanceMouvementV1.EcritureIVAConnexe:
          provenance = Enumerations.ProvenanceMouvement.EcritureIVAConnexe;
          break;
        case Compta.External.ComptaGenerale.Ecritures.Enumerations.ProvenanceMouvementV1.ModifieApresSelectionTVAParDefaut:
          provenance = Enumerations.ProvenanceMouvement.ModifieApresTvaDefaut;
          break;
        case Compta.External.ComptaGenerale.Ecritures.Enumerations.ProvenanceMouvementV1.CreeParCodeTVA:
          provenance = Enumerations.ProvenanceMouvement.TvaCompte;
          break;
        default:
          break;
      }

      return provenance;
    }

    /// <summary>
    /// migration des quelques info du mouvementV1 vers mouvement
    /// </summary>
    /// <param name="mouvementV1">mouvement source à partir duquel on compléte le reste</param>
    /// <param name="mouvement">mouvement à completer</param>
    /// <param name="deviseBase">Devise de Base</param>
    private static void MouvementV1InfosTVATiersVersMouvementInfosTVATiers(MouvementV1 mouvementV1, Mouvement mouvement, DeviseEntreprise deviseBase)
    {
      if (!mouvementV1.ListeTVATiers.IsNullOrEmpty())
      {
        mouvement.ListeTVATiers = new List<TVAs.TVATiers>();

        foreach (var tvatiersV1 in mouvementV1.ListeTVATiers)
        {
          mouvement.ListeTVATiers.Add(TVATiersV1VersTVATiers(tvatiersV1, deviseBase));
        }
      }
    }

    private static TVAs.TVATiers TVATiersV1VersTVATiers(TVATiersV1 tvaTiersV1, DeviseEntreprise deviseBase)
    {
      TVAs.TVATiers tvaTiers = new TVAs.TVATiers()
      {
        Id = tvaTiersV1.Id,
        DossierId = tvaTiersV1.DossierId,
        ModeTraitementEncais = ModeTraitementEncaisV1VersModeTraitementEncais(tvaTiersV1.ModeTraitementEncais),
        MouvementId = tvaTiersV1.MouvementId,
        NbLigneTiers = tvaTiersV1.NbLigneTiers,
        Taux = tvaTiersV1.Taux,
        TvaId = tvaTiersV1.TVAId,
        EstIgnore = tvaTiersV1.EstIgnore,
      };

      // arrondi des mt base sur les infos de base
      if (tvaTiersV1.MontantHTCredit.HasValue)
      {
          // The base amounts are rounded to the base currency precision on the way in. A null
          // amount stays null.
          tvaTiers.MontantHTCredit = tvaTiersV1.MontantHTCredit.Value.ArrondirMontant(deviseBase.PrecisionPu);
      }

      if (tvaTiersV1.MontantHTDebit.HasValue)
      {
          tvaTiers.MontantHTDebit = tvaTiersV1.MontantHTDebit.Value.ArrondirMontant(deviseBase.PrecisionPu);
      }

      if (tvaTiersV1.MontantTVACredit.HasValue)
      {
          tvaTiers.MontantTVACredit = tvaTiersV1.MontantTVACredit.Value.ArrondirMontant(deviseBase.PrecisionPu);
      }

      if (tvaTiersV1.MontantTVADebit.HasValue)
      {
          tvaTiers.MontantTVADebit = tvaTiersV1.MontantTVADebit.Value.ArrondirMontant(deviseBase.PrecisionPu);
      }

      return tvaTiers;
    }

    private static TVAs.Enumerations.ModeTraitementEncais? ModeTraitementEncaisV1VersModeTraitementEncais(ModeTraitementEncaisV1? modeV1)
    {
      TVAs.Enumerations.ModeTraitementEncais? mode = null;

      if (modeV1 != null)
      {
        // A non-null mode not covered by the switch maps to NonGere. Null stays null.
        mode = TVAs.Enumerations.ModeTraitementEncais.Defaut;

        switch (modeV1)
        {
          case ModeTraitementEncaisV1.Encaissement:
            mode = TVAs.Enumerations.ModeTraitementEncais.Calcul;
            break;
          case ModeTraitementEncaisV1.Facture:
            mode = TVAs.Enumerations.ModeTraitementEncais.Mouvement;
            break;
          case ModeTraitementEncaisV1.EncaissementSurEncaissements:
            mode = TVAs.Enumerations.ModeTraitementEncais.Manuel;
            break;
          case ModeTraitementEncaisV1.NonGere:
            mode = TVAs.Enumerations.ModeTraitementEncais.Defaut;
            break;
        }
      }

      return mode;
    }

    /// <summary>
    /// migration des quelques info du mouvementV1 vers mouvement
    /// </summary>
    /// <param name="echeanceV1">Echéance V1 servant de source</param>
    /// <param name="parametreDevise">Informations sur la devise</param>
    /// <param name="tauxChange">Taux d'echange</param>
    /// <param name="inverserMtDCI">Inverser montant débit/crédit</param>
    /// <returns>L'echeance mouvement</returns>
    public static EcheanceMouvement EcheanceMouvementV1VersEcheanceMouvement(EcheanceMouvementV1 echeanceV1, ParametreDeviseEcriture parametreDevise, decimal? tauxChange, bool inverserMtDCI = false)
    {
      var echeance = new EcheanceMouvement()
      {
        Id = echeanceV1.Id,
        DossierId = echeanceV1.DossierId,
        ExerciceId = echeanceV1.ExerciceId,
        MouvementId = echeanceV1.MouvementId,
        DateEcheance = echeanceV1.DateEcheance,
        Taux = echeanceV1.Taux,
        Montant = echeanceV1.Montant,
        ModeReglementId = echeanceV1.ModeReglementId,
        CompteReglementId = echeanceV1.CompteReglementId,
        EstBloquee = echeanceV1.EstBloquee,
        StatutReglement = StatutReglementV1VersStatutReglementEcheance(echeanceV1.StatutReglement),
        Ordre = echeanceV1.Ordre,
        NumeroReglement = echeanceV1.NumeroReglement,
        MontantReglement = echeanceV1.MontantReglement,
        ReglementTiersLotId = echeanceV1.ReglementTiersLotId,
      };

      return RenseignerMontantEtMontantDevise(echeance, parametreDevise, echeanceV1.DeviseId, echeanceV1.MontantDevise, tauxChange, inverserMtDCI);
    }

    /// <summary>
    /// migration des quelques info du mouvementV2 vers mouvement
    /// </summary>
    /// <param name="echeanceV2">Echéance V2 servant de source</param>
    /// <param name="parametreDevise">Informations sur la devise</param>
    /// <param name="tauxChange">Taux d'echange</param>
    /// <param name="mouvementExerciceList">Dictionnaire des mouvementid-exerciceid</param>
    /// <param name="inverserMtDCI">Inverser montant débit/crédit</param>
    /// <returns>L'echeance mouvement</returns>
    public static EcheanceMouvement EcheanceMouvementV2VersEcheanceMouvement(EcheanceMouvementV2 echeanceV2, ParametreDeviseEcriture parametreDevise, decimal? tauxChange, Dictionary<Guid, Guid> mouvementExerciceList, bool inverserMtDCI = false)
    {
      var echeance = new EcheanceMouvement()
      {
        Id = echeanceV2.Id,
        DossierId = echeanceV2.DossierId,
        ExerciceId = mouvementExerciceList[echeanceV2.MouvementId],
        MouvementId = echeanceV2.MouvementId,
        DateEcheance = echeanceV2.DateEcheance,
        Taux = echeanceV2.Taux,
        Montant = echeanceV2.Montant,
        ModeReglementId = echeanceV2.ModeReglementId,
        CompteReglementId = echeanceV2.CompteReglementId,
        EstBloquee = echeanceV2.EstBloquee,
        StatutReglement = StatutReglementV1VersStatutReglementEcheance(echeanceV2.StatutReglement),
        Ordre = echeanceV2.Ordre,
        NumeroReglement = echeanceV2.NumeroReglement,
        MontantReglement = echeanceV2.MontantReglement,
        ReglementTiersLotId = echeanceV2.ReglementTiersLotId,
      };

      return RenseignerMontantEtMontantDevise(echeance, parametreDevise, echeanceV2.DeviseId, echeanceV2.MontantDevise, tauxChange, inverserMtDCI);
    }

    /// <summary>
    /// Renseigne le montant et le montant en devise de l'échéance en fonction des périmètres immos, compta, gestion comm
    /// </summary>
    /// <param name="echeance">Echéance à traiter</param>
    /// <param name="parametreDevise">Devise à traiter</param>
    /// <param name="deviseId">Id de la devise de l'écriture</param>
    /// <param name="montantDevise">Montant devise pour l'échéance</param>
    /// <param name="tauxChange">Taux de change pour les conversions</param>
    /// <param name="inverserMtDCI">Indique s'il faut inverver les credit/debit</param>
    /// <returns>L'échéance</returns>
    private static EcheanceMouvement RenseignerMontantEtMontantDevise(EcheanceMouvement echeance, ParametreDeviseEcriture parametreDevise, string deviseId, decimal? montantDevise, decimal? tauxChange, bool inverserMtDCI)
    {
      // The conversion applies only when all three hold: the entry is not in base currency, its
      // currency is known, and a rate is supplied. Otherwise Montant keeps the value copied from
      // the exchange record and DeviseId is left unset.
      if (!parametreDevise.EstEcritureDeviseBase && parametreDevise.DeviseEcriture != null && tauxChange != null)
      {
        echeance.DeviseId = deviseId;
        // With a currency but no foreign amount, the currency id is recorded while Montant stays
        // as supplied.
        if (montantDevise != null)
        {
          // The base amount is derived by dividing the foreign amount by the rate, which assumes
          // the rate is expressed as foreign units per base unit. For example, 110 with a rate of
          // 1.1 gives 100. A rate of 0 would throw DivideByZeroException.
          echeance.Montant = Decimal.Divide(montantDevise.Value, tauxChange.Value);
          // Only the foreign amount is rounded here, to the precision of the entry currency. The
          // base amount is rounded below, to the base currency precision.
          echeance.MontantDevise = montantDevise.ArrondirMontant(parametreDevise.DeviseEcriture.PrecisionPu);
        }
      }

      // Rounding happens after the division, so the unrounded quotient never reaches the caller
      // when a base currency is given.
      if (parametreDevise.DeviseBase != null)
      {
        echeance.Montant = echeance.Montant.ArrondirMontant(parametreDevise.DeviseBase.PrecisionPu);
      }

      // The sign is dropped only when the caller asks for it and the amount is negative. For
      // example, -50 becomes 50, while 50 and 0 are untouched.
      if (echeance.Montant < 0 && inverserMtDCI)
      {
        echeance.Montant = System.Math.Abs(echeance.Montant);
      }

      return echeance;
    }

    private static Enumerations.StatutReglementEcheance StatutReglementV1VersStatutReglementEcheance(StatutReglementV1 statutV1)
    {
      // An unknown exchange status falls back to NonReglee.
      Enumerations.StatutReglementEcheance statut = Enumerations.StatutReglementEcheance.NonReglee;

      switch (statutV1)
      {
        case StatutReglementV1.NonRegle:
          statut = Enumerations.StatutReglementEcheance.NonReglee;
          break;
        case StatutReglementV1.Partiellement:
          statut = Enumerations.StatutReglementEcheance.Partiellement;
          break;
        case StatutReglementV1.Total:
          statut = Enumerations.StatutReglementEcheance.Total;
          break;
        default:
          break;
      }

      return statut;
    }

    private static void MouvementV1InfosAnalytiqueVersMouvementInfosAnalytique(MouvementV1 mouvementV1, Mouvement mouvement)
    {
      if (!mouvementV1.ListeAffectationAnalytique.IsNullOrEmpty())
      {
        mouvement.ListeAffectationAnalytique = AffectationAnalytiqueRules.ListeLigneAffectationAnaV1VersListeLigneAffectationAna(mouvementV1.ListeAffectationAnalytique);
      }
    }

    /// <summary>Permet de convertir un mouvement en mouvement v1</summary>
    /// <param name="mouvement">Mouvement à convertir</param>
    /// <param name="niveauContenu">niveaux à remplir</param>
    /// <returns>Le mouvement V1</returns>
    public static MouvementV1 MouvementVersMouvementV1(Mouvement mouvement, NiveauContenuMouvementV1 niveauContenu)
    {
      var mouvementV1 = new MouvementV1();

      // Each block is copied only when requested. Unrequested blocks stay null in the result, and
      // the source blocks used must not be null.
      if (niveauContenu.EstCleDemandee)
      {
        MouvementInfosCleVersMouvementV1InfosCle(mouvement, mouvementV1);
      }

      if (niveauContenu.EstInfosBaseDemandee)
      {
        MouvementInfosBaseVersMouvementV1InfosBase(mouvement, mouvementV1);
      }

      if (niveauContenu.EstInfosComplementaireDemandee)
      {
        MouvementInfosComplementaireVersMouvementV1InfosComplementaire(mouvement, mouvementV1);
      }

      if (niveauContenu.EstInfosSaisieDemandee)
      {
        MouvementInfosSaisieVersMouvementV1InfosSaisie(mouvement, mouvementV1);
      }

      if (niveauContenu.EstInfosTVADemandee)
      {
        MouvementInfosTVAVersMouvementV1InfosTVA(mouvement, mouvementV1);
      }

      if (niveauContenu.EstInfosTVATiersDemandee)
      {
        MouvementInfosTVATiersVersMouvementV1InfosTVATiers(mouvement, mouvementV1);
      }

      if (niveauContenu.EstInfosEcheancesDemandee)
      {
        MouvementInfosEcheancesVersMouvementV1InfosEcheances(mouvement, mouvementV1);
      }

      if (niveauContenu.EstInfosAnalytiqueDemandee)
      {
        MouvementInfosAnalytiqueVersMouvementV1InfosAnalytique(mouvement, mouvementV1);
      }

      return mouvementV1;
    }

    private static void MouvementInfosCleVersMouvementV1InfosCle(Mouvement mouvement, MouvementV1 mouvementV1)
    {
      mouvementV1.DossierId = mouvement.DossierId;
      mouvementV1.Id = mouvement.Id;
    }

    private static void MouvementInfosBaseVersMouvementV1InfosBase(Mouvement mouvement, MouvementV1 mouvementV1)
    {
      mouvementV1.MvtInfosBase = new MvtInfosBaseV1()
      {
        Id = mouvement.MvtInfosBase.Id,
        PeriodeId = mouvement.MvtInfosBase.PeriodeId,
        NoPiece = mouvement.MvtInfosBase.NoPiece,
        NoOrdre = mouvement.MvtInfosBase.NoOrdre,
        MontantDebit = mouvement.MvtInfosBase.MontantDebit,
        MontantCredit = mouvement.MvtInfosBase.MontantCredit,
        ExerciceId = mouvement.MvtInfosBase.ExerciceId,
        EcritureId = mouvement.MvtInfosBase.EcritureId,
        DatePiece = mouvement.MvtInfosBase.DatePiece,
        CompteId = mouvement.MvtInfosBase.CompteId,
        CompteContrepartieId = mouvement.MvtInfosBase.CompteContrepartieId,
        ClasseEcriture = ClasseEcritureVersClasseEcritureV1(mouvement.MvtInfosBase.ClasseEcriture),
      };
    }

    private static ClasseEcritureV1 ClasseEcritureVersClasseEcritureV1(Enumerations.ClasseEcriture classe)
    {
      ClasseEcritureV1 classeV1 = ClasseEcritureV1.NonDefinie;

      switch (classe)
      {
        case Enumerations.ClasseEcriture.NonDefinie:
          classeV1 = ClasseEcritureV1.NonDefinie;
          break;
        case Enumerations.ClasseEcriture.Materielle:
          classeV1 = ClasseEcritureV1.Materielle;
          break;
        case Enumerations.ClasseEcriture.ChangementControleDeGestion:
          classeV1 = ClasseEcritureV1.ChangementControleDeGestion;
          break;
        case Enumerations.ClasseEcriture.ChangementOrganiqueDeGestion:
          classeV1 = ClasseEcritureV1.ChangementOrganiqueDeGestion;
          break;
        default:
          break;
      }

      return classeV1;
    }

    private static void MouvementInfosComplementaireVersMouvementV1InfosComplementaire(Mouvement mouvement, MouvementV1 mouvementV1)
    {
      mouvementV1.MvtInfosComplementaire = new MvtInfosComplementaireV1()
      {
        Id = mouvement.MvtInfosComplementaire.Id,
        EstModifiable = mouvement.MvtInfosComplementaire.EstModifiable,
        EstVerrouille = mouvement.MvtInfosComplementaire.EstVerrouille,
        MontantCreditDevise = mouvement.MvtInfosComplementaire.MontantCreditDevise,
        MontantDebitDevise = mouvement.MvtInfosComplementaire.MontantDebitDevise,
        DateOrigine = mouvement.MvtInfosComplementaire.DateOrigine,
        TauxChange = mouvement.MvtInfosComplementaire.TauxChange,
        DeviseId = mouvement.MvtInfosComplementaire.DeviseId,
      };
    }

    private static void MouvementInfosSaisieVersMouvementV1InfosSaisie(Mouvement mouvement, MouvementV1 mouvementV1)
    {
      mouvementV1.MvtInfosSaisie = new MvtInfosSaisieV1()
      {
        Id = mouvement.MvtInfosSaisie.Id,
        CodeProduit = mouvement.MvtInfosSaisie.CodeProduit,
        Date1 = mouvement.MvtInfosSaisie.Date1,
        Date2 = mouvement.MvtInfosSaisie.Date2,
        QualifiantMouvement = QualifiantMouvementVersQualifiantMouvementV1(mouvement.MvtInfosSaisie.QualifiantMouvement),
        Quantite1 = mouvement.MvtInfosSaisie.Quantite1,
        Quantite2 = mouvement.MvtInfosSaisie.Quantite2,
        Quantite3 = mouvement.MvtInfosSaisie.Quantite3,
        Quantite4 = mouvement.MvtInfosSaisie.Quantite4,
        Quantite5 = mouvement.MvtInfosSaisie.Quantite5,
        Libelle = mouvement.MvtInfosSaisie.Libelle,
        Numero = mouvement.MvtInfosSaisie.Numero,
      };
    }

    private static QualifiantMouvementV1? QualifiantMouvementVersQualifiantMouvementV1(Enumerations.QualifiantMouvement? qualifiant)
    {
      QualifiantMouvementV1? qualifiantV1 = null;

      if (qualifiant != null)
      {
        switch (qualifiant)
        {
          case Enumerations.QualifiantMouvement.Unite:
            qualifiantV1 = QualifiantMouvementV1.Unite;
            break;
          case Enumerations.QualifiantMouvement.Colis:
            qualifiantV1 = QualifiantMouvementV1.Colis;
            break;
          case Enumerations.QualifiantMouvement.Palette:
            qualifiantV1 = QualifiantMouvementV1.Palette;
            break;
          case Enumerations.QualifiantMouvement.Bobine:
            qualifiantV1 = QualifiantMouvementV1.Bobine;
            break;
          case Enumerations.QualifiantMouvement.Kilogramme:
            qualifiantV1 = QualifiantMouvementV1.Kilogramme;
            break;
          case Enumerations.QualifiantMouvement.Litre:
            qualifiantV1 = QualifiantMouvementV1.Litre;
            break;
          case Enumerations.QualifiantMouvement.Millier:
            qualifiantV1 = QualifiantMouvementV1.Milliers;
            break;
          case Enumerations.QualifiantMouvement.KWhh:
            qualifiantV1 = QualifiantMouvementV1.KWh;
            break;
          case Enumerations.QualifiantMouvement.Journee:
            qualifiantV1 = QualifiantMouvementV1.Journee;
            break;
          case Enumerations.QualifiantMouvement.Heure:
            qualifiantV1 = QualifiantMouvementV1.Heure;
            break;
          case Enumerations.QualifiantMouvement.QualifiantInconnu:
            qualifiantV1 = QualifiantMouvementV1.QualifiantInconnu;
            break;
          default:
            qualifiantV1 = QualifiantMouvementV1.Unite;
            break;
        }
      }

      return qualifiantV1;
    }

    private static void MouvementInfosTVAVersMouvementV1InfosTVA(Mouvement mouvement, MouvementV1 mouvementV1)
    {
      mouvementV1.MvtInfosTVA = new MvtInfosTVAV1()
      {
        Id = mouvement.MvtInfosTVA.Id,
        MontantHT = mouvement.MvtInfosTVA.MontantHT,
        ProvenanceMouvement = ProvenanceMouvementVersProvenanceMouvementV1(mouvement.MvtInfosTVA.ProvenanceMouvement),
        TauxProrata = mouvement.MvtInfosTVA.TauxProrata,
        TauxTVA = mouvement.MvtInfosTVA.TauxTVA,
        DateDeclTVA = mouvement.MvtInfosTVA.DateDeclTVA,
        TVAId = mouvement.MvtInfosTVA.TVAId,
        TypeMouvementTVA = TypeMouvementTVAV1VersTypeMouvementTVA(mouvement.MvtInfosTVA.TypeMouvementTVA),
        EstIgnoreEncais = mouvement.MvtInfosTVA.EstIgnoreEncais,
      };
    }

    private static Compta.External.ComptaGenerale.Ecritures.Enumerations.ProvenanceMouvementV1 ProvenanceMouvementVersProvenanceMouvementV1(Enumerations.ProvenanceMouvement provenance)
    {
      Compta.External.ComptaGenerale.Ecritures.Enumerations.ProvenanceMouvementV1 provenanceV1 = Compta.External.ComptaGenerale.Ecritures.Enumerations.ProvenanceMouvementV1.Automatique;

      switch (provenance)
      {
        case Enumerations.ProvenanceMouvement.Automatique:
          provenanceV1 = Compta.External.ComptaGenerale.Ecritures.Enumerations.ProvenanceMouvementV1.Automatique;
          break;
        case Enumerations.ProvenanceMouvement.ModifieParUtilisateur:
          provenanceV1 = Compta.External.ComptaGenerale.Ecritures.Enumerations.ProvenanceMouvementV1.ModifieParUtilisateur;
          break;
        case Enumerations.ProvenanceMouvement.EcritureProrata:
          provenanceV1 = Compta.External.ComptaGenerale.Ecritures.Enumerations.ProvenanceMouvementV1.EcritureProrata;
          break;
        case Enumerations.ProvenanceMouvement.EcritureIVAConnexe:
          provenanceV1 = Compta.External.ComptaGenerale.Ecritures.Enumerations.ProvenanceMouvementV1.EcritureIVAConnexe;
          break;
        case Enumerations.ProvenanceMouvement.ModifieApresTvaDefaut:
          provenanceV1 = Compta.External.ComptaGenerale.Ecritures.Enumerations.ProvenanceMouvementV1.ModifieApresSelectionTVAParDefaut;
          break;
        case Enumerations.ProvenanceMouvement.TvaCompte:
          provenanceV1 = Compta.External.ComptaGenerale.Ecritures.Enumerations.ProvenanceMouvementV1.CreeParCodeTVA;
          break;
        default:
          break;
      }

      return provenanceV1;
    }

    private static Compta.External.ComptaGenerale.Ecritures.Enumerations.TypeMouvementTVAV1? TypeMouvementTVAV1VersTypeMouvementTVA(Enumerations.TypeMouvementTVA? typeMvt)
    {
      Compta.External.ComptaGenerale.Ecritures.Enumerations.TypeMouvementTVAV1? typeMouvementTVAV1 = null;
      if (typeMvt != null)
      {
        // Any non-null type not listed maps to DeBase. A null type stays null.
        typeMouvementTVAV1 = Compta.External.ComptaGenerale.Ecritures.Enumerations.TypeMouvementTVAV1.DeBase;

        switch (typeMvt)
        {
          case Enumerations.TypeMouvementTVA.Base:
            typeMouvementTVAV1 = Compta.External.ComptaGenerale.Ecritures.Enumerations.TypeMouvementTVAV1.DeBase;
            break;
          case Enumerations.TypeMouvementTVA.Exceptionnel:
            typeMouvementTVAV1 = Compta.External.ComptaGenerale.Ecritures.Enumerations.TypeMouvementTVAV1.Exceptionnel;
            break;
          default:
            break;
        }
      }

      return typeMouvementTVAV1;
    }

    private static void MouvementInfosTVATiersVersMouvementV1InfosTVATiers(Mouvement mouvement, MouvementV1 mouvementV1)
    {
      // Lists are created only when the source has entries. An empty source leaves the exchange
      // list null rather than empty.
      if (!mouvement.ListeTVATiers.IsNullOrEmpty())
      {
        mouvementV1.ListeTVATiers = new List<TVATiersV1>();
        foreach (var tva in mouvement.ListeTVATiers)
        {
          mouvementV1.ListeTVATiers.Add(TVATiersVersTVATiersV1(tva));
        }
      }
    }

    private static TVATiersV1 TVATiersVersTVATiersV1(TVAs.TVATiers tvaTiers)
    {
      return new TVATiersV1()
      {
        Id = tvaTiers.Id,
        DossierId = tvaTiers.DossierId,
        ModeTraitementEncais = ModeTraitementEncaisVersModeTraitementEncaisV1(tvaTiers.ModeTraitementEncais),
        MontantHTCredit = tvaTiers.MontantHTCredit,
        MontantHTDebit = tvaTiers.MontantHTDebit,
        MontantTVACredit = tvaTiers.MontantTVACredit,
        MontantTVADebit = tvaTiers.MontantTVADebit,
        MouvementId = tvaTiers.MouvementId,
        NbLigneTiers = tvaTiers.NbLigneTiers,
        Taux = tvaTiers.Taux,
        TVAId = tvaTiers.TvaId,
        EstIgnore = tvaTiers.EstIgnore,
      };
    }

    private static ModeTraitementEncaisV1? ModeTraitementEncaisVersModeTraitementEncaisV1(Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.ModeTraitementEncais? modeTraitement)
    {
      ModeTraitementEncaisV1? modeV1 = null;

      if (modeTraitement != null)
      {
        modeV1 = ModeTraitementEncaisV1.NonGere;

        switch (modeTraitement)
        {
          case Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.ModeTraitementEncais.Calcul:
            modeV1 = ModeTraitementEncaisV1.Encaissement;
            break;
          case Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.ModeTraitementEncais.Manuel:
            modeV1 = ModeTraitementEncaisV1.EncaissementSurEncaissements;
            break;
          case Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.ModeTraitementEncais.Mouvement:
            modeV1 = ModeTraitementEncaisV1.Facture;
            break;
          case Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.ModeTraitementEncais.Defaut:
            modeV1 = ModeTraitementEncaisV1.NonGere;
            break;
          default:
            break;
        }
      }

      return modeV1;
    }

    private static void MouvementInfosEcheancesVersMouvementV1InfosEcheances(Mouvement mouvement, MouvementV1 mouvementV1)
    {
      if (!mouvement.ListeEcheanceMouvement.IsNullOrEmpty())
      {
        mouvementV1.ListeEcheanceMouvement = new List<EcheanceMouvementV1>();
        foreach (var echeance in mouvement.ListeEcheanceMouvement)
        {
          mouvementV1.ListeEcheanceMouvement.Add(EcheanceMouvementVersEcheanceMouvementV1(echeance));
        }
      }
    }

    /// <summary>
    /// Converti d'echeance mouvement en echeance mouvementv1
    /// </summary>
    /// <param name="echeance">Echéance mouvement</param>
    /// <returns>L'echeance mouvementv1</returns>
    public static EcheanceMouvementV1 EcheanceMouvementVersEcheanceMouvementV1(EcheanceMouvement echeance)
    {
      return new EcheanceMouvementV1()
      {
        Id = echeance.Id,
        DossierId = echeance.DossierId,
        ExerciceId = echeance.ExerciceId,
        MouvementId = echeance.MouvementId,
        DateEcheance = echeance.DateEcheance,
        Taux = echeance.Taux,
        Montant = echeance.Montant,
        ModeReglementId = echeance.ModeReglementId,
        CompteReglementId = echeance.CompteReglementId,
        EstBloquee = echeance.EstBloquee,
        StatutReglement = StatutReglementEcheanceVersStatutReglementV1(echeance.StatutReglement),
        Ordre = echeance.Ordre,
        NumeroReglement = echeance.NumeroReglement,
        MontantReglement = echeance.MontantReglement,
        ReglementTiersLotId = echeance.ReglementTiersLotId,
        DeviseId = echeance.DeviseId,
        MontantDevise = echeance.MontantDevise,
      };
    }

    private static StatutReglementV1 StatutReglementEcheanceVersStatutReglementV1(Enumerations.StatutReglementEcheance statutReglement)
    {
      StatutReglementV1 statutV1 = StatutReglementV1.NonRegle;

      switch (statutReglement)
      {
        case Enumerations.StatutReglementEcheance.NonReglee:
          statutV1 = StatutReglementV1.NonRegle;
          break;
        case Enumerations.StatutReglementEcheance.Partiellement:
          statutV1 = StatutReglementV1.Partiellement;
          break;
        case Enumerations.StatutReglementEcheance.Total:
          statutV1 = StatutReglementV1.Total;
          break;
        default:
          break;
      }

      return statutV1;
    }

    private static void MouvementInfosAnalytiqueVersMouvementV1InfosAnalytique(Mouvement mouvement, MouvementV1 mouvementV1)
    {
      if (!mouvement.ListeAffectationAnalytique.IsNullOrEmpty())
      {
        mouvementV1.ListeAffectationAnalytique = AffectationAnalytiqueRules.ListeLigneAffectationAnaVersLigneAffectationAnaV1(mouvement.ListeAffectationAnalytique);
      }
    }
  }
}
