using Lanlavik.Data;
using Lanlavik.Executable;

namespace Lanlavik.CFGIP.Common.MigrationBase
{
    /// <summary>
    /// Base d'une moulinette de paramétrage mail.
    /// </summary>
    public abstract class MoulinetteParametrageMailBase : NotifierLeafExecutableBase<NotificationSchemaMigrationBdd>
    {
        #region Méthodes abstraites

        /// <summary>
        /// Pour chaque version de moulinette, ajouter les appels des méthodes de type MAJ_PARAMETRAGE_GENERAL correspondant à chaque version installée.
        /// </summary>
        /// <returns>Résultat de l'opération.</returns>
        protected abstract BusinessResult MoulineParametrageGeneral();

        #endregion

        #region Methodes override

        /// <summary>
        /// Execute le processus.
        /// </summary>
        public override void Execute()
        {
            BusinessResult executionMoulinetteResult = new BusinessResult();

            // Merging into an empty result keeps a single error path for the override's outcome.
            executionMoulinetteResult.Merge(MoulineParametrageGeneral());

            //---------------------------------------
            if (!executionMoulinetteResult.IsSuccess)
            {
                // Only an error is reported; the run is not cancelled here, unlike the schema
                // migration.
                this.Notifiable.OnError(executionMoulinetteResult);
            }
        }

        #endregion
    }
}
