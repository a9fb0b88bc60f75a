/*
 * Runs the licence check of the current workstation as one ordered step, and tells the user when
 * that check reports that a licence was integrated. The step is skipped in EAI operating mode;
 * otherwise it runs only when the base class's own NeedExecute also allows it.
 */
using Lanlavik;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Traitements;
using Lanlavik.Compta.ComptaGenerale.Administrations.Licence;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.UIRules;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Licence;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.TraitementsOrdonnes.Traitements
{
  public class TraitementControleLicence : TraitementOrdonneBase<DefinitionTraitementOrdonneBase>
  {

    #region "Constructeur"

    public TraitementControleLicence(DefinitionTraitementOrdonneBase definition, NotifiableTraitementsOrdonnes notifiable, TypeComportementEnErreur comportementEnCasErreur)
      : base(definition, notifiable, comportementEnCasErreur)
    {
    }

    #endregion

    #region "Propriétés"

    protected override string MessageTraitement
    {
      get { return ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.TraitementsOrdonnes.LibelleTraitementControleLicence"); }
    }

    public override bool NeedExecute
    {
      get
      {
        // Both conditions must hold, and EAI mode short-circuits before the base check is
        // evaluated.
        return ApplicationHelper.ModeFonctionnement != ModeFonctionnementApplication.Eai && base.NeedExecute;
      }
    }

    #endregion

    #region "Méthodes protégées"

    protected override BusinessResult ExecuteInterne()
    {
      BusinessResult result = new BusinessResult();
      // The first argument is false and the port comes from the saved post-server transfer
      // parameters. The client's installed licence is cast to InstalledLicenceBase, so it must be
      // of that type or the cast throws.
      BusinessResult<bool> resultIntegrationLicence =
        LicenceHelperClient.ControlerLicencePoste(false, ParameteresTransfertsPS.Default.DernierPortIsAdDistantValide,
          (InstalledLicenceBase)ClientContext.Current.InstalledLicence);

      // The message appears only for a successful check whose value is true. A failure or a false
      // value shows nothing.
      if (resultIntegrationLicence.IsSuccess && resultIntegrationLicence.Value)
      {
        DialogBox.ShowInformation("ComptaGenerale.Administrations.Licence.Messages.IntegrationLicenceDepuisMajOk");
      }

      // This is the freshly created result, so nothing from the licence check is merged into what
      // the step returns.
      return result;
    }
    #endregion
  }
}
