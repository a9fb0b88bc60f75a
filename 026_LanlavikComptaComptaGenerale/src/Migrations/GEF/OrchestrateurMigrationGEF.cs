/*
 * Runs one migration and relays its progress with timing added. For each call, LancerMigration
 * creates a cancellation token from the timeout and hands it to the factory. It builds a
 * PiloteMigrationGEF from the returned parts and the same token, subscribes itself to the pilot
 * and returns the pilot's result. Each pilot progress is republished to this object's own
 * observers together with the start time and expected end time stored by the last call. The
 * subscription and the token are both disposed when the call returns.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.GEF
{
    public sealed class OrchestrateurMigrationGEF : ObservableMigrationGEF<ProgressionHoraireMigrationGEF>, IObserver<ProgressionMigrationGEF>
    {
        private readonly Func<JetonAnnulationMigrationGEF, TypeDocumentMigrationGEF, ParametrageMigrationGEF> _fabrique;
        private DateTime _horaireDebutTraitement;
        private DateTime? _horaireFinTraitement;

        public OrchestrateurMigrationGEF(Func<JetonAnnulationMigrationGEF, TypeDocumentMigrationGEF, ParametrageMigrationGEF> fabrique)
        {
            Requires.NotNull(fabrique, nameof(fabrique));

            _fabrique = fabrique;
        }

        /// <summary>
        /// With a start at 10:00 and a timeout of 30, the expected end is 10:30. With no timeout,
        /// the end stays null.
        /// </summary>
        private void InitialisationHoraires(Int32? timeout)
        {
            _horaireDebutTraitement = DateTime.Now;
            if(timeout.HasValue)
            {
                _horaireFinTraitement = _horaireDebutTraitement.AddMinutes(Convert.ToDouble(timeout.Value));
            }
            else
            {
                _horaireFinTraitement = null;
            }
        }

        public BusinessResult<Nullable<Guid>> LancerMigration(TypeDocumentMigrationGEF typeDocument, Int32? timeout)
        {
            using (JetonAnnulationMigrationGEF jetonAnnulation = new JetonAnnulationMigrationGEF(timeout))
            {
                ParametrageMigrationGEF parametrage = _fabrique(jetonAnnulation, typeDocument);

                // The times are set before the pilot starts, so the first relayed progress already
                // carries them.
                this.InitialisationHoraires(timeout);

                PiloteMigrationGEF pilote = new PiloteMigrationGEF(parametrage.FournisseurDossierMigrationGEF,
                    parametrage.FabriqueExecuteurMigrationGEF,
                    parametrage.GestionnaireRapportMigrationGEF,
                    parametrage.FournisseurParametrageGED,
                    parametrage.TraceurMigrationGEF,
                    parametrage.FournisseurPrefGenerale,
                    jetonAnnulation);

                // Disposing the subscription after the run stops relaying once LancerMigration
                // returns.
                using (pilote.Subscribe(this))
                {
                    return pilote.LancerMigration(typeDocument);
                }
            }
        }

        /// <summary>
        /// The folder code and the counts are passed through unchanged; only the two times are
        /// added from this object's state.
        /// </summary>
        void IObserver<ProgressionMigrationGEF>.OnNext(ProgressionMigrationGEF value)
        {
            this.NotifierProgression(new ProgressionHoraireMigrationGEF(_horaireDebutTraitement,
                _horaireFinTraitement,
                value.CodeDossierCourant,
                value.NombreTotalDossiers,
                value.NombreDossiersTraites));
        }

        void IObserver<ProgressionMigrationGEF>.OnError(Exception error)
        {
            
        }

        void IObserver<ProgressionMigrationGEF>.OnCompleted()
        {
            
        }
    }
}
