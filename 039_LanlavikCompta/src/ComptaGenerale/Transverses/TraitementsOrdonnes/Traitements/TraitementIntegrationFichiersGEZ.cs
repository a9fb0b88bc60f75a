/*
 * Integrates GEZ-extension files through the interop service as one ordered step, searching the
 * base update directory and then the update directory. The files to process are memorised before
 * the interop call and historised only when the call succeeds, so a failed run leaves them
 * unhistorised. The step needs interop to be allowed.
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
  public class TraitementIntegrationFichiersGEZ : TraitementOrdonneSurFichiers<DefinitionTraitementOrdonneBase>
  {

    #region "Attributs"

    /// <summary>
    /// Supplied by the caller and never disposed here, so its lifetime belongs to whoever creates
    /// this step.
    /// </summary>
    private readonly EntreeAppliInteropService _serviceInterop;

    #endregion

    #region "Constructeur"

    /// <summary>
    /// The pattern passed to the base restricts the file search to GEZ files.
    /// </summary>
    public TraitementIntegrationFichiersGEZ(DefinitionTraitementOrdonneBase definition, NotifiableTraitementsOrdonnes notifiable, TypeComportementEnErreur comportementEnCasErreur,
                                            DonneesPartageesEntreTraitementsOrdonnes donneesPartagees,
                                            EntreeAppliInteropService serviceInterop)
      : base(definition, notifiable, comportementEnCasErreur, donneesPartagees, "*.GEZ")
    {

      _serviceInterop = serviceInterop;
    }

    #endregion

    #region "Propriétés"

    protected override string MessageTraitement
    {
      get { return ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.TraitementsOrdonnes.LibelleTraitementIntegrationFichiersGEZ"); }
    }

    #endregion

    #region "Méthodes protégées"

    protected override BusinessResult ExecuteInterne()
    {
      BusinessResult result = new BusinessResult();
      // Nothing happens unless interop is allowed and the base class found files to process.
      if (ApplicationHelper.EstInteropAutorise && PossedeFichiersATraiter)
      {
        // Done before the interop call, so that historisation afterwards works on the files as
        // they were before that call.
        MemoriserFichiersATraiter();

        result.Merge(_serviceInterop.TraitementFichiersGEZ());

        // The merged result holds only the interop outcome at this point, so historisation depends
        // solely on that call succeeding.
        if (result.IsSuccess)
        {
          HistoriserFichiersMemorises();
        }
      }
      return result;
    }

    public override bool NeedExecute
    {
      // Interop must be allowed in addition to the base condition.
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
