/*
 * Shows categories with their nuples as a two-level list, lets the user pick one, and opens a
 * screen for the chosen item. The constructor hooks handlers onto the shared property descriptors,
 * loads the user's display preference from ICategorieNupleService and, only if that succeeds,
 * loads the menu content. Each nuple is then flagged by IValorisationService as having data or
 * not, and a view filter hides categories with no nuples when AfficheCategorieVide is false.
 * Typing search text, reloading after the sort dialog and toggling the filter all route through
 * ElementSelectionne. A change to it must first pass CloseAll and then calls AfficherEcran, so
 * both delegates must be set before any selection is made. Two public methods save the expand
 * state and the display preference.
 */
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Data;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Windows;
using System.Linq;
using Lanlavik.ServiceModel;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
  /// <summary>
  /// ValoriserListeModule
  /// </summary>
  public partial class ValoriserListeModule : UIListModule<ContenuMenuCategorie,ContenuMenuCategorieView>
  {
    #region Fields
    /// <summary>
    /// True once a stored preference is known to exist; it chooses between modifying and adding the
    /// preference when saving.
    /// </summary>
    bool PreferenceAffichageCategorieExiste;
    #endregion

    #region Class constructor
    
    public ValoriserListeModule()
    {
      ((UpdatablePropertyDescriptor<ListOfEntities<ContenuMenuCategorie>, ValoriserListeModule, string>)ValoriserListeModule.ChampRechercheProperty).Changed += ChampRechercheProperty_Changed;
      ((UpdatablePropertyDescriptor<ListOfEntities<ContenuMenuCategorie>, ValoriserListeModule, bool>)ValoriserListeModule.AfficheCategorieVideProperty).Changed += AfficheCategorieVideProperty_Changed;
      ((UpdatablePropertyDescriptor<ListOfEntities<ContenuMenuCategorie>, ValoriserListeModule, IValoriserView>)ValoriserListeModule.ElementSelectionneProperty).Changing += ElementSelectionneProperty_Changing;
      ((UpdatablePropertyDescriptor<ListOfEntities<ContenuMenuCategorie>, ValoriserListeModule, IValoriserView>)ValoriserListeModule.ElementSelectionneProperty).Changed += ElementSelectionneProperty_Changed;

      // Content is loaded only when reading the preference succeeded; otherwise the list stays
      // empty.
      if (CheckBusinessResult(AppliquerPreferenceAffichage()))
      {
        Initialiser();
      }
    }

    /// <summary>
    /// When CloseAll returns false, for example because an open screen refuses to close, the new
    /// selection is cancelled and the old one stays.
    /// </summary>
    private void ElementSelectionneProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ListOfEntities<ContenuMenuCategorie>, ValoriserListeModule, IValoriserView> e)
    {
      e.CancelValue = !this.CloseAll();
    }

    /// <summary>
    /// A null selection opens nothing; a selection that is not a NupleView reaches AfficherEcran as
    /// null through the as cast.
    /// </summary>
    private void ElementSelectionneProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ListOfEntities<ContenuMenuCategorie>, ValoriserListeModule, IValoriserView> e)
    {
      if (e.CurrentValue == null)
        return;

      this.AfficherEcran(e.CurrentValue as NupleView);
    }

    /// <summary>
    /// Registered once in the static constructor: a nuple view is shown in its category only if
    /// PossedeDonnees is true; a null view leaves Accept as it was.
    /// </summary>
    private static void ListeNupleProperty_PreviewFilter(object sender, PreviewFilterEventArgs<NupleView> e)
    {
      if (e.EntityView != null)
      { e.Accept = e.EntityView.PossedeDonnees; }
    }

    /// <summary>
    /// The selected id is read before the filter changes, because the new filter may hide the
    /// selected category; the element is then looked up again.
    /// </summary>
    private void AfficheCategorieVideProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ListOfEntities<ContenuMenuCategorie>, ValoriserListeModule, bool> e)
    {
      var elementSelectionneId = Guid.Empty;
      if (ElementSelectionne != null && !ElementSelectionne.Identifiant.IsNullOrEmpty())
      {
        elementSelectionneId = ElementSelectionne.Identifiant;
      }

      // This lambda captures the new value, whereas Initialiser and RechargerArbre read
      // AfficheCategorieVide each time the filter runs; false shows only categories with at least
      // one nuple.
      CollectionViewSource.GetDefaultView(CurrentItems).Filter = c => !e.CurrentValue ? ((ContenuMenuCategorieView)c).Categorie.ListeNuple.Count > 0 : true;

      if (!elementSelectionneId.IsNullOrEmpty())
      {
        SePositionnerSurElement(elementSelectionneId);
      }
    }
    
    #endregion

    #region Private methods
    /// <summary>
    /// Matching is a case-insensitive substring test in the current UI culture on the trimmed
    /// LibelleBranche of each category, then of its nuples, in order; "tva" matches "Taux TVA". The
    /// first hit is selected, and no hit leaves the selection unchanged.
    /// </summary>
    void ChampRechercheProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ListOfEntities<ContenuMenuCategorie>, ValoriserListeModule, string> e)
    {
      IList<IValoriserView> listeNuple = new List<IValoriserView>();
      listeNuple.AddRange(ChercherListeBranche(CurrentItems, (c) => string.Format(System.Globalization.CultureInfo.CurrentUICulture, "{0}", c.LibelleBranche).ToLower(System.Globalization.CultureInfo.CurrentUICulture).Trim().Contains(e.CurrentValue.ToLower(System.Globalization.CultureInfo.CurrentUICulture)))
                                                                  .ToList<IValoriserView>());

      if (listeNuple.Count > 0)
      {
        ElementSelectionne = listeNuple[0];
      }
    }

    /// <summary>
    /// Applique une préférence d'affichage
    /// </summary>
    private BusinessResult AppliquerPreferenceAffichage()
    {
      BusinessResult businessResult = new BusinessResult();

      // On success with a stored preference, its flag is applied and recorded as existing. On
      // success without one, empty categories are shown by default. On failure nothing is set, and
      // the constructor skips loading.
      var preferenceAffichageBr = ServiceProviderHelper<ICategorieNupleService>.Instance.ObtenirPreferenceAffichage(ApplicationParametreeUIContext.DefaultContext.CodeUtilisateur);
      businessResult.Merge(preferenceAffichageBr);

      if (businessResult.IsSuccess)
      {
        if (preferenceAffichageBr.IsSuccess && preferenceAffichageBr.Value != null)
        {
          AfficheCategorieVide = preferenceAffichageBr.Value.AffichageCategorieVide.Value;
          PreferenceAffichageCategorieExiste = true;
          return businessResult;
        }

        AfficheCategorieVide = true;
      }

      return businessResult;
    }

    void Initialiser()
    {
      BusinessResult businessResult = new BusinessResult();
      List<ContenuMenuCategorie> listeContenu;

      // The errors from the content load and from the data lookup are merged and reported once at
      // the end; a null value counts as an empty list.
      var listeContenuBr = ServiceProviderHelper<ICategorieNupleService>.Instance.ObtenirListeContenuMenuCategorie(
        ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise,
        ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif,
        null, ApplicationParametreeUIContext.DefaultContext.CodeUtilisateur);
      businessResult.Merge(listeContenuBr);

      if (listeContenuBr.IsSuccess)
      {
        if (listeContenuBr.Value != null)
          listeContenu = listeContenuBr.Value;
        else
          listeContenu = new List<ContenuMenuCategorie>();

        CurrentEntities.LoadFrom(listeContenu);
        businessResult.Merge(InitialiserNuplePossedeDonnee());

        CollectionViewSource.GetDefaultView(CurrentItems).Filter = c => !AfficheCategorieVide ? ((ContenuMenuCategorieView)c).Categorie.ListeNuple.Count > 0 : true;
      }

      CheckBusinessResult(businessResult);
    }

    /// <summary>
    /// Walks only two levels: each category, then its direct nuples, so results follow display
    /// order and the search selects the first visible match.
    /// </summary>
    private static IEnumerable<IValoriserView> ChercherListeBranche(IEnumerable<ContenuMenuCategorieView> listeContenu, Func<IValoriserView, bool> predicate)
    {
      IList<IValoriserView> branches = new List<IValoriserView>();

      foreach (ContenuMenuCategorieView contenu in listeContenu)
      {
        if (predicate.Invoke(contenu.Categorie))
        { branches.Add(contenu.Categorie); }

        if (contenu.Categorie.ListeNuple != null && contenu.Categorie.ListeNuple.Count > 0)
        {
          branches.AddRange(ChercherListeSousBranche(contenu.Categorie.ListeNuple,
                                                    (t) => { return predicate.Invoke(t); }
                                                    ).ToList<IValoriserView>());
        }
      }

      return branches;
    }

    private static IEnumerable<IValoriserView> ChercherListeSousBranche(IEnumerable<NupleView> listeNuple, Func<IValoriserView, bool> predicate)
    {
      IList<IValoriserView> sousBranches = new List<IValoriserView>();

      foreach (NupleView nuple in listeNuple)
      {
        if (predicate.Invoke(nuple))
        { sousBranches.Add(nuple); }
      }

      return sousBranches;
    }

    /// <summary>
    /// Recharge l'arborescence avec la liste des Categorie dans les param de la fenetre
    /// </summary>
    /// <param name="paramFenetre"></param>
    private void RechargerArbre(ParamClasserListeForm paramFenetre)
    {
      var elementSelectionneId = Guid.Empty;
      if (ElementSelectionne != null && !ElementSelectionne.Identifiant.IsNullOrEmpty())
      {
        elementSelectionneId = ElementSelectionne.Identifiant;
      }

      // The dialog returns a deep copy, which replaces the current entities ordered by Indice,
      // with each category's nuples sorted by Libelle.
      CurrentEntities.LoadFrom(paramFenetre.listeContenuMenuCategorieParam.OrderBy(cmc => cmc.Indice).ToList());

      foreach (var categorie in CurrentEntities)
      {
        categorie.Categorie.ListeNuple = categorie.Categorie.ListeNuple.OrderBy(ln => ln.Libelle).ToList();
      }

      // PossedeDonnees must be recomputed on the new views; if that fails, the selection is not
      // restored and the filter is not reinstalled.
      if (!CheckBusinessResult(InitialiserNuplePossedeDonnee())) return;

      if (!elementSelectionneId.IsNullOrEmpty())
      {
        SePositionnerSurElement(elementSelectionneId);
      }

      CollectionViewSource.GetDefaultView(CurrentItems).Filter = c => !AfficheCategorieVide ? ((ContenuMenuCategorieView)c).Categorie.ListeNuple.Count > 0 : true;
    }

    /// <summary>
    /// Collects every nuple id of every category and asks which ones have data in the active
    /// perimeter, then sets each nuple's PossedeDonnees to match. An empty list returns success
    /// without calling the service.
    /// </summary>
    private BusinessResult InitialiserNuplePossedeDonnee()
    {
      BusinessResult businessResult = new BusinessResult();

      if (CurrentEntities.Count == 0)
      {
        return businessResult;
      }

      var listeNupleId = CurrentEntities.SelectMany(cmc => cmc.Categorie.ListeNuple).Select(n => n.Id).ToList();

      var listeNupleIdAvecDonneeBr = ServiceProviderHelper<IValorisationService>.Instance.ObtenirListeNupleIdPossedantDonneePourListeNupleId(
        listeNupleId,
        ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif
        , null);

      businessResult.Merge(listeNupleIdAvecDonneeBr);

      if (businessResult.IsSuccess)
      {
        CurrentItems.SelectMany(cmc => cmc.Categorie.ListeNuple).ForEach(
          n => n.PossedeDonnees = listeNupleIdAvecDonneeBr.Value.Contains(n.Id) ? true : false
          );
      }

      return businessResult;
    }

    /// <summary>
    /// The search follows display order, checking each category id and then its nuple ids. When
    /// nothing matches, it falls back to the first item of CurrentItems, or null when there are
    /// none. The return value says whether the id was found.
    /// </summary>
    private bool SePositionnerSurElement(Guid elementSelectionneId)
    {
      var positionEstTrouve = false;

      if (!CurrentEntities.IsNullOrEmpty())
      {
        // Applies the same rule as the view filter, so a category hidden by the filter cannot be
        // selected by id.
        foreach (ContenuMenuCategorieView contenu in CurrentItems.Where(c => !AfficheCategorieVide ? c.Categorie.ListeNuple.Count > 0 : true))
        {
          if (contenu.Id.IsEqual(elementSelectionneId))
          {
            ElementSelectionne = contenu;
            positionEstTrouve = true;
            break;
          }
          else
          {
            if (!contenu.Categorie.ListeNuple.IsNullOrEmpty())
            {
              foreach (NupleView Nuple in contenu.Categorie.ListeNuple)
              {
                if (Nuple.Id.IsEqual(elementSelectionneId))
                {
                  ElementSelectionne = Nuple;
                  positionEstTrouve = true;
                  break;
                }
              }
              if (positionEstTrouve) break;
            }
          }
        }
      }

      if (!positionEstTrouve)
      {
        var categoriePlusHaute = CurrentItems.FirstOrDefault();
        ElementSelectionne = categoriePlusHaute != null ? categoriePlusHaute : null;
      }

      return positionEstTrouve;
    }

    /// <summary>
    /// Enregistre l'état de chaque catégorie (état déplié ou non) pour l'utilisateur courant
    /// </summary>
    public bool EnregistrerEtatCategorie()
    {
      // One entry per category in CurrentItems, hidden or not, recording DeplierBranche for the
      // current user.
      List<EtatCategorie> listeEtatCategorie = new List<EtatCategorie>();
      foreach (ContenuMenuCategorieView categorieView in CurrentItems)
      {
        listeEtatCategorie.Add(new EtatCategorie()
        {
          UtilisateurId = ApplicationParametreeUIContext.DefaultContext.CodeUtilisateur,
          CategorieId = categorieView.Categorie.Id,
          EstDepliee = categorieView.Categorie.DeplierBranche
        });
      }

      var businessResult = ServiceProviderHelper<ICategorieNupleService>.Instance.EnregistrerEtatCategorie(listeEtatCategorie);
      this.CheckBusinessResult(businessResult);
      return businessResult.IsSuccess;
    }

    public bool EnregistrerPreferenceAffichageCategorie()
    {
      BusinessResult businessResult = new BusinessResult();
      PreferenceAffichageCategorie preferenceAffichage = new PreferenceAffichageCategorie()
      {
        UtilisateurId = ApplicationParametreeUIContext.DefaultContext.CodeUtilisateur,
        AffichageCategorieVide = AfficheCategorieVide
      };

      // After an add, the flag is set so that the next save modifies the existing preference
      // instead of adding another.
      if (PreferenceAffichageCategorieExiste)
      {
        businessResult = ServiceProviderHelper<ICategorieNupleService>.Instance.ModifierPreferenceAffichageCategorie(preferenceAffichage);
      }
      else
      {
        businessResult = ServiceProviderHelper<ICategorieNupleService>.Instance.AjouterPreferenceAffichage(preferenceAffichage);
        PreferenceAffichageCategorieExiste = true;
      }
      
      this.CheckBusinessResult(businessResult);
      return businessResult.IsSuccess;
    }
    #endregion
  }

}
