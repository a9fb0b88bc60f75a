/*
 * A Guid-keyed lookup over payment modes, limited to one dossier. The constructor hooks the
 * account lookup used for CompteId, so account searches are filtered on this lookup's dossier and,
 * when one is set, its exercise. Single modes and the list of active modes both come from
 * ModeReglementDataProvider, and each mode is shown by its Libelle.
 */
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Reglements.Views;
using Lanlavik.Data;
using Lanlavik.Windows.Lookups;
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Reglements.Listes
{
    public class ModeReglementLookupModule : UICustomLookupModule<ModeReglementLookupModule, ModeReglementCO, ModeReglementCOView, System.Guid, ModeReglementLookupParams>
    {
        public ModeReglementLookupModule() :
            base()
        {
            // Each new instance adds its own handler to the account lookup's events for
            // CompteIdProperty, and that handler reads this instance's Entity.Params when the
            // account lookup is initialized.
            CompteLookupModule.LookupEvents[ModeReglementCOView.CompteIdProperty].Initialize += CompteLookupModule_Initialize;
        }
        private void CompteLookupModule_Initialize(object sender, InitializeLookupModuleEventArgs<CompteLookupParams> e)
        {
            e.Params.Filtres.FiltreCompte.DossierId = Entity.Params.DossierId;
            // ExerciceId is nullable, and when it has no value the account filter's exercise is
            // left as the account lookup set it.
            if (Entity.Params.ExerciceId.HasValue)
            {
                e.Params.Filtres.FiltreCompte.ExerciceId = Entity.Params.ExerciceId.Value;
            }
        }
        private ModeReglementDataProvider ModeRgtDataProvider
        {
            get
            {
                return this.InstanceFor<ModeReglementDataProvider>(ModeReglementDataProvider.Description);
            }
        }
        protected override System.Guid EntityToKey(ModeReglementCO entity)
        {
            return entity.Id;
        }
        protected override ModeReglementCO KeyToEntity(System.Guid key)
        {
            // The dossier used here comes from Params.Entity, and the mode is returned only when
            // the load succeeds; otherwise the result is null. CheckBusinessResult is called
            // either way.
            var result = ModeRgtDataProvider.ChargerModeReglement(this.Params.Entity.DossierId, key);
            ModeReglementCO ModeReglement = null;
            if (result.IsSuccess)
            {
                ModeReglement = result.Value;
            }
            CheckBusinessResult(result);
            return ModeReglement;
        }
        protected override string ViewToText(ModeReglementCOView view)
        {
            return view.Entity.Libelle;
        }
        protected override System.Collections.Generic.IEnumerable<ModeReglementCO> LoadEntities()
        {
            System.Collections.Generic.List<ModeReglementCO> ListModeReglements = new System.Collections.Generic.List<ModeReglementCO>();
            var result = ModeRgtDataProvider.ChargerListeModeReglementActifs(this.Params.Entity.DossierId);
            if (result.IsSuccess)
            {
                ListModeReglements = result.Value;
            }
            CheckBusinessResult(result);
            // Only a successful list is sorted by Libelle. On failure the empty list created above
            // is returned, so callers get an empty sequence rather than null.
            if (result.IsSuccess)
            {
                return ListModeReglements.OrderBy(item => item.Libelle);
            }
            return ListModeReglements;
        }
    }
}
