using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Data.Transfer;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages
{
  /// <summary>
  /// Description résumée de MaterielReceptionCOFTW.
  /// </summary>
  public class MaterielReceptionCOFTW : MaterielCollaboratifEchangePrest
  {
    #region Constructeur

    /// <summary>
    /// Constructeur de la classe MaterielReceptionCOFTW, class d'implémentation du support SQL,
    /// de l'extraction SQL et de l'intégration SQL
    /// </summary>
    /// <param name="container">Fournisseur de support SQL</param>
    /// <param name="definition"></param>
    /// <param name="extractor">Extracteur SQL</param>
    /// <param name="updater">Modifieur de données SQL</param>
    /// <param name="controller">Contrôleur SQL</param>
    /// <param name="integrator">Intégrateur SQL</param>
    /// <param name="entrepotDonnees">Entrepot de données</param>
    /// <param name="traitement">Type de traitement</param>
    public MaterielReceptionCOFTW(IDataTransferContainer container, IDataTransferPaginatedExtractor extractor, IDataTransferUpdater updater, IDataTransferController controller, IDataTransferIntegrator integrator,
                                  DefinitionFormatCOFTWEchangePrest definition, EntrepotDonneesEchangePrest entrepotDonnees, TypeTraitementEchangesPrest traitement)
      : base(container, extractor, updater, controller, integrator, traitement, definition, entrepotDonnees)
    {
    }
    #endregion
  }
}
