/*
 * Integrates PIC-extension files through the interop service as one ordered step, searching the
 * base update directory and then the update directory. The argument-less interop call's result is
 * merged as the step's outcome, with no memorising or historising of files. The step applies only
 * when interop is allowed.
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
  public class TraitementIntegrationFichiersPIC : TraitementOrdonneSurFichiers<DefinitionTraitementOrdonneBase>
  {

    #region "Attributs"

    /// <summary>
    /// Injected by the caller and never disposed here; the caller stays responsible for the
    /// service.
    /// </summary>
    private readonly EntreeAppliInteropService _serviceInterop;

    #endregion

    #region "Constructeur"

    /// <summary>
    /// The PIC pattern handed to the base restricts scanning to that extension.
    /// </summary>
    public TraitementIntegrationFichiersPIC(DefinitionTraitementOrdonneBase definition, NotifiableTraitementsOrdonnes notifiable, TypeComportementEnErreur comportementEnCasErreur,
                                            DonneesPartageesEntreTraitementsOrdonnes donneesPartagees,
                                            EntreeAppliInteropService serviceInterop)
      : base(definition, notifiable, comportementEnCasErreur, donneesPartagees, "*.PIC")
    {

      _serviceInterop = serviceInterop;
    }

    #endregion

    #region "Propriétés"

    protected override string MessageTraitement
    {
      get { return ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.TraitementsOrdonnes.LibelleTraitementIntegrationFichiersPIC"); }
    }

    #endregion

    #region "Méthodes protégées"

    protected override BusinessResult ExecuteInterne()
    {
      BusinessResult result = new BusinessResult();
      // The interop call runs only when interop is allowed and the base has files to process;
      // otherwise the empty result is returned.
      if (ApplicationHelper.EstInteropAutorise && PossedeFichiersATraiter)
      {
        result.Merge(_serviceInterop.TraitementFichiersPIC());
      }
      return result;
    }

    public override bool NeedExecute
    {
      // Interop permission is evaluated before the base condition, and both must hold.
      get { return ApplicationHelper.EstInteropAutorise && base.NeedExecute; }
    }

    protected override void InitialiserListeRepertoiresCibles()
    {
      // The base update directory is registered ahead of the update directory.
      AjouterRepertoireMAJBase();
      AjouterRepertoireMAJ();
    }
    #endregion
  }
}
