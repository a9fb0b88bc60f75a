/*
 * Integrates currency files from the base update directory, using the accounting entry context's
 * default currency, as one ordered step. It is skipped in EAI mode and in individual mode combined
 * with FAH. Otherwise it follows the base class's NeedExecute.
 */
using Lanlavik;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Traitements;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Data;
using Lanlavik.Windows;
using System.IO;
using Lanlavik.CFGIP.General.Production.Devises.UIRules;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.TraitementsOrdonnes.Traitements
{
  public class TraitementIntegrationDevises : TraitementOrdonneBase<DefinitionTraitementOrdonneBase>
  {

    #region "Constructeur"

    public TraitementIntegrationDevises(DefinitionTraitementOrdonneBase definition, NotifiableTraitementsOrdonnes notifiable,
                                        TypeComportementEnErreur comportementEnCasErreur)
      : base(definition, notifiable, comportementEnCasErreur)
    {
    }

    #endregion

    #region "Propriétés"

    protected override string MessageTraitement
    {
      get { return ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.TraitementsOrdonnes.LibelleTraitementIntegrationDevises"); }
    }

    /// <summary>
    /// True only when the application runs in individual mode and FAH mode at the same time; either
    /// one alone is not enough.
    /// </summary>
    private static bool EstIndivFAH()
    {
      return ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Individuel && ApplicationHelper.EstModeFAH;
    }

    public override bool NeedExecute
    {
      get
      {
        // The conditions are evaluated in order, so the base check is reached only when neither
        // exclusion applies.
        return ApplicationHelper.ModeFonctionnement != ModeFonctionnementApplication.Eai
          && !EstIndivFAH()
          && base.NeedExecute;
      }
    }

    #endregion

    #region "Méthodes protégées"

    protected override BusinessResult ExecuteInterne()
    {
      BusinessResult result = new BusinessResult();
      // The @ before ApplicationHelper is a C# verbatim identifier marker and does not change the
      // value. The directory path and default currency id are read when the step runs, and the
      // integration result is merged into the returned one.
      result.Merge(DevisesUIRules.IntegrerFichiersDevises(new DirectoryInfo(@ApplicationHelper.CheminRepertoireMajBase),
                                                          UIContextBase<EntreeComptaUIContext>.DefaultContext.DeviseParDefautId));
      return result;

    }
    #endregion

  }
}
