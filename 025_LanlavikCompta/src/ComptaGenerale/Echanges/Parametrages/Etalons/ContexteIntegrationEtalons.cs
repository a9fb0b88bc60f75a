namespace Lanlavik.Compta.ComptaGenerale.Echanges.Parametrages.Etalons
{
    /// <summary>
    /// Contexte d'intégration des étalons
    /// </summary>
    public class ContexteIntegrationEtalons
        : IFournisseurRepertoireParametrages
    {
        /// <summary>
        /// Le répertoire où l'on doit déposer les fichiers. Ce répertoire correspond à celui du login "_EtalonPlateforme_"
        /// </summary>
        public string Repertoire { get; set; }
    }

}
