namespace Lanlavik.Progiciel.Backup
{
    using System;
    using System.Globalization;
    using System.Runtime.Serialization;
    using Lanlavik.Data;
    using Lanlavik.Data.Backup;
    using Lanlavik.Progiciel.Data.Backup;

    /// <summary>
    /// CommandLineBackupError liste des serreurs liées à la ligne de commande.
    /// </summary>
    [DataContract]
    [EnumDescription("Backup.CommandLine")]
    public enum CommandLineBackupError
    {
        /// <summary>
        /// Termine sur erreur.
        /// </summary>
        [EnumValueDescription("TerminatedOnError")]
        [EnumMember]
        TerminatedOnError = 1,

        /// <summary>
        /// Annulé par l'utilisateur.
        /// </summary>
        [EnumValueDescription("CanceledByUser")]
        [EnumMember]
        CanceledByUser = 2,

        /// <summary>
        /// Annulé par le process.
        /// </summary>
        [EnumValueDescription("CanceledByProcess")]
        [EnumMember]
        CanceledByProcess = 3,

        /// <summary>
        /// Type de la destination invalide.
        /// </summary>
        [EnumValueDescription("LocationTypeArgsError")]
        [EnumMember]
        LocationTypeArgsError = 102,

        /// <summary>
        /// Chemin de la destination invalide.
        /// </summary>
        [EnumValueDescription("LocationPathArgsError")]
        [EnumMember]
        LocationPathArgsError = 103,

        /// <summary>
        /// Type de la destination web invalide.
        /// </summary>
        [EnumValueDescription("WebLocationTypeArgsError")]
        [EnumMember]
        WebLocationTypeArgsError = 104,

        [EnumValueDescription("LocationsRecordedError")]
        [EnumMember]
        LocationsRecordedError = 105,

        /// <summary>
        /// La destination sélectionné pour stocker le backup est inconnue.
        /// </summary>
        [EnumValueDescription("LocationUseToStoreError")]
        [EnumMember]
        LocationUseToStoreError = 201,

        /// <summary>
        /// The given instance to use is not a valid Sql server instance.
        /// </summary>
        [EnumValueDescription("SqlInstanceToUseArgsError")]
        [EnumMember]
        SqlInstanceToUseArgsError = 401,

        /// <summary>
        /// Le nom du fichier à restaurer invalides.
        /// </summary>
        [EnumValueDescription("BackupFileToResearchArgsError")]
        [EnumMember]
        BackupFileToResearchArgsError = 402,

        /// <summary>
        /// Pas de destination où récupérer le backup.
        /// </summary>
        [EnumValueDescription("LocationWhereUseBackupError")]
        [EnumMember]
        LocationWhereUseBackupError = 403,

        /// <summary>
        /// Aucun fichier n'a pu être trouvé.
        /// </summary>
        [EnumValueDescription("BackupNotFundError")]
        [EnumMember]
        BackupNotFundError = 404,

        /// <summary>
        /// Plusieurs fichiers correspondent.
        /// </summary>
        [EnumValueDescription("ManyBackupFundError")]
        [EnumMember]
        ManyBackupFundError = 405
    }

    /// <summary>
    /// Command line backup exception.
    /// </summary>
    [Serializable]
    public class CommandLineBackupException : BackupException
    {
        /// <summary>
        /// The code, reason and resolution are not written by GetObjectData, so after
        /// deserialization the code is zero and Message falls back to OriginalMessage.
        /// </summary>
        private readonly CommandLineBackupError _codeError;
        private string _explainedError;
        private string _resolution;

        /// <summary>
        /// Initializes a new instance of the <see cref="CommandLineBackupException"/> class.
        /// </summary>
        public CommandLineBackupException()
        {
        }

        /// <summary>
        /// Constructeur pour la sérialisation.
        /// </summary>
        /// <param name="info">Information à sérialiser.</param>
        /// <param name="context">Contexte de serialisation.</param>
        protected CommandLineBackupException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Software information is cleared on deserialization rather than carried over from the
            // serialized data.
            base.SoftWareInformation = null;
        }

