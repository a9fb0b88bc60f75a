using Lanlavik.Data;
using Lanlavik.Data.Transfer;
using System;
using Lanlavik.Executable.Enumeration;

namespace Lanlavik.CFGIP.Common.MigrationBase
{
    /// <summary>
    /// NotifiableBase specifique a la migration BDD
    /// </summary>
    public class NotifiableMigrationBdd : ReportToFileService<NotificationSchemaMigrationBdd>
    {
        /// <summary>
        /// Gérer l'évènement levé quand une erreur s'est produite au sein d'une opération
        /// </summary>
        public override void OnError(BusinessResult businessResult)
        {
            // The base handler runs first, then the error that points to the report file is added
            // to the same BusinessResult.
            base.OnError(businessResult);
            BusinessResult.AddError(BusinessErrorKindsCFGIP.SqlOther, "CFGIP.Common.Moulinette.ComplementConsultationRapport", FullFileName);
        }

        /// <summary>
        /// Gérer l'évènement levé quand une exception s'est produite au sein d'une opération.
        /// </summary>
        /// <param name="exception">Exception produite</param>
        /// <param name="value">Information de processus</param>
        public override void OnError(Exception exception, NotificationSchemaMigrationBdd value)
        {
            base.OnError(exception, value);
            // The conversion message and the hint to read the report are joined by a blank line
            // into one error.
            BusinessResult.AddError(BusinessErrorKindsCFGIP.SqlOther, ApplicationResources.Instance.GetString("CFGIP.Common.Moulinette.ErreurConversion", exception.Message) + "\r\n\r\n" + ApplicationResources.Instance.GetString("CFGIP.Common.Moulinette.ComplementConsultationRapport", FullFileName));
        }
    }
}
