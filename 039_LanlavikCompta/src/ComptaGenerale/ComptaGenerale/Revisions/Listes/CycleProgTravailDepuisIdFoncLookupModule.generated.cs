/*
 * Builds a lookup of work-programme revision cycles for the dossier and period in Entity.Params,
 * keyed by functional id. LoadEntities fetches the cycles from the revision service, sorts them
 * with RevisionsRules and copies each into a light lookup entity. KeyToEntity reloads that full
 * list on every call and picks the matching entry. ViewToText shows the trimmed label.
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
  public class CycleProgTravailDepuisIdFoncLookupModule : UICustomLookupModule<CycleProgTravailDepuisIdFoncLookupModule, CycleProgTrvUILookupIdFonct, System.Nullable<System.Guid>, CycleRevisionLookupParams>
  {
    /* ------------------------------------------------------------------------------
       |                                                                             |
       |   THE CYCLE OF THE PROGRAMME DE TRAVAIL DEPUIS ID FONCTIONNEL               |
       |                                                                             |
       |                                                                             |
  -------------------------------------------------------------------------------*/
    protected override CycleProgTrvUILookupIdFonct KeyToEntity(System.Nullable<System.Guid> key)
    {
      // A null or empty key skips the lookup and returns this blank entity, not null.
      CycleProgTrvUILookupIdFonct cycle = new CycleProgTrvUILookupIdFonct();
      if (!key.IsNullOrEmpty())
      {
        // Each resolution goes back through LoadEntities, so every call hits the service again.
        List<CycleProgTrvUILookupIdFonct> listeCycle = this.LoadEntities().ToList();

        if (listeCycle.HasElement())
        {
          // If several cycles share a functional id, the first in sorted order wins. No match
          // yields null.
          cycle = listeCycle.Where(p => p.IdFonctionnel.IsEqual(key)).FirstOrDefault();
        }
      }

      return cycle;
    }

    /// <summary>
    /// Charges the entities.
    /// </summary>
    protected override IEnumerable<CycleProgTrvUILookupIdFonct> LoadEntities()
    {
      List<CycleProgTrvUILookupIdFonct> listeCycle = new List<CycleProgTrvUILookupIdFonct>();

      // Dossier and period come from the lookup parameters, which must be set before loading.
      BusinessResult<List<ProgTrvPerioBranche>> listeMeta = ServiceProviderHelper<IRevisionService>.Instance.ChargerListeCycleProgTrvAssocieDossier(
          this.Entity.Params.DossierId, this.Entity.Params.PeriodeId);
      // On a failed check or an empty list, an empty list is returned.
      if (this.CheckBusinessResult(listeMeta) && listeMeta.Value.HasElement())
      {
        // Sorting happens before projection, so the lookup order follows the rule's ordering.
        listeMeta.Value = RevisionsRules.TrierListeCycleDepuisListeProgTrvPerioBranche(listeMeta.Value);
        foreach (ProgTrvPerioBranche liste in listeMeta.Value)
        {
          // Only functional id, label and display code are copied, so the technical Id is not
          // carried over.
          listeCycle.Add(new CycleProgTrvUILookupIdFonct
          {
            IdFonctionnel = liste.IdFonctionnel,
            Libelle = liste.Libelle,
            CodeAffichage = liste.CodeAffichage,
          });
        }
      }

      return listeCycle;
    }

    /// <summary>
    /// Converts the view to text.
    /// </summary>
    protected override string ViewToText(EntityViewBase<CycleProgTrvUILookupIdFonct> view)
    {
      // A missing entity or empty label gives null text.
      if (view.Entity != null && !view.Entity.Libelle.IsNullOrEmpty())
        {
          return view.Entity.Libelle.Trim();
        }

      return null;
    }
  }
}
