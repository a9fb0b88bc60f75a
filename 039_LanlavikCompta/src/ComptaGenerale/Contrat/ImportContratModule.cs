using System;
using System.Collections.Generic;
using System.Text;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.Contrat.ImportContrat.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.Contrat.ImportContrat;
using System.Windows.Input;
using Microsoft.Win32;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
  /// <summary>
  /// Single-item module holding the import file path and the delete-before-import option.
  /// </summary>
  public class ImportContratModule : Lanlavik.Windows.Data.UIItemModule<ImportContratVisuel, ImportContratVisuelView>
  {
    #region Commandes
    /// <summary>
    /// Commande pour afficher la liste des fichiers
    /// Ce n'est pas une UICommand car dans les UICommand l'execution des commandes remet
    /// IsEditing à false. Hors on vient juste de commencer à éditer
    /// On utilise itemModule au lieu de UIItemModule car on n'arrive pas à trouver
    /// la méthode qui permet de mettre la valeur IsEditing à true. Le fait de passer
    /// par l'object itemModule permet d'accéder à l'objet HasBeenEdited
    /// </summary>
    public static readonly RoutedCommand OpenFileDialogCommand = new RoutedCommand("OpenFileDialogCommand",
          typeof(Lanlavik.Windows.Input.Action));
    #endregion
    #region Propriétés
    /// <summary>
    /// Boite de dialogue du fichier de paramétrage
    /// </summary>
    public OpenFileDialog OpenFileDialog { get; set; }

    #endregion

    /// <summary>Constructeur de base</summary>
    public ImportContratModule()
      : base(UIModuleBaseOptions.NotNotifyEditing)
    {
      // Starts with an empty path and no deletion, so the text box and check box have values
      // before a file is chosen.
      this.CurrentEntity = new ImportContratVisuel()
      {
        PathFileName = string.Empty,
        IsSuppressionAvantIntegration = false,                
      };
      
      //et il ne faut pas oublier de mettre en etat d'edition
      this.BeginEdit();


      // The handler is empty; this subscription alters no command.
      this.Manager.PreviewCommandExecuted += new System.EventHandler<PreviewCommandEventArgs>(Manager_PreviewCommandExecuted);

      this.Manager.NeedCommandBindings += new EventHandler<GetCommandBindingsEventArgs>(Manager_NeedCommandBindings);

      //boite de dialogue du choix du fichier d'import
      OpenFileDialog = new OpenFileDialog();
      // The accepted file types come from the resource filter on the next line.
      OpenFileDialog.DefaultExt = ".*";
      // The resource must be a valid OpenFileDialog filter ("label|pattern" pairs); otherwise
      // setting Filter throws.
      OpenFileDialog.Filter = ApplicationResources.Instance.GetString("ComptaGenerale.Contrat.ImportContratForm.FiltreFichierImport");
        
    }
    #region Méthodes privés

    private void Manager_PreviewCommandExecuted(object sender, PreviewCommandEventArgs e)
    {
      
    }

    private void Manager_NeedCommandBindings(object sender, GetCommandBindingsEventArgs e)
    {
      e.CommandBindings.Add(new CommandBinding(OpenFileDialogCommand,
       (sender1, e1) =>
       {
         // Reopens the dialog on the current path; an empty path opens it with no file
         // preselected.
         OpenFileDialog.FileName = this.CurrentItem.PathFileName;
         // ShowDialog returns bool?, and a null result counts as a cancel, which leaves the path
         // unchanged.
         if (OpenFileDialog.ShowDialog().GetValueOrDefault())
         {
           // BeginEdit is called before the assignment so that the path change is recorded as an
           // edit.
           CurrentItem.BeginEdit();
           CurrentItem.PathFileName = OpenFileDialog.FileName;
         }
       },
       (sender1, e1) =>
       {
         // The browse button is always enabled.
         e1.CanExecute = true;
       }
       ));
    }
    #endregion
  }
}
