namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme
{
    using Lanlavik.Compta.ComptaGenerale.Transverses.PlateformeIntermediation;
    using Lanlavik.Compta.Plateforme.Accesseurs;
    using Lanlavik.Compta.Plateforme.Accesseurs.Transverses;
    using Lanlavik.Progiciel.ServiceModel;
    using Lanlavik.ServiceModel;

    /// <summary>
    /// Fabrique du contexte des accesseurs de la plateforme côté client : secrets des domaines par le service de la
    /// plateforme d'intermédiation, adresse de la plateforme selon la licence installée.
    /// </summary>
    public static class FabriqueContexteAccesseur
    {
        /// <summary>
        /// Construit un nouveau contexte accesseur pour le client courant.
        /// </summary>
        /// <returns>Le contexte accesseur</returns>
        public static ContexteAccesseur ObtenirContexteAccesseur()
        {
            return new ContexteAccesseur(ServiceProviderHelper<IPlateformeIntermediationService>.Instance,
                                         new FournisseurAdressePlateforme(ClientContext.Current.InstalledLicence));
        }
    }
}
