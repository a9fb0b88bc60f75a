using System;
using Lanlavik.EInvoicing.UIEntities.GestionAbonnements.RattachementUtilisateur;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Host;

namespace Lanlavik.EInvoicing.UI.GestionAbonnements.RattachementUtilisateur
{
  /// <summary>
  /// Logique d'interaction pour RattachementUtilisateurForm.xaml
  /// </summary>
  public partial class RattachementUtilisateurForm : UIForm
	{
    ///<summary>
    /// Initializes module.
    ///</summary>
    void InitializeModule()
    {
      // -- Initialisation of specific module
      InternalModule = UIModuleFactory.CreateModule<RattachementUtilisateurModule>();
    }
    
    
    ///<summary>
    /// module containing entity
    ///</summary>
    public RattachementUtilisateurModule Module
    {
      get
      {
        return (RattachementUtilisateurModule)InternalModule;
      }
    }
		/// <summary>
		/// The module must exist before subscribing to its event, so InitializeModule has to run
		/// before the handler is attached.
		/// </summary>
		public RattachementUtilisateurForm()
    {
      this.InitializeComponent();
      InitializeModule();
			Module.ActionChanged += new EventHandler<EventArgs>(Module_ActionChanged);
			this.DialogButtonClick += new Windows.Host.DialogHostButtonClickEventHandler(this.RattachementUtilisateurForm_DialogButtonClick);
		}

		/// <summary>
		/// OK saves, starting an edit first if none is in progress; Cancel discards only an edit
		/// that is in progress.
		/// </summary>
		private void RattachementUtilisateurForm_DialogButtonClick(object sender, Windows.Host.DialogHostButtonClickEventArgs e)
		{
			if (e.Action == DialogHostFlags.OK)
			{
				if (!Module.CurrentItem.IsEditing)
					Module.CurrentItem.BeginEdit();
				Module.Manager.SaveExecutedDefault(this);
			}
			else if (e.Action == DialogHostFlags.Cancel && Module.CurrentItem.IsEditing)
			{
				Module.CancelEdit();
			}
		}

		private void Module_ActionChanged(object sender, EventArgs e)
		{
			// CreationEttAjout shows the "create and add" label; every other action shows "add".
			if (Module.CurrentItem.Action == TypeAction.CreationEttAjout)
			{
				DialogButtonAjouter.Content = ApplicationResources.Instance.GetString("EInvoicing.GestionAbonnements.RattachementUtilisateur.RattachementUtilisateurForm.CreerEtAjouter");
			}
			else
			{
				DialogButtonAjouter.Content = ApplicationResources.Instance.GetString("EInvoicing.GestionAbonnements.RattachementUtilisateur.RattachementUtilisateurForm.Ajouter");
			}
		}

		/// <summary>
		/// infosRattachement stays null unless the dialog closes with OK.
		/// </summary>
		public DialogResult ShowDialog(out RattachementUtilisateurUI infosRattachement)
		{
			infosRattachement = null;
			// The dialog is shown modally and its result is returned unchanged.
			var result = this.ShowDialog(true);
			if (result == DialogResult.OK)
			{
				infosRattachement = Module.CurrentItem.Entity;
			}
			return result;
		}
	}
}
