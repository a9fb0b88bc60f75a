/*
 * Runs the migration of data outside dossiers for one domain when its recorded base version is
 * older than VersionMigrationDonnees.VersionMouliBC. The migration runs on a separate thread. The
 * calling thread polls until that thread ends, then rethrows any exception the migration raised,
 * so the call behaves like a blocking one.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Domaine;
using Lanlavik.Compta.Moulinette;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Microsoft.Win32;
using System;
using System.Runtime.ExceptionServices;
using System.Threading;

namespace Lanlavik.Compta.ComptaGenerale.Migrations
{
    public class PiloteCoMigrationDonneesHorsDossier
    {      

        public PiloteCoMigrationDonneesHorsDossier()
        {
           
        }

        public BusinessResult LancerMigrationDonneesHorsDossier(int domaineId)
        {
            BusinessResult brRetour = new BusinessResult();

            BusinessResult<Version> brVersionBase = ServiceProviderHelper<IParametreService>.Instance.DonnerVersionBase(domaineId);
            brRetour.Merge(brVersionBase);

            if (brRetour.IsSuccess)
            {
                //Si aucune version n'est enregistré dans la base lancer la moulinette
                if (brVersionBase.Value == null)
                {
                    // An empty Version stands for a base with no recorded version, so the
                    // comparison below can still run and decide on migration.
                    brVersionBase.Value = new Version();
                }

                // The migration runs only when the base version compares as lower (-1); an equal
                // or higher version returns the merged version result unchanged.
                if (VersionUtils.Compare(brVersionBase.Value, VersionMigrationDonnees.VersionMouliBC) == -1)
                {
                    ExceptionDispatchInfo erreurThread = null;
                    // Only the worker thread merges into brRetour while the caller waits, so the
                    // migration outcome ends up in the returned result.
                    Thread threadMigration = new Thread(delegate ()
                    {
                        try
                        {
                            // The worker first calls ChangeConfigWithCurrentConfigOfMainSingleton,
                            // and only then calls the migration service.
                            ServiceProvider.Instance.ChangeConfigWithCurrentConfigOfMainSingleton();
                            brRetour.Merge(ServiceProviderHelper<IMigrationDonneesService>.Instance.MigrerDonneesHorsDossier(domaineId, brVersionBase.Value));
                        }
                        catch (Exception exc)
                        {
                            // Capturing keeps the original stack trace, so the exception can be
                            // rethrown later on the calling thread.
                            erreurThread = ExceptionDispatchInfo.Capture(exc);
                        }
                    });

                    threadMigration.Start();
                    // The check runs at most once per second, so the call can return up to one
                    // second after the migration ends.
                    while (threadMigration.IsAlive)
                    {
                        Thread.Sleep(1000);
                    }

                    // An exception of the migration is thrown again on the calling thread.
                    erreurThread?.Throw();
                }
            }
            else
            {
                // This error is added on top of the errors already merged from the failed version
                // lookup.
                brRetour.AddError(BusinessErrorKindsCompta.Common.DonneeIntrouvable, "ComptaGenerale.Common.Migration.MsgErreurRecuperationVersionBase");
            }

            return brRetour;
        }
    }
}
