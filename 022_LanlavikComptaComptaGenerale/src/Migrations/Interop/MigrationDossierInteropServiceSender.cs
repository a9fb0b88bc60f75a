/*
 * Sends a dossier data migration request for an expected major version to a native receiver
 * through the base class, passing the version as text and returning the business result that the
 * native call fills in.
 */
using System;

using Lanlavik.Compta.Common.Interop;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.Interop
{
    public class MigrationDossierInteropServiceSender : CONativeObjectBase
    {
        private const string CstCommandMigrationDonneesDossierPourVersion = "MigrationDonneesDossierPourVersion";


        public MigrationDossierInteropServiceSender() : base("TMigrationDossierInteropServiceReceiver")
        {
        }

        /// <summary>
        /// Only the major and minor parts are sent: ToString(2) turns a Version of 3.1.4 into
        /// "3.1". A null version throws before anything is sent.
        /// </summary>
        public BusinessResult MigrationDonneesDossierPourVersion(Version versionMajeureAttendue)
        {
            string paramsString = versionMajeureAttendue.ToString(2);

            // The command name and parameter string go out together, and the result comes back
            // through the out argument rather than as a return value.
            ExecuteToNativeWorld(CstCommandMigrationDonneesDossierPourVersion, paramsString, out BusinessResult result);

            return result;
        }
    }
}
