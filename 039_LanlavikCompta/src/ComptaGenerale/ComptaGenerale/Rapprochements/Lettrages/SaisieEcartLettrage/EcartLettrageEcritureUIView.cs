/*
 * Backs the form for entering a lettering difference entry, exposing its journal, piece number and
 * date, and deriving the fiscal year and journal label from them. The fiscal year follows from
 * DateDernierePiece through the module's ExerciceDataProvider, and LibelleJnl then needs both that
 * year and JournalId; the DependOn attributes chain these recalculations. The dossier comes from
 * the module, cast to ISaisieEcartLettrageModule, so the view expects to be hosted by such a
 * module. Checks run at two points: when the date changes (the date must fall in a fiscal year)
 * and when the whole entity is validated (unique piece number and a year that is not closed).
 */
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Views;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.SaisieEcartLettrage
{
    #region [Entity view]

    /// <summary>
	/// ViewModel de l'entit&eacute; "EcartLettrageEcritureUI".
	/// </summary>
	public partial class EcartLettrageEcritureUIView : EntityViewBase<EcartLettrageEcritureUI>, IFournisseurDonneesExercice
    {
        /// <summary>
        /// Descriptor for the computed title, registered by name so the form can bind to it like
        /// the entity-backed properties.
        /// </summary>
        public static readonly EntityViewBase<EcartLettrageEcritureUI>.ViewValueProperty<EcartLettrageEcritureUIView, string> TitreProvenanceEcritureProperty = new ViewValueProperty<EcartLettrageEcritureUIView, string>("TitreProvenanceEcriture");

        /// <summary>
        /// Wires the journal lookup filter, the whole-entity validation and the date-change check.
        /// </summary>
        public EcartLettrageEcritureUIView()
        {
            var m = Module;

            // These handlers are attached to static lookup events and static properties, so every
            // new instance adds another subscription; the property handlers act only on their own
            // view.
            UILookupModuleBase<JournalLookupModule, Journal, JournalView, Guid, JournalLookupParams, EntityViewBase<JournalLookupParams>>.LookupEvents[JournalIdProperty].Initialize += new EventHandler<InitializeLookupModuleEventArgs<JournalLookupParams>>(EcartLettrageEcritureUIView_LookupJournalInitialize);
            EcartLettrageEcritureUIViewInstance.Validating += new EventHandler<EntityInstancePropertyValidatingEventArgs<EcartLettrageEcritureUI, EcartLettrageEcritureUIView>>(EcartLettrageEcritureUIViewInstance_Validating);
            DateDernierePieceProperty.Changing += new EventHandler<UpdatablePropertyChangingEventArgs<EcartLettrageEcritureUI, EcartLettrageEcritureUIView, DateTime?>>(DateDernierePieceProperty_Changing);
        }

        /// <summary>
        /// Runs before a new DateDernierePiece is accepted and asks DateExerciceRules whether the
        /// proposed date lies within a fiscal year of the module's dossier; this view is passed as
        /// the year provider.
        /// </summary>
        private void DateDernierePieceProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<EcartLettrageEcritureUI, EcartLettrageEcritureUIView, DateTime?> e)
        {
            if (!ReferenceEquals(e.EntityView, this))
                return;

            BusinessResult<bool> result= DateExerciceRules.ControlerDateDebutDansExercice(new FiltreExercice() { DossierId = (Module as ISaisieEcartLettrageModule).DossierId }, e.ProposedValue.Value,this);
            if(result.HasViolations())
            {
                var bResult=new BusinessResult();
                // The typed result's violations are copied into a plain BusinessResult tied to the
                // entity and the DateDernierePiece field name, so the message is reported against
                // the date field.
                BusinessResultHelperCompta.MergeViolations(ref bResult, result, e.EntityView.Entity, DateDernierePieceProperty.Name, false);
                e.BusinessResult.Merge(bResult);
            }
        }



        /// <summary>
        /// Called when the journal lookup opens; it limits the choices to journals of the module's
        /// dossier and fiscal year, of the fiscal or treasury entry classes and of the listed
        /// journal types.
        /// </summary>
        private void EcartLettrageEcritureUIView_LookupJournalInitialize(object sender, InitializeLookupModuleEventArgs<JournalLookupParams> e)
        {
            e.Params.Filtres.DossierId = (Module as ISaisieEcartLettrageModule).DossierId;
            // This uses the module's fiscal year, not the ExerciceId property that is derived from
            // the entry date.
            e.Params.Filtres.ExerciceId = (Module as ISaisieEcartLettrageModule).ExerciceId.Value;
            e.Params.Filtres.ListeClassesEcriture = new System.Collections.Generic.List<ClasseEcriture>() { ClasseEcriture.Fiscale, ClasseEcriture.Trésorerie };
            e.Params.Filtres.ListeTypesJournaux = new System.Collections.Generic.List<TypeJournal>()
            {
                TypeJournal.Banque, TypeJournal.ENCAISSEMENTS,
                TypeJournal.LOT_MODE_10,TypeJournal.LOT_MODE_11, TypeJournal.Virement,
                TypeJournal.LOT_EXTERNE_20_BPB, TypeJournal.LOT_EXTERNE_20_CAIXA, TypeJournal.LOT_EXTERNE_20_CFF_LENDOPOLE,
                TypeJournal.LOT_EXTERNE_20_CIC,
                TypeJournal.Caisse
            };
        }
        /// <summary>
        /// Whole-entity validation with two independent checks, each of which can add its own
        /// error.
        /// </summary>
        void EcartLettrageEcritureUIViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<EcartLettrageEcritureUI, EcartLettrageEcritureUIView> e)
        {
            if (!ReferenceEquals(e.EntityView, this))
                return;

            // The dossier here comes from EntreeComptaUIContext.DefaultContext rather than the
            // module, and the fiscal year is the one derived from the date; the entry's own Id is
            // passed along with the journal and number.
            BusinessResult<bool> boolResult = ((IObjectProvider)Module).InstanceFor<FournisseurDonneesEcriture>(FournisseurDonneesEcriture.DefaultDescription)
                                                  .ControlerUniciteNoPiece(EntreeComptaUIContext.DefaultContext.DossierId, ExerciceId.Value, e.EntityView.JournalId, e.EntityView.Id, e.EntityView.NumeroPiece);
            if (!CheckBusinessResult(boolResult))
            {
                //La validation ne va pas inclure la saisie du journal, donc on affecte la Violation au champ NoPiece
                e.BusinessResult.AddError<string>(
                                    () => e.EntityView.NumeroPiece,
                                    BusinessErrorKindsCompta.Ecriture.NoPieceExistant,
                                    BusinessErrorResCompta.Ecriture.NoPieceExistant);
                // Handled is set only when the piece number is a duplicate; the fiscal-year check
                // below still runs in either case.
                e.Handled = true;
            }

            //La date doit être dans un exercice ouvert
            BusinessResult<Exercice> exResultat = ((IObjectProvider)Module).InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExercice((Module as ISaisieEcartLettrageModule).DossierId, ExerciceId.Value);
            // The year found from the date is reloaded by id; a failed or empty load adds no error
            // here, while a closed or archived year puts the error on DateDernierePiece.
            if (CheckBusinessResult(exResultat) && exResultat.Value != null)
            {
                if (ExerciceRules.EstExerciceClosOuArchive((exResultat.Value)))
                    e.BusinessResult.AddError<DateTime?>(() => e.EntityView.DateDernierePiece
                        , BusinessErrorKindsCompta.Common.DateHorsIntervalle, BusinessErrorResCompta.Common.DateHorsPeriodeOuverte);

            }
        }

        /// <summary>
        /// Recomputed whenever DateDernierePiece changes, by asking the provider which year of the
        /// dossier contains that date; for example, a date inside an open year yields that year's
        /// Id, and a date matching no year, or a failed result, yields null.
        /// </summary>
        [DependOn(nameof(DateDernierePiece))]
        public Guid? ExerciceId
        {
            get
            {
                FiltreExercice filtre = new FiltreExercice();
                filtre.DossierId = (this.Module as ISaisieEcartLettrageModule).DossierId;
                BusinessResult<Exercice> result = ((IObjectProvider)this.Module).InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExerciceParDate(filtre, this.DateDernierePiece.Value);
                if (CheckBusinessResult(result) && result.Value != null)
                {
                    return result.Value.Id;
                }
                return null;
            }
        }


        /// <summary>
        /// The journal is loaded per dossier and fiscal year, so the label depends on both
        /// JournalId and ExerciceId; it is null when the journal is not found.
        /// </summary>
        [DependOn(nameof(JournalId))]
        [DependOn(nameof(ExerciceId))]
        public string LibelleJnl
        {
            get
            {
                BusinessResult<Journal> resultatJoournal = ((IObjectProvider)Module).InstanceFor<JournalDataProvider>(JournalDataProvider.Description).ChargerJournal((Module as ISaisieEcartLettrageModule).DossierId, ExerciceId.Value, JournalId);
                if (CheckBusinessResult(resultatJoournal) && resultatJoournal.Value != null)
                {
                    return resultatJoournal.Value.Libelle;
                }
                return null;
            }
        }

        /// <summary>
        /// A resource title for exchange differences, another for settlement differences, and an
        /// empty string for any other provenance; IsInitialized is listed as a dependency so the
        /// title refreshes once the view has been initialized.
        /// </summary>
        [DependOn(nameof(ProvenanceEcriture))]
        [DependOn(nameof(IsInitialized))]
        public string TitreProvenanceEcriture
        {
            get
            {
                string titre = string.Empty;
                if (ProvenanceEcriture == ProvenanceEcriture.EcartChange)
                {
                    titre = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.SaisieEcartLettrageForm.EcartChange");
                }
                else
                {
                    if (ProvenanceEcriture == ProvenanceEcriture.EcartReglement)
                        titre = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.SaisieEcartLettrageForm.EcartReglement");
                }

                return titre;
            }
        }
        #region IFournisseurDonneesExercice Membres

        /// <summary>
        /// Implements the year-provider interface by forwarding to the module's
        /// ExerciceDataProvider, which is why the view can pass itself to DateExerciceRules in the
        /// date check.
        /// </summary>
        public BusinessResult<Exercice> ChargerExerciceParDate(FiltreExercice filtre, DateTime dateExo)
        {
            return ((IObjectProvider)Module).InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExerciceParDate(filtre, dateExo);
        }

        /// <summary>
        /// Lookup by id maps onto the provider's ChargerExercice with the same dossier and year
        /// ids.
        /// </summary>
        public BusinessResult<Exercice> ChargerExerciceParId(Guid dossierId, Guid exerciceId)
        {
            return ((IObjectProvider)Module).InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExercice(dossierId, exerciceId);
        }

        #endregion
    }

    #endregion

}
