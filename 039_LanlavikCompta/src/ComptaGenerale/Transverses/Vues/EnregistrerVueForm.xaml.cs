using System.Windows;
using System.Windows.Controls;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.Vues
{
  /// <summary>
  /// Vue spécifique générique pour enregistrer une vue.
  /// </summary>
  public partial class EnregistrerVueForm : Lanlavik.Progiciel.Windows.UIForm
  {
    /// <summary>
    /// Crée une instance du module de la vue.
    /// </summary>
    new private void InitializeModule()
    {
      // The module is created here, before the constructor subscribes to ParamChanged, so the
      // Module property can cast InternalModule without finding it null.
      this.InternalModule = Lanlavik.Windows.Data.UIModuleFactory.CreateModule<EnregistrerVueModule>();
    }

    /// <summary>
    /// Propriété de la Vue permettant d'accèder noativement au module de la Vue lors de l' implémentation de la méthode DefaultView
    /// </summary>
    public new EnregistrerVueModule Module
    {
      get { return (EnregistrerVueModule)this.InternalModule; }
    }

    /// <summary>
    /// Crée une instance de la vue <see cref="EnregistrerVueForm"/>.
    /// </summary>
    public EnregistrerVueForm()
    {
      this.InitializeComponent();
      InitializeModule();

      // The Vue passed to ShowDialog reaches the module through this event, which is how the
      // fields get prefilled before the user sees the dialog.
      this.ParamChanged += EnregistrerVueForm_ParamChanged;
    }

    private void EnregistrerVueForm_ParamChanged(object sender, Lanlavik.Windows.ParamChangeEventArgs e)
    {
      // Any other parameter type is ignored and leaves the fields untouched.
      if (e.Param is Vue)
      {
        this.Module.RemplirChampsParDefaut(e.Param as Vue);
      }
    }

    /// <summary>
    /// Opération sur la fenêtre d'enregistrement.
    /// </summary>
    /// <param name="vueEnCours">Vue en cours d'enregistrement</param>
    /// <param name="codeFenetre">Code de la fenêtre de l'ihm où se trouve le bouton editer vue</param>
    /// <param name="vueASauvegarder">Vue modifiée de l'édition de vue utilisateur</param>
    /// <returns>Résultat de l'enregistrement</returns>
    public Lanlavik.Windows.DialogResult OuvrirFenetreEnregistrement(Vue vueEnCours, string codeFenetre, out VueUI vueASauvegarder)
    {
      // The window code has to be set before ShowDialog, because the prefill, the code lookups and
      // the view lookup filter all read it.
      this.Module.DefinirCodeFenetre(codeFenetre);

      Lanlavik.Windows.DialogResult drEnregistrement = this.ShowDialog(vueEnCours);

      if (drEnregistrement == Lanlavik.Windows.DialogResult.OK)
      {
        vueASauvegarder = this.Module.CurrentItem.Entity;
        return drEnregistrement;
      }

      // On any result other than OK, the out parameter is null, so callers must check the result
      // before using it.
      vueASauvegarder = null;
      return drEnregistrement;
    }
  }
}
