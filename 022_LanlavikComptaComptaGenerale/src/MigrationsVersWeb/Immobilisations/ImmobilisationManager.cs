/*
 * Reopens the fixed assets of a closed exercise through the native closing sender. When that
 * succeeds, it invalidates the exercise cache so that later reads see the new state.
 */
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.MigrationVersWeb.Immobilisations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations
{
    public static class ImmobilisationManager
    {
        public static BusinessResult DeclotureImmobilisationExercice(Exercice exercice)
        {
            ObjectContext context = new ObjectContext(null);
            BusinessResult br = null;

            // The using block disposes the sender right after its single call.
            using (var sender = new Periodes.Interop.ClotureInteropServiceSender(context))
            {
                br = sender.DecloturerImmobilisation(exercice.Code);
            }

            if (br.IsSuccess)
            {
                // This step is skipped on failure, which leaves the cache untouched.
                context.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).InvaliderCache();
            }

            return br;
        }
    }
}
