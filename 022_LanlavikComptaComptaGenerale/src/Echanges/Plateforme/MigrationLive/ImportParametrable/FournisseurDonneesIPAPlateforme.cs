namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.MigrationLive.ImportParametrable
{
    using System.IO;
    using Lanlavik.Data;

    /// <summary>
    /// Fournisseur de données du fichier des imports paramétrables (IPA) échangé avec la plateforme
    /// lors de la migration vers la version en ligne.
    /// </summary>
    public class FournisseurDonneesIPAPlateforme : FournisseurDonneesMigrationLiveClientBase
    {
        /// <summary>
        /// Emplacement du fichier IPA sur le poste.
        /// </summary>
        private readonly string _emplacementFichierIPA;

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="FournisseurDonneesIPAPlateforme"/>.
        /// </summary>
        /// <param name="emplacementFichierIPA">Emplacement du fichier IPA envoyé ou reçu.</param>
        public FournisseurDonneesIPAPlateforme(string emplacementFichierIPA)
        {
            Requires.NotNull(emplacementFichierIPA, "emplacementFichierIPA");

            _emplacementFichierIPA = emplacementFichierIPA;
        }

        /// <inheritdoc />
        protected override TypeFichierMigrationLive TypeFichier
        {
            get { return TypeFichierMigrationLive.IPA; }
        }

        /// <summary>
        /// Le contenu du fichier IPA.
        /// </summary>
        public override object GetRequestBody()
        {
            return File.ReadAllText(_emplacementFichierIPA);
        }

        /// <summary>
        /// Le fichier IPA n'est pas un Json.
        /// </summary>
        public override bool GetFileIsJson()
        {
            return false;
        }

        /// <summary>
        /// Écrit le fichier IPA reçu à son emplacement, d'où il sera importé.
        /// </summary>
        public override BusinessResult TraiterFichier(StreamReader file, int domaineId)
        {
            using (file)
            {
                File.WriteAllText(_emplacementFichierIPA, file.ReadToEnd());
            }

            return new BusinessResult();
        }
    }
}
