using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using System;
using Lanlavik.Windows;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
  /// <summary>
  /// CategorieLookupModule
  /// </summary>
  public partial class CategorieLookupModule : UICustomLookupModule<CategorieLookupModule,CategorieSimplifie,System.Guid,ParamLookupCategorie>
  {
    private static void GestionCategorieCommandProperty_Execute(Object sender, ViewCommandExecutedEventArgs<CategorieLookupModule> e)
    {
      //Ouvrir la gestion des catégories en plus de la fenetre lookup
      if (e.EntityView._commandeGestionCategorie != null)
      {
        // Runs the caller's action while the lookup window stays open. Nothing happens when no
        // action was given.
        e.EntityView._commandeGestionCategorie();
      }
    }
    #region Public properties
    /// <summary>
    /// Commande "GestionCategorieCommand".
    /// </summary>
    public ViewCommand GestionCategorieCommand
    {
        get { return this.GetValue<ViewCommand>(GestionCategorieCommandProperty); }
    }
    /// <summary>
    /// Obtient ou définit if the [visibilite commande administrer]
    /// </summary>
    public bool VisibiliteCommandeAdministrer { get; set; }
    #endregion
  }

}
