namespace Lanlavik.Compta.ComptaGenerale.Echanges.Parametrages.Standards
{
    /// <summary>
    /// Informations sur l'intégration des paramétages standards.
    /// </summary>
    public class ContexteIntegrationParametragesStandards : IFournisseurRepertoireParametrages
    {
        /// <summary>
        /// Code de l'utilisateur dont on intégre les paramètres.
        /// </summary>
        public string UserLogin { get; set; }

        /// <summary>
        /// Le répertoire où l'on doit déposer les fichiers. Ce répertoire correspond à celui du login "_Lanlavik_"
        /// </summary>
        public string Repertoire { get; set; }
    }
}
