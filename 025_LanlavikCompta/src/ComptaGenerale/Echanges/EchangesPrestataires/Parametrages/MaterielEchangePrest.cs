using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Data.Transfer;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages
{
  /// <summary>
  /// Traitement de transfert d'un échange prestataire : support, extraction, mise à niveau,
  /// contrôle et intégration, pour un type de traitement et une définition d'échange.
  /// </summary>
  public abstract class MaterielEchangePrest : DataTransferTreatment<NotificationEchangesPrest>
  {
    #region Propriétés

    /// <summary>
    /// Type de traitement de l'échange.
    /// </summary>
    protected TypeTraitementEchangesPrest Traitement { get; private set; }

    /// <summary>
    /// Définition de l'échange traité.
    /// </summary>
    protected DefinitionEchangePrestBase Definition { get; private set; }

    #endregion

    #region Constructeur

    protected MaterielEchangePrest(IDataTransferContainer container, IDataTransferPaginatedExtractor extractor, IDataTransferIntegrator integrator,
                                   TypeTraitementEchangesPrest traitement, DefinitionEchangePrestBase definition)
      : base(container, extractor, integrator)
    {
      Traitement = traitement;
      Definition = definition;
    }

    protected MaterielEchangePrest(IDataTransferContainer container, IDataTransferPaginatedExtractor extractor, IDataTransferController controller,
                                   IDataTransferIntegrator integrator, TypeTraitementEchangesPrest traitement, DefinitionEchangePrestBase definition)
      : base(container, extractor, controller, integrator)
    {
      Traitement = traitement;
      Definition = definition;
    }

    protected MaterielEchangePrest(IDataTransferContainer container, IDataTransferPaginatedExtractor extractor, IDataTransferUpdater updater,
                                   IDataTransferIntegrator integrator, TypeTraitementEchangesPrest traitement, DefinitionEchangePrestBase definition)
      : base(container, extractor, updater, integrator)
    {
      Traitement = traitement;
      Definition = definition;
    }

    protected MaterielEchangePrest(IDataTransferContainer container, IDataTransferPaginatedExtractor extractor, IDataTransferUpdater updater,
                                   IDataTransferController controller, IDataTransferIntegrator integrator, TypeTraitementEchangesPrest traitement, DefinitionEchangePrestBase definition)
      : base(container, extractor, updater, controller, integrator)
    {
      Traitement = traitement;
      Definition = definition;
    }

    #endregion

    /// <summary>
    /// Indique si le fichier WWZ porte sur plusieurs exercices ; un format autre que WWZ n'en
    /// porte jamais.
    /// </summary>
    protected virtual bool EstFormatWWZMultiExercice()
    {
      return false;
    }
  }
}
