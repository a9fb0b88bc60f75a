namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.MigrationLive.PreferencesUtilisateur
{
    using System.Collections.Generic;
    using System.IO;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;
    using Lanlavik.Compta.ComptaGenerale.DBDescription.Ecritures;
    using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.MigrationLive;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using Newtonsoft.Json;

    /// <summary>
    /// Fournisseur de données du fichier des préférences des utilisateurs échangé avec la plateforme
    /// lors de la migration vers la version en ligne.
    /// </summary>
    public class FournisseurDonneesPreferencesUtilisateur : FournisseurDonneesMigrationLiveClientBase
    {
        /// <summary>
        /// Contenu du fichier des préférences des utilisateurs.
        /// </summary>
        public class ContenuPreferencesUtilisateur
        {
            /// <summary>
            /// Préférences générales des utilisateurs.
            /// </summary>
            public List<CO_PrefUtilisateur> PreferencesUtilisateur { get; set; }

            /// <summary>
            /// Préférences de saisie des écritures des utilisateurs.
            /// </summary>
            public List<PrefEcritureUtilisateurMigrationLive> PreferencesEcritureUtilisateur { get; set; }

            /// <summary>
            /// Préférences des relevés bancaires des utilisateurs.
            /// </summary>
            public List<CO_PrefReleveBancaire> PreferencesReleveBancaire { get; set; }
        }

        /// <inheritdoc />
        protected override TypeFichierMigrationLive TypeFichier
        {
            get { return TypeFichierMigrationLive.PreferencesUtilisateur; }
        }

        /// <summary>
        /// Les préférences de tous les utilisateurs ; sans valeur si l'une d'elles n'a pu être lue.
        /// </summary>
        public override object GetRequestBody()
        {
            IUtilisateurPrefService service = ServiceProviderHelper<IUtilisateurPrefService>.Instance;

            BusinessResult<List<CO_PrefUtilisateur>> preferences = service.ChargerToutesPreferencesUtilisateur();
            BusinessResult<List<PrefEcritureUtilisateurMigrationLive>> preferencesEcriture = service.ChargerToutesPreferencesEcritureUtilisateur();
            BusinessResult<List<CO_PrefReleveBancaire>> preferencesReleve = service.ChargerToutesPreferencesReleveBancaire();

            if (!preferences.IsSuccess || !preferencesEcriture.IsSuccess || !preferencesReleve.IsSuccess)
            {
                return null;
            }

            return new ContenuPreferencesUtilisateur
            {
                PreferencesUtilisateur = preferences.Value,
                PreferencesEcritureUtilisateur = preferencesEcriture.Value,
                PreferencesReleveBancaire = preferencesReleve.Value
            };
        }

        /// <summary>
        /// Les préférences sont envoyées en Json.
        /// </summary>
        public override bool GetFileIsJson()
        {
            return true;
        }

        /// <summary>
        /// Enregistre dans le domaine les préférences reçues.
        /// </summary>
        public override BusinessResult TraiterFichier(StreamReader file, int domaineId)
        {
            var resultat = new BusinessResult();

            ContenuPreferencesUtilisateur contenu;
            using (file)
            {
                contenu = JsonConvert.DeserializeObject<ContenuPreferencesUtilisateur>(file.ReadToEnd());
            }

            if (contenu == null)
            {
                return resultat;
            }

            IUtilisateurPrefService service = ServiceProviderHelper<IUtilisateurPrefService>.Instance;
            foreach (CO_PrefUtilisateur preference in contenu.PreferencesUtilisateur ?? new List<CO_PrefUtilisateur>())
            {
                resultat.Merge(service.EnregistrerPreferencesUtilisateur(preference, domaineId));
            }

            foreach (PrefEcritureUtilisateurMigrationLive preference in contenu.PreferencesEcritureUtilisateur ?? new List<PrefEcritureUtilisateurMigrationLive>())
            {
                resultat.Merge(service.EnregistrerPreferencesEcritureUtilisateur(preference, domaineId));
            }

            foreach (CO_PrefReleveBancaire preference in contenu.PreferencesReleveBancaire ?? new List<CO_PrefReleveBancaire>())
            {
                resultat.Merge(service.EnregistrerPreferencesReleveBancaire(preference, domaineId));
            }

            return resultat;
        }
    }
}
