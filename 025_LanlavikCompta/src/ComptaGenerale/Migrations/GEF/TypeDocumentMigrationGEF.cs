namespace Lanlavik.Compta.ComptaGenerale.Migrations.GEF
{
    using global::Lanlavik.Data;

    /// <summary>
    /// Type du document de migration GEF.
    /// </summary>
    /// <remarks>Doit être cohérent avec les concepts dans le comptagenerale.exe.manifest.</remarks>
    [System.Flags]
    public enum TypeDocumentMigrationGEF
    {
        /// <summary>
        /// Aucun.
        /// </summary>
        Aucun = 0,

        /// <summary>
        /// Les fichiers des comptes.
        /// </summary>
        [EnumValueDescription("Compte", (byte)TypeDocumentMigrationGEF.Compte)]
        Compte = 1 << 0,

        /// <summary>
        /// Les fichiers des contrats.
        /// </summary>
        [EnumValueDescription("Contrat", (byte)TypeDocumentMigrationGEF.Contrat)]
        Contrat = 1 << 1,

        /// <summary>
        /// Les fichiers des écritures.
        /// </summary>
        [EnumValueDescription("Ecriture", (byte)TypeDocumentMigrationGEF.Ecriture)]
        Ecriture = 1 << 2,

        /// <summary>
        /// Les fichiers des emprunts.
        /// </summary>
        [EnumValueDescription("Emprunt", (byte)TypeDocumentMigrationGEF.Emprunt)]
        Emprunt = 1 << 3,

        /// <summary>
        /// Les fichiers des immos.
        /// </summary>
        [EnumValueDescription("Immobilisation", (byte)TypeDocumentMigrationGEF.Immobilisation)]
        Immobilisation = 1 << 4,

        /// <summary>
        /// Les fichiers des revisions.
        /// </summary>
        [EnumValueDescription("Revision", (byte)TypeDocumentMigrationGEF.Revision)]
        Revision = 1 << 5,

        /// <summary>
        /// Tous les actifs.
        /// </summary>
        Actifs = Ecriture | Immobilisation,

        /// <summary>
        /// Tous les documents.
        /// </summary>
        Tous = Compte | Contrat | Ecriture | Emprunt | Immobilisation | Revision,

        /// <summary>
        /// Tous les documents du dossier.
        /// </summary>
        Documents = Tous,

        /// <summary>
        /// Les documents du dossier GEF à migrer vers PFD.
        /// </summary>
        DocumentDossierGEFVersPFD = 1 << 6,

        /// <summary>
        /// Les documents du dossier CoCI à migrer vers PFD.
        /// </summary>
        DocumentDossierCoCIVersPFD = 1 << 7,

        /// <summary>
        /// Les documents des dossiers étalons.
        /// </summary>
        Compet = 1 << 8,

        /// <summary>
        /// La liste des verrouillages des immobilisations.
        /// </summary>
        ListeVerrouillagesImmo = 1 << 9,

        /// <summary>
        /// Les déclarations de TVA normales 3310 CA3 candidates à la migration.
        /// </summary>
        DeclarationTVANormale3310Cand = 1 << 10,

        /// <summary>
        /// Les documents du dossier.
        /// </summary>
        Dossier = Tous
    }
}
