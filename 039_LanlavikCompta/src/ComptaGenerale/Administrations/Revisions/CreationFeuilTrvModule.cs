using System;

using Lanlavik.CFGIP.Common;

using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationFeuilTrv;

using Lanlavik.Data;

using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
  /// <summary>
  /// Module associé à la fonction de création d'une feuille de travail
  /// </summary>
  public class CreationFeuilTrvModule : UIItemModule<FeuilleTravail, FeuilleTravailView>
  {
    #region Constructor

    /// <summary>
    /// 	Initializes a new instance of the CreationFeuilTrvModule class
    /// </summary>
    public CreationFeuilTrvModule()
    {
      // Saving succeeds only if this handler leaves e.Success true, which means the code is
      // unique.
      Manager.SaveExecuted += new EventHandler<ExecutedEventArgs>(Manager_SaveExecuted);

      // This subscribes to a static instance shared by every module using this view; the handler
      // only fills the sheets of this module.
      FeuilleTravailView.FeuilleTravailViewInstance.SetDefaultValues +=
        FeuilleTravailViewInstance_SetDefaultValues;

    }
    #endregion Constructor

    /// <summary>
    /// Gère l'initialisation du module.
    /// </summary>
    public override void OnInitialized()
    {
      // The new sheet is added only after base initialisation, and adding it is what raises
      // SetDefaultValues.
      base.OnInitialized();
      // Ajout du nouvel élément géré dans le module
      this.Manager.Add();
    }

    /// <summary>
    /// Méthode à appeler lors du clique sur "Valider"
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Manager_SaveExecuted(object sender,
      Windows.Data.ExecutedEventArgs e)
    {
      // Vérifier unicité du code de feuille en base
      BusinessResult testDoublonCodeResult = new BusinessResult();
      // DomaineId.Value throws if the domain is not set; RenseignerFeuilleParDefaut always sets
      // it, so it is set for sheets created here.
      BusinessResult result = ServiceProviderHelper<IParamFeuilTrvService>.Instance.TesterUniciteCodeFeuille
        (this.CurrentItem.DomaineId.Value, this.CurrentItem.PerimetreId, this.CurrentItem.Code);
      if (!result.IsSuccess)
      {
        // Only the first violation is reported and it is attached to Code, so the error appears on
        // the code field.
        testDoublonCodeResult.AddError(()=>this.CurrentItem.Code,
            result.Violations[0].ErrorKind, result.Violations[0].Message);

      }
      // A new result is built rather than reusing the service result, so every violation is shown
      // against Code.
      e.Success = this.CheckBusinessResult(testDoublonCodeResult);
    }

    /// <summary>
    /// Evénement appelé lors de la création de feuille
    /// </summary>
    /// <param name="sender">Emetteur de l'événement</param>
    /// <param name="e">Container de l'événement</param>
    private void FeuilleTravailViewInstance_SetDefaultValues(object sender,
      Windows.Data.PropertyDescription.EntityInstancePropertySetDefaultValuesEventArgs<FeuilleTravail, FeuilleTravailView> e)
    {
      if (!object.ReferenceEquals(e.EntityView.Module, this))
      {
        return;
      }
      RenseignerFeuilleParDefaut(e.NewEntity);
    }

    /// <summary>
    /// Renseigner une feuille par défaut
    /// </summary>
    /// <param name="feuilleAInitialiser">La feuille de travail a initialiser</param>
    private void RenseignerFeuilleParDefaut(FeuilleTravail feuilleAInitialiser)
    {
      // The shared rules run first; the domain, perimeter and identifiers written below overwrite
      // anything they set.
      FeuilTrvRules.InitialiserParDefautFeuilleACreer(feuilleAInitialiser);

      feuilleAInitialiser.DomaineId = ClientContext.Current.DomainId;

      PerimetreDataProvider perimetreProvider = InstanceFor<PerimetreDataProvider>(PerimetreDataProvider.DefaultDescription);

      // Value.Id throws if the data provider returns no perimeter for the current domain.
      feuilleAInitialiser.PerimetreId = perimetreProvider.DonnerPerimetreParDomaineId(ClientContext.Current.DomainId).Value.Id;

      feuilleAInitialiser.Id = Guid.NewGuid();

      feuilleAInitialiser.IdFonctionnel = Guid.NewGuid();

      // This assumes the rules have already created at least one version; if the list is empty,
      // indexing it throws.
      feuilleAInitialiser.ListeVersion[0].Id = Guid.NewGuid();

      // The first version must carry the same perimeter as the sheet.
      feuilleAInitialiser.ListeVersion[0].PerimetreId = feuilleAInitialiser.PerimetreId;
    }
  }
}
