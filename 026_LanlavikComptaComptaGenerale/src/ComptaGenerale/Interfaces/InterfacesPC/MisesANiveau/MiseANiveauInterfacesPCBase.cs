using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Data;
using Lanlavik.Data.Transfer;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.MisesANiveau
{
  /// <summary>
  /// Base pour les mises à niveau des interfaces personnalisables
  /// </summary>
  /// <typeparam name="TDefinition">Type de la définition de l'interface</typeparam>
  public abstract class MiseANiveauInterfacesPCBase<TDefinition> : DataTransferUpdaterBase<TDefinition, NotificationEchange>
    where TDefinition : class
  {
    #region Properties

    /// <summary>
    /// Interface du fournisseur de données
    /// </summary>
    protected IFournisseurDonneesInterfacesPC Fournisseur { get; private set; }

    #endregion
    #region Constructors

    /// <summary>
    /// Constructeur
    /// </summary>
    /// <param name="definition">définition de l'interface utilisée</param>
    /// <param name="fournisseur">Interface du fournisseur de données</param>
    protected MiseANiveauInterfacesPCBase(TDefinition definition, IFournisseurDonneesInterfacesPC fournisseur) : base(definition)
    {
      // Fournisseur is set only by this constructor; with the other constructor it stays null, so
      // derived classes built that way must not use it.
      Fournisseur = fournisseur;
    }

    /// <summary>
    /// Constructeur
    /// </summary>
    /// <param name="definition">définition de l'interface utilisée</param>
    protected MiseANiveauInterfacesPCBase(TDefinition definition) : base(definition)
    {
    }
    #endregion
  }
}
