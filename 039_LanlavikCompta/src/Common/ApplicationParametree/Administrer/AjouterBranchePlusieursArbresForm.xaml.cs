using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Host;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
  /// <summary>
  /// Interaction logic for AjouterBranchePlusieursArbresForm.xaml
  /// </summary>
  public partial class AjouterBranchePlusieursArbresForm : UIForm
  {
    /// <summary>
    /// Sert à partager les données avec le ViewModel.
    /// </summary>
    public AjouterBranchePlusieursArbresModule Module
    {
      // Module is a typed view of InternalModule; setting a module of another type through the
      // base property makes this cast throw.
      get
      {
        return (AjouterBranchePlusieursArbresModule)base.InternalModule;
      }
      set
      {
        base.InternalModule = value;
      }
    }

    /// <summary>
		/// Constructeur par défaut.
		/// Initialise les modules de la fenêtre
		/// </summary>
		public AjouterBranchePlusieursArbresForm()
    {
      // The handler is subscribed before InitializeComponent and InitializeModule, so it must only
      // touch Module when a parameter arrives, by which time the constructor has created the
      // module.
      base.PrepareParamChanged += new EventHandler<ParamChangeEventArgs>(AjouterBranchePlusieursArbresForm_PrepareParamChanged);
      InitializeComponent();
      InitializeModule();
    }

    private void AjouterBranchePlusieursArbresForm_PrepareParamChanged(object sender, ParamChangeEventArgs e)
    {
      // The "as" cast passes null when the parameter is of another type, and Initialiser then
      // leaves the module untouched.
      Module.Initialiser(e.Param as ParamAjouterBranchePlusieursArbre);
    }

    /// <summary>
    /// Initialisation des modules
    /// </summary>
    private void InitializeModule()
    {
      this.Module = new AjouterBranchePlusieursArbresModule();
    }
  }

  /// <summary>
  /// Each row is a tree that can carry the branch; CurrentItems holds the views whose IsSelected
  /// tick drives the result.
  /// </summary>
  public class AjouterBranchePlusieursArbresModule : UIListModule<ParamBrancheDansArbre, ParamBrancheDansArbreView>
  {
    ParamAjouterBranchePlusieursArbre _parametres;

    /// <summary>
    /// Le nom de la branche à rattacher
    /// </summary>
    public static readonly ViewValueProperty<AjouterBranchePlusieursArbresModule, string> TitreBrancheProperty = new ViewValueProperty<AjouterBranchePlusieursArbresModule, string>("TitreBranche");
    public string TitreBranche
    {
      get { return GetValue<string>(TitreBrancheProperty); }
      private set { SetValue<string>(TitreBrancheProperty, value); }
    }

    /// <summary>
    /// Périmètre Id de la branche à rattacher
    /// </summary>
    public static readonly ViewValueProperty<AjouterBranchePlusieursArbresModule, Guid> PerimetreIdBrancheProperty = new ViewValueProperty<AjouterBranchePlusieursArbresModule, Guid>("PerimetreIdBranche");
    public Guid PerimetreIdBranche
    {
      get { return GetValue<Guid>(PerimetreIdBrancheProperty); }
      set { SetValue<Guid>(PerimetreIdBrancheProperty, value); }
    }

    /// <summary>
    /// Le titre de la fenêtre
    /// </summary>
    public string TitreForm { get; set; }
    /// <summary>
    /// Droit d'affichage des informations DOM
    /// </summary>
    public bool DroitAffichageInfoDOM
    {
      get
      {
        // Only shown for a non-standard active perimeter; the value is recomputed on every read
        // from the current context rather than stored.
        return !VuePerimetresRules.EstPerimetreStandard(UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreActif.TypePerimetre);
      }
    }

    #region ValiderCommand
    public static readonly ViewCommandProperty<AjouterBranchePlusieursArbresModule> ValiderCommandProperty = new ViewCommandProperty<AjouterBranchePlusieursArbresModule>("ValiderCommand",
        ValiderCommandProperty_Execute);
    public ViewCommand ValiderCommand
    {
      get { return GetValue<ViewCommand>(ValiderCommandProperty); }
    }
    /// <summary>
    /// The caller gets only the ids of ticked rows; if none is ticked it receives an empty list,
    /// not null, which distinguishes an empty validation from a cancel.
    /// </summary>
    private static void ValiderCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<AjouterBranchePlusieursArbresModule> e)
    {
      // Retourner la liste des Ids d'arbres sélectionnés
      e.EntityView._parametres.ActionRetour(e.EntityView.CurrentItems.Where(i => i.IsSelected == true).Select(i => i.ArbreId).ToList());
      // Fermer la fenêtre
      UIManager.DefaultPresenter.CurrentForm.DialogResult = DialogResult.OK;
    }
    #endregion ValiderCommand

    #region AnnulerCommand
    public static readonly ViewCommandProperty<AjouterBranchePlusieursArbresModule> AnnulerCommandProperty = new ViewCommandProperty<AjouterBranchePlusieursArbresModule>("AnnulerCommand",
        AnnulerCommandProperty_Execute);
    public ViewCommand AnnulerCommand
    {
      get { return GetValue<ViewCommand>(AnnulerCommandProperty); }
    }
    /// <summary>
    /// Passing null to ActionRetour is the caller's signal that nothing is to be attached.
    /// </summary>
    private static void AnnulerCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<AjouterBranchePlusieursArbresModule> e)
    {
      // Annuler d'ajout de branche dans l'arbre
      e.EntityView._parametres.ActionRetour(null);
      // Fermer la fenêtre
      UIManager.DefaultPresenter.CurrentForm.DialogResult = DialogResult.Cancel;
    }
    #endregion AnnulerCommand

    #region AideAjouterBranchePlusieursArbresCommand
    /// <summary>
    /// Commande pour Aide Ajouter Branche Plusieurs Arbres
    /// </summary>
    public static readonly ViewCommandProperty<AjouterBranchePlusieursArbresModule> AideAjouterBranchePlusieursArbresCommandProperty = new ViewCommandProperty<AjouterBranchePlusieursArbresModule>("AideAjouterBranchePlusieursArbresCommand", AideAjouterBranchePlusieursArbresCommandProperty_Execute);
    /// <summary>
    /// Getter de la commande Aide pour l'ajout d'une branche dans plusieurs arbres
    /// </summary>
    public ViewCommand AideAjouterBranchePlusieursArbresCommand
    {
      get { return GetValue<ViewCommand>(AideAjouterBranchePlusieursArbresCommandProperty); }
    }

    private static void AideAjouterBranchePlusieursArbresCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<AjouterBranchePlusieursArbresModule> e)
    {
      // The help key must match the contextual help entry registered for this form.
      FenetreAideHelper.AfficherAide("//ApplicationParametree.Administrer.AjouterBranchePlusieursArbresForm.AideContextuelle");
    }
    #endregion AideAjouterBranchePlusieursArbresCommand

    /// <summary>
    /// Permet d'initialiser la fenêtre
    /// </summary>
    public void Initialiser(ParamAjouterBranchePlusieursArbre parametres)
    {
      // With a null parameter nothing is loaded and _parametres stays unset, so Valider or Annuler
      // would then fail on the null callback holder.
      if (parametres != null)
      {
        _parametres = parametres;

        // Titre de la branche
        TitreBranche = string.Format(CultureInfo.CurrentUICulture, "{0}", parametres.ParamBrancheATraiter.Nom);

        // Titre de la fenêtre
        TitreForm = ApplicationResources.Instance.GetString(parametres.TitreFenetre);

        // Périmètre Id de la branche
        PerimetreIdBranche = _parametres.ParamBrancheATraiter.PerimetreIdCreation;

        // Liste des arbres
        CurrentEntities.LoadFrom(parametres.ListeParamBrancheDansArbre);

        // Mettre par défaut toutes les cases cochées
        CurrentItems.ForEach(p => p.IsSelected = true);
      }
    }
  }
}
