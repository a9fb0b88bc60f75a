#pragma warning disable

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Views
{
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Linq;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.UIRules;
    using System.Linq.Expressions;
    using Lanlavik.Data;
    using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
    using Lanlavik.Compta.ComptaGenerale;
    using Lanlavik.ServiceModel;
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
    using Lanlavik.Rights;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Views;
    using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ArreteEtValidationEcritures;
    
    
    /// <summary>
    /// Représentation d&apos;un(e) ArreteEtValidationEcrituresUI dans la couche de vue
    /// </summary>
    public class ArreteEtValidationEcrituresUIView : EntityViewBase<ArreteEtValidationEcrituresUI>
    {

        #region Descriptions de propriétés

        /// <summary>
        /// Obtient la description de la propriété statique représentant l&apos;instance de la vue.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ArreteEtValidationEcrituresUI, ArreteEtValidationEcrituresUIView> ArreteEtValidationEcrituresUIViewInstance =
                new EntityInstanceProperty<ArreteEtValidationEcrituresUI, ArreteEtValidationEcrituresUIView>();

        /// <summary>
        /// Obtient la description de la propriété <c>EstEnArreteJournaux</c> associée à la propriété <see cref="P:Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Views.ArreteEtValidationEcrituresUIView.EstEnArreteJournaux" />.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ArreteEtValidationEcrituresUI, ArreteEtValidationEcrituresUIView, System.Nullable<bool>> EstEnArreteJournauxProperty =
                new EntityValueProperty<ArreteEtValidationEcrituresUI, ArreteEtValidationEcrituresUIView, System.Nullable<bool>>("EstEnArreteJournaux");

        /// <summary>
        /// Obtient la description de la propriété <c>EstEnValidationEcriture</c> associée à la propriété <see cref="P:Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Views.ArreteEtValidationEcrituresUIView.EstEnValidationEcriture" />.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ArreteEtValidationEcrituresUI, ArreteEtValidationEcrituresUIView, System.Nullable<bool>> EstEnValidationEcritureProperty =
                new EntityValueProperty<ArreteEtValidationEcrituresUI, ArreteEtValidationEcrituresUIView, System.Nullable<bool>>("EstEnValidationEcriture");

        /// <summary>
        /// Obtient la description de la propriété <c>DossierId</c> associée à la propriété <see cref="P:Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Views.ArreteEtValidationEcrituresUIView.DossierId" />.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ArreteEtValidationEcrituresUI, ArreteEtValidationEcrituresUIView, System.Guid> DossierIdProperty =
                new EntityValueProperty<ArreteEtValidationEcrituresUI, ArreteEtValidationEcrituresUIView, System.Guid>("DossierId");

        /// <summary>
        /// Obtient la description de la propriété <c>ExerciceId</c> associée à la propriété <see cref="P:Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Views.ArreteEtValidationEcrituresUIView.ExerciceId" />.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ArreteEtValidationEcrituresUI, ArreteEtValidationEcrituresUIView, System.Guid> ExerciceIdProperty =
                new EntityValueProperty<ArreteEtValidationEcrituresUI, ArreteEtValidationEcrituresUIView, System.Guid>("ExerciceId");

        /// <summary>
        /// Obtient la description de la propriété <c>DateDebut</c> associée à la propriété <see cref="P:Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Views.ArreteEtValidationEcrituresUIView.DateDebut" />.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ArreteEtValidationEcrituresUI, ArreteEtValidationEcrituresUIView, System.Nullable<System.DateTime>> DateDebutProperty =
                new EntityValueProperty<ArreteEtValidationEcrituresUI, ArreteEtValidationEcrituresUIView, System.Nullable<System.DateTime>>("DateDebut");

        /// <summary>
        /// Obtient la description de la propriété <c>DateFin</c> associée à la propriété <see cref="P:Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Views.ArreteEtValidationEcrituresUIView.DateFin" />.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ArreteEtValidationEcrituresUI, ArreteEtValidationEcrituresUIView, System.Nullable<System.DateTime>> DateFinProperty =
                new EntityValueProperty<ArreteEtValidationEcrituresUI, ArreteEtValidationEcrituresUIView, System.Nullable<System.DateTime>>("DateFin");

        /// <summary>
        /// Obtient la description de la propriété <c>ListeParametresJournauxUI</c> associée à la propriété <see cref="P:Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Views.ArreteEtValidationEcrituresUIView.ListeParametresJournauxUI" />.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<ArreteEtValidationEcrituresUI, ArreteEtValidationEcrituresUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.ParamJournalUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Views.ParamJournalUIView> ListeParametresJournauxUIProperty =
                new EntityListProperty<ArreteEtValidationEcrituresUI, ArreteEtValidationEcrituresUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.ParamJournalUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Views.ParamJournalUIView>("ListeParametresJournauxUI");

        #endregion

        public ArreteEtValidationEcrituresUIView() : 
                base()
        {
            ArreteEtValidationEcrituresUIViewInstance.Initialized += new System.EventHandler<EntityInstancePropertyInitializedEventArgs<ArreteEtValidationEcrituresUI, ArreteEtValidationEcrituresUIView>>(this.ArreteEtValidationEcrituresUIViewInstance_Initialized);
            ArreteEtValidationEcrituresUIViewInstance.Validating += new EventHandler<EntityInstancePropertyValidatingEventArgs<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ArreteEtValidationEcritures.ArreteEtValidationEcrituresUI, Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Views.ArreteEtValidationEcrituresUIView>>(this.ArreteEtValidationEcrituresUIViewInstance_Validating);
            ((UpdatablePropertyDescriptor<ArreteEtValidationEcrituresUI, ArreteEtValidationEcrituresUIView, System.Nullable<System.DateTime>>)(DateFinProperty)).Changing += new EventHandler<UpdatablePropertyChangingEventArgs<ArreteEtValidationEcrituresUI, ArreteEtValidationEcrituresUIView, System.Nullable<System.DateTime>>>(this.DateFinProperty_Changing);
        }

        private void ArreteEtValidationEcrituresUIViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<ArreteEtValidationEcrituresUI, ArreteEtValidationEcrituresUIView> e)
        {
            #region Fixer BR-0613-003 Pas de journaux alimentés sélectionnés
            if (e.EntityView.ListeParametresJournauxUI.SelectedItems.Count == 0)
            {
                e.BusinessResult.AddError(
                    () => this.ListeParametresJournauxUI,
                    COBusinessErrorKinds.DonneeObligatoire,
                    "ComptaGenerale.Periodes.Exercices.ArreteEtValidationEcrituresUIControl.ErreurSelectionJournaux");
            }
            #endregion
            else
            {
                //si l'action demandée est l'arrêt des journaux
                if(e.EntityView.EstEnArreteJournaux.HasValue)
                { 
                    if(e.EntityView.EstEnArreteJournaux.Value)
                    {
                        e.BusinessResult.Merge(ValiderArreteJournaux(e.EntityView));
                    }
                }
            }
           
        }

        public BusinessResult ValiderArreteJournaux(ArreteEtValidationEcrituresUIView EntityView)
        {
            BusinessResult result = new BusinessResult();
            BusinessResult<Exercice> brPremierExerciceOuvert = Module.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerPremierExerciceOuvert(EntityView.Entity.DossierId);
            result.Merge(brPremierExerciceOuvert);
            if (!brPremierExerciceOuvert.IsSuccess || brPremierExerciceOuvert.Value == null || !EntityView.DateFin.HasValue)
            {
                result.AddError(() => DateFin, COBusinessErrorKinds.DonneeIncorrecte, ExerciceCodes.DatesDansExerciceErronees);
            }
            else
            {
                if (!EntityView.DateFin.Value.IsBetween(brPremierExerciceOuvert.Value.DtDeb, brPremierExerciceOuvert.Value.DtFin))
                {
                    FiltreExercice fltExercice = new FiltreExercice();
                    fltExercice.DossierId = DossierId;
                    fltExercice.EtatExercice = FiltreEtatExercice.Ouvert;
                    BusinessResult<Exercice> brExerciceSuivant = Module.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ObtenirExerciceSuivant(fltExercice, brPremierExerciceOuvert.Value.Id);
                    result.Merge(brExerciceSuivant);
                    //pas d'exercice suivant trouvé
                    if (!brExerciceSuivant.IsSuccess || brExerciceSuivant.Value == null)
                    {
                        result.AddError(() => DateFin, COBusinessErrorKinds.DonneeIncorrecte, ExerciceCodes.DatesDansExerciceErronees);
                    }
                    else
                    {
                        //date de l'arrêté dans l'exercice suivant, il se superpose partiellement avec l'exercice en cours
                        if (EntityView.DateFin.Value.IsBetween(brExerciceSuivant.Value.DtDeb, brExerciceSuivant.Value.DtFin))
                        {
                            /*si il y a des journaux dont la date de clôture est dans l'exercice en cours alors on ne peut procéder à l'arrêt des journaux
                          car il faudrait arrêter les journaux des 2 exercices, ce qui n'est pas possible
                          => message d'erreur sur la date d'arrêt : date doit être dans l'exercice en cours
                          */
                            if (EntityView.ListeParametresJournauxUI.SelectedItems.Select(x => x.DateCloture).ToList().Find(d => d.HasValue && d.Value.CompareTo(brPremierExerciceOuvert.Value.DtFin) < 0).HasValue)
                            {
                                result.AddError(() => DateFin, COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Periodes.Exercices.ErreursCloture.ErreurDateArrêteJournaux");
                            }
                        }
                        else
                        {
                            result.AddError(() => DateFin, COBusinessErrorKinds.DonneeIncorrecte, ExerciceCodes.DatesDansExerciceErronees);
                        }
                    }
                }
            }
            return result;
        }

        private void ArreteEtValidationEcrituresUIViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<ArreteEtValidationEcrituresUI, ArreteEtValidationEcrituresUIView> e)
        {
            if (e.EntityView != this)
                return;

            if (e.Trigger == EntityInstancePropertyInitializedTrigger.Cancel)
            {
                return;
            }
            else
            {
                if (!e.EntityView.DossierId.IsNullOrEmpty() && !e.EntityView.ExerciceId.IsNullOrEmpty())
                {
                    var brExercice = Module.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExercice(e.EntityView.DossierId, e.EntityView.ExerciceId);
                    if (CheckBusinessResult(brExercice) && brExercice.Value != null)
                    {
                        e.EntityView.Entity.DateDebut = brExercice.Value.DtDeb;
                        e.EntityView.Entity.DateFin = brExercice.Value.DtFin;
                        var brParametrageJournaux = ServiceProviderHelper<IJournalService>.Instance.ChargerParametrageJournal(e.EntityView.DossierId, e.EntityView.ExerciceId);
                        if (CheckBusinessResult(brParametrageJournaux) && brParametrageJournaux.Value != null)
                        {
                            e.EntityView.Entity.ListeParametresJournauxUI = JournalUIRules.ChargerListeParamJournalUI(brParametrageJournaux.Value);
                            SelectionnerJournaux();
                        }
                    }
                }
            }
        }

        private void DateFinProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ArreteEtValidationEcrituresUI, ArreteEtValidationEcrituresUIView, System.Nullable<System.DateTime>> e)
        {
            if (e.ProposedValue.HasValue)
            {
                BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice> brExerciceParDate = this.Module.InstanceFor<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ExerciceDataProvider>(Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ExerciceDataProvider.Description).ChargerExerciceParDate(this.DossierId, e.ProposedValue.Value);
                e.BusinessResult.Merge(brExerciceParDate);
                if (e.BusinessResult.IsSuccess && (brExerciceParDate != null))
                {
                    if (brExerciceParDate.Value == null || brExerciceParDate.Value.EtatExerciceId != Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.EtatExercice.Ouvert)
                    {
                        e.BusinessResult.AddError(() => this.DateFin, Lanlavik.Compta.Common.COBusinessErrorKinds.DonneeIncorrecte, Lanlavik.Compta.Common.ExerciceCodes.DatesDansExerciceErronees);
                    }
                    if (e.BusinessResult.IsSuccess && !e.EntityView.Entity.ExerciceId.IsEqual(brExerciceParDate.Value.Id))
                    {
                        e.EntityView.Entity.ExerciceId = brExerciceParDate.Value.Id;
                        e.EntityView.Entity.DateDebut = brExerciceParDate.Value.DtDeb;
                        BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.ParametrageJournal> parametrageJournaux = Lanlavik.ServiceModel.ServiceProviderHelper<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.IJournalService>.Instance.ChargerParametrageJournal(e.EntityView.Entity.DossierId, e.EntityView.Entity.ExerciceId);
                        e.BusinessResult.Merge(parametrageJournaux);
                        if (parametrageJournaux.IsSuccess && (parametrageJournaux.Value != null))
                        {
                            e.EntityView.Entity.ListeParametresJournauxUI = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.UIRules.JournalUIRules.ChargerListeParamJournalUI(parametrageJournaux.Value);
                            e.EntityView.ListeParametresJournauxUI.Refresh();
                            e.EntityView.SelectionnerJournaux();
                        }
                    }
                }
            }
        }

        private void SelectionnerJournaux()
        {
            if (!this.ListeParametresJournauxUI.IsNullOrEmpty())
            {
                foreach (Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Views.ParamJournalUIView paramJournalUI in this.ListeParametresJournauxUI)
                {
                    paramJournalUI.IsSelected = true;
                }
            }
        }

        public List<Guid> DonnerListeJnlSelectionne()
        {
            return this.ListeParametresJournauxUI.SelectedItems.Select(jnl => jnl.JournalId).ToList();
        }

        public static RightType AffichageTexteSauvegardeRightType
        {
            get
            {
                if (!ApplicationHelper.EstTortaliaLive()) return RightType.Hidden;
                return RightType.ReadOnly;
            }
        }

        [DependOn("DossierId")]
        public RightType DescriptionRecodificationRightType
        {
            get
            {
                if (!DossierRules.EstDossierGCGI(this.Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant)) return RightType.ReadOnly;
                return RightType.Hidden;
            }
        }



        #region Propriétés de la vue

        /// <summary>
        /// Obtient la valeur de la propriété <c>EstEnArreteJournaux</c>, description associée à la propriété <see cref="P:Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Views.ArreteEtValidationEcrituresUIView.EstEnArreteJournauxProperty" />.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstEnArreteJournaux
        {
            get
            {
                return this.GetValue(EstEnArreteJournauxProperty);
            }
            set
            {
                this.SetValue(EstEnArreteJournauxProperty, value);
            }
        }

        /// <summary>
        /// Obtient la valeur de la propriété <c>EstEnValidationEcriture</c>, description associée à la propriété <see cref="P:Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Views.ArreteEtValidationEcrituresUIView.EstEnValidationEcritureProperty" />.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstEnValidationEcriture
        {
            get
            {
                return this.GetValue(EstEnValidationEcritureProperty);
            }
            set
            {
                this.SetValue(EstEnValidationEcritureProperty, value);
            }
        }

        /// <summary>
        /// Obtient la valeur de la propriété <c>DossierId</c>, description associée à la propriété <see cref="P:Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Views.ArreteEtValidationEcrituresUIView.DossierIdProperty" />.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid DossierId
        {
            get
            {
                return this.GetValue(DossierIdProperty);
            }
            set
            {
                this.SetValue(DossierIdProperty, value);
            }
        }

        /// <summary>
        /// Obtient la valeur de la propriété <c>ExerciceId</c>, description associée à la propriété <see cref="P:Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Views.ArreteEtValidationEcrituresUIView.ExerciceIdProperty" />.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid ExerciceId
        {
            get
            {
                return this.GetValue(ExerciceIdProperty);
            }
            set
            {
                this.SetValue(ExerciceIdProperty, value);
            }
        }

        /// <summary>
        /// Obtient la valeur de la propriété <c>DateDebut</c>, description associée à la propriété <see cref="P:Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Views.ArreteEtValidationEcrituresUIView.DateDebutProperty" />.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateDebut
        {
            get
            {
                return this.GetValue(DateDebutProperty);
            }
            set
            {
                this.SetValue(DateDebutProperty, value);
            }
        }

        /// <summary>
        /// Obtient la valeur de la propriété <c>DateFin</c>, description associée à la propriété <see cref="P:Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Views.ArreteEtValidationEcrituresUIView.DateFinProperty" />.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateFin
        {
            get
            {
                return this.GetValue(DateFinProperty);
            }
            set
            {
                this.SetValue(DateFinProperty, value);
            }
        }

        /// <summary>
        /// Obtient la valeur de la propriété <c>ListeParametresJournauxUI</c>, description associée à la propriété <see cref="P:Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Views.ArreteEtValidationEcrituresUIView.ListeParametresJournauxUIProperty" />.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Windows.Data.ListView<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Views.ParamJournalUIView> ListeParametresJournauxUI
        {
            get
            {
                return this.GetValue(ListeParametresJournauxUIProperty);
            }
        }
        #endregion
    }
}
