/*
 * Lists the processes of the active perimeter in a sorted grid, lets the user edit them, and saves
 * the added, modified and deleted rows together through IProcessusService. The constructor wires
 * the manager events: load calls Initialiser, refresh calls it only after SaveWithCheckedState
 * succeeds, and save calls EnregistrerListeProcessus. The delete command is taken over by the
 * preview handlers, which ask the service and the user before removing the row. Row validation
 * reports a label already used by another process of the same perimeter. After a successful save,
 * the data provider cache is cleared and a parameter change notification is sent.
 */
using Lanlavik.Compta.Common.ApplicationParametree.Commun;using Lanlavik.ComponentModel;using Lanlavik.Data;using Lanlavik.Data.PropertyDescription;
using Lanlavik.Rights;using Lanlavik.ServiceModel;using Lanlavik.Windows;using Lanlavik.Windows.Data;using Lanlavik.Windows.Data.Internal;using Lanlavik.Windows.Data.PropertyDescription;using System;using System.Collections.Generic;using System.ComponentModel;using System.Collections.ObjectModel;using System.Linq;
using System.Windows;using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer 
{
  
  public class  ProcessusAdministrerModule : Lanlavik.Windows.Data.UIListModule<Lanlavik.Compta.Common.ApplicationParametree.Commun.Processus, Lanlavik.Compta.Common.ApplicationParametree.Administrer.ProcessusView>
  {
    
    static ProcessusAdministrerModule()
    {
    }

    public ProcessusAdministrerModule()
    {
      ApplicationParametreeUIContext.CheckContext();
      // Keeps the grid in ascending label order.
      this.CurrentItems.SortDescriptions.Add(new System.ComponentModel.SortDescription(ProcessusView.LibelleProperty.Name, System.ComponentModel.ListSortDirection.Ascending));
      // The handler blanks the default delete message; the confirmation the user sees comes from
      // SupprimerProcessus.
      CurrentItemsProperty.DeleteRequestMessage += new System.EventHandler<DeleteRequestMessageEventArgs<ProcessusView>>(this.CurrentItemsProperty_DeleteRequestMessage);
      // Every validation of a process row runs the duplicate label check in
      // ProcessusViewInstance_Validating.
      ProcessusView.ProcessusViewInstance.Validating += ProcessusViewInstance_Validating;
      this.Manager.LoadExecuted += Manager_LoadExecuted;
      this.Manager.LoadExecutedDefault(this);
      this.Manager.SaveExecuted += Manager_SaveExecuted;
      this.Manager.PreviewCommandExecuted += Manager_PreviewCommandExecuted;
      this.Manager.PreviewCommandCanExecute += Manager_PreviewCommandCanExecute;
      this.Manager.RefreshExecuted += Manager_RefreshExecuted;
    }
    
    void Manager_LoadExecuted(object sender, ExecutedEventArgs e)
    {
      Initialiser();
    }
    void Manager_PreviewCommandExecuted(object sender, Lanlavik.Windows.Data.PreviewCommandEventArgs e)
    {
      #pragma warning disable 0618
      // The row is removed from CurrentItems only when SupprimerProcessus returns true, and
      // CanExecute is set to false whatever the answer, which leaves the removal to this handler.
      if (e.Command.Equals(UIModuleManager.DeleteCommand))
      {
        if (SupprimerProcessus())
        {
          this.CurrentItems.Remove(this.CurrentItems.CurrentItem);
        }
        e.CanExecute = false;
      }
      #pragma warning restore 0618
    }
    void Manager_PreviewCommandCanExecute(object sender, Lanlavik.Windows.Data.PreviewCommandEventArgs e)
    {
      #pragma warning disable 0618
      if (e.Command.Equals(UIModuleManager.DeleteCommand))
      {
        if (this.CurrentItems.CurrentItem != null)
        {
          // Delete is allowed only when the current row carries the Update right. The process
          // whose Id is ProcessusListeId can never be deleted. With no current item, CanExecute is
          // left as it was.
          e.CanExecute = this.CurrentItems.CurrentItem.DroitModificationProcessus == Lanlavik.Rights.RightType.Update;
          if (this.CurrentItems.CurrentItem.Id.Equals(Lanlavik.Compta.ComptaGenerale.ProcessusRules.ProcessusListeId))
          {
            e.CanExecute = false;
          }
        }
      }
      #pragma warning restore 0618
    }

    void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
    {
      // The save reports success exactly as the service result does.
      e.Success = EnregistrerListeProcessus();
    }
    private void ProcessusViewInstance_Validating(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyValidatingEventArgs<Processus, ProcessusView> e)
    {
      var processus = e.EntityView.Entity;
      if (VerifierSaisieListeProcessus(e.EntityView))
      {
        // The error is attached to Libelle, so it appears on the label of the row being edited.
        e.BusinessResult.AddError(() => processus.Libelle, BusinessErrorKindsApplicationParametree.DonneeExisteDeja, BusinessErrorResApplicationParametree.Processus.ProcessusExisteDeja);
      }
    }

    void Manager_RefreshExecuted(object sender, ExecutedEventArgs e)
    {
      // A refresh reloads the list only when the pending changes were handled. Otherwise the grid
      // keeps its current rows.
      if (this.SaveWithCheckedState())
      {
        Initialiser();
      }
    }
    
    private bool _testUiFormProxy;

    public bool TestUiFormProxy
    {
      get { return _testUiFormProxy; }
      set { _testUiFormProxy = value; }
    }
    #region Logique applicative 

    ///<summary>Méthode "Initialiser"
    ///<para>Initialiser.</para>
    ///</summary>
    public void Initialiser()
    {
      // Requests the processes for the authorized perimeters and the active perimeter. When
      // CheckBusinessResult rejects the result, CurrentEntities keeps its previous content.
      Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.Processus>> resultat = ServiceProviderHelper<IProcessusService>.Instance.ObtenirListeProcessus(ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, null);
      if (CheckBusinessResult(resultat))
      {
        CurrentEntities.LoadFrom(resultat.Value);
      }
    }

    private bool EnregistrerListeProcessus()
    {
      // All three change sets go to the service in one call, scoped to the active perimeter.
      var resultat = ServiceProviderHelper<IProcessusService>.Instance.EnregistrerListeProcessus(this.AddedEntities, this.ModifiedEntities, this.DeletedEntities, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, null);

      if (CheckBusinessResult(resultat))
      {
        // Runs only on success: the ProcessusDataProvider cache is cleared, then a
        // ModificationParametrage message is queued and sent.
        this.InstanceFor<ProcessusDataProvider>(ProcessusDataProvider.DataProviderDescription).ClearCache();
        NotificationManager.AjouterMessageAEnvoyer(Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations.TypeMessageNotification.ModificationParametrage);
        NotificationManager.EnvoyerMessages();
      }
      return resultat.IsSuccess;
    }

    void CurrentItemsProperty_DeleteRequestMessage(object sender, Lanlavik.Windows.Data.PropertyDescription.DeleteRequestMessageEventArgs<ProcessusView> e)
    {
      e.Message = null;
    }

    /// <summary>
    /// Demande de confirmation à la suppression et vérif IHM
    /// </summary>
    /// <returns></returns>
    private bool SupprimerProcessus()
    {
      // Starts at false, so a rejected check, a blocked deletion or any answer other than Yes all
      // return false.
      bool resultat = false;
      var resVerif = ServiceProviderHelper<IProcessusService>.Instance.VerifierSuppressionProcessus(this.CurrentItems.CurrentItem.Id, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif);
      if (CheckBusinessResult(resVerif))
      {
        // A false Value means the process cannot be deleted; the user only gets an OK message and
        // nothing is removed.
        if (!resVerif.Value)
        {
          DialogBox.ShowMessage(ApplicationResources.Instance.GetString(BusinessErrorResApplicationParametree.Processus.SuppressionProcessusRattache), MessageBoxButton.OK);
        }
        else
        {
          // Deletion proceeds only if the user answers Yes to the warning.
          resultat = DialogBox.ShowDeletingWarning() == MessageBoxResult.Yes;
        }
      }
      return resultat;
    }

    /// <summary>
    /// Methode pour la vérification d'existence du processus passé en paramètre
    /// </summary>
    /// <param name="processus">Le processus à vérifier</param>
    /// <returns>Si le système a trouvé une recherché similaire</returns>
    public bool VerifierSaisieListeProcessus(Lanlavik.Compta.Common.ApplicationParametree.Administrer.ProcessusView processus)
    {
      if (processus == null)
      {
        throw new System.ArgumentNullException("processus", "le processus pour la vérification des doublons ne doit pas être null");
      }

      // Normalises the label by removing accents, lowercasing in the current UI culture and
      // trimming. For example, " Achats" and "achats " both compare as "achats".
      string libelle = processus.Libelle.WithoutAccent().ToLower(System.Globalization.CultureInfo.CurrentUICulture).Trim();
      // Skips the row with the same Id, so a row is never its own duplicate, and counts only rows
      // of the active perimeter.
      return (this.CurrentItems.Any(c => !c.Id.IsEqual(processus.Id) && c.PerimetreId.IsEqual(ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif) && string.Equals(c.Libelle.WithoutAccent().Trim().ToLower(System.Globalization.CultureInfo.CurrentUICulture), libelle)));
    }

    private NotificationManager _notificationManager;

    /// <summary>
    /// Notification manager
    /// </summary>
    public NotificationManager NotificationManager
    {
      get
      {
        // Created on first access and reused afterwards, so the queued messages and the send both
        // go through the same instance.
        if (this._notificationManager == null)
        {
          _notificationManager = new NotificationManager();
        }

        return _notificationManager;

      }
    }
    #endregion
  }
}
