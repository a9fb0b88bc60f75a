namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    public partial class ConsultationContratsModule
    {
        /// <summary>
        /// Source des liaisons de configuration de l'écran (filtres, onglet courant, droits de modification) : elle
        /// renvoie au module ouvert.
        /// </summary>
        public static readonly ConsultationContratsConfigurationBinding ConfigurationBinding = new ConsultationContratsConfigurationBinding();
    }
}
