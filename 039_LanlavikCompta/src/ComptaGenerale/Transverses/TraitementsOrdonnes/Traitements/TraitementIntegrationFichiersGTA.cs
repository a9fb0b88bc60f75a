/*
 * Integrates GTA-extension files through the interop service as one ordered step, searching the
 * base update directory and then the update directory. Nothing is memorised or historised around
 * the call; the interop result is simply merged. The step runs only when interop is allowed.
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
  public class TraitementIntegrationFichiersGTA : TraitementOrdonneSurFichiers<DefinitionTraitementOrdonneBase>
  {

    #region "Attributs"

    /// <summary>
    /// Injected through the constructor and never disposed by this class, so the caller owns its
    /// lifetime.
    /// </summary>
    private readonly EntreeAppliInteropService _serviceInterop;

    #endregion

    #region "Constructeur"

    /// <summary>
    /// Passes the GTA search pattern to the base, which uses it when scanning the target
    /// directories.
    /// </summary>
    public TraitementIntegrationFichiersGTA(DefinitionTraitementOrdonneBase definition, NotifiableTraitementsOrdonnes notifiable, TypeComportementEnErreur comportementEnCasErreur,
                                            DonneesPartageesEntreTraitementsOrdonnes donneesPartagees,
                                            EntreeAppliInteropService serviceInterop)
      : base(definition, notifiable, comportementEnCasErreur, donneesPartagees, "*.GTA")
    {

      _serviceInterop = serviceInterop;
    }

    #endregion

    #region "Propriétés"

    protected override string MessageTraitement
    {
      get { return ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.TraitementsOrdonnes.LibelleTraitementIntegrationFichiersGTA"); }
    }

    #endregion

    #region "Méthodes protégées"

    protected override BusinessResult ExecuteInterne()
    {
      BusinessResult result = new BusinessResult();
      // Without interop permission, or with no file found, the empty result created above is
      // returned unchanged.
      if (ApplicationHelper.EstInteropAutorise && PossedeFichiersATraiter)
      {
        result.Merge(_serviceInterop.TraitementFichiersGTA());
      }
      return result;
    }

    public override bool NeedExecute
    {
      // Interop permission is checked first, so the base condition is evaluated only when interop
      // is allowed.
      get { return ApplicationHelper.EstInteropAutorise && base.NeedExecute; }
    }

    protected override void InitialiserListeRepertoiresCibles()
    {
      // The base update directory is added before the update directory.
      AjouterRepertoireMAJBase();
      AjouterRepertoireMAJ();
    }
    #endregion
  }
}