        /// <summary>
        /// Gets info about the exception.
        /// </summary>
        /// <param name="info">Serialization information.</param>
        /// <param name="context">Streaming context.</param>
        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.SerializationFormatter)]
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CommandLineBackupException"/> class.
        /// </summary>
        /// <param name="message">Message of the exception.</param>
        /// <param name="innerException">The inner exception.</param>
        public CommandLineBackupException(string message, System.Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CommandLineBackupException"/> class.
        /// </summary>
        /// <param name="message">Message of the exception.</param>
        public CommandLineBackupException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CommandLineBackupException"/> class.
        /// </summary>
        /// <param name="codeError">Code of the exception.</param>
        public CommandLineBackupException(CommandLineBackupError codeError)
            : base()
        {
            _codeError = codeError;
            // Empty strings make the first read of ExplainedError or Resolution load the text from
            // resources in the current UI culture.
            _explainedError = string.Empty;
            _resolution = string.Empty;
            OriginalMessage = string.Empty;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CommandLineBackupException"/> class.
        /// </summary>
        /// <param name="message">Message of the exception.</param>
        /// <param name="codeError">code of hte exception.</param>
        public CommandLineBackupException(string message, CommandLineBackupError codeError)
            : this(codeError)
        {
            OriginalMessage = message;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CommandLineBackupException"/> class.
        /// </summary>
        /// <param name="message">Message of exception.</param>
        /// <param name="codeError">Code of the exception.</param>
        /// <param name="innerException">The original exception.</param>
        public CommandLineBackupException(string message, CommandLineBackupError codeError, Exception innerException)
            : base(string.Empty, innerException)
        {
            _codeError = codeError;
            _explainedError = string.Empty;
            _resolution = string.Empty;
            OriginalMessage = message;
        }

        /// <summary>
        /// Gets le message original de l'exception.
        /// </summary>
        public string OriginalMessage
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets le message de l'exception.
        /// </summary>
        public override string Message
        {
            get
            {
                // A positive code wins over any message passed in, so OriginalMessage is shown
                // only when the code is zero or negative, as with the parameterless and
                // message-only constructors. The separator is written literally as "/n/r", with no
                // escapes.
                if (this.CodeError > 0)
                {
                    return string.Format(
                        CultureInfo.InstalledUICulture,
                        "{0}: '{1}'. /n/r{2}",
                        this.CodeError,
                        this.ExplainedError,
                        this.Resolution);
                }
                else
                {
                    return this.OriginalMessage;
                }
            }
        }

        /// <summary>
        /// Gets code de l'erreur.
        /// </summary>
        public CommandLineBackupError CodeError
        {
            get
            {
                return _codeError;
            }
        }

        /// <summary>
        /// Gets la raison de l'exception.
        /// </summary>
        public string ExplainedError
        {
            get
            {
                LoadReasonAndSolution();
                return _explainedError;
            }
        }

        /// <summary>
        /// Gets la solution à envisager pour que l'exception n'apparraissent plus.
        /// </summary>
        public string Resolution
        {
            get
            {
                LoadReasonAndSolution();
                return _resolution;
            }
        }

        /// <summary>
        /// Gets Id de la resource.
        /// </summary>
        /// <param name="error">Code de l'erreur.</param>
        /// <returns>Identifieur du fichier de ressource.</returns>
        private static string GetIdMsg(CommandLineBackupError error)
        {
            // A code of zero or less gives an empty key, matching the fallback to OriginalMessage
            // in Message.
            if (error > 0)
            {
                // The enum is formatted by its name, so TerminatedOnError gives
                // "Backup.CommandLine.TerminatedOnErrorMsg"; renaming a member breaks its resource
                // lookup.
                return string.Format(
                    CultureInfo.InvariantCulture,
                    "Backup.CommandLine.{0}Msg",
                    error);
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Gets Id de la ressource de résolution.
        /// </summary>
        /// <param name="error">Code de l'erreur.</param>
        /// <returns>Identifieur du fichier de resource.</returns>
        private static string GetIdResolveMsg(CommandLineBackupError error)
        {
            if (error > 0)
            {
                // Same naming rule as GetIdMsg with a "ResolveMsg" suffix, so CanceledByUser gives
                // "Backup.CommandLine.CanceledByUserResolveMsg".
                return string.Format(
                    CultureInfo.InvariantCulture,
                    "Backup.CommandLine.{0}ResolveMsg",
                    error);
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Methode de chargement des ressources.
        /// </summary>
        private void LoadReasonAndSolution()
        {
            // Each resource is looked up only while its field is null or empty, so a key missing
            // from the resources is asked for again on every read of ExplainedError or Resolution.
            if (string.IsNullOrEmpty(_explainedError))
            {
                _explainedError = FrameworkResources.Instance.GetStringByLanguage(
                    GetIdMsg(CodeError),
                    CultureInfo.CurrentUICulture);
            }

            if (string.IsNullOrEmpty(_resolution))
            {
                _resolution = FrameworkResources.Instance.GetStringByLanguage(
                    GetIdResolveMsg(CodeError),
                    CultureInfo.CurrentUICulture);
            }
        }
    }
}
