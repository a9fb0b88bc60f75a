/*
 * Sets up the account lookups for the start and end bounds of the movement-locking range. The
 * view's constructor subscribes each handler to its property's Initialize lookup event. Both
 * handlers filter on the same company and default fiscal year, make the account required and
 * accept accounts that do not exist; only the completion character differs.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes;
using Lanlavik.Compta.Common;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.VerrouillageMouvements
{
  public partial class VerrouillageMouvementsUIView
  {
    private void VerrouillageMouvementsCompteDebutUIView_Initialize(object sender, InitializeLookupModuleEventArgs<CompteLookupParams> e)
    {
      e.Params.Filtres.FiltreCompte.DossierId = EntreeComptaUIContext.DefaultContext.IdEntreprise;
      // The fiscal year comes from the current file context's default, not from the view's own
      // ExerciceId.
      e.Params.Filtres.FiltreCompte.ExerciceId = Module.InstanceFor(ContextDossierCourant.Description).IdentifiantExerciceParDefaut;

      e.Params.EstCompteObligatoire = true;
      e.Params.AutoriseSaisieInexistant = true;
      e.Params.CaractereCompletion = ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.CaractereCompletionCompte.CaractereZero;
    }

    private void VerrouillageMouvementsCompteFinUIView_Initialize(object sender, InitializeLookupModuleEventArgs<CompteLookupParams> e)
    {      
      e.Params.Filtres.FiltreCompte.DossierId = EntreeComptaUIContext.DefaultContext.IdEntreprise;
      e.Params.Filtres.FiltreCompte.ExerciceId = Module.InstanceFor(ContextDossierCourant.Description).IdentifiantExerciceParDefaut;

      e.Params.EstCompteObligatoire = true;
      e.Params.AutoriseSaisieInexistant = true;
      // The end bound uses CaractereNeuf; the start bound uses CaractereZero.
      e.Params.CaractereCompletion = ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.CaractereCompletionCompte.CaractereNeuf;
    }
  }
}
