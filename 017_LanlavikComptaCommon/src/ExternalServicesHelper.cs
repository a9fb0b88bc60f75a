using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;


namespace Lanlavik.Compta.Common
{
    /// <summary>
    /// Cette classe va permettre de faciliter le passage des différentes informations aux services externes (en l'occurence l'application GestionComptable pour l'instant).
    /// </summary>
    public static class ExternalServicesHelper
    {
        /// <summary>
        /// Crée l'objet externalcontext à partir de ClientContext
        /// </summary>
        public static ExternalContextV1 ExternalContextV1
        {
            get
            {
                // A new context is built and filled from the current client context on every read,
                // so each caller gets its own copy.
                ExternalContextV1 externalContext = new ExternalContextV1();
                ClientContext.Current.CopyToExternalContext(externalContext);
                return externalContext;
            }
        }

        /// <summary>
        /// Fournisseur de services du thread courant, qui sert les contrats des services externes
        /// </summary>
        public static Lanlavik.ServiceModel.ServiceProvider ServiceProvider
        {
            get { return Lanlavik.ServiceModel.ServiceProvider.Instance; }
        }

        /// <summary>
        /// Ajoute au résultat externe les violations d'un autre résultat externe
        /// </summary>
        /// <param name="resultat">Résultat qui reçoit les violations</param>
        /// <param name="resultatAFusionner">Résultat dont les violations sont ajoutées (ignoré s'il est nul)</param>
        public static void MergeSimpleBusinessResultV2(SimpleBusinessResultV2 resultat, SimpleBusinessResultV2 resultatAFusionner)
        {
            resultat.Merge(resultatAFusionner);
        }
    }
}
