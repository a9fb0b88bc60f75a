/*
 * Backs a lookup of categories keyed by their Guid. LoadEntities asks CategorieDataProvider for
 * the categories of the version in Params, removes one fixed category, and keeps only the
 * categories of the requested processes when a process list is given. The same call copies the
 * params' management action into _commandeGestionCategorie. The GestionCategorieCommand handler
 * invokes that action, so the command does nothing until the list has been loaded. KeyToEntity and
 * EntityToKey convert between a key and an entity, and ViewToText supplies the displayed name.
 */
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Windows;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
  /// <summary>
  /// CategorieLookupModule
  /// </summary>
  public partial class CategorieLookupModule : UICustomLookupModule<CategorieLookupModule,CategorieSimplifie,System.Guid,ParamLookupCategorie>
  {
    #region Fields
    /// <summary>
    /// Replaced on each load from Params.Entity.CommandeBoutonAjouter; while it is null the command
    /// does nothing and VisibiliteCommandeAdministrer is false.
    /// </summary>
    System.Action _commandeGestionCategorie;
    #endregion
    
    #region Public static fields

    /// <summary>
    /// Description de la commande "GestionCategorieCommand".
    /// </summary>
    public static readonly ViewCommandProperty<CategorieLookupModule> GestionCategorieCommandProperty = new ViewCommandProperty<CategorieLookupModule>("GestionCategorieCommand", GestionCategorieCommandProperty_Execute);
    #endregion

    #region Overridden methods
    /// <summary>
    /// Passes the raw VersionId, whereas LoadEntities first sends it through UIVersionRules;
    /// CheckBusinessResult reports a failure, but entityBr.Value is returned either way.
    /// </summary>
    protected override CategorieSimplifie KeyToEntity(Guid key)
    {
      //Charger l'entité se fait directement sur le provider.
      var entityBr = InstanceFor<CategorieDataProvider>(CategorieDataProvider.DataProviderDescription)
                                .ObtenirCategorie(key, base.Params.Entity.VersionId);

      CheckBusinessResult(entityBr);
      return entityBr.Value;
    }

    protected override IEnumerable<CategorieSimplifie> LoadEntities()
    {
      _commandeGestionCategorie = this.Params.Entity.CommandeBoutonAjouter;
      VisibiliteCommandeAdministrer = _commandeGestionCategorie != null;

      //Charger la liste des entités se fait directement sur le provider.
      IEnumerable<CategorieSimplifie> retour = null;
      var entities = InstanceFor<CategorieDataProvider>(CategorieDataProvider.DataProviderDescription)
                                .ObtenirListeCategorie(UIVersionRules.ObtenirVersionIdPourChargement(Params.Entity.VersionId));
      if (CheckBusinessResult(entities))
      {
        // This fixed category id is always removed from the list, whatever the process filter.
        Guid categorieNonClasséeId = new Guid("7ffb2482-0ec2-4a5e-a191-6693490c3480");

        retour = from c in entities.Value
                 where !c.Id.IsEqual(categorieNonClasséeId)
                 select c;
      }

      // When the provider result fails, retour is still null here; swapping in an empty list keeps
      // the process filter and the caller off a null sequence.
      if (retour == null)
        retour = new List<CategorieSimplifie>();

      // Example: with ListeProcessusId {A, B}, a category with ProcessusId B is kept and one with
      // C is dropped; a null or empty list disables this filter.
      if (!base.Params.Entity.ListeProcessusId.IsNullOrEmpty())
      {
        retour = (from c in retour
                 where ( from p in base.Params.Entity.ListeProcessusId
                        where p.IsEqual(c.ProcessusId)
                        select p ).Any()
                 select c);
      }
      return retour;
    }

    /// <summary>
    /// A null entity maps to Guid.Empty.
    /// </summary>
    protected override Guid EntityToKey(CategorieSimplifie entity)
    {
      if (entity != null)
      {
        return entity.Id;
      }
      return Guid.Empty;
    }

    /// <summary>
    /// Displays Nom, or an empty string when the view or its entity is null.
    /// </summary>
    protected override string ViewToText(EntityViewBase<CategorieSimplifie> view)
    {
      if (view != null
          && view.Entity != null)
      {
        return view.Entity.Nom;
      }
      return string.Empty;
    }

    #endregion
  }

}
