/*
 * Assigns the integer codes of the framework's business errors and maps a code back to the name of
 * the field that declares it. The private base fields split the codes above 100 into 100-wide
 * blocks, plus a 400-wide backup block. Each public nested class then numbers its codes from 1
 * inside its block through GetNewId. GetNameOfId finds a code by reflection over public static int
 * fields. All values are computed in static initializers, so within one class a field derived from
 * another must be declared after it.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace Lanlavik.Data
{
    /// <summary>
    /// Codes des erreurs métier du framework, et calcul des plages de codes des applications : chaque
    /// application dérive de cette classe et découpe sa plage par <see cref="GetNewBaseId"/> et <see cref="GetNewId"/>.
    /// </summary>
    public class BusinessErrorKinds
    {
        /// <summary>
        /// Largeur des plages du framework.
        /// </summary>
        private const int FrameworkRangeSize = 100;

        /// <summary>
        /// Only derived classes can create instances; every member shown here is static, so an
        /// instance carries no state.
        /// </summary>
        protected BusinessErrorKinds()
        {
        }

        #region Calcul des codes

        /// <summary>
        /// Base d'une plage de <paramref name="size"/> codes qui commence au rang <paramref name="start"/>
        /// après <paramref name="baseId"/> : les codes de la plage vont de baseId + start à
        /// baseId + start + size - 1.
        /// </summary>
        public static int GetNewBaseId(int baseId, int start, int size)
        {
            // start is 1-based: with start 0 the first code of the range would land on baseId
            // itself.
            if (start < 1)
                throw new ArgumentOutOfRangeException("start");
            if (size < 1)
                throw new ArgumentOutOfRangeException("size");

            // The returned base is one below the first code, so GetNewId(base, 1) yields baseId +
            // start. For example, baseId 0 and start 101 give base 100 and first code 101. size is
            // only validated, so callers must keep their indexes within it. checked turns an int
            // overflow into an OverflowException, which inside a static field initializer surfaces
            // as a TypeInitializationException.
            return checked(baseId + start - 1);
        }

        /// <summary>
        /// Code de rang <paramref name="index"/> (à partir de 1) dans la plage de base <paramref name="baseId"/>.
        /// </summary>
        public static int GetNewId(int baseId, int index)
        {
            // index is not bounded here: with base 1300, index 2 gives 1302. checked throws on
            // overflow instead of wrapping to a negative code.
            return checked(baseId + index);
        }

        /// <summary>
        /// Nom du code d'erreur (« Classe.Code ») parmi les codes déclarés dans les classes de codes
        /// d'erreur, ou le code lui-même s'il n'est pas déclaré.
        /// </summary>
        public static string GetNameOfId(int errorKind)
        {
            // Only types from this class's own assembly are scanned, this class included, so
            // subclasses declared in other assemblies are never searched. The first type that
            // yields a name wins, in the order GetTypes returns the types.
            foreach (Type type in typeof(BusinessErrorKinds).Assembly.GetTypes().Where(t => typeof(BusinessErrorKinds).IsAssignableFrom(t)))
            {
                string name = FindName(type, errorKind);
                if (name != null)
                {
                    return name;
                }
            }
            // An undeclared code falls back to its digits in the invariant culture, so 9999 gives
            // "9999" whatever the current culture's number format.
            return errorKind.ToString(CultureInfo.InvariantCulture);
        }

        private static string FindName(Type type, int errorKind)
        {
            // Only public static fields are read, so the private block bases such as _backupBase
            // never match. Both const and static readonly int fields qualify.
            foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                // A type's own fields are tried before its nested classes.
                if (field.FieldType == typeof(int) && (int)field.GetValue(null) == errorKind)
                {
                    return type.Name + "." + field.Name;
                }
            }
            // Nested classes are searched recursively, and each level puts its own name in front
            // of the result.
            foreach (Type nested in type.GetNestedTypes(BindingFlags.Public))
            {
                string name = FindName(nested, errorKind);
                if (name != null)
                {
                    // For 1302 the inner call returns
                    // "BackupServices.BackupToRestoreInvalidateError", and this level makes it
                    // "BusinessErrorKinds.BackupServices.BackupToRestoreInvalidateError".
                    return type.Name + "." + name;
                }
            }
            return null;
        }

        #endregion

        #region Codes généraux

        /// <summary>
        /// Absence de code.
        /// </summary>
        public static readonly int Empty = 0;

        /// <summary>
        /// Erreur générale du framework.
        /// </summary>
        public static readonly int Common = GetNewId(0, 1);

        /// <summary>
        /// Erreur générale d'une application.
        /// </summary>
        public static readonly int ApplicationBase = GetNewId(0, 2);

        #endregion

        #region Plages du framework

        /// <summary>
        /// A start of k*100+1 gives base k*100, so block k holds codes k*100+1 to k*100+100. IORef
        /// starts at 101, FieldRef at 201, Rule at 301, and so on up to DeploymentRef at 1101.
        /// These bases do not depend on one another, so their order among themselves is free.
        /// </summary>
        private static readonly int _ioBase = GetNewBaseId(0, 1 * FrameworkRangeSize + 1, FrameworkRangeSize);
        private static readonly int _fieldBase = GetNewBaseId(0, 2 * FrameworkRangeSize + 1, FrameworkRangeSize);
        private static readonly int _ruleBase = GetNewBaseId(0, 3 * FrameworkRangeSize + 1, FrameworkRangeSize);
        private static readonly int _messageBase = GetNewBaseId(0, 4 * FrameworkRangeSize + 1, FrameworkRangeSize);
        private static readonly int _documentManagementBase = GetNewBaseId(0, 5 * FrameworkRangeSize + 1, FrameworkRangeSize);
        private static readonly int _dashBoardBase = GetNewBaseId(0, 6 * FrameworkRangeSize + 1, FrameworkRangeSize);
        private static readonly int _azureAuthenticationBase = GetNewBaseId(0, 7 * FrameworkRangeSize + 1, FrameworkRangeSize);
        private static readonly int _lookupBase = GetNewBaseId(0, 8 * FrameworkRangeSize + 1, FrameworkRangeSize);
        private static readonly int _databaseBase = GetNewBaseId(0, 9 * FrameworkRangeSize + 1, FrameworkRangeSize);
        private static readonly int _webApiHostBase = GetNewBaseId(0, 10 * FrameworkRangeSize + 1, FrameworkRangeSize);
        private static readonly int _deploymentBase = GetNewBaseId(0, 11 * FrameworkRangeSize + 1, FrameworkRangeSize);
        /// <summary>
        /// The backup block is four ranges wide: base 1200, codes 1201 to 1600. A block added after
        /// it needs a start of 1601 or more to avoid overlapping it.
        /// </summary>
        private static readonly int _backupBase = GetNewBaseId(0, 12 * FrameworkRangeSize + 1, 4 * FrameworkRangeSize);

        #endregion

        /// <summary>
        /// Erreurs d'entrée-sortie sur les fichiers.
        /// </summary>
        public static class IORef
        {
            /// <summary>
            /// IORef codes run from 101 to 111. A new code takes the next index, 12 (code 112), and
            /// the block allows indexes up to 100.
            /// </summary>
            public static readonly int ThrownError = GetNewId(_ioBase, 1);
            public static readonly int CreateIOError = GetNewId(_ioBase, 2);
            public static readonly int DeleteIOError = GetNewId(_ioBase, 3);
            public static readonly int NotExistsError = GetNewId(_ioBase, 4);
            public static readonly int RenameCanceled = GetNewId(_ioBase, 5);
            public static readonly int SafeFileNameEmpty = GetNewId(_ioBase, 6);
            public static readonly int UnauthorizedAccessError = GetNewId(_ioBase, 7);
            public static readonly int ArgumentError = GetNewId(_ioBase, 8);
            public static readonly int ArgumentNullError = GetNewId(_ioBase, 9);
            public static readonly int DeleteDirectoryNotFoundError = GetNewId(_ioBase, 10);
            public static readonly int NotEqualError = GetNewId(_ioBase, 11);
        }

        /// <summary>
        /// Erreurs de saisie d'un champ.
        /// </summary>
        public static class FieldRef
        {
            /// <summary>
            /// Index 1 in the block of base 200, so Required is 201.
            /// </summary>
            public static readonly int Required = GetNewId(_fieldBase, 1);
        }

        /// <summary>
        /// Erreurs de règles de format.
        /// </summary>
        public static class Rule
        {
            public static readonly int EmailFormat = GetNewId(_ruleBase, 1);
            public static readonly int UrlFormat = GetNewId(_ruleBase, 2);
            public static readonly int LocationIdentCompanyFormat = GetNewId(_ruleBase, 3);
        }

        /// <summary>
        /// Erreurs de la messagerie.
        /// </summary>
        public static class Message
        {
            /// <summary>
            /// Messaging codes run from 401 to 411.
            /// </summary>
            public static readonly int OutlookSendError = GetNewId(_messageBase, 1);
            public static readonly int MapiSendError = GetNewId(_messageBase, 2);
            public static readonly int SmtpSendError = GetNewId(_messageBase, 3);
            public static readonly int SizeFileTooLarge = GetNewId(_messageBase, 4);
            public static readonly int TotalSizeFilesTooLarge = GetNewId(_messageBase, 5);
            public static readonly int ParametersIdRequired = GetNewId(_messageBase, 6);
            public static readonly int ParametersIdInListRequired = GetNewId(_messageBase, 7);
            public static readonly int ReceiverRequired = GetNewId(_messageBase, 8);
            public static readonly int SignatureNameRequired = GetNewId(_messageBase, 9);
            public static readonly int SignatureContentRequired = GetNewId(_messageBase, 10);
            public static readonly int DeleteModelNotPossible = GetNewId(_messageBase, 11);
        }

        /// <summary>
        /// Erreurs de la gestion documentaire.
        /// </summary>
        public static class DocumentManagementRef
        {
            /// <summary>
            /// Document management codes run from 501 to 508.
            /// </summary>
            public static readonly int OnGoingChanges = GetNewId(_documentManagementBase, 1);
            public static readonly int ScannerPropertyUnavailable = GetNewId(_documentManagementBase, 2);
            public static readonly int ScannerNoDocumentGenerated = GetNewId(_documentManagementBase, 3);
            public static readonly int ScannerNoPaperInFeeder = GetNewId(_documentManagementBase, 4);
            public static readonly int ScannerNotImplemented = GetNewId(_documentManagementBase, 5);
            public static readonly int ScannerAlreadyInUse = GetNewId(_documentManagementBase, 6);
            public static readonly int ScannerAutoSplitPagesUnavailable = GetNewId(_documentManagementBase, 7);
            public static readonly int GDPicturePdfNotImplemented = GetNewId(_documentManagementBase, 8);
        }

        /// <summary>
        /// Erreurs du tableau de bord.
        /// </summary>
        public static class DashBoard
        {
            public static readonly int AttachedFileAdressEmptyError = GetNewId(_dashBoardBase, 1);
            public static readonly int AttachedFileAdressIncorrectError = GetNewId(_dashBoardBase, 2);
            public static readonly int AttachedFileDownloadCanceledError = GetNewId(_dashBoardBase, 3);
            public static readonly int AttachedFileDownloadFailedError = GetNewId(_dashBoardBase, 4);
            public static readonly int UnknowActionTypeError = GetNewId(_dashBoardBase, 5);
        }

        /// <summary>
        /// Erreurs de l'authentification Azure.
        /// </summary>
        public static class AzureAuthentificationHelperErrors
        {
            public static readonly int AuthenticationConnectionError = GetNewId(_azureAuthenticationBase, 1);
            public static readonly int AzureAuthentificationNotInitialized = GetNewId(_azureAuthenticationBase, 2);
            public static readonly int CancelAuthenticationError = GetNewId(_azureAuthenticationBase, 3);
        }

        /// <summary>
        /// Erreurs des listes de choix.
        /// </summary>
        public static class Lookup
        {
            public static readonly int LookupBase = GetNewId(_lookupBase, 1);
        }

        /// <summary>
        /// Erreurs d'accès à la base de données.
        /// </summary>
        public static class DatabaseRef
        {
            /// <summary>
            /// Database codes are 901 and 902.
            /// </summary>
            public static readonly int SqlExecutionError = GetNewId(_databaseBase, 1);
            public static readonly int AccessorProcessCreateError = GetNewId(_databaseBase, 2);
        }

        /// <summary>
        /// Erreurs de l'hôte d'API web.
        /// </summary>
        public static class WebApiHostRef
        {
            public static readonly int FileNotFound = GetNewId(_webApiHostBase, 1);
        }

        /// <summary>
        /// Erreurs du déploiement.
        /// </summary>
        public static class DeploymentRef
        {
            /// <summary>
            /// DeploymentRefBase is itself a code (1101, index 1), not a base passed to
            /// GetNewBaseId. The next code is 1102.
            /// </summary>
            public static readonly int DeploymentRefBase = GetNewId(_deploymentBase, 1);
            public static readonly int CompatibilityBreakingServicesRevision = GetNewId(_deploymentBase, 2);
        }

        /// <summary>
        /// Erreurs des sauvegardes et restaurations.
        /// </summary>
        public static class BackupServices
        {
            /// <summary>
            /// These sub-bases are derived from _backupBase (1200): 1200, 1300 and 1400. They are
            /// public ints, so GetNameOfId(1300) returns the name of BackupRestoreErrorsBase. They
            /// must stay above the codes built on them, since static initializers run in textual
            /// order and an earlier code would read a base of 0. The fourth hundred, 1501 to 1600,
            /// has no sub-base here.
            /// </summary>
            public static readonly int BackupGeneralErrorsBase = GetNewBaseId(_backupBase, 1, FrameworkRangeSize);
            public static readonly int BackupRestoreErrorsBase = GetNewBaseId(_backupBase, FrameworkRangeSize + 1, FrameworkRangeSize);
            public static readonly int SettingsErrorsBase = GetNewBaseId(_backupBase, 2 * FrameworkRangeSize + 1, FrameworkRangeSize);

            /// <summary>
            /// General backup codes run from 1201 to 1204.
            /// </summary>
            public static readonly int BackupFilterWarning = GetNewId(BackupGeneralErrorsBase, 1);
            public static readonly int DataBaseControlError = GetNewId(BackupGeneralErrorsBase, 2);
            public static readonly int WorkingFreeSpaceError = GetNewId(BackupGeneralErrorsBase, 3);
            public static readonly int GenerateArgsIncorrect = GetNewId(BackupGeneralErrorsBase, 4);
            /// <summary>
            /// Restore codes continue from 1300: 1301 to 1303. SettingsErrorsBase (1400) has no
            /// numbered code here, and WorkSpaceManager reports invalid paths with that base value
            /// itself.
            /// </summary>
            public static readonly int RestoreArgsIncorrect = GetNewId(BackupRestoreErrorsBase, 1);
            public static readonly int BackupToRestoreInvalidateError = GetNewId(BackupRestoreErrorsBase, 2);
            public static readonly int NoDataSourceToRestoreError = GetNewId(BackupRestoreErrorsBase, 3);
        }
    }
}
