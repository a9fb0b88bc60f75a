/*
 * Keeps the general-ledger consultation screen in step with its filters and saves what the user
 * changed. It writes the ledger-specific filter choices into the saved-filter dictionary and
 * reapplies the visual filter, totals and running balances. It rebuilds the column headers from
 * the user's defaults and the account's extra data, and reads the prestataire, management-journal
 * and revision flags that decide how comments are saved. EnregistrerConsultation sends the edited
 * movements and account comments in one service call, then queues notifications and refreshes
 * modification dates. RechercherCompteCandidat moves to another account in the requested
 * direction, and tries the opposite direction when none is found.
 */
#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGL;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail;
using Lanlavik.Compta.ComptaGenerale.Transverses;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.Compta.Performances;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
#endregion

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs
{
  #region Classes

  public abstract partial class ConsultationGLModuleBase : ConsultationMvtModuleBase<ConsultationGLUI, ConsultationGLUIView, FiltreConsultationMvt, FiltreConsultationMvtView>,
                                                    IContexteInitialiseur<ContexteInformationGL>,
                                                    ISelectionPeriodeTravail,
                                                    ICtrlCommentaire
  {
    #region Methodes

    /// <summary>
    /// Adds the six ledger-specific settings to the saved-filter data, with enum values stored as
    /// their numeric value before serialising. Dictionary.Add throws ArgumentException on a
    /// duplicate key, so none of these keys may already be in the dictionary when this runs.
    /// </summary>
    protected override void CompleterDonneesFiltreASauvegarder(Dictionary<string, string> dictionnaireDonnees)
    {
      dictionnaireDonnees.Add(Constantes.CstVueFiltreGL.ZoneSvgCompteMouvemente, VueHelper.Serialiser(EnumHelper.GetNumericValue(Filtres.FiltresGrandLivre.CompteMouvemente)));
      dictionnaireDonnees.Add(Constantes.CstVueFiltreGL.ZoneSvgAfficherMouvementsComptesLies, VueHelper.Serialiser(Filtres.FiltresGrandLivre.AfficherMouvementsComptesLies));
      dictionnaireDonnees.Add(Constantes.CstVueFiltreGL.ZoneSvgSelectionClasseEcriture, VueHelper.Serialiser(EnumHelper.GetNumericValue(SelectionClasseEcriture)));
      dictionnaireDonnees.Add(Constantes.CstVueFiltreGL.ZoneSvgEstAfficheCommentaireEcriture, VueHelper.Serialiser(EstAfficheCommentaireEcriture));
      dictionnaireDonnees.Add(Constantes.CstVueFiltreGL.ZoneSvgEstAfficheCommentaireCompte, VueHelper.Serialiser(EstAfficheCommentaireCompte));
      dictionnaireDonnees.Add(Constantes.CstVueFiltreGL.ZoneSvgInclusionAnalytique, VueHelper.Serialiser(InclusionAnalytique));
    }

    protected virtual void InitialiserFiltresVisuels()
    {
      // Applique le filtre mouvement
      CurrentItem.ListeMvt.Filtered = false;
      // Setting Filtered to false first means the true assignment is a real change even when the
      // list was already filtered, so the movement filter is run again over the current items.
      CurrentItem.ListeMvt.Filtered = true;

      //   * ---- Mise en place du sous-total visuel ----
      if (CurrentItem.ListeMvt.HasDataTotal)
      {
        // Totals are reset and the specific sub-totals start again from zero, only when the list
        // carries total data; otherwise no sub-total is rebuilt.
        InitialiserTotaux();
        CalculerSousTotauxSpecifiques(decimal.Zero);
      }

      if (IsEditing)
      {
        // An open edit is ended before Refresh, so the refresh and the balance writes below run
        // outside an edit session.
        EndEdit();
      }
      Refresh();

      // [SI-7160] On calcul les solde progessifs et on déplace après le filtre, pour avoir le dernier solde prog qui correspond au filtre
      CurrentItem.ListeMvt.MoveCurrentToFirst();
      // The running balance needs the cursor on the first filtered line, which is why
      // MoveCurrentToFirst comes right before it.
      RecalculerSoldeProgressif();

      // SI-7063 Pas possible d'utiliser __CompteADestroyer.SoldeCompteGLPeriode car c'est null
      CurrentItem.SetValueWithoutEdit(ConsultationGLUIView.SoldePProperty, (decimal?)SoldePeriode(_soldeP));

      // SI-7063 Pas possible d'utiliser __CompteADestroyer.SoldeCompteGLPeriode car c'est null
      CurrentItem.SetValueWithoutEdit(ConsultationGLUIView.SoldePMoins1Property, (decimal?)SoldePeriode(_soldePMoins1));
    }

    /// <summary>
    /// Replaces ParamAffichage with a fresh copy of the user's default display settings on each
    /// call, so headers customised for an earlier account are dropped before this account's labels
    /// are applied.
    /// </summary>
    protected virtual void MiseAJourParamAffichage(DateTime datefinConsultation)
    {
      // recupere le param d'affichage par défaut de l'utilisateur
      CurrentEntity.ParamAffichage = ConsultationMvtUIRules.ObtenirParametrageVisuelParDefaut();

      // retrecit depuis le type de module
      CurrentEntity.ParamAffichage.EstPresentSoldeProgressif = this.GereSoldeProgressif;

      // indique rapidement aux filtres si on est sur l'application externe
      CurrentEntity.ParamAffichage.EstDepuisApplicationExterne = this._contexteApplicationExterne;

      // With no current account, every header keeps its default text from the user settings.
      Compte compte = Compte;
      if (compte != null)
      {
        // LIBELLE AUTRES DONNEES DU COMPTE
        CompteDonneeExtraCompta cptDonneeExtra;
        // => DATE1
        cptDonneeExtra = CompteRules.ObtenirCptDonneeExtraCompta(compte, TypeAutreDonneeCpt.Date1);
        // A header is overwritten only when the account has that extra data and its label is not
        // empty; otherwise the default header stays.
        if (cptDonneeExtra != null && !cptDonneeExtra.Libelle.IsNullOrEmpty())
        {
          CurrentEntity.ParamAffichage.LibelleEnteteDate1 = cptDonneeExtra.Libelle;
        }
        // => DATE2
        cptDonneeExtra = CompteRules.ObtenirCptDonneeExtraCompta(compte, TypeAutreDonneeCpt.Date2);
        if (cptDonneeExtra != null && !cptDonneeExtra.Libelle.IsNullOrEmpty())
        {
          CurrentEntity.ParamAffichage.LibelleEnteteDate2 = cptDonneeExtra.Libelle;
        }
        // => QUANTITE1
        cptDonneeExtra = CompteRules.ObtenirCptDonneeExtraCompta(compte, TypeAutreDonneeCpt.Quantite1);
        if (cptDonneeExtra != null && !cptDonneeExtra.Libelle.IsNullOrEmpty())
        {
          CurrentEntity.ParamAffichage.LibelleEnteteQuantite1 = cptDonneeExtra.Libelle;
          // => UNITE QUANTITE 1
          if (!String.IsNullOrEmpty(cptDonneeExtra.Unite))
          {
            // The unit-price header is built only when the quantity label exists and a unit is
            // set: the unit is formatted into the "EntetePUPersonnalise" resource text with the
            // current UI culture.
            CurrentEntity.ParamAffichage.LibelleEntetePU1 = String.Format(CultureInfo.CurrentUICulture, ConsultationGLUIRules.ObtenirResource("EntetePUPersonnalise"), cptDonneeExtra.Unite);
          }
        }
        // => QUANTITE2
        cptDonneeExtra = CompteRules.ObtenirCptDonneeExtraCompta(compte, TypeAutreDonneeCpt.Quantite2);
        if (cptDonneeExtra != null && !cptDonneeExtra.Libelle.IsNullOrEmpty())
        {
          CurrentEntity.ParamAffichage.LibelleEnteteQuantite2 = cptDonneeExtra.Libelle;
          // => UNITE QUANTITE 2
          if (!String.IsNullOrEmpty(cptDonneeExtra.Unite))
          {
            // Same rule as for the first quantity: no unit, no custom unit-price header.
            CurrentEntity.ParamAffichage.LibelleEntetePU2 = String.Format(CultureInfo.CurrentUICulture, ConsultationGLUIRules.ObtenirResource("EntetePUPersonnalise"), cptDonneeExtra.Unite);
          }
        }
        // => NUMERO
        cptDonneeExtra = CompteRules.ObtenirCptDonneeExtraCompta(compte, TypeAutreDonneeCpt.Numero);
        if (cptDonneeExtra != null && !cptDonneeExtra.Libelle.IsNullOrEmpty())
        {
          CurrentEntity.ParamAffichage.LibelleEnteteNumero = cptDonneeExtra.Libelle;
        }
      }
    }

    protected virtual void VerifierDroitConsultation()
    {
      // Profil Presta acces complet
      EstPrestataire = (ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Prestataire);

      // Looks for Gestion-class journals in this dossier and exercise; finding at least one sets
      // PossedeJnlGestion.
      JournalQueryFilter filtre = new JournalQueryFilter();
      filtre.DossierId = DossierId;
      filtre.ExerciceId = IdentifiantExerciceP.Value;
      filtre.ListeClassesEcriture = new List<ClasseEcriture> { ClasseEcriture.Gestion };
      BusinessResult<IEnumerable<Journal>> dr = JournalDataProvider.ObtenirListeJournauxFiltree(filtre);
      // When the result check fails, PossedeJnlGestion keeps whatever value it had before.
      if (CheckBusinessResult(dr))
      {
        // On teste si il possede le journal gestion
        PossedeJnlGestion = ((dr.Value != null) && (dr.Value.HasElement()));
      }

      // Condition affichage commentaire Isarevise
      // SD_ISAUT_0053 : recalcul des droits
      PossedeIsarevise = ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Revision.RevisionAccesIsarevise);

      // The comments entity gets both flags, and EnregistrerConsultation relies on EstPrestataire
      // to choose which comments to send.
      CurrentEntity.CommentairesCompte.EstAssocieIsarevise = PossedeIsarevise;
      CurrentEntity.CommentairesCompte.EstPrest = EstPrestataire;
    }

    /// <summary>
    /// Builds one CommentairesEtMvtsGL holding the edited movements and the account comments, and
    /// sends it only if every movement was converted. It returns the outcome through
    /// CheckBusinessResult.
    /// </summary>
    protected virtual Boolean EnregistrerConsultation()
    {
      BusinessResult dr = new BusinessResult();
      CommentairesEtMvtsGL commentairesEtMvtsGL = new CommentairesEtMvtsGL();

      // Only modified lines whose Etat has no value are saved; lines with any Etat value are left
      // out.
      List<LigneConsultationMvtUI> listeLignesMvtModifiees = ConsultationGLUIView.ListeMvtProperty.GetModifiedItems(CurrentItem.ListeMvt).Where(l => !l.Etat.HasValue).ToList();

      if (listeLignesMvtModifiees.Count > 0)
      {
        commentairesEtMvtsGL.ListeMouvement = new List<Mouvement>();
        foreach (LigneConsultationMvtUI ligneMvt in listeLignesMvtModifiees)
        {
          // ajout d'une lecture UI pour eviter une erreur sur les mvt sup (point 17 mise a jour des données d'opération pour prélèvement supplémentaire)
          EcritureConsultationMvtUI ecr = DataProvider.GetEcriture(ligneMvt.EcritureId);
          
          
          // The exercise id comes from the entry reloaded for this line, not from the screen's
          // exercise, so each movement is converted under its own entry's exercise.
          BusinessResult<Mouvement> drMvt = ConsultationMvtUIRules.ConvertirLigneConsultationEnMvt(ligneMvt, DonnerNiveauContenuMouvementSauvegarde(), DossierId, ecr.ExerciceId, this);

          dr.Merge(drMvt);
          // The first failed conversion stops the loop; the merged failure then also stops the
          // service call below, so no partial list is sent.
          if (!dr.IsSuccess)
          {
            break;
          }
          else
          {
            commentairesEtMvtsGL.ListeMouvement.Add(drMvt.Value);
          }
        }
      }

      bool res = false;
      // res is true when any comment was added, modified or removed. Added and removed items count
      // too, so a deletion alone is enough to send the comments.
      if (CommentairesCompteUIView.ListeCommentaireProperty.GetAddedItems(CurrentItem.CommentairesCompte.ListeCommentaire).Count > 0 || 
           CommentairesCompteUIView.ListeCommentaireProperty.GetModifiedItems(CurrentItem.CommentairesCompte.ListeCommentaire).Count > 0 ||
           CommentairesCompteUIView.ListeCommentaireProperty.GetRemovedItems(CurrentItem.CommentairesCompte.ListeCommentaire).Count > 0
          )
      {
        res = true;

        commentairesEtMvtsGL.DonneesCommentaires = new DonneesCommentaires();
        // Empty comments are removed from the list before it is sent.
        List<CompteCommentairePeriode> listeCommentaires = CommentairesCompteUIView.SupprimerLesCommentairesVides(CurrentItem.CommentairesCompte.Entity).ListeCommentaire;

        CurrentItem.Refresh();

        // Without an account id, DonneesCommentaires is created but its account, period, type and
        // list are not filled here.
        if (CurrentItem.CommentairesCompte.Entity.CompteId != null)
        {
          commentairesEtMvtsGL.DonneesCommentaires.CompteId = CurrentItem.Entity.CommentairesCompte.CompteId.Value;
          commentairesEtMvtsGL.DonneesCommentaires.PeriodeId = CurrentItem.Entity.CommentairesCompte.PeriodeId;
          if (EstPrestataire)
          {

            // A prestataire sends only the comments not marked as client comments, under the
            // Isarevise type; any other user sends the full list as Client comments.
            commentairesEtMvtsGL.DonneesCommentaires.TypeCommentaire = TypeCommentaireAttendu.Isarevise;
            commentairesEtMvtsGL.DonneesCommentaires.ListeCompteCommentairePeriode = listeCommentaires.FindAll(p => !p.Commentaire.EstCommentaireClient);
          }
          else
          {

            commentairesEtMvtsGL.DonneesCommentaires.TypeCommentaire = TypeCommentaireAttendu.Client;
            commentairesEtMvtsGL.DonneesCommentaires.ListeCompteCommentairePeriode = listeCommentaires;
          }
        }
      }
      
      commentairesEtMvtsGL.DossierId = DossierId;
      // The service is called whenever every conversion succeeded, even when no movement or
      // comment changed.
      if (dr.IsSuccess)
      {
        var resEnregistreConsultation = ServiceProviderHelper<IConsultationMvtService>.Instance.EnregistrementConsultationGL(commentairesEtMvtsGL);
        dr.Merge(resEnregistreConsultation);
        
        if (dr.IsSuccess)
        {
          // A non-empty result means at least one entry was saved, so a balance recalculation
          // notice is queued.
          if(resEnregistreConsultation.Value.HasElement())
            NotificationManager.AjouterMessageAEnvoyer(TypeMessageNotification.CalculSoldes);

          // The accounting-help notice is queued only when a comment list was built and it is
          // non-empty or comments changed.
          if (commentairesEtMvtsGL.DonneesCommentaires != null && commentairesEtMvtsGL.DonneesCommentaires.ListeCompteCommentairePeriode != null &&
              (commentairesEtMvtsGL.DonneesCommentaires.ListeCompteCommentairePeriode.HasElement() || res))
          {
            NotificationManager.AjouterMessageAEnvoyer(TypeMessageNotification.AideComptable);
          }

          // Sends the queued notices together, after both decisions above.
          NotificationManager.EnvoyerMessages();

          foreach (var dtModifParEcr in resEnregistreConsultation.Value)
          {
            // Each result entry pairs a key with the new last-modified date, which is pushed back
            // to the local data provider.
            DataProvider.ActualiserDtDerniereModif(dtModifParEcr.Key, dtModifParEcr.Value);
          }
        }
      }
      return this.CheckBusinessResult(dr);
    }

    protected virtual bool EstMouvementValideSelonFiltres(LigneConsultationMvtUIView ligneMvtUIView)
    {
      // estMvtIntegre is the result of the pointing-date check on this line's DatePointage.
      bool estMvtIntegre = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.MouvementRules.VerifierPointageMouvement(ligneMvtUIView.DatePointage);
      
      // Rejects a line whose check is false when the selection is TousInclus, and a line whose
      // check is true when the selection is PointeSaisie. Example: check false and selection
      // PointeSaisie gives (true) && (true), so the line goes on to the class test.
      if ((estMvtIntegre || SelectionEtatPointage != EtatPointage.TousInclus) && (!estMvtIntegre || SelectionEtatPointage != EtatPointage.PointeSaisie))
      {
        // Situation and Operation lines pass whatever the selected class is; any other class must
        // equal SelectionClasseEcriture.
        if (ligneMvtUIView.ClasseEcriture == ClasseEcriture.Situation
            || ligneMvtUIView.ClasseEcriture == ClasseEcriture.Operation
            || ligneMvtUIView.ClasseEcriture == SelectionClasseEcriture)
        {
          // Operation lines pass only when InclusionAnalytique is on; every other line reaching
          // here passes. Example: a Situation line returns true through the first operand.
          return ligneMvtUIView.ClasseEcriture != ClasseEcriture.Operation || InclusionAnalytique;
        }
      }
      return false;
    }

    /// <summary> Pour avoir le bon compte au bon moment
    /// 1) tester le mvt en cours pour le compte en cours (si vrai FIN)
    /// 2) tester le mvt en cours pour un compte (si vrai FIN)
    /// 3) tester les compte en -/+ pour le mvt en cours (si vrai : FIN)
    /// 4) revenir sur les comptes dans l'autre sens et passer au mvt -/+ 
    /// 5) tester les compte en +/- pour le mvt en cours (si vrai : FIN) 
    /// 6) revenir sur les comptes dans l'autre sens et passer au mvt +/-
    /// C'est donc une de type N * (M + (M * ( N + (N*M) + (N*M)) ) + (M * ( N + (N*M) + (N*M)) ) )
    /// avec N les comptes disponibles et M les mvts
    /// </summary>
    /// <param name="sensNavigation"></param>
    /// <param name="compteId"></param>
    public void RechercherCompteCandidat(NavigationConsultationGL sensNavigation, Guid? compteId)
    {
      // State temp pour ne pas auto selectionner les mvt 
      State stateRechercheCompteCandidatDejaEffectue = new State(EtatRechercheCompteCandidatDejaEffectuee);
      // The temporary state is removed in finally, so it never stays set when the search returns
      // early or throws.
      States.Include(stateRechercheCompteCandidatDejaEffectue);
      try
      {
        Guid guidCompteAgarder;

        // With no account id passed, or an empty one, the search starts from the current account.
        if (GuidHelper.IsNullOrEmpty(compteId))
        {
          guidCompteAgarder = CompteId;
        }
        else
        {
          guidCompteAgarder = compteId.Value;
        }


        // Curseur sablier
        Wait.ShowWaitStatus();

        Guid compteIdCandidat;
        // The same search runs on both branches; the first only adds timing when ledger
        // performance measuring is turned on.
        if (Lanlavik.Compta.Performances.Performance.Default.Modules.MesurerGL.Value)
        {
          // Démarrage timer
          Stopwatch stopwatch = new Stopwatch();
          stopwatch.Start();

          compteIdCandidat = this.ObtenirCompteCandidat(guidCompteAgarder, sensNavigation);

          // Arrêt du timer et affichage de la mesure
          PerformanceHelper.StopperChronoEtDispatcherAffichageResultatMesure("ObtenirCompteCandidat", stopwatch);
        }
        else
        {
          compteIdCandidat = this.ObtenirCompteCandidat(guidCompteAgarder, sensNavigation);
        }

        // Si on est pas n ni P on vide les mvt
        if (!GuidHelper.IsEqual(compteIdCandidat, CompteId) && !GuidHelper.IsNullOrEmpty(compteIdCandidat))
        {
          // A different, non-empty candidate becomes the current account. The comment block's
          // account id is set without starting an edit, and the opposite-direction search is
          // skipped.
          CompteId = compteIdCandidat;
          // Mise à jour du commentaire
          CurrentItem.CommentairesCompte.SetValueWithoutEdit(CommentairesCompteUIView.CompteIdProperty, (Guid?)compteIdCandidat);
          return;
        }
        // Si pas de compte candidat
        if (GuidHelper.IsNullOrEmpty(compteIdCandidat))
        {
          // Test si on peut faire la recherche dans l'autre sens
          NavigationConsultationGL autreSens = NavigationConsultationGL.Previous;
          // Previous and PreviousFalse turn into Next, and Next and NextFalse turn into Previous;
          // any other value keeps the Previous default.
          switch (sensNavigation)
          {
            case NavigationConsultationGL.Previous: autreSens = NavigationConsultationGL.Next; break;
            case NavigationConsultationGL.Next: autreSens = NavigationConsultationGL.Previous; break;
            case NavigationConsultationGL.PreviousFalse: autreSens = NavigationConsultationGL.Next; break;
            case NavigationConsultationGL.NextFalse: autreSens = NavigationConsultationGL.Previous; break;
          }
          // The retry starts from the current CompteId, not from the account id passed in.
          compteIdCandidat = ObtenirCompteCandidat(CompteId, autreSens);

          // The account and comment id change only when the retry gives an id different from the
          // current one.
          if (!GuidHelper.IsEqual(compteIdCandidat, CompteId))
          {
            CompteId = compteIdCandidat;
            // Mise à jour du commentaire
            CurrentItem.CommentairesCompte.SetValueWithoutEdit(CommentairesCompteUIView.CompteIdProperty, (Guid?)compteIdCandidat);
          }
        }
      }
      finally
      {
        // On enlève notre état temporaire
        States.Exclude(stateRechercheCompteCandidatDejaEffectue);
      }
    }

    #endregion
  }
  #endregion
}
