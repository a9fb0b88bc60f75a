/*
 * Runs the dialog that creates the next exercice of the current dossier. The form builds its
 * module first and then calls Manager.Add. That raises the view's SetDefaultValues event, which
 * the module's constructor subscribed to. The handler reads the last open exercice and the one
 * that follows it, and uses them to fill the new entity. On save, the module calls CreerExercice
 * and writes the returned Code and Id back into ExerciceN1. AfficherModale then returns
 * ExerciceN1, or null when the dialog is cancelled.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Windows;
using System.Windows.Input;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Views;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.UIRules;
using Lanlavik.Data;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows;
using Lanlavik.Windows.Host;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
  //**** Form
  public partial class CreationExerciceForm
  {
    #region Membres
    #endregion

    #region Constructeur
    public CreationExerciceForm()
    {
      // InitializeModule must run before Manager.Add, because Module casts InternalModule; Add
      // creates the item whose defaults come from the module's SetDefaultValues handler.
      InitializeComponent();
      InitializeModule();
      Module.Manager.Add();
    }
    #endregion

    #region Proprietes
    /// <summary>
    /// Hides the base Module with a typed cast of InternalModule; assigning a module of another
    /// type makes the getter throw InvalidCastException.
    /// </summary>
    public new CreationExerciceModule Module
    {
      get { return (CreationExerciceModule)InternalModule; }
      set { InternalModule = value; }
    }
    #endregion

    #region Methodes
    /// <summary>
    /// After OK, the returned ExerciceN1 carries the Code and Id that Manager_SaveExecuted copied
    /// in when CreerExercice succeeded.
    /// </summary>
    public new Exercice AfficherModale(Guid dossierId)
    {
      if (base.ShowDialog(dossierId, DialogHostButton.OKCancel) == Windows.DialogResult.Cancel)
      {
        return null;
      }
      else
      {
        return Module.CurrentItem.Entity.ExerciceN1;
      }
    }

    protected override void OnPreviewKeyDown(KeyEventArgs e)
    {
      // Return is consumed and validates the current item with the current culture, so it never
      // reaches the base handler; every other key, and a null argument, goes to the base.
      if (e != null && e.Key == Key.Return)
      {
        e.Handled = true;
        Module.CurrentItem.Validate(CultureInfo.CurrentCulture);
      }
      else
        base.OnPreviewKeyDown(e);
    }
    #endregion

    #region Evenements

    #endregion

    private void InitializeModule()
    {
      InternalModule = Lanlavik.Windows.Data.UIModuleFactory.CreateModule<CreationExerciceModule>();
    }
  }

  //**** Module
  public class CreationExerciceModule : UIItemModule<CreationExerciceUI, CreationExerciceUIView>
  {
      public CreationExerciceModule()
      {
          // Attached in the constructor so it is in place before the form's Manager.Add creates
          // the new item.
          CreationExerciceUIView.CreationExerciceUIViewInstance.SetDefaultValues += new EventHandler<EntityInstancePropertySetDefaultValuesEventArgs<CreationExerciceUI, CreationExerciceUIView>>(CreationExerciceUIViewInstance_SetDefaultValues);
          this.Manager.SaveExecuted += new EventHandler<Windows.Data.ExecutedEventArgs>(Manager_SaveExecuted);
      }

      void CreationExerciceUIViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<CreationExerciceUI, CreationExerciceUIView> e)
      {
          BusinessResult<Exercice> resultExercice = ServiceProviderHelper<IExerciceService>.Instance.DonnerDernierExerciceOuvert(UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId);
          // When the lookup fails or finds no open exercice, IsRecordable is not set here and the
          // entity keeps its plain defaults.
          if (CheckBusinessResult(resultExercice) && resultExercice.Value != null)
          {
              // The following exercice is looked up from the end date (DtFin) of the last open
              // one.
              BusinessResult<Exercice> result = ExerciceServiceManager.DonnerExerciceSuivantGI(UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId, resultExercice.Value.DtFin);
              if (CheckBusinessResult(result))
              {
                  ExerciceUIRules.InitialiserCreationExerciceUI(e.NewEntity, UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId, resultExercice.Value, result.Value);
              }
              // Set whenever an open exercice exists, even if the next-exercice lookup failed and
              // the entity was not initialised.
              e.IsRecordable = true;
          }
      }

      void Manager_SaveExecuted(object sender, Windows.Data.ExecutedEventArgs e)
      {
          Lanlavik.Wait.ShowWaitStatus();
          // Sends ExerciceN's entity together with ExerciceN1's edited copy (UpdatingEntity) and
          // every report value type from ExerciceRules.
          BusinessResult<Exercice> resultExercice = ExerciceServiceManager.CreerExercice(this.CurrentItem.ExerciceN1.DossierId, this.CurrentItem.ExerciceN.Entity, this.CurrentItem.ExerciceN1.UpdatingEntity, ExerciceRules.DonnerTousTypeReportValeur());
          if (resultExercice.IsSuccess && resultExercice.Value != null)
          {
              this.CurrentItem.ExerciceN1.Entity.Code = resultExercice.Value.Code;
              this.CurrentItem.ExerciceN1.Entity.Id = resultExercice.Value.Id;
          }
          // Warnings do not fail the save: the success flag comes from IsSuccess alone, and
          // warnings are only shown in a message box.
          e.Success = resultExercice.IsSuccess;
          if (resultExercice.IsSuccess)
          {
              if (resultExercice.HasViolations(BusinessViolationLevel.Warning))
              {
                  DialogBox.Warning(resultExercice.GetAllViolationMessages());
              }

          }
          else
          {
              CheckBusinessResult(resultExercice);
          }
      }
  }
}
