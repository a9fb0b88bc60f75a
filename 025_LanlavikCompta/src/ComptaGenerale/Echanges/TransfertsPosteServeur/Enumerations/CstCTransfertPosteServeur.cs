namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations
{
    /// <summary>
    /// Constantes des transferts poste serveur : noms et contenus des fichiers générés, programmes associés.
    /// </summary>
    public static class CstCTransfertPosteServeur
    {
        /// <summary>
        /// Nom d'un fichier et son extension.
        /// </summary>
        public const string structureNomFichier = "{0}.{1}";

        /// <summary>
        /// Deux textes séparés par un espace.
        /// </summary>
        public const string structureAvecEspace = "{0} {1}";

        /// <summary>
        /// Nom du fichier log : nom, type de transfert (envoi / réception) et extension.
        /// </summary>
        public const string structureNomFichierLog = "{0}_{1}.{2}";

        /// <summary>
        /// Nom du fichier log suivi du code du collaborateur.
        /// </summary>
        public const string structureNomFichierLogAvecColla = "{0}_{1}";

        /// <summary>
        /// Nom du fichier log des transferts de données.
        /// </summary>
        public const string nomfichierLogTransfertDonnees = "TransfertDonnees";

        /// <summary>
        /// Trois textes mis bout à bout.
        /// </summary>
        public const string contenuFichier = "{0}{1}{2}";

        /// <summary>
        /// Ligne du log complétée du type, du code et du libellé du destinataire.
        /// </summary>
        public const string contenuFichierLog = "{0}\t{1}\t{2}\t{3}";

        /// <summary>
        /// Début d'une ligne du log : procédure, date, dossier, collaborateur expéditeur et son libellé.
        /// </summary>
        public const string contenuFichierLogCommeModeTransfert = "{0}\t{1}\t{2}\t{3}\t{4}";

        /// <summary>
        /// Séparateur des colonnes du log.
        /// </summary>
        public const string separateurTabulation = "\t";

        /// <summary>
        /// Séparateur entre un libellé (collaborateur, site) et son code.
        /// </summary>
        public const string separateurLibelleCollaborateur = " : ";

        /// <summary>
        /// Extension du fichier log.
        /// </summary>
        public const string extensionFichierLog = "log";

        /// <summary>
        /// Extension du fichier témoin généré par dossier.
        /// </summary>
        public const string extensionFichierGed = "ged";

        /// <summary>
        /// Extension d'un exécutable.
        /// </summary>
        public const string extensionExecutable = "exe";

        /// <summary>
        /// Extension d'un fichier de commandes.
        /// </summary>
        public const string extensionBatch = "bat";

        /// <summary>
        /// Extension d'un script PowerShell.
        /// </summary>
        public const string extensionPowerShellScript = "ps1";

        /// <summary>
        /// Extension d'un script Visual Basic.
        /// </summary>
        public const string extensionVisualBasicScript = "vbs";

        /// <summary>
        /// Programme hôte des scripts.
        /// </summary>
        public const string programmeScript = "powershell.exe";

        /// <summary>
        /// Arguments du programme hôte pour exécuter un script sans restriction.
        /// </summary>
        public const string programmeCommandePowerShellSansRestriction = "-ExecutionPolicy Unrestricted -File";
    }
}
