/*
 * Builds a lookup of work-programme revision cycles for the dossier and period in Entity.Params,
 * keyed by technical Id. It returns the service's ProgTrvPerioBranche items directly instead of
 * projecting them. LoadEntities sorts them with RevisionsRules, and KeyToEntity reloads and
 * searches that list on each call.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Listes
{
  using Lanlavik;
  using Lanlavik.Compta.Common;
  using Lanlavik.ComponentModel;
  using Lanlavik.Data;
  using System.Collections.Generic;
  using System.Linq;
  using System.CodeDom.Compiler;
  using Lanlavik.ServiceModel;
  using Lanlavik.Windows;
  using Lanlavik.Windows.Data;
  using Lanlavik.Windows.Data.PropertyDescription;
  using Lanlavik.Windows.Lookups;

  /// <remarks/>
  public class CycleProgTrvDepuisIdTechLookupModule : UICustomLookupModule<CycleProgTrvDepuisIdTechLookupModule, ProgTrvPerioBranche, System.Nullable<System.Guid>, CycleRevisionLookupParams>
  {
    /* ------------------------------------------------------------------------------
       |                                                                             |
       |   THE CYCLE OF THE PROGRAMME DE TRAVAIL DEPUIS ID TECHNIQUE                 |
       |                                                                             |
       |                                                                             |
  -------------------------------------------------------------------------------*/
    protected override ProgTrvPerioBranche KeyToEntity(System.Nullable<System.Guid> key)
    {
      // A null or empty key returns this blank instance rather than null.
      ProgTrvPerioBranche cycle = new ProgTrvPerioBranche();
      if (!key.IsNullOrEmpty())
      {
        List<ProgTrvPerioBranche> listeCycle =
            this.LoadEntities().ToList();

        if (listeCycle.HasElement())
        {
          // Matches on technical Id. If nothing matches, FirstOrDefault returns null.
          cycle = listeCycle.FirstOrDefault(p => p.Id.IsEqual(key));
        }
      }

      return cycle;
    }

    /// <summary>
    /// Charges the entities.
    /// </summary>
    protected override IEnumerable<ProgTrvPerioBranche> LoadEntities()
    {
      List<ProgTrvPerioBranche> listeCycle = new List<ProgTrvPerioBranche>();

      BusinessResult<List<ProgTrvPerioBranche>> listeMeta = ServiceProviderHelper<IRevisionService>.Instance.ChargerListeCycleProgTrvAssocieDossier(this.Entity.Params.DossierId, this.Entity.Params.PeriodeId);
      // Only when the result passes CheckBusinessResult is the list replaced. Otherwise it stays
      // empty.
      if (this.CheckBusinessResult(listeMeta) && listeMeta != null)
      {
        // The sorted list from the rule becomes the lookup contents as is, with no copying into
        // another type.
        listeCycle = RevisionsRules.TrierListeCycleDepuisListeProgTrvPerioBranche(listeMeta.Value);
      }

      return listeCycle;
    }

    /// <summary>
    /// Converts the view to text.
    /// </summary>
    protected override string ViewToText(EntityViewBase<ProgTrvPerioBranche> view)
    {
      // A null entity or empty label yields null text. Otherwise the label is trimmed.
      if (view.Entity != null && !view.Entity.Libelle.IsNullOrEmpty())
      {
        return view.Entity.Libelle.Trim();
      }

      return null;
    }
  }
}
