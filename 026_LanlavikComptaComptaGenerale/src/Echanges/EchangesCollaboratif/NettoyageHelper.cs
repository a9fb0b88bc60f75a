/*
 * Deletes a processing run's temporary directory and everything in it, found from the run's Guid.
 * Failures are only logged.
 */
using System;
using System.IO;

using Lanlavik.Diagnostics;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif
{
    public static class NettoyageHelper
    {
        /// <summary>
        /// Purge le répertoire temporaire pour vider le traitement
        /// </summary>
        /// <param name="traitementId">Id du traitement à vider</param>
        public static void ViderRepertoire(Guid traitementId)
        {
            string cheminRepertoire = EchangesRules.ObtenirCheminRepertoireTempTraitement(traitementId);

            try
            {
                if (Directory.Exists(cheminRepertoire))
                {
                    Directory.Delete(cheminRepertoire, true);
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as a file still in use, is traced with the directory path as
                // a silent warning and then swallowed, so the directory may still exist
                // afterwards.
                Trace.Write(ex, cheminRepertoire, TraceLevel.Warning, ExceptionUserImpact.Silent);
            }
        }
    }
}
