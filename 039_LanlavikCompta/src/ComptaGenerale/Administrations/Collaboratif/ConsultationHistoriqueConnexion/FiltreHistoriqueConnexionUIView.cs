/*
 * Rejects a proposed DateDebut when the date helper, comparing it with the view's current DateFin
 * at date-and-time precision, returns 1; the check runs on each change of DateDebut.
 */
using System;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System.ComponentModel.DataAnnotations;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ConsultationHistoriqueConnexion
{
    /// <summary>
    /// Manages FiltreHistoriqueConnexionUIView attributes.
    /// Use this file to specify your own properties, methods and events.
    /// </summary>
    public partial class FiltreHistoriqueConnexionUIView
    {
        static FiltreHistoriqueConnexionUIView()
        {
            // Subscribed once per type in the static constructor, so this static handler serves
            // every view instance and reaches the right one through e.EntityView.
            DateDebutProperty.Changing += DateDebutProperty_Changing;
        }

        private static void DateDebutProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<FiltreHistoriqueConnexionUI, FiltreHistoriqueConnexionUIView, DateTime?> e)
        {
            var result = new BusinessResult();

            // Only a comparison result of 1 records the error; any other result leaves the
            // business result empty.
            if (DateHelper.ComparesDates(e.ProposedValue, e.EntityView.DateFin, DateComparisonType.DateAndTime) == 1)
                result.AddError(COBusinessErrorKinds.ValeurDebutSuperieureValeurFin, "Collaboratif.Administrations.HistoriqueConnexion.DateDebutSuperieurDateFin");

            e.EntityView.CheckBusinessResult(result);
        }
    }
}
