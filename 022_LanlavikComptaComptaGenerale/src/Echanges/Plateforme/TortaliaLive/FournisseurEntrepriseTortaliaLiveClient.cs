namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.TortaliaLive
{
    using System;
    using Lanlavik.CFGIP.General.Tiers;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux;
    using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers;
    using Lanlavik.Compta.ComptaGenerale.Migrations.GEF;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;

    /// <summary>
    /// Fournisseur de l'entreprise d'un dossier publié sur Tortalia Live, côté poste client : le dossier vient
    /// du fournisseur des échanges plateforme, l'entreprise du service des tiers.
    /// </summary>
    public class FournisseurEntrepriseTortaliaLiveClient : IFournisseurEntrepriseTortaliaLive
    {
        /// <summary>
        /// Fournisseur des données du dossier.
        /// </summary>
        private readonly IFournisseurDonneesEchangePlateformeBase _fournisseurDonneesEchange;

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="FournisseurEntrepriseTortaliaLiveClient"/>.
        /// </summary>
        /// <param name="fournisseurDonneesEchange">Fournisseur des données du dossier.</param>
        public FournisseurEntrepriseTortaliaLiveClient(IFournisseurDonneesEchangePlateformeBase fournisseurDonneesEchange)
        {
            Requires.NotNull(fournisseurDonneesEchange, nameof(fournisseurDonneesEchange));

            _fournisseurDonneesEchange = fournisseurDonneesEchange;
        }

        /// <summary>
        /// Charge l'entreprise liée au dossier.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier.</param>
        /// <returns>L'entreprise ; sans valeur si le dossier n'a pas d'entreprise.</returns>
        public BusinessResult<Entreprise> FournirEntreprise(Guid dossierId)
        {
            var resultat = new BusinessResult<Entreprise>();

            var dossier = _fournisseurDonneesEchange.DonnerDossier(dossierId);
            resultat.Merge(dossier);
            if (resultat.IsSuccess && dossier.Value != null && dossier.Value.DossierEntreprise != null)
            {
                BusinessResult<Entreprise> entreprise = ServiceProviderHelper<IEntrepriseService>.Instance.LireEntreprise(dossier.Value.DossierEntreprise.EntrepriseId);
                resultat.Merge(entreprise);
                resultat.Value = entreprise.Value;
            }

            return resultat;
        }

        /// <summary>
        /// Donne le gestionnaire de migration de la GED vers la plateforme documentaire.
        /// </summary>
        /// <returns>Le gestionnaire de migration.</returns>
        public IGestionnaireMigrationGEF FournisseurGestionnaireMigrationGEF()
        {
            return new GestionnaireMigrationGEF(new FournisseurDonneesParametresGeneraux(),
                                                ServiceProviderHelper<IMigrationGEFService>.Instance,
                                                new GestionnairePrefGeneraleClient());
        }
    }
}
