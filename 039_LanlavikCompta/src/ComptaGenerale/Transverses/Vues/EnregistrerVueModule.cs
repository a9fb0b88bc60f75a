using System;
using System.Collections.Generic;
using System.Windows;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues.DataProvider;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues.Listes;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.CFGIP.Common.Rules;
using Lanlavik.Data;
using Lanlavik.Data.FormatState;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.Vues
{
  public class EnregistrerVueModule : UIItemModule<VueUI, VueUIView>
  {
    //--------------------------------Propriétés des View---------------------------------//
    /// <summary>
    /// DP Droit sur la gestion des vues communes
    /// </summary>
    public static readonly ViewValueProperty<EnregistrerVueModule, RightType> VueCommuneRightTypeProperty = new ViewValueProperty<EnregistrerVueModule, RightType>("VueCommuneRightType");

    /// <summary>
    /// DP Droit sur la gestion des vues collaboratives
    /// </summary>
    public static readonly ViewValueProperty<EnregistrerVueModule, RightType> VueCollaboratifRightTypeProperty = new ViewValueProperty<EnregistrerVueModule, RightType>("VueCollaboratifRightType");

    /// <summary>
    /// DP droit sur la vue par défaut collaborative
    /// </summary>
    public static readonly ViewValueProperty<EnregistrerVueModule, RightType> VueDefautCollaboratifRightTypeProperty = new ViewValueProperty<EnregistrerVueModule, RightType>("VueDefautCollaboratifRightType");

    /// <summary>
    /// DP Droit sur les vues de type administration des vues (Creation de vues utilisateurs de type standard)
    /// </summary>
    public static readonly ViewValueProperty<EnregistrerVueModule, RightType> AdministrationRightTypeProperty = new ViewValueProperty<EnregistrerVueModule, RightType>("AdministrationRightType");

    /// <summary>
    /// Permet d'ouvrir la lookup des vues
    /// </summary>
    public static readonly ViewCommandProperty<EnregistrerVueModule> OuvrirListeVuesCommandProperty = new ViewCommandProperty<EnregistrerVueModule>("OuvrirListeVuesCommand", OuvrirListeVuesCommandProperty_Execute);

    /// <summary>
    /// Commande d'ouverture de la lookup des vues
    /// </summary>
    public ViewCommand OuvrirListeVuesCommand
    {
      get
      {
        return this.GetValue<ViewCommand>(OuvrirListeVuesCommandProperty);
      }
    }

    /// <summary>
    /// Ouvre la lookup des vues qui permet de selectionner une vue pour la pre-remplir à partir de celle-ci.
    /// </summary>
    /// <param name="sender">esxpéditeur de la demande</param>
    /// <param name="e">paramètres de la view command</param>
    private static void OuvrirListeVuesCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<EnregistrerVueModule> e)
    {
      if (e.EntityView.lookupHelper.ShowDialog() == DialogResult.OK)
      {
        VueUI vueOriginale = null;
        // If OK is returned with no selection, nothing changes.
        if (e.EntityView.lookupHelper.SelectedKeys.Count != 0)
        {
          Guid IdVueSelectionnee = (Guid)e.EntityView.lookupHelper.SelectedKeys[0];
          VueUI vueSelectionee = e.EntityView.DataProviderVueUi.ChargerVue(IdVueSelectionnee);
          // A deep copy is taken so that edits in the dialog never touch the loaded view.
          vueOriginale = CloneableManager.DeepCopy<VueUI>(vueSelectionee);
        }
        if (vueOriginale != null)
        {
          // The pending edit is cancelled before moving to the copy; otherwise the abandoned
          // changes would stay on the previous item.
          e.EntityView.CurrentItem.CancelEdit();
          e.EntityView.Manager.MoveCurrentTo(vueOriginale);
          //si on choisit une vue standard ou vue utilisateur initialement notre vue courante est perdue (Id, Creator, Owner);
          //on remet l'id de la vue éditée
          if (!string.Equals(vueOriginale.LoginCreateur, Lanlavik.Windows.UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeCollaborateur))
          {
            // This is looked up by the copied Code and CodeFenetre, so the edits land on the
            // user's own view of that code when one exists.
            VueUI vueUtilisateur = e.EntityView.DataProviderVueUi.ChargerVueUtilisateurParCode(vueOriginale.Code, vueOriginale.CodeFenetre);
            e.EntityView.CurrentItem.BeginEdit();

            if (vueUtilisateur == null)
            {
              e.EntityView.CurrentItem.Id = Guid.NewGuid();
            }
            else
            {
              e.EntityView.CurrentItem.Id = vueUtilisateur.Id;
            }

            e.EntityView.CurrentItem.DossierId = null;
            e.EntityView.CurrentItem.LoginCreateur = Lanlavik.Windows.UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeCollaborateur;
          }
        }
      }
    }

    /// <summary>
    /// Lookup pour visualiser les vues
    /// </summary>
    private Lanlavik.Windows.Controls.LookupHelper lookupHelper;

    /// <summary>
    /// Vue par défaut de l'utilisteur
    /// </summary>
    private VueDefautUtilisateurDataProvider _dataproviderVueDefaut;

    /// <summary>
    /// DataProvider de la vueUI
    /// </summary>
    private VueUIDataProvider _dataProviderVueUi;

    /// <summary>
    /// Contexte dossier courant
    /// </summary>
    private ContextDossierCourant _contexteDossier;

    /// <summary>
    /// Code fenetre en cours
    /// </summary>
    private string _codeFenetreEnCours;

    /// <summary>
    /// Initialisation de l'IHM après avoir généré la Vue
    /// </summary>
    public override void OnInitialized()
    {
      base.OnInitialized();
      // An empty item is added so that CurrentItem exists before InitialiserDroits writes flags on
      // it.
      this.Manager.Add();
      InitialiserDroits();
    }

    /// <summary>
    /// Construction du module
    /// </summary>
    public EnregistrerVueModule()
      : base()
    {
      VueUIView.EstCollaboratifProperty.Changing += new EventHandler<UpdatablePropertyChangingEventArgs<VueUI, VueUIView, bool?>>(this.EstCollaboratifProperty_Changing);
      VueUIView.EstCollaboratifProperty.Changed += EstCollaboratifProperty_Changed;
      VueUIView.EstDefautProperty.Changing += EstDefautProperty_Changing;
      VueUIView.EstDefautCollaboratifProperty.Changing += EstDefautCollaboratifProperty_Changing;
      VueUIView.CodeProperty.Changed += CodeProperty_Changed;

      lookupHelper = Lanlavik.Windows.Controls.LookupHelper.CreateHelper();
      lookupHelper.KindId = "CO.Transverses.Vues.VueEnregistrerLookupKind";
      lookupHelper.IsMultiSelection = false;
      VueLookupModule.LookupEvents[lookupHelper].Initialize += LookupVueModuleEnregistrer_Initialize;
    }

    /// <summary>
    /// Défini les critères de la lookup permettant d'afficher les vues possible à l'utilisateur
    /// </summary>
    /// <param name="sender">Expéditeur de la demande</param>
    /// <param name="e">Paramètre de la lookup</param>
    private void LookupVueModuleEnregistrer_Initialize(object sender, InitializeLookupModuleEventArgs<FiltreLookupVue> e)
    {
      // On the etalon file no user filter is applied, so views from every user are listed. Only
      // user views for the current window are ever offered.
      if (!_contexteDossier.EstDossierEtalon)
      {
        e.Params.CodeUtilisateur = Lanlavik.Windows.UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeCollaborateur;
      }
      e.Params.CodeFenetre = _codeFenetreEnCours;
      e.Params.DoitRamenerSeulementVuesUtilisateur = true;
    }

    /// <summary>
    /// Mise à jour de la clé d'identifiant associée à la Vue dès que le Code de celle-ci est modifié
    /// </summary>
    private void CodeProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<VueUI, VueUIView, string> e)
    {
      // Typing a code that already exists switches the dialog to that stored view, so saving
      // updates it instead of creating a duplicate. In etalon mode the match is against etalon
      // views; otherwise it is against the user's views. A code with no match gets a fresh Id, so
      // that a code changed away from a loaded view never reuses that view's Id.
      if (this.ContexteDossier.EstDossierEtalon)
      {
        VueUI vueEtalon = this.DataProviderVueUi.ChargerVueEtalonParCode(e.CurrentValue, this._codeFenetreEnCours);
        if (vueEtalon != null)
        {
          e.EntityView.CancelEdit();
          this.Manager.MoveCurrentTo(vueEtalon);
        }
        else
        {
          // SetValueWithoutEdit changes the Id without opening an edit, so the key change does not
          // count as a user modification.
          this.CurrentItem.SetValueWithoutEdit<VueUIView, Guid>(VueUIView.IdProperty, Guid.NewGuid());
        }
      }
      else if (this.DataProviderVueUi.CodeVueExiste(e.CurrentValue, this._codeFenetreEnCours))
      {
        e.EntityView.CancelEdit();
        this.Manager.MoveCurrentTo(this.DataProviderVueUi.ChargerVueUtilisateurParCode(e.CurrentValue, this._codeFenetreEnCours));
      }
      else
      {
        this.CurrentItem.SetValueWithoutEdit<VueUIView, Guid>(VueUIView.IdProperty, Guid.NewGuid());
      }
    }

    /// <summary>
    /// Remplit les champs de l'ihm des vues
    /// </summary>
    /// <param name="vueEnCours">Vue en cours</param>
    public void RemplirChampsParDefaut(Vue vueEnCours)
    {
      VueUI vueUIEnregistrer = new VueUI();
      vueUIEnregistrer.CodeFenetre = vueEnCours.CodeFenetre;

      // The source view's identity and values are copied only when it has a code and is either
      // owned by the current user or opened in etalon mode. Any other view starts from blank
      // fields, so it is saved as a new view rather than overwriting someone else's.
      if (!string.IsNullOrWhiteSpace(vueEnCours.Code) && (ContexteDossier.EstDossierEtalon || string.Equals(vueEnCours.LoginCreateur, Lanlavik.Windows.UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeCollaborateur)))
      {
        vueUIEnregistrer.Id = vueEnCours.Id;
        vueUIEnregistrer.Code = vueEnCours.Code;
        vueUIEnregistrer.Libelle = vueEnCours.Libelle;
        vueUIEnregistrer.Commentaire = vueEnCours.Commentaire;
        vueUIEnregistrer.EstCommune = vueEnCours.EstCommune;
        vueUIEnregistrer.EstCollaboratif = vueEnCours.EstCollaboratif;
        // The creator, file Id and file code always come from the current context, not from the
        // source view.
        vueUIEnregistrer.LoginCreateur = Lanlavik.Windows.UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeCollaborateur;
        vueUIEnregistrer.DossierId = Lanlavik.Windows.UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId;
        vueUIEnregistrer.CodeDossier = Lanlavik.Windows.UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeDossier;

        PreremplitChampsEstDefautVueUI(vueEnCours, vueUIEnregistrer);
      }
      else
      {
        vueUIEnregistrer.Code = string.Empty;
        vueUIEnregistrer.Libelle = string.Empty;
        vueUIEnregistrer.Commentaire = string.Empty;
        vueUIEnregistrer.EstCommune = false;
        vueUIEnregistrer.EstCollaboratif = false;
        vueUIEnregistrer.EstDefaut = false;
        vueUIEnregistrer.EstDefautCollaboratif = false;
      }

      // The new item replaces any previous current item, including the one added in OnInitialized.
      this.Manager.MoveCurrentTo(vueUIEnregistrer);

      // Pour activer le bouton valider
      string commentaire = this.CurrentItem.Commentaire;

      // Setting Commentaire to a different value and then back marks the item as edited without
      // changing it. That is what enables the validate button, which stays disabled on an item
      // with no change.
      this.CurrentItem.BeginEdit();
      this.CurrentItem.Commentaire = " ";
      this.CurrentItem.Commentaire = commentaire;
    }

    /// <summary>
    /// Look up voir si la vue en cours est par defaut
    /// </summary>
    /// <param name="vueEnCours">Vue en cours</param>
    /// <param name="vueUIEnregistrer">la VueUI à enregistrer</param>
    private void PreremplitChampsEstDefautVueUI(Vue vueEnCours, VueUI vueUIEnregistrer)
    {
      BusinessResult<Vue> br;

      // With an open file, the user's default view is looked up for that file; without one,
      // Guid.Empty is passed to ask for the user's default outside any file.
      if (this.ContexteDossier.DossierCourant != null)
      { // cas d'une vue dossier
        br = this.DataProviderVueDefaut.ChargerVueParDefaut(vueEnCours.CodeFenetre, Lanlavik.Windows.UIContextBase<EntreeComptaUIContext>.DefaultContext.UtilisateurId, ContexteDossier.DossierCourant.Id);

        // In etalon mode the flags come straight from the view's etalon defaults, and a missing
        // value counts as false. The loaded default result is not used in this branch.
        if (this.ContexteDossier.EstDossierEtalon)
        { // Cas mode etalon
          vueUIEnregistrer.EstDefaut = vueEnCours.EstDefautEtalon.GetValueOrDefault();
          vueUIEnregistrer.EstDefautCollaboratif = vueEnCours.EstDefautEtalonCollaboratif.GetValueOrDefault();
        }
        else if (base.CheckBusinessResult(br) && br.Value != null && GuidHelper.IsEqual(br.Value.Id, vueEnCours.Id))
        { // Cas mode normal
          vueUIEnregistrer.EstDefaut = true;
        }
      }
      else
      {
        br = this.DataProviderVueDefaut.ChargerVueParDefaut(vueEnCours.CodeFenetre, Lanlavik.Windows.UIContextBase<EntreeComptaUIContext>.DefaultContext.UtilisateurId, Guid.Empty);

        if (base.CheckBusinessResult(br))
        {
          if (br.Value != null && GuidHelper.IsEqual(br.Value.Id, vueEnCours.Id))
          {
            vueUIEnregistrer.EstDefaut = true;
          }
        }
      }
    }

    /// <summary>
    /// Défini le code fenetre de la vue en cours
    /// </summary>
    /// <param name="codeFenetre">Le code de la fenetre où se trouve la vue en cours</param>
    public void DefinirCodeFenetre(string codeFenetre)
    {
      _codeFenetreEnCours = codeFenetre;
    }

    /// <summary>
    /// Initialise les droits des boutons de l'ihm des vues
    /// </summary>
    private void InitialiserDroits()
    {
      // Common views are never allowed on the etalon file, whatever the user's function rights.
      if (!this.ContexteDossier.EstDossierEtalon)
      {
        this.VueCommuneRightType = FunctionManagerHelper.GetFunctionRightType(IdentifiantsFonctionnalites.Preferences.PreferencesVuesParametrageVueCommunes).GetValueOrDefault();
      }
      else
      {
        this.VueCommuneRightType = RightType.None;
        this.CurrentItem.EstCommune = false;
      }

      // Collaborative views are possible only in mono mode, and only on the etalon file or for a
      // user with an IdCollaborateur. In every other case the flag is forced to false along with
      // the right.
      if (ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Individuel)
      {
        if (this.ContexteDossier.EstDossierEtalon || Lanlavik.Windows.UIContextBase<EntreeComptaUIContext>.DefaultContext.IdCollaborateur.HasValue)
        {
          VueCollaboratifRightType = RightType.Update;
        }
        else
        {
          this.VueCollaboratifRightType = RightType.None;
          this.CurrentItem.EstCollaboratif = false;
        }
      }
      else
      {
        this.VueCollaboratifRightType = RightType.None;
        this.CurrentItem.EstCollaboratif = false;
      }

      // This must run after the collaborative flag is settled above. Outside etalon mode the
      // collaborative default is hidden. In etalon mode it is editable only for a collaborative
      // view, and read-only and false otherwise.
      if (ContexteDossier.EstDossierEtalon)
      {
        if (CurrentItem.EstCollaboratif == true)
        {
          VueDefautCollaboratifRightType = RightType.Update;
        }
        else
        {
          VueDefautCollaboratifRightType = RightType.ReadOnly;
          CurrentItem.EstDefautCollaboratif = false;
        }
      }
      else
      {
        VueDefautCollaboratifRightType = RightType.None;
        CurrentItem.EstDefautCollaboratif = false;
      }

      // The administration area is shown when at least one of the three rights is not None.
      if (this.VueCommuneRightType == RightType.None && this.VueCollaboratifRightType == RightType.None && VueDefautCollaboratifRightType == RightType.None)
      {
        this.AdministrationRightType = RightType.None;
      }
      else
      {
        this.AdministrationRightType = RightType.Update;
      }
    }

    /// <summary>
    /// Accesseur au fournisseurs de données de la vue par defaut
    /// </summary>
    private VueDefautUtilisateurDataProvider DataProviderVueDefaut
    {
      get
      {
        // Providers and the file context are created lazily on first use, so the constructor and
        // OnInitialized can run without them.
        if (_dataproviderVueDefaut == null)
        {
          _dataproviderVueDefaut = this.InstanceFor<VueDefautUtilisateurDataProvider>(VueDefautUtilisateurDataProvider.Description);
        }
        return _dataproviderVueDefaut;
      }
    }

    /// <summary>
    /// Accesseur au fournisseurs de données des vues
    /// </summary>
    private VueUIDataProvider DataProviderVueUi
    {
      get
      {
        if (_dataProviderVueUi == null)
        {
          _dataProviderVueUi = this.InstanceFor<VueUIDataProvider>(VueUIDataProvider.Description);
        }
        return _dataProviderVueUi;
      }
    }

    /// <summary>
    /// Accesseur au contexte du dossier courant
    /// </summary>
    private ContextDossierCourant ContexteDossier
    {
      get
      {
        if (_contexteDossier == null)
        {
          _contexteDossier = this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description);
        }
        return _contexteDossier;
      }
    }

    /// <summary>
    /// Propriété représentant le droit sur la gestion des vues communes
    /// </summary>
    public RightType VueCommuneRightType
    {
      get
      {
        return this.GetValue(VueCommuneRightTypeProperty);
      }
      set
      {
        this.SetValue(VueCommuneRightTypeProperty, value);
      }
    }

    /// <summary>
    /// Propriété représentant le droit sur la gestion des vues collaboratives
    /// </summary>
    public RightType VueCollaboratifRightType
    {
      get
      {
        return this.GetValue(VueCollaboratifRightTypeProperty);
      }
      set
      {
        this.SetValue(VueCollaboratifRightTypeProperty, value);
      }
    }

    /// <summary>
    /// Propriété représentant le droit sur la gestion des vues par défaut collaboratives
    /// </summary>
    public RightType VueDefautCollaboratifRightType
    {
      get
      {
        return GetValue<RightType>(VueDefautCollaboratifRightTypeProperty);
      }
      set
      {
        SetValue<RightType>(VueDefautCollaboratifRightTypeProperty, value);
      }
    }

    /// <summary>
    /// Propriété représentant le droit sur l'administration des vues
    /// </summary>
    public RightType AdministrationRightType
    {
      get
      {
        return this.GetValue(AdministrationRightTypeProperty);
      }
      set
      {
        this.SetValue(AdministrationRightTypeProperty, value);
      }
    }

    /// <summary>
    /// Interdit à l'utilisateur de passer EstCollaboratif à false pour le référentiel.
    /// </summary>
    /// <param name="sender">Emetteur de l'évènement</param>
    /// <param name="e">Argument de l'évènement</param>
    private void EstCollaboratifProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<VueUI, VueUIView, bool?> e)
    {
      // In the referentiel domain, only a user edit that turns the flag from true to false is
      // refused. Programmatic changes and changes from null still pass.
      if (DomaineRules.EstDomaineReferentiel(Lanlavik.Windows.UIContextBase<EntreeComptaUIContext>.DefaultContext.IdDomaine))
      {
        if (e.ProposedValue.HasValue && e.ProposedValue.Value == false)
        {
          if (e.CurrentValue == true && e.PropertyChangeTrigger == PropertyChangeTrigger.ByUI)
          {
            Lanlavik.Windows.DialogBox.ShowMessage("ComptaGenerale.Transverses.Vues.EnregistrerVueForm.VueDefautCollaboratifStandard", MessageBoxButton.OK);
            e.CancelValue = true;
          }
        }
      }
    }

    /// <summary>
    /// rend non selectionnable la case est defaut collaboratif pour le référentiel
    /// interdit à l'utilisateur de passer EstDefautCollaboratif à false si la vue par défaut generale est vrai.
    /// </summary>
    /// <param name="sender">Emetteur de l'évènement</param>
    /// <param name="e">Argument de l'évènement</param>
    private void EstDefautCollaboratifProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<VueUI, VueUIView, bool?> e)
    {
      // This applies the same referentiel rule to EstDefautCollaboratif.
      if (DomaineRules.EstDomaineReferentiel(Lanlavik.Windows.UIContextBase<EntreeComptaUIContext>.DefaultContext.IdDomaine))
      {
        if (e.ProposedValue.HasValue && e.ProposedValue.Value == false)
        {
          if (e.CurrentValue == true && e.PropertyChangeTrigger == PropertyChangeTrigger.ByUI)
          {
            Lanlavik.Windows.DialogBox.ShowMessage("ComptaGenerale.Transverses.Vues.EnregistrerVueForm.VueDefautCollaboratifStandard", MessageBoxButton.OK);
            e.CancelValue = true;
          }
        }
      }
    }

    /// <summary>
    /// interdit à l'utilisateur de passer EstDefaut à false si la vue par défaut generale est vrai.
    /// </summary>
    /// <param name="sender">Emetteur de l'évènement</param>
    /// <param name="e">Argument de l'évènement</param>
    private void EstDefautProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<VueUI, VueUIView, bool?> e)
    {
      // This applies the same referentiel rule to EstDefaut, with its own message key.
      if (DomaineRules.EstDomaineReferentiel(Lanlavik.Windows.UIContextBase<EntreeComptaUIContext>.DefaultContext.IdDomaine))
      {
        if (e.ProposedValue.HasValue && e.ProposedValue.Value == false)
        {
          if (e.CurrentValue == true && e.PropertyChangeTrigger == PropertyChangeTrigger.ByUI)
          {
            Lanlavik.Windows.DialogBox.ShowMessage("ComptaGenerale.Transverses.Vues.EnregistrerVueForm.VueDefautStandard", MessageBoxButton.OK);
            e.CancelValue = true;
          }
        }
      }
    }

    /// <summary>
    /// Méthode appelée lorsque la propriété EstCollaboratifProperty a changée.
    /// Met à jour le right de la vue par défaut collaborative.
    /// si la vue n'est pas collaborative alors la vue par défaut n'est pas non plus collaborative
    /// </summary>
    /// <param name="e">L'argument de l'evenement</param>
    private void EstCollaboratifProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<VueUI, VueUIView, bool?> e)
    {
      // This keeps the right in step with the rules in InitialiserDroits whenever the
      // collaborative flag changes, including a null value, which is treated as false.
      if (e.CurrentValue == true)
      {
        if (this.ContexteDossier.EstDossierEtalon)
        {
          VueDefautCollaboratifRightType = RightType.Update;
        }
        else
        {
          VueDefautCollaboratifRightType = RightType.None;
        }
      }
      else
      {
        if (this.ContexteDossier.EstDossierEtalon)
        {
          VueDefautCollaboratifRightType = RightType.ReadOnly;
        }
        else
        {
          VueDefautCollaboratifRightType = RightType.None;
        }
      }

      // A read-only collaborative default cannot stay checked, so it is cleared once the view
      // stops being collaborative in etalon mode.
      if (VueDefautCollaboratifRightType == RightType.ReadOnly)
      {
        e.EntityView.EstDefautCollaboratif = false;
      }
    }
  }
}
