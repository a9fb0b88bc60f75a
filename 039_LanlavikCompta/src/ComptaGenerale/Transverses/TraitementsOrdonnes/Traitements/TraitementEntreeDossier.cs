/*
 * Asks the interop service to carry out dossier-entry processing for the definition's entry type,
 * as one ordered step that applies only when interop is allowed. The service is created and
 * disposed within each run.
 */
using Lanlavik;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Interop;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Traitements;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.TraitementsOrdonnes.Traitements
{
  public class TraitementEntreeDossier : TraitementOrdonneBase<DefinitionTraitementOrdonneApresChoixDossier>
  {

    #region "Constructeur"

    public TraitementEntreeDossier(DefinitionTraitementOrdonneApresChoixDossier definition, NotifiableTraitementsOrdonnes notifiable, TypeComportementEnErreur comportementEnCasErreur)
      : base(definition, notifiable, comportementEnCasErreur)
    {
    }

    #endregion

    #region "Propriétés"

    public override bool NeedExecute
    {
      // Depends only on the interop flag; base.NeedExecute is not consulted.
      get { return ApplicationHelper.EstInteropAutorise; }
    }

    protected override string MessageTraitement
    {
      get { return ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.TraitementsOrdonnes.LibelleTraitementInitialisationContexteDossierDelphi"); }
    }

    #endregion

    #region "Méthodes protégées"

    protected override BusinessResult ExecuteInterne()
    {
      BusinessResult result = new BusinessResult();
      // Checked again at run time so that the interop service is never created when interop is not
      // allowed, whatever decided to run the step.
      if (ApplicationHelper.EstInteropAutorise)
      {
        // The using block disposes the service right after its single call. The call's result is
        // merged so that its errors surface in this step's result.
        using (var serviceInterop = new EntreeAppliInteropService()) 
          result.Merge(serviceInterop.TraitementEntreeDossier(Definition.TypeEntreeDossier));
      }
      return result;
    }
    #endregion
  }
}
