using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data.Transfer;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages
{
  /// <summary>
  /// Description résumée de MaterielEchangePrestWWZ.
  /// </summary>
  public class MaterielEchangePrestWWZ : MaterielEchangePrest
  {
    #region Constructeur

    /// <summary>
    /// Constructeur de la classe MaterielEchangePrestWWZ, class d'implémentation du support SQL,
    /// de l'extraction SQL et de l'intégration SQL
    /// </summary>
    /// <param name="container">Fournisseur de support SQL</param>
    /// <param name="definition"></param>
    /// <param name="extractor">Extracteur SQL</param>
    /// <param name="integrator">Intégrateur SQL</param>
    /// <param name="traitement">Type de traitement</param>
    public MaterielEchangePrestWWZ(IDataTransferContainer container, IDataTransferPaginatedExtractor extractor,
                                                IDataTransferIntegrator integrator, TypeTraitementEchangesPrest traitement, DefinitionFormatV13EchangePrest definition)
      : base(container, extractor, integrator, traitement, definition)
    {
    }

    /// <summary>
    /// Constructeur de la classe MaterielEchangePrestWWZ, class d'implémentation du support SQL,
    /// de l'extraction SQL et de l'intégration SQL
    /// </summary>
    /// <param name="container">Fournisseur de support SQL</param>
    /// <param name="definition"></param>
    /// <param name="extractor">Extracteur SQL</param>
    /// <param name="controller">Contrôleur SQL</param>
    /// <param name="integrator">Intégrateur SQL</param>
    /// <param name="traitement">Type de traitement</param>
    public MaterielEchangePrestWWZ(IDataTransferContainer container, IDataTransferPaginatedExtractor extractor,
                                                IDataTransferController controller, IDataTransferIntegrator integrator, TypeTraitementEchangesPrest traitement, DefinitionFormatV13EchangePrest definition)
      : base(container, extractor, controller, integrator, traitement, definition)
    {
    }

    /// <summary>
    /// Constructeur de la classe MaterielEchangePrestWWZ, class d'implémentation du support SQL,
    /// de l'extraction SQL et de l'intégration SQL
    /// </summary>
    /// <param name="container">Fournisseur de support SQL</param>
    /// <param name="definition"></param>
    /// <param name="extractor">Extracteur SQL</param>
    /// <param name="updater">Mise à jout SQL</param>
    /// <param name="integrator">Intégrateur SQL</param>
    /// <param name="traitement">Type de traitement</param>
    public MaterielEchangePrestWWZ(IDataTransferContainer container, IDataTransferPaginatedExtractor extractor, IDataTransferUpdater updater,
                                                IDataTransferIntegrator integrator, TypeTraitementEchangesPrest traitement, DefinitionFormatV13EchangePrest definition)
      : base(container, extractor, updater, integrator, traitement, definition)
    {
    }

    /// <summary>
    /// Constructeur de la classe MaterielEchangePrestWWZ, class d'implémentation du support SQL,
    /// de l'extraction SQL et de l'intégration SQL
    /// </summary>
    /// <param name="container">Fournisseur de support SQL</param>
    /// <param name="definition"></param>
    /// <param name="extractor">Extracteur SQL</param>
    /// <param name="updater">Mise à jout SQL</param>
    /// <param name="controller">Contrôleur SQL</param>
    /// <param name="integrator">Intégrateur SQL</param>
    /// <param name="traitement">Type de traitement</param>
    public MaterielEchangePrestWWZ(IDataTransferContainer container, IDataTransferPaginatedExtractor extractor, IDataTransferUpdater updater,
                                                IDataTransferController controller, IDataTransferIntegrator integrator, TypeTraitementEchangesPrest traitement, DefinitionFormatV13EchangePrest definition)
      : base(container, extractor, updater, controller, integrator, traitement, definition)
    {
    }

    #endregion

    /// <summary>
    /// Indique si le fichier WWZ est multi exo
    /// </summary>
    /// <returns>True : si c'est un fichier multi exo, false sinon</returns>
    protected override bool EstFormatWWZMultiExercice()
    {
      // Same rule as in the reception class: the file is multi-year only when Exercice2Id is
      // neither null nor empty.
      return GuidHelper.IsNullOrEmpty(Definition.Exercice2Id) == false;
    }
  }
}
