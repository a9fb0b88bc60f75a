namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
    using Lanlavik.ServiceModel;

    /// <summary>
    /// Service de calcul de la balance en flux instancié par les services externes : chaque opération est passée
    /// au service <see cref="IBalanceStreamingService"/> servi par le fournisseur de services du contexte courant.
    /// </summary>
    public class BalanceStreamingService
    {
        /// <summary>
        /// Service de calcul de la balance du contexte courant.
        /// </summary>
        private static IBalanceStreamingService Service
        {
            get { return ServiceProviderHelper<IBalanceStreamingService>.Instance; }
        }

        /// <summary>
        /// Calcule la balance selon les paramètres.
        /// </summary>
        public ResultatCalculBalance CalculerBalance(ParamCalculBalance parametre)
        {
            return Service.CalculerBalance(parametre);
        }

        /// <summary>
        /// Calcule la balance mois par mois selon les paramètres.
        /// </summary>
        public ResultatCalculBalance CalculerBalanceParMois(ParamCalculBalance parametre)
        {
            return Service.CalculerBalanceParMois(parametre);
        }

        /// <summary>
        /// Calcule le résultat de l'entreprise selon les paramètres.
        /// </summary>
        public BalanceResultatEntrepriseStreaming CalculerResultatEntreprise(ParamCalculBalance parametre)
        {
            return Service.CalculerResultatEntreprise(parametre);
        }
    }
}
