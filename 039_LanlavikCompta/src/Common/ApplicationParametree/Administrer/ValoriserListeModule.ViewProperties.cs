using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Windows;
using Lanlavik.Windows.Input;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
  /// <summary>
  /// ValoriserListeModule
  /// </summary>
  public partial class ValoriserListeModule : UIListModule<ContenuMenuCategorie,ContenuMenuCategorieView>
  {
    #region Public static fields

    /// <summary>
    /// Description de la propriété "ElementSelectionne".
    /// </summary>
    public static readonly ViewValueProperty<ValoriserListeModule, IValoriserView> ElementSelectionneProperty;

    /// <summary>
    /// Description de la propriété "AfficheCategorieVide".
    /// </summary>
    public static readonly ViewValueProperty<ValoriserListeModule, Boolean> AfficheCategorieVideProperty;

    /// <summary>
    /// Description de la propriété "ChampRecherche".
    /// </summary>
    public static readonly ViewValueProperty<ValoriserListeModule, String> ChampRechercheProperty;

    /// <summary>
    /// Description de la commande "AfficherClasserListeCommand".
    /// </summary>
    public static readonly ViewCommandProperty<ValoriserListeModule> AfficherClasserListeCommandProperty;

    #endregion
    #region Static constructor
    /// <summary>
    /// Cree une nouvelle instance de la classe <see cref="ValoriserListeModule"/>.
    /// </summary>
    static ValoriserListeModule()
    {
      // "ElementSelectionne" Initialization
      ElementSelectionneProperty = new ViewValueProperty<ValoriserListeModule, IValoriserView>("ElementSelectionne");
      ((ValuePropertyDescriptor<ListOfEntities<ContenuMenuCategorie>, ValoriserListeModule, IValoriserView>)ElementSelectionneProperty).IsNullable = true;

      // "AfficheCategorieVide" Initialization
      AfficheCategorieVideProperty = new ViewValueProperty<ValoriserListeModule, Boolean>("AfficheCategorieVide");

      // "ChampRecherche" Initialization
      ChampRechercheProperty = new ViewValueProperty<ValoriserListeModule, String>("ChampRecherche");

      // "AfficherClasserListeCommand" Initialization
      AfficherClasserListeCommandProperty = new ViewCommandProperty<ValoriserListeModule>("AfficherClasserListeCommand", AfficherClasserListeCommandProperty_Execute);

      ((ListPropertyDescriptor<CategorieNuple, CategorieNupleView, Nuple, NupleView, ListView<NupleView>>)CategorieNupleView.ListeNupleProperty).PreviewFilter += ListeNupleProperty_PreviewFilter;
    }
    #endregion

    #region Public property accessors

    /// <summary>
    /// Obtient ou définit la valeur de "ElementSelectionne".
    /// </summary>
    public IValoriserView ElementSelectionne
    {
      // A null value is allowed here because ElementSelectionneProperty is declared nullable in
      // the static constructor.
      get { return GetValue<IValoriserView>(ElementSelectionneProperty); }
      set { SetValue<IValoriserView>(ElementSelectionneProperty, value); }
    }

    /// <summary>
    /// Obtient ou définit la valeur de "AfficheCategorieVide".
    /// </summary>
    public Boolean AfficheCategorieVide
    {
      get { return GetValue<Boolean>(AfficheCategorieVideProperty); }
      set { SetValue<Boolean>(AfficheCategorieVideProperty, value); }
    }

    /// <summary>
    /// Obtient ou définit la valeur de "ChampRecherche".
    /// </summary>
    public String ChampRecherche
    {
      get { return GetValue<String>(ChampRechercheProperty); }
      set { SetValue<String>(ChampRechercheProperty, value); }
    }

    /// <summary>
    /// Commande "AfficherClasserListeCommand".
    /// </summary>
    public ViewCommand AfficherClasserListeCommand
    {
      get { return GetValue<ViewCommand>(AfficherClasserListeCommandProperty); }
    }
    #endregion

    #region Private methods
    /// <summary>
    /// Exécution de la commande AfficherClasserListeCommand.
    /// </summary>
    /// <param name="sender">L'instance qui exécute la commande.</param>
    /// <param name="e">Informations relatives à l'exécution de la commande.</param>
    private static void AfficherClasserListeCommandProperty_Execute(Object sender, ViewCommandExecutedEventArgs<ValoriserListeModule> e)
    {
      // The dialog works on a deep copy of the current entities, so changes made in it only reach
      // the tree through RechargerArbre once the dialog returns.
      ParamClasserListeForm paramFenetre = new ParamClasserListeForm();
      paramFenetre.listeContenuMenuCategorieParam = CloneableManager.DeepCopy(e.EntityView.CurrentEntities);
      ClasserListeFormProxy.Instance.ShowDialog(paramFenetre);

      // Called after ShowDialog returns, so the tree is always rebuilt from the dialog's list,
      // even if nothing was reordered.
      e.EntityView.RechargerArbre(paramFenetre);
    }
    #endregion
  }

}
