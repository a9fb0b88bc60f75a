/*
 * Decides whether the current machine may run under an internal employee licence, and returns a
 * BusinessResult of violations through an out parameter. The main path reads a registry flag and
 * version string, then loads a strong-named assembly of that version by reflection to get a key
 * and, when needed, a fresh encrypted licence. It fetches the stored licence and the machine id
 * through IInstalledLicenceService and decrypts the stored licence. It checks the licence against
 * the machine id and the server date, then may write the licence back through the same service.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Reflection;
using Microsoft.Win32;

using Lanlavik.Data;
using Lanlavik.Diagnostics;
using Lanlavik.IO;
using Lanlavik.Progiciel.Data;
using Lanlavik.Progiciel.Data.Licence;
using Lanlavik.Progiciel.Data.Licence.InternalProtection;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Progiciel.Licence.InternalProtection
{
    public static class InternalLicenceProvider
    {
        #region Fields
        /// <summary>
        /// Full type name looked up in the loaded assembly, both to create the instance and to find
        /// the methods invoked by reflection.
        /// </summary>
        private const string InternalLicenceTypeName = "JetonInterne2013.JetonInterne";
        #endregion

        #region Methods
        /// <summary>
        /// Returns true only when the HKLM key exists, EmployeeMachine is a DWORD equal to 1 and
        /// InternalProtectionAssemblyVersion is a string; that string becomes assemblyVersion.
        /// Every other case, and the IO, access and security exceptions caught below, yields false
        /// with an empty version.
        /// </summary>
        internal static bool IsRegisteredEmployeeMachine(out string assemblyVersion)
        {
            assemblyVersion = String.Empty;
            try
            {
                RegistryKey key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Lanlavik\\Tools\\IMW");
                if (key != null)
                {
                    // Checking the value kind first keeps the (int) unboxing below from failing on
                    // a value stored under another registry type.
                    RegistryValueKind type = key.GetValueKind("EmployeeMachine");
                    if (type == RegistryValueKind.DWord)
                    {
                        int employeeMachine = (int)key.GetValue("EmployeeMachine");
                        if (employeeMachine == 1)
                        {
                            type = key.GetValueKind("InternalProtectionAssemblyVersion"); // On verifie si les numeros sont fournies pour eventuelle fonctionnalite de verification de soumission de la version
                            if (type == RegistryValueKind.String)
                            {
                                assemblyVersion = key.GetValue("InternalProtectionAssemblyVersion").ToString();
                                return true;
                            }
                        }
                    }
                }
            }
            catch (IOException) { }
            catch (UnauthorizedAccessException) { }
            catch (System.Security.SecurityException) { }

            return false;
        }

        /// <summary>
        /// Builds the full strong name from the registry version, so the version string must match
        /// an installed build exactly. Any load or creation failure is traced and gives null for
        /// both type and instance, which callers treat as a missing result with errorKind still 0.
        /// </summary>
        private static Type GetInternalLicenceTypeAndInstance(string assemblyVersion, out object instance)
        {
            try
            {
                var assembly = Assembly.Load("JetonInterne2013, Version=" + assemblyVersion + ", Culture=neutral, PublicKeyToken=42633f417e0047ed");
                instance = assembly.CreateInstance(InternalLicenceTypeName);
                System.Type type = assembly.GetType(InternalLicenceTypeName);
                return type;
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }

            instance = null;
            return null;
        }

        /// <summary>
        /// Calls GetPublicKey(language, out errorKind, out errorMsg) by reflection. Reflection
        /// writes the out values back into the args array, which is why slots 1 and 2 are read
        /// after Invoke. Any exception, including one thrown inside the invoked method, is traced
        /// and gives null.
        /// </summary>
        private static byte[] GetSigningPublicKey(string assemblyVersion, out int errorKind, out string errorMsg)
        {
            errorKind = 0;
            errorMsg = null;
            try
            {
                System.Type type = GetInternalLicenceTypeAndInstance(assemblyVersion, out object instance);
                if ((type == null) || (instance == null))
                {
                    return null;
                }
                var method = type.GetMethod("GetPublicKey");
                if (method == null)
                {
                    Trace.WriteLine(string.Format(CultureInfo.InvariantCulture, "Can't find method {0} in {1}.", "GetPublicKey", InternalLicenceTypeName), TraceLevel.Error);
                }
                else
                {
                    // Client context is not serialized in remote call so we have to keep language
                    var clientContext = Lanlavik.ServiceModel.ServiceProvider.Instance.ClientContext.Clone<ClientContextBase>();
                    // The two trailing nulls are placeholders for the out parameters.
                    var args = new object[]{
                        clientContext.Language,
                        null,
                        null};
                    var result = (byte[])method.Invoke(instance, args);
                    errorKind = (int)args[1];
                    errorMsg = (string)args[2];
                    // An empty key reported with no error is turned into errorKind -1.
                    // IsEmployeeMachine then uses the message carrying errorKind and errorMsg
                    // instead of the generic error, which is kept for the null returns above where
                    // errorKind stays 0.
                    if ((errorKind == 0) && result.IsNullOrEmpty())
                    {
                        errorKind = -1;
                    }
                    return result;
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }

            return null;
        }

        /// <summary>
        /// Same reflection pattern as GetSigningPublicKey, with six arguments whose last two slots
        /// receive the out values. The first argument comes from the first entry of the given
        /// collection, so that collection needs at least one entry; otherwise the index throws and
        /// the exception is traced, returning null.
        /// </summary>
        private static Stream GetInternalLicence(string assemblyVersion, Collection<KeyEntry> cryptingKeys, Guid machineId, bool isUnattended, out int errorKind, out string errorMsg)
        {
            errorKind = 0;
            errorMsg = null;
            try
            {
                System.Type type = GetInternalLicenceTypeAndInstance(assemblyVersion, out object instance);
                if ((type == null) || (instance == null))
                {
                    return null;
                }
                var method = type.GetMethod("GetInternalLicence");
                if (method == null)
                {
                    Trace.WriteLine(string.Format(CultureInfo.InvariantCulture, "Can't find method {0} in {1}.", "GetInternalLicence", InternalLicenceTypeName), TraceLevel.Error);
                }
                else
                {
                    // Client context is not serialized in remote call so we have to keep language
                    var clientContext = Lanlavik.ServiceModel.ServiceProvider.Instance.ClientContext.Clone<ClientContextBase>();
                    var args = new object[]{
                        cryptingKeys[0].GetKey(),
                        machineId,
                        clientContext.Language,
                        isUnattended,
                        null,
                        null};
                    var result = (Stream)method.Invoke(instance, args);
                    errorKind = (int)args[args.Length - 2];
                    errorMsg = (string)args[args.Length - 1];
                    // As with the key, a null or zero-length stream with no reported error becomes
                    // errorKind -1.
                    if ((errorKind == 0) && ((result == null) || !(result.Length > 0)))
                    {
                        errorKind = -1;
                    }
                    return result;
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }

            return null;
        }

        private static byte[] GetInternalLicenceCryptingKey()
        {
            byte[] result = new byte[16];
            result[0x01] = 0x00;
            result[0x03] = 0x00;
            result[0x0C] = 0x00;
            result[0x0E] = 0x00;
            result[0x02] = 0x00;
            result[0x06] = 0x00;
            result[0x08] = 0x00;
            result[0x0B] = 0x00;
            result[0x0F] = 0x00;
            result[0x05] = 0x00;
            result[0x09] = 0x00;
            result[0x00] = 0x00;
            result[0x04] = 0x00;
            result[0x07] = 0x00;
            result[0x0D] = 0x00;
            result[0x0A] = 0x00;
            return result;
        }

        /// <summary>
        /// Wraps a single violation in a new result under the Framework resource type, passing
        /// messageArgs along with the message id.
        /// </summary>
        private static BusinessResult CreateBusinessResult(BusinessViolationLevel level, int errorKind, string messageId, params object[] messageArgs)
        {
            BusinessResult br = new BusinessResult();
            br.Violations.Add(errorKind, level, Lanlavik.Data.Internal.ResourceTypes.Framework, messageId, messageArgs);
            return br;
        }

        /// <summary>
        /// Null-tolerant merge: a null br1 is replaced by br2 as is; otherwise br2 is merged into
        /// br1, which is returned.
        /// </summary>
        private static BusinessResult MergeBusinessResult(BusinessResult br1, BusinessResult br2)
        {
            if (br1 != null)
            {
                br1.Merge(br2);
            }
            else
            {
                br1 = br2;
            }

            return br1;
        }

        /// <summary>
        /// Public entry that never forces a new licence; it returns the verdict in Value and merges
        /// in the protection violations.
        /// </summary>
        [Obsolete("Utiliser InternalLicenceHelper.GetMachineIsEmployee")]
        public static BusinessResult<bool> IsEmployeeMachine(bool isInteractiveSession = true)
        {
            var br = new BusinessResult<bool>();
            Guid machineId;
            BusinessResult protectionBr;
            br.Value = IsEmployeeMachine(false, isInteractiveSession, out machineId, out protectionBr);
            br.Merge(protectionBr);
            return br;
        }

        /// <summary>
        /// Turns the interactive flag into the unattended flag by negation and never forces a fresh
        /// licence.
        /// </summary>
        internal static bool IsEmployeeMachine(bool isInteractiveSession, out Guid machineId, out BusinessResult br)
        {
            return IsEmployeeMachine(false, !isInteractiveSession, out machineId, out br);
        }

        /// <summary>
        /// A true return means the licence was accepted, but br can still hold violations, for
        /// example BlockingDateIsNear. Steps run in this order: registry check, key from the
        /// assembly, machine id, stored licence, optional fresh licence, locking-date check,
        /// optional save. Each failing step returns false with its violation.
        /// </summary>
        internal static bool IsEmployeeMachine(bool doForceGetInternalLicence, bool isUnattended, out Guid machineId, out BusinessResult br)
        {
            machineId = Guid.Empty;
            // Stops before any assembly loading when the registry does not mark an employee
            // machine.
            if (!IsRegisteredEmployeeMachine(out string assemblyVersion))
            {
                br = CreateBusinessResult(BusinessViolationLevel.Error, FrameworkBusinessErrorKinds.ProtectionRef.InternalLicenceRef.NotRegisteredEmployeeComputer, "Licence.InternalProtection.InternalLicence.NotRegisteredEmployeeMachineError");
                return false;
            }
            var signingPublicKey = GetSigningPublicKey(assemblyVersion, out int errorKind, out string errorMsg);
            if (signingPublicKey.IsNullOrEmpty())
            {
                if (errorKind != 0)
                {
                    br = CreateBusinessResult(BusinessViolationLevel.Error, FrameworkBusinessErrorKinds.ProtectionRef.InternalLicenceRef.GetSigningPublicKeyError, "Licence.InternalProtection.InternalLicence.GetSigningPublicKeyWarning", errorKind, errorMsg);
                }
                else
                {
                    br = CreateBusinessResult(BusinessViolationLevel.Error, FrameworkBusinessErrorKinds.ProtectionRef.InternalLicenceRef.GetSigningPublicKeyError, "Licence.InternalProtection.InternalLicence.GetSigningPublicKeyError");
                }
                return false;
            }
            // The key returned by the assembly goes into cryptingKeys and the
            // GetInternalLicenceCryptingKey delegate into signingKeys. Both are passed in that
            // order to LoadFromStream; signingKeys alone goes to GetInternalLicence and
            // SaveInternalLicence.
            var cryptingKeys = new Collection<KeyEntry>();
            cryptingKeys.Add(new KeyEntry{
                GetKey = () => signingPublicKey});
            var signingKeys = new Collection<KeyEntry>();
            signingKeys.Add(new KeyEntry{
                GetKey = GetInternalLicenceCryptingKey});
            if (signingKeys[0].GetKey == null)
            {
                br = CreateBusinessResult(BusinessViolationLevel.Error, FrameworkBusinessErrorKinds.ProtectionRef.InternalLicenceRef.GetCryptingKeyError, "Licence.InternalProtection.InternalLicence.GetCryptingKeyError");
                return false;
            }
            // br is taken from the service here, so every later violation is merged into it rather
            // than replacing it.
            machineId = GetMachineId(out br);
            if ((br != null) && !br.IsSuccess)
            {
                return false;
            }
            // A machine id equal to MachineIdHelper.DistantMachineId counts as remote. For a
            // remote machine, a failed stored-licence fetch does not stop the check, and the save
            // result is not merged into br.
            var isLocal = (machineId != MachineIdHelper.DistantMachineId);
            GetInternalLicenceResponse response = null;
            response = ServiceProviderHelper<IInstalledLicenceService>.Instance.GetInternalLicence();
            // On a local machine a failed fetch ends the check; a remote one carries on with
            // whatever the response holds.
            if (!response.Br.IsSuccess)
            {
                if (isLocal)
                {
                    br = MergeBusinessResult(br, response.Br);
                    response.Dispose();
                    return false;
                }
            }
            bool doGetLicence = true;
            InternalLicenceBase licence = null;
            Stream encryptedLicenceStream = null;
            // Offset where the encrypted licence begins, kept so SaveInternalLicence can rewind to
            // it. It stays 0 for a stored licence, which is copied into a fresh MemoryStream.
            long encryptedLicenceStreamStartPosition = 0;
            // By putting this instruction in a try-finaly block we insure that returned stream will be disposed.
            try
            {
                if (response != null && response.Stream != null)
                {
                    // Copying into a MemoryStream gives a stream that can be rewound and measured,
                    // and lets the service stream be released at once.
                    encryptedLicenceStream = new MemoryStream();
                    StreamHelper.CopyStream(response.Stream, encryptedLicenceStream);
                    response.Stream.Dispose();
                    response.Stream = null;
                    if (encryptedLicenceStream.Length > 0)
                    {
                        licence = new InternalLicenceBase();
                        encryptedLicenceStream.Position = 0;
                        licence.LoadFromStream(encryptedLicenceStream, cryptingKeys, signingKeys);
                        // A stored licence issued for another machine id forces a fresh one.
                        if (licence.MachineId != machineId)
                        {
                            doForceGetInternalLicence = true;
                        }
                        // A fresh licence is requested when forced, or when the stored one expires
                        // within 30 days of the server date.
                        doGetLicence = ShouldUpdateInternalLicence(doForceGetInternalLicence, response, licence);
                        if ((doGetLicence == true))
                        { // if we get new license, we don't need previous license.
                            // The stored copy is no longer needed once a fresh licence will be
                            // fetched.
                            encryptedLicenceStream.Dispose();
                            encryptedLicenceStream = null;
                        }
                        else
                        {
                            if (licence.MachineId != machineId)
                            {
                                br = MergeBusinessResult(br, CreateBusinessResult(BusinessViolationLevel.Error, FrameworkBusinessErrorKinds.ProtectionRef.InternalLicenceRef.MismatchComputerId, "Licence.InternalProtection.InternalLicence.NoInternalLicenceWarning"));
                                return false;
                            }
                        }
                    }
                    else
                    {
                        // An empty stored stream is dropped, and doGetLicence stays true so a
                        // fresh licence is requested.
                        encryptedLicenceStream.Dispose();
                        encryptedLicenceStream = null;
                    }
                }

                if (doGetLicence == true)
                {
                    // signingKeys supplies the key passed as the first argument. The machine id
                    // and the unattended flag go to the assembly unchanged.
                    encryptedLicenceStream = GetInternalLicence(assemblyVersion, signingKeys, machineId, isUnattended, out errorKind, out errorMsg);
                    if ((encryptedLicenceStream == null) || !(encryptedLicenceStream.Length > 0))
                    { // case with License file empty.
                        if (errorKind != 0)
                        {
                            br = MergeBusinessResult(br, CreateBusinessResult(BusinessViolationLevel.Error, FrameworkBusinessErrorKinds.ProtectionRef.InternalLicenceRef.GetInternalLicenceError, "Licence.InternalProtection.InternalLicence.GetInternalLicenceWarning", errorKind, errorMsg));
                        }
                        else
                        {
                            br = MergeBusinessResult(br, CreateBusinessResult(BusinessViolationLevel.Error, FrameworkBusinessErrorKinds.ProtectionRef.InternalLicenceRef.GetInternalLicenceError, "Licence.InternalProtection.InternalLicence.GetInternalLicenceError"));
                        }
                        return false;
                    }
                    // Records where the licence starts before LoadFromStream advances the stream,
                    // so a later save reads the same bytes.
                    encryptedLicenceStreamStartPosition = encryptedLicenceStream.Position;
                    licence = new InternalLicenceBase();
                    licence.LoadFromStream(encryptedLicenceStream, cryptingKeys, signingKeys);
                } // if (doGetLicence == true).

                // Must run before the locking-date check, because ShouldSaveLicence may set or
                // clear licence.LockingDate, which that check reads.
                var doSaveLicence = ShouldSaveLicence(isLocal, response, doGetLicence, licence);
                // Past the locking date (compared by date only, with server time), the check
                // fails. On or before it, a BlockingDateIsNear violation is recorded but the
                // method continues and may still return true.
                if (licence.LockingDate != null && licence.LockingDate.HasValue)
                {
                    if (response.SqlServerDateTimeNow.Date > licence.LockingDate.Value.Date)
                    {
                        br = MergeBusinessResult(br, CreateBusinessResult(BusinessViolationLevel.Error, FrameworkBusinessErrorKinds.ProtectionRef.InternalLicenceRef.BlockingDateExceeded, "Licence.InternalProtection.InternalLicence.BlockingDateExceededWarning"));
                        return false;
                    }
                    else
                    {
                        br = MergeBusinessResult(br, CreateBusinessResult(BusinessViolationLevel.Error, FrameworkBusinessErrorKinds.ProtectionRef.InternalLicenceRef.BlockingDateIsNear, "Licence.InternalProtection.InternalLicence.BlockingDateIsNearWarning"));
                    }
                }

                // When saving, the save outcome becomes the return value, so a failed save rejects
                // the licence on remote machines too.
                if (doSaveLicence == true)
                {
                    return SaveInternalLicence(ref br, signingKeys, isLocal, licence, encryptedLicenceStream, encryptedLicenceStreamStartPosition);
                }
            } // try.
            finally
            {
                // Runs on every exit of the try, including the early returns, so whichever stream
                // is still held gets disposed.
                if (encryptedLicenceStream != null)
                {
                    encryptedLicenceStream.Dispose();
                }
            } // finally.
            // Reached when nothing is saved; br may still carry a BlockingDateIsNear violation.
            return true;
        }

        /// <summary>
        /// Rewinds the source stream to the licence start, lets the licence write its mutable data
        /// into a buffer sized to the source length, and sends that buffer through
        /// SetInternalLicence. The service result is merged into br only for a local machine, but
        /// always decides the return value.
        /// </summary>
        private static bool SaveInternalLicence(ref BusinessResult br, Collection<KeyEntry> cryptingKeys, bool isLocalMachine, InternalLicenceBase licence, Stream licenceStream, long licenceStreamStartPosition)
        {
            using (var outputStream = new MemoryStream((int)licenceStream.Length))
            {
                licenceStream.Position = licenceStreamStartPosition;
                licence.SaveMutableDataToStream(licenceStream, outputStream, cryptingKeys);
                outputStream.Position = 0;
                var pms = new StreamParameters();
                pms.InStream = outputStream;
                var response = ServiceProviderHelper<IInstalledLicenceService>.Instance.SetInternalLicence(pms);
                if (isLocalMachine)
                {
                    br = MergeBusinessResult(br, response.Br);
                }
                return response.Br.IsSuccess;
            }
        }

        /// <summary>
        /// Starts from doGetLicence. When ExpirationDate falls before server today plus
        /// WarningDelayInDay and no LockingDate exists, the locking date is set to server now plus
        /// that delay and a save is forced. An existing locking date is kept. Otherwise LockingDate
        /// is cleared without forcing a save. Example: delay 15, expiry 10 days away gives 10 &lt;
        /// 15, so the locking date is 15 days ahead and the result is true.
        /// </summary>
        private static bool ShouldSaveLicence(bool isLocalMachine, GetInternalLicenceResponse dataBaseLicence, bool doGetLicence, InternalLicenceBase licence)
        {
            var result = isLocalMachine ? doGetLicence : doGetLicence;
            if (dataBaseLicence != null && licence.ExpirationDate.Date < dataBaseLicence.SqlServerDateTimeNow.Date.AddDays(licence.WarningDelayInDay))
            {
                if (licence.LockingDate == null || !licence.LockingDate.HasValue)
                {
                    licence.LockingDate = dataBaseLicence.SqlServerDateTimeNow.AddDays(licence.WarningDelayInDay);
                    result = true;
                }
            }
            else
            {
                licence.LockingDate = null;
            }

            return result;
        }

        /// <summary>
        /// Returns Guid.Empty with a MismatchComputerId violation when the call fails with an inner
        /// EndpointNotFoundException; every other exception is rethrown to the caller.
        /// </summary>
        private static Guid GetMachineId(out BusinessResult br)
        {
            var machineId = Guid.Empty;
            try
            {
                machineId = ServiceProviderHelper<IInstalledLicenceService>.Instance.GetMachineId(out br);
            }
            catch (Exception ex)
            {
                if (ex.InnerException is System.ServiceModel.EndpointNotFoundException)
                {
                    br = CreateBusinessResult(BusinessViolationLevel.Error, FrameworkBusinessErrorKinds.ProtectionRef.InternalLicenceRef.MismatchComputerId, "Licence.InternalProtection.InternalLicence.NoInternalLicenceWarning");
                }
                else
                {
                    throw;
                }
            }
            return machineId;
        }

        private static bool ShouldUpdateInternalLicence(bool doForceGetInternalLicence, GetInternalLicenceResponse dataBaseLicence, InternalLicenceBase licence)
        {
            // Example: with expiry 20 days after the server date, today plus 30 lies past it, so
            // the result is true; with expiry 45 days away it is false unless forced.
            return (doForceGetInternalLicence || (dataBaseLicence.SqlServerDateTimeNow.Date.AddDays(30) > licence.ExpirationDate));
        }

        #endregion 
    }
}
