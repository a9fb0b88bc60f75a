/*
 * Backs the filter used to select third-party payments with a view whose values are stored through
 * shared static descriptors rather than fields. The static constructor creates one descriptor per
 * property and marks the two account bounds and four date bounds as not nullable. Each instance
 * then subscribes to the descriptors' events. Changing a movement date checks it against the
 * dossier's exercices. Choosing a payment mode copies its payment type, and choosing a type drops
 * a mode of another type. Whole-instance validation loads the dossier's exercices and hands them,
 * with the entity, to FiltreReglementTiersRules.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Views
{
    using System;
    using System.Collections.Generic;
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Reglements;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
    using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
    using Lanlavik.CFGIP.General.Reglements;
    using Lanlavik.Data;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Rights;

    /// <summary>Classe de vue sur l' entité FiltreReglementTiers.</summary>
    public class FiltreReglementTiersView : EntityViewBase<FiltreReglementTiers>
    {
        /// <summary>
        /// Whole-instance descriptor; the constructor hooks its Validating event so that validating
        /// a view runs Valider.
        /// </summary>
        public static readonly EntityInstanceProperty<FiltreReglementTiers, FiltreReglementTiersView> FiltreReglementTiersViewInstance;

        public static readonly EntityValueProperty<FiltreReglementTiers, FiltreReglementTiersView, Guid> DossierIdProperty;

        public static readonly EntityValueProperty<FiltreReglementTiers, FiltreReglementTiersView, DateTime?> DateDebutMouvementProperty;

        public static readonly EntityValueProperty<FiltreReglementTiers, FiltreReglementTiersView, DateTime?> DateFinMouvementProperty;

        public static readonly EntityValueProperty<FiltreReglementTiers, FiltreReglementTiersView, DateTime?> DateDebutEcheanceProperty;

        public static readonly EntityValueProperty<FiltreReglementTiers, FiltreReglementTiersView, DateTime?> DateFinEcheanceProperty;

        public static readonly EntityValueProperty<FiltreReglementTiers, FiltreReglementTiersView, string> CompteDebutProperty;

        public static readonly EntityValueProperty<FiltreReglementTiers, FiltreReglementTiersView, string> CompteFinProperty;

        public static readonly EntityValueProperty<FiltreReglementTiers, FiltreReglementTiersView, Guid?> CompteReglementIdProperty;

        /// <summary>
        /// The payment type and the mode below are kept consistent by the two Changed handlers of
        /// this view.
        /// </summary>
        public static readonly EntityValueProperty<FiltreReglementTiers, FiltreReglementTiersView, TypeReglement> TypeReglementProperty;

        public static readonly EntityValueProperty<FiltreReglementTiers, FiltreReglementTiersView, Guid?> ModeReglementIdProperty;

        public static readonly EntityValueProperty<FiltreReglementTiers, FiltreReglementTiersView, bool?> EcheanceSansCompteReglementProperty;

        /// <summary>
        /// Unlike the other descriptors, this one holds a list of strings, read and written as
        /// IList&lt;string&gt;.
        /// </summary>
        public static readonly EntityListPrimitiveProperty<FiltreReglementTiers, FiltreReglementTiersView, string> ListeJournauxProperty;

        public static readonly EntityValueProperty<FiltreReglementTiers, FiltreReglementTiersView, ReglementTypeTiers> TypeTiersCibleProperty;

        static FiltreReglementTiersView()
        {
            // Each name string matches the property below that reads the descriptor, for example
            // "DossierId" for DossierId.
            FiltreReglementTiersViewInstance = new EntityInstanceProperty<FiltreReglementTiers, FiltreReglementTiersView>();
            DossierIdProperty = new EntityValueProperty<FiltreReglementTiers, FiltreReglementTiersView, Guid>("DossierId");
            DateDebutMouvementProperty = new EntityValueProperty<FiltreReglementTiers, FiltreReglementTiersView, DateTime?>("DateDebutMouvement");
            DateFinMouvementProperty = new EntityValueProperty<FiltreReglementTiers, FiltreReglementTiersView, DateTime?>("DateFinMouvement");
            DateDebutEcheanceProperty = new EntityValueProperty<FiltreReglementTiers, FiltreReglementTiersView, DateTime?>("DateDebutEcheance");
            DateFinEcheanceProperty = new EntityValueProperty<FiltreReglementTiers, FiltreReglementTiersView, DateTime?>("DateFinEcheance");
            CompteDebutProperty = new EntityValueProperty<FiltreReglementTiers, FiltreReglementTiersView, string>("CompteDebut");
            CompteFinProperty = new EntityValueProperty<FiltreReglementTiers, FiltreReglementTiersView, string>("CompteFin");
            CompteReglementIdProperty = new EntityValueProperty<FiltreReglementTiers, FiltreReglementTiersView, Guid?>("CompteReglementId");
            TypeReglementProperty = new EntityValueProperty<FiltreReglementTiers, FiltreReglementTiersView, TypeReglement>("TypeReglement");
            ModeReglementIdProperty = new EntityValueProperty<FiltreReglementTiers, FiltreReglementTiersView, Guid?>("ModeReglementId");
            EcheanceSansCompteReglementProperty = new EntityValueProperty<FiltreReglementTiers, FiltreReglementTiersView, bool?>("EcheanceSansCompteReglement");
            ListeJournauxProperty = new EntityListPrimitiveProperty<FiltreReglementTiers, FiltreReglementTiersView, string>("ListeJournaux");
            TypeTiersCibleProperty = new EntityValueProperty<FiltreReglementTiers, FiltreReglementTiersView, ReglementTypeTiers>("TypeTiersCible");

            ((ValuePropertyDescriptor<FiltreReglementTiers, FiltreReglementTiersView, string>)CompteDebutProperty).IsNullable = false;
            ((ValuePropertyDescriptor<FiltreReglementTiers, FiltreReglementTiersView, string>)CompteFinProperty).IsNullable = false;
            ((ValuePropertyDescriptor<FiltreReglementTiers, FiltreReglementTiersView, DateTime?>)DateDebutEcheanceProperty).IsNullable = false;
            ((ValuePropertyDescriptor<FiltreReglementTiers, FiltreReglementTiersView, DateTime?>)DateFinEcheanceProperty).IsNullable = false;
            ((ValuePropertyDescriptor<FiltreReglementTiers, FiltreReglementTiersView, DateTime?>)DateDebutMouvementProperty).IsNullable = false;
            ((ValuePropertyDescriptor<FiltreReglementTiers, FiltreReglementTiersView, DateTime?>)DateFinMouvementProperty).IsNullable = false;
        }

        /// <summary>Initialise une nouvelle instance de la classe <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Views.FiltreReglementTiersView"/>.</summary>
        public FiltreReglementTiersView()
        {
            // The descriptors are static but the handlers belong to this instance, so every view
            // created adds its own subscription to the shared events; the events reach every view,
            // so the payment type, mode and date handlers act only for the view that raised them.
            FiltreReglementTiersViewInstance.Validating += this.FiltreReglementTiersViewInstance_Validating;
            ((UpdatablePropertyDescriptor<FiltreReglementTiers, FiltreReglementTiersView, TypeReglement>)TypeReglementProperty).Changed += this.TypeReglementProperty_Changed;
            ((UpdatablePropertyDescriptor<FiltreReglementTiers, FiltreReglementTiersView, Guid?>)ModeReglementIdProperty).Changed += this.ModeReglementIdProperty_Changed;
            ((UpdatablePropertyDescriptor<FiltreReglementTiers, FiltreReglementTiersView, DateTime?>)DateDebutMouvementProperty).Changing += this.DateDebutFinMouvementProperty_Changing;
            ((UpdatablePropertyDescriptor<FiltreReglementTiers, FiltreReglementTiersView, DateTime?>)DateFinMouvementProperty).Changing += this.DateDebutFinMouvementProperty_Changing;
        }

        /// <summary>
        /// Uses e.EntityView rather than this, so the merged result always comes from the view
        /// being validated.
        /// </summary>
        private void FiltreReglementTiersViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<FiltreReglementTiers, FiltreReglementTiersView> e)
        {
            e.BusinessResult.Merge(e.EntityView.Valider());
        }

        /// <summary>Valide le filtre de règlement tiers par rapport aux exercices du dossier.</summary>
        public BusinessResult Valider()
        {
            BusinessResult result = new BusinessResult();

            // Loads every exercice of the dossier; that list is what the rules check the filter
            // against.
            BusinessResult<List<Exercice>> exercicesDuDossier = this.Module.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerListeExercice(this.DossierId);
            result.Merge(exercicesDuDossier);
            // If the load failed, the rule check is skipped and only the load errors are returned.
            if (result.IsSuccess)
            {
                // UpdatingEntity is the entity being edited, checked together with the loaded
                // exercices.
                result.Merge(FiltreReglementTiersRules.ValiderFiltreReglementTiers(this.UpdatingEntity, exercicesDuDossier.Value));
            }

            return result;
        }

        /// <summary>
        /// Shared by the start and end movement dates, and run on Changing so the proposed value is
        /// checked before it is stored.
        /// </summary>
        private void DateDebutFinMouvementProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<FiltreReglementTiers, FiltreReglementTiersView, DateTime?> e)
        {
            if (!object.ReferenceEquals(e.EntityView, this))
                return;

            // A null proposed date becomes DateTime.MinValue through GetValueOrDefault, so
            // clearing a date is looked up like any other date.
            BusinessResult<Exercice> exercice = this.Module.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExerciceParDate(this.DossierId, e.ProposedValue.GetValueOrDefault());
            e.BusinessResult.Merge(exercice);
            // Tests the event's whole result, so an error already merged into it by another
            // handler also skips the exercice check.
            if (e.BusinessResult.IsSuccess)
            {
                // No exercice covering the date and an exercice in any state other than Ouvert
                // both give the same error.
                if (exercice.Value == null || exercice.Value.EtatExerciceId != EtatExercice.Ouvert)
                {
                    e.BusinessResult.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.Reglements.ReglementTiersErrors.FiltreDateMvtHorsExercice");
                }
            }
        }

        /// <summary>
        /// Runs after the mode has changed, so CurrentValue is the new mode id.
        /// </summary>
        private void ModeReglementIdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FiltreReglementTiers, FiltreReglementTiersView, Guid?> e)
        {
            if (!object.ReferenceEquals(e.EntityView, this))
                return;

            // Clearing the mode leaves the payment type as it is.
            if (e.CurrentValue.HasValue)
            {
                BusinessResult<ModeReglementCO> mode = this.Module.InstanceFor<ModeReglementDataProvider>(ModeReglementDataProvider.Description).ChargerModeReglement(this.DossierId, e.CurrentValue.Value);
                // Nothing changes when CheckBusinessResult rejects the load result or when no mode
                // is found for the id.
                if (this.CheckBusinessResult(mode))
                {
                    if (mode.Value != null)
                    {
                        // If this raises the type's Changed event, TypeReglementProperty_Changed
                        // reloads the same mode, finds equal types and keeps it.
                        this.TypeReglement = mode.Value.TypeReglement;
                    }
                }
            }
        }

        private void TypeReglementProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FiltreReglementTiers, FiltreReglementTiersView, TypeReglement> e)
        {
            if (!object.ReferenceEquals(e.EntityView, this))
                return;

            // With no mode chosen, any payment type is accepted; the cast below is reached only
            // when the id has a value.
            if (this.ModeReglementId != null)
            {
                BusinessResult<ModeReglementCO> mode = this.Module.InstanceFor<ModeReglementDataProvider>(ModeReglementDataProvider.Description).ChargerModeReglement(this.DossierId, (Guid)this.ModeReglementId);
                if (this.CheckBusinessResult(mode))
                {
                    if (mode.Value != null)
                    {
                        // Example: a mode whose type is A stays selected while the type is A, and
                        // switching the type to B clears it. A mode that cannot be found is kept.
                        if (mode.Value.TypeReglement != e.CurrentValue)
                        {
                            // The null goes to ModeReglementIdProperty_Changed, which does nothing
                            // for a null id, so the two handlers do not call each other in a loop.
                            this.ModeReglementId = null;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Dépendance de IsReadOnly pour EcheanceSansCompteReglement
        /// si un compte de règlement a été choisi alors écheance sans cpte règlement désactivé
        /// </summary>
        /// <returns> contrôle le type droit </returns>
        [DependOn("CompteReglementId")]
        public RightType EcheanceSansCompteReglementRightType
        {
            get
            {
                // Only whether an account id is set matters; the account itself is not loaded.
                if (this.CompteReglementId != null)
                {
                    return RightType.ReadOnly;
                }
                else
                {
                    return RightType.Update;
                }
            }
        }

        /// <summary>
        /// Every exercice and mode lookup in this view passes this id, so it must be set before
        /// dates or modes are changed.
        /// </summary>
        public Guid DossierId
        {
            get { return this.GetValue<Guid>(DossierIdProperty); }
            set { this.SetValue<Guid>(DossierIdProperty, value); }
        }

        /// <summary>
        /// Values live in the view's store under their descriptor, not in fields; the exercice
        /// check is subscribed to this descriptor's Changing event.
        /// </summary>
        public DateTime? DateDebutMouvement
        {
            get { return this.GetValue<DateTime?>(DateDebutMouvementProperty); }
            set { this.SetValue<DateTime?>(DateDebutMouvementProperty, value); }
        }

        /// <summary>
        /// Goes through the same exercice check as the start date; each date is checked on its own.
        /// </summary>
        public DateTime? DateFinMouvement
        {
            get { return this.GetValue<DateTime?>(DateFinMouvementProperty); }
            set { this.SetValue<DateTime?>(DateFinMouvementProperty, value); }
        }

        /// <summary>
        /// The due-date bounds have no handler in this view; like the movement dates, their
        /// descriptors are marked not nullable.
        /// </summary>
        public DateTime? DateDebutEcheance
        {
            get { return this.GetValue<DateTime?>(DateDebutEcheanceProperty); }
            set { this.SetValue<DateTime?>(DateDebutEcheanceProperty, value); }
        }

        public DateTime? DateFinEcheance
        {
            get { return this.GetValue<DateTime?>(DateFinEcheanceProperty); }
            set { this.SetValue<DateTime?>(DateFinEcheanceProperty, value); }
        }

        /// <summary>
        /// Lower account bound, stored as a string; its descriptor is marked not nullable, as is
        /// the upper bound's.
        /// </summary>
        public string CompteDebut
        {
            get { return this.GetValue<string>(CompteDebutProperty); }
            set { this.SetValue<string>(CompteDebutProperty, value); }
        }

        public string CompteFin
        {
            get { return this.GetValue<string>(CompteFinProperty); }
            set { this.SetValue<string>(CompteFinProperty, value); }
        }

        /// <summary>
        /// Setting or clearing it switches EcheanceSansCompteReglementRightType between ReadOnly
        /// and Update.
        /// </summary>
        public Guid? CompteReglementId
        {
            get { return this.GetValue<Guid?>(CompteReglementIdProperty); }
            set { this.SetValue<Guid?>(CompteReglementIdProperty, value); }
        }

        /// <summary>
        /// Written by ModeReglementIdProperty_Changed when a mode is chosen, as well as directly.
        /// </summary>
        public TypeReglement TypeReglement
        {
            get { return this.GetValue<TypeReglement>(TypeReglementProperty); }
            set { this.SetValue<TypeReglement>(TypeReglementProperty, value); }
        }

        /// <summary>
        /// Set to null by TypeReglementProperty_Changed when the chosen mode's type no longer
        /// matches.
        /// </summary>
        public Guid? ModeReglementId
        {
            get { return this.GetValue<Guid?>(ModeReglementIdProperty); }
            set { this.SetValue<Guid?>(ModeReglementIdProperty, value); }
        }

        /// <summary>
        /// Nullable, so it can be left unset as well as true or false; its right type depends on
        /// CompteReglementId.
        /// </summary>
        public bool? EcheanceSansCompteReglement
        {
            get { return this.GetValue<bool?>(EcheanceSansCompteReglementProperty); }
            set { this.SetValue<bool?>(EcheanceSansCompteReglementProperty, value); }
        }

        public IList<string> ListeJournaux
        {
            get { return this.GetValue<IList<string>>(ListeJournauxProperty); }
            set { this.SetValue<IList<string>>(ListeJournauxProperty, value); }
        }

        public ReglementTypeTiers TypeTiersCible
        {
            get { return this.GetValue<ReglementTypeTiers>(TypeTiersCibleProperty); }
            set { this.SetValue<ReglementTypeTiers>(TypeTiersCibleProperty, value); }
        }
    }
}
