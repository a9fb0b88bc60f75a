/*
 * Abstract base for exchange transfer treatments that also carry a shared data store, in addition
 * to the treatment type and exchange definition kept by the parent class. Each of the four
 * protected constructors mirrors one parent constructor: it forwards the container, extractor,
 * optional updater and controller, integrator, treatment type and definition unchanged, then
 * stores the data store. The private setter means only these constructors assign it, and
 * subclasses only read it. The store is kept as passed, with no null check.
 */
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Data.Transfer;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages
{
  /// <summary>
  /// Traitement de transfert d'une réception d'échange, qui partage un entrepôt de données entre
  /// les étapes de l'intégration.
  /// </summary>
  public abstract class MaterielCollaboratifEchangePrest : MaterielEchangePrest
  {
    #region Propriétés

    /// <summary>
    /// Entrepôt des données partagées entre les étapes (null quand la réception n'en a pas).
    /// </summary>
    protected EntrepotDonneesEchangePrest EntrepotDonnees { get; private set; }

    #endregion

    #region Constructeur

    /// <summary>
    /// Variant with neither an updater nor a controller.
    /// </summary>
    protected MaterielCollaboratifEchangePrest(IDataTransferContainer container, IDataTransferPaginatedExtractor extractor, IDataTransferIntegrator integrator,
                                               TypeTraitementEchangesPrest traitement, DefinitionEchangePrestBase definition, EntrepotDonneesEchangePrest entrepotDonnees)
      : base(container, extractor, integrator, traitement, definition)
    {
      // This runs after the base constructor has finished, so anything the base constructor
      // reaches still sees EntrepotDonnees as null.
      EntrepotDonnees = entrepotDonnees;
    }

    /// <summary>
    /// Variant with a controller but no updater.
    /// </summary>
    protected MaterielCollaboratifEchangePrest(IDataTransferContainer container, IDataTransferPaginatedExtractor extractor, IDataTransferController controller,
                                               IDataTransferIntegrator integrator, TypeTraitementEchangesPrest traitement, DefinitionEchangePrestBase definition, EntrepotDonneesEchangePrest entrepotDonnees)
      : base(container, extractor, controller, integrator, traitement, definition)
    {
      EntrepotDonnees = entrepotDonnees;
    }

    /// <summary>
    /// Variant with an updater but no controller.
    /// </summary>
    protected MaterielCollaboratifEchangePrest(IDataTransferContainer container, IDataTransferPaginatedExtractor extractor, IDataTransferUpdater updater,
                                               IDataTransferIntegrator integrator, TypeTraitementEchangesPrest traitement, DefinitionEchangePrestBase definition, EntrepotDonneesEchangePrest entrepotDonnees)
      : base(container, extractor, updater, integrator, traitement, definition)
    {
      EntrepotDonnees = entrepotDonnees;
    }

    /// <summary>
    /// Variant with both; the updater comes before the controller, as in the matching parent
    /// constructor.
    /// </summary>
    protected MaterielCollaboratifEchangePrest(IDataTransferContainer container, IDataTransferPaginatedExtractor extractor, IDataTransferUpdater updater,
                                               IDataTransferController controller, IDataTransferIntegrator integrator, TypeTraitementEchangesPrest traitement,
                                               DefinitionEchangePrestBase definition, EntrepotDonneesEchangePrest entrepotDonnees)
      : base(container, extractor, updater, controller, integrator, traitement, definition)
    {
      EntrepotDonnees = entrepotDonnees;
    }

    #endregion
  }
}
