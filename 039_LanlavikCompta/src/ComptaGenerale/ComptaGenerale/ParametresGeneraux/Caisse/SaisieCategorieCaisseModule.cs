/*
 * Edits the general cash categories of the current dossier as one item holding three lists, one
 * per category type: Depense, Apport and Sortie. When the manager first executes, every category
 * is loaded from the category service and placed into the list for its type. On save, the added,
 * modified and removed items of the three lists are merged into three change lists and sent in one
 * service call, with the outcome reported through the event args. Both handlers are subscribed in
 * the constructor, and OnInitialized moves the manager to its first item after base
 * initialization.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse
{
  using System;
  using System.Collections.Generic;
  using System.Windows;

  using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse.SaisieCategorieCaisse;
  using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Listes;

  using Lanlavik.Data;
  using Lanlavik.Windows;
  using Lanlavik.Windows.Data;
  using Lanlavik.Windows.Data.PropertyDescription;
  using Lanlavik.ServiceModel;
  using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Enumerations;
  using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages;

  /// <summary>
  /// Module de l'ecran de saisie des categorie caisse
  /// </summary>
  public class SaisieCategorieCaisseModule : UIItemModule<SaisieCategGeneraleCaisseUI, SaisieCategGeneraleCaisseUIView>
  {
    /// <summary>
    /// Constructeur
    /// </summary>
    public SaisieCategorieCaisseModule()
    {
      // SaveExecuted is reached through a cast to UIModuleManager, which throws if Manager has
      // another concrete type.
      this.Manager.FirstExecuted += new EventHandler<ExecutedEventArgs>(Manager_FirstExecuted);
      ((UIModuleManager)this.Manager).SaveExecuted += new EventHandler<ExecutedEventArgs>(Manager_SaveExecuted);
    }

    /// <summary>
    /// OnInitialized
    /// </summary>
    public override void OnInitialized()
    {
      // Base initialization runs before the cursor is moved to the first item.
      base.OnInitialized();
      // on déplace le curseur sur le premier item:
      this.Manager.MoveCurrentToFirst();
    }

    /// <summary>
    /// Charge les categories
    /// </summary>
    /// <param name="sender">param sender</param>
    /// <param name="e">args</param>
    private void Manager_FirstExecuted(object sender, ExecutedEventArgs e)
    {
      // Asks for every category of the dossier in the default entry context; the result is used
      // only after CheckBusinessResult accepts it.
      BusinessResult<List<CategorieGeneraleCaisse>> result = ServiceProviderHelper<ICategorieCaisseService>.Instance.ChargerListeCategorie(Lanlavik.Windows.UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId);
      // A fresh entity with three empty lists is built before the result is checked, so a failed
      // or null load still leaves three empty lists instead of null ones.
      this.CurrentEntity = new SaisieCategGeneraleCaisseUI();
      this.CurrentEntity.ListeCategorieDepense = new List<CategorieGeneraleCaisse>();
      this.CurrentEntity.ListeCategorieApport = new List<CategorieGeneraleCaisse>();
      this.CurrentEntity.ListeCategorieSortie = new List<CategorieGeneraleCaisse>();

      if (this.CheckBusinessResult(result) && result.Value != null)
      {
        foreach (CategorieGeneraleCaisse categ in result.Value)
        {
          // Three separate tests on the type: a category goes into at most one list, and one whose
          // type is none of the three is left out.
          if (categ.TypeCategorieCaisseId == TypeCategorieCaisse.Depense)
          {
            this.CurrentEntity.ListeCategorieDepense.Add(categ);
          }
          if (categ.TypeCategorieCaisseId == TypeCategorieCaisse.Apport)
          {
            this.CurrentEntity.ListeCategorieApport.Add(categ);
          }
          if (categ.TypeCategorieCaisseId == TypeCategorieCaisse.Sortie)
          {
            this.CurrentEntity.ListeCategorieSortie.Add(categ);
          }
        }
      }
    }

    /// <summary>
    /// Enregistre les categories
    /// </summary>
    /// <param name="sender">sender</param>
    /// <param name="e">e</param>
    private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
    {
      // Each change list gathers the items from all three category lists, so an item added to
      // Apport and one added to Sortie both end up in ajout.
      List<CategorieGeneraleCaisse> ajout = new List<CategorieGeneraleCaisse>();
      List<CategorieGeneraleCaisse> suppr = new List<CategorieGeneraleCaisse>();
      List<CategorieGeneraleCaisse> modif = new List<CategorieGeneraleCaisse>();
      // Each list property compares its current list with its tracked state to report the items
      // added, modified or removed.
      ajout.AddRange(SaisieCategGeneraleCaisseUIView.ListeCategorieApportProperty.GetAddedItems(this.CurrentItem.ListeCategorieApport));
      ajout.AddRange(SaisieCategGeneraleCaisseUIView.ListeCategorieDepenseProperty.GetAddedItems(this.CurrentItem.ListeCategorieDepense));
      ajout.AddRange(SaisieCategGeneraleCaisseUIView.ListeCategorieSortieProperty.GetAddedItems(this.CurrentItem.ListeCategorieSortie));

      modif.AddRange(SaisieCategGeneraleCaisseUIView.ListeCategorieApportProperty.GetModifiedItems(this.CurrentItem.ListeCategorieApport));
      modif.AddRange(SaisieCategGeneraleCaisseUIView.ListeCategorieDepenseProperty.GetModifiedItems(this.CurrentItem.ListeCategorieDepense));
      modif.AddRange(SaisieCategGeneraleCaisseUIView.ListeCategorieSortieProperty.GetModifiedItems(this.CurrentItem.ListeCategorieSortie));

      suppr.AddRange(SaisieCategGeneraleCaisseUIView.ListeCategorieApportProperty.GetRemovedItems(this.CurrentItem.ListeCategorieApport));
      suppr.AddRange(SaisieCategGeneraleCaisseUIView.ListeCategorieDepenseProperty.GetRemovedItems(this.CurrentItem.ListeCategorieDepense));
      suppr.AddRange(SaisieCategGeneraleCaisseUIView.ListeCategorieSortieProperty.GetRemovedItems(this.CurrentItem.ListeCategorieSortie));

      // All three change lists are sent together in one call, even when some of them are empty.
      BusinessResult result = ServiceProviderHelper<ICategorieCaisseService>.Instance.EnregistrerListeCategorie(ajout, modif, suppr);
      // e.Success follows CheckBusinessResult, which tells the manager whether the save went
      // through.
      e.Success = CheckBusinessResult(result);
    }
  }
}
