/*
 * Asks the interop service to run the initialisation that follows dossier entry, for the
 * definition's entry type, as one ordered step. It needs interop to be allowed and a dossier
 * identifier to be set. The service lives only for the single call.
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
  public class TraitementInitialisationSuiteEntreeDossier : TraitementOrdonneBase<DefinitionTraitementOrdonneApresChoixDossier>
  {

    #region "Constructeur"

    public TraitementInitialisationSuiteEntreeDossier(DefinitionTraitementOrdonneApresChoixDossier definition, NotifiableTraitementsOrdonnes notifiable, TypeComportementEnErreur comportementEnCasErreur)
      : base(definition, notifiable, comportementEnCasErreur)
    {
    }

    #endregion

    #region "Propriétés"

    public override bool NeedExecute
    {
      // Both interop and a non-empty DossierId are required; the base NeedExecute is not
      // consulted.
      get { return ApplicationHelper.EstInteropAutorise && !Definition.DossierId.IsNullOrEmpty(); }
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
      // Re-checked at run time so that no interop service is created when interop is not allowed.
      // The dossier identifier is checked only by NeedExecute.
      if (ApplicationHelper.EstInteropAutorise)
      {
        // The service is disposed right after the call, and the call's result is merged into the
        // step's result.
        using (var serviceInterop = new EntreeAppliInteropService()) 
          result.Merge(serviceInterop.TraitementInitialisationSuiteEntreeDossier(Definition.TypeEntreeDossier));
      }
      return result;
    }
    #endregion

  }
}
