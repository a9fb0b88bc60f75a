/*
 * Dialog form that shows recognised bank-statement operations for review and saves the accepted
 * ones through IReleveBancaireService. AfficherReconnaissance keeps the caller's parameters so
 * that the ParamChanged handler can reattach the module, reorder the grid columns and reapply the
 * grid format. After OK, the recognised entries are converted and sent to the service.
 */
using System.ServiceModel;
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.Data.FormatState;
using Lanlavik.Data.Internal;
using Lanlavik.Progiciel.Windows;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
  /// <summary>
  /// Logique d'interaction pour SaisieReleveReconnaissance.xaml
  /// </summary>
  public partial class SaisieReleveReconnaissance : UIForm
  {
    #region Variables
    #region Variables privées

    /// <summary>
    /// Holds the parameters only between opening the dialog and saving; while it is set,
    /// ParamChanged reapplies its format state.
    /// </summary>
    private RecoReleveBancaireParams _parametresAppel;

    #endregion
    #region Variables protégées

    #endregion
    #region Variables publiques

    #endregion
    #endregion

    #region Propriétés

    #region Propriétés publiques
    /// <summary>
    /// Accès strongly typed du module associé à la vue.
    /// </summary>
    public SaisieReleveReconnaissanceModule Module
    {
      // The cast throws an InvalidCastException if InternalModule holds any other module type.
      get { return (SaisieReleveReconnaissanceModule)InternalModule; }
      set { InternalModule = value; }
    }
    #endregion
    #region Propriétés protégées

    #endregion
    #region Propriétés privées

    #endregion
    #endregion

    #region Devs

    #endregion
    #region Méthodes

    #region Méthodes publiques

    #endregion
    #region Méthodes protégées
    #endregion

    #region Méthodes privées
    /// <summary>
    /// Réalise la création du module pour les instances concrètes de cette vue.
    /// </summary>
    private void InitializeModule()
    {
      this.IsScrollable = false;
      this.Module = SaisieEcrituresModuleFactory.CreerSaisieReleveReconnaissanceModule();
    }
    #endregion
    #endregion

    #region Commandes
    #endregion

    #region événements
    #region Comportement fonctionnel
    public SaisieReleveReconnaissance()
    {
      // InitializeComponent must run first, because it creates xReleveBancaireControl, which the
      // lines below configure.
      InitializeComponent();

      InitializeModule();
      this.ParamChanged += SaisieReleveReconnaissance_ParamChanged;
      this.xReleveBancaireControl.xListeReleveBancaire.CanUserSortColumns = true;
      this.xReleveBancaireControl.xListeReleveBancaire.SelectionMode = Microsoft.Windows.Controls.DataGridSelectionMode.Single;
    }

    /// <summary>
    /// Gérer la réception de paramètres de type recherche du releve
    /// </summary>
    private void SaisieReleveReconnaissance_ParamChanged(object sender, ParamChangeEventArgs e)
    {
      Module.BrancherVueModule(this);

      Module.AppliquerOrdreAffichageColonnesreleveBancaire(xReleveBancaireControl.xListeReleveBancaire.Columns);

      if (_parametresAppel != null && _parametresAppel.FormatState != null)
      {
        this.FormatStateManager.ApplyFormat(xReleveBancaireControl.Name, _parametresAppel.FormatState);
      }
    }


    /// <summary>
    /// Permet d'afficher une vue relevebancaire
    /// </summary>
    /// <param name="parametres">Paramettres de recherche</param>
    /// <returns>Retourne Vrai si l'utilisateur appuit sur Enregistrer, sinon faux</returns>
    public bool AfficherReconnaissance(RecoReleveBancaireParams parametres)
    {
      // The parameters are stored and the format and list are prepared before ShowDialog, which
      // blocks until the user closes the form.
      Wait.ShowWaitStatus();
      _parametresAppel = parametres;
      this.FormatStateManager.ApplyFormat(xReleveBancaireControl.Name, parametres.FormatState);
      Module.InitialiserListeReleves(parametres);
      if (ShowDialog() == DialogResult.OK)
      {
        // Nothing is sent when no operation was recognised, and the method returns false just as
        // it does on a cancel.
        if (parametres.ListeRelevesReconnus.Count > 0)
        {
          // Clearing the stored parameters here stops later ParamChanged events from reapplying
          // their format.
          _parametresAppel = null;
          Wait.ShowWaitStatus();
          var listeEcritures = ReleveBancaireUITransformation.ListeEcritureUIVersOperationReleveBancaire(parametres.ListeRelevesReconnus);
          var result = ServiceProviderHelper<IReleveBancaireService>.Instance.EnregistrerOperationsReleveBancaire(
            UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, parametres.CompteCourantId, null, listeEcritures, null);
          // The business result is checked before returning, and its IsSuccess flag becomes the
          // method's answer.
          Module.CheckBusinessResult(result);
          return result.IsSuccess;
        }
      }
      return false;
    }
    #endregion
    #region Comportement technique
    #endregion
    #endregion

    #region Implémentations d'interfaces
    #region ITransformerTypeView

    #endregion
    #endregion
  }
}
