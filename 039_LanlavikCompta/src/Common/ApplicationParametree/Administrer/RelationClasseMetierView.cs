#region

using System;
using System.Linq;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;
using Lanlavik.Diagnostics;
using Lanlavik.ComponentModel;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

#endregion

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    public class RelationClasseMetierView : EntityViewBase<RelationClasseMetier>
    {
        private bool _flagChangementEnCours = false;

        private bool _changementEnCoursClasseMetier;

        public static readonly ViewValueProperty<RelationClasseMetierView, Guid> ClasseMetierAssocieeIdProperty = new ViewValueProperty<RelationClasseMetierView, Guid>(
                "ClasseMetierAssocieeId");

        public static readonly ViewValueProperty<RelationClasseMetierView, Guid?> ProcessusAssocieIdProperty = new ViewValueProperty<RelationClasseMetierView, Guid?>("ProcessusAssocieId");

        public static readonly ViewValueProperty<RelationClasseMetierView, Guid> ClasseMetierMerePourSelectionIdProperty = new ViewValueProperty<RelationClasseMetierView, Guid>(
                "ClasseMetierMerePourSelectionId",
                ViewPropertyOptions.None);

        /// <summary>
        /// Défini le comportement des champs non modifiables suivant les droits
        /// </summary>
        /// <returns>Le type de droit</returns>
        [DependOn("PerimetreId")]
        public RightType DroitModificationRelationClasseMetier => PerimetreId != ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif ? RightType.None : RightType.Update;

        /// <summary>
        /// Défini le comportement des champs non modifiables suivant les droits
        /// </summary>
        /// <returns>Le type de droit</returns>
        [DependOn("EstLivree")]
        public RightType DroitModificationApresLivraison => ((DroitModificationRelationClasseMetier != RightType.None) && EstLivree != true) ? RightType.Update : RightType.None;

        /// <summary>
        /// Défini le comportement des champs non modifiables suivant les droits
        /// </summary>
        /// <returns>Le type de droit</returns>
        [DependOn("ClasseMetierMerePourSelectionId")]
        public RightType DroitModificationCardinalites => DroitModificationRelationClasseMetier != RightType.None && !ClasseMetierMerePourSelectionId.IsNullOrEmpty() ? RightType.Update : RightType.None;

        /// <summary>
        /// Défini le comportement des champs non modifiables suivant les droits
        /// </summary>
        /// <returns>vrai: autorisé</returns>
        [DependOn("ClasseMetierAssocieeId")]
        public bool DroitModificationClasseMetierMere => !ClasseMetierAssocieeId.IsNullOrEmpty() && PerimetreId.Equals(ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif) && EstLivree == false;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<RelationClasseMetier, RelationClasseMetierView> RelationClasseMetierViewInstance = new EntityInstanceProperty<RelationClasseMetier, RelationClasseMetierView>();

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<RelationClasseMetier, RelationClasseMetierView, System.Guid> IdProperty = new EntityValueProperty<RelationClasseMetier, RelationClasseMetierView, System.Guid>("Id");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<RelationClasseMetier, RelationClasseMetierView, System.Guid> PerimetreIdProperty = new EntityValueProperty<RelationClasseMetier, RelationClasseMetierView, System.Guid>("PerimetreId");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<RelationClasseMetier, RelationClasseMetierView, System.Nullable<Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumCardinalite>> CardinaliteEnfantProperty = new EntityValueProperty<RelationClasseMetier, RelationClasseMetierView, System.Nullable<Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumCardinalite>>("CardinaliteEnfant");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<RelationClasseMetier, RelationClasseMetierView, System.Nullable<Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumCardinalite>> CardinaliteParentProperty = new EntityValueProperty<RelationClasseMetier, RelationClasseMetierView, System.Nullable<Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumCardinalite>>("CardinaliteParent");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<RelationClasseMetier, RelationClasseMetierView, System.Guid> ClasseMetierEnfantIdProperty = new EntityValueProperty<RelationClasseMetier, RelationClasseMetierView, System.Guid>("ClasseMetierEnfantId");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<RelationClasseMetier, RelationClasseMetierView, System.Guid> ClasseMetierParentIdProperty = new EntityValueProperty<RelationClasseMetier, RelationClasseMetierView, System.Guid>("ClasseMetierParentId");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<RelationClasseMetier, RelationClasseMetierView, System.String> LibelleProperty = new EntityValueProperty<RelationClasseMetier, RelationClasseMetierView, System.String>("Libelle");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<RelationClasseMetier, RelationClasseMetierView, System.Nullable<System.Boolean>> EstLivreeProperty = new EntityValueProperty<RelationClasseMetier, RelationClasseMetierView, System.Nullable<System.Boolean>>("EstLivree");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<RelationClasseMetier, RelationClasseMetierView, System.String> DescriptionProperty = new EntityValueProperty<RelationClasseMetier, RelationClasseMetierView, System.String>("Description");

        static RelationClasseMetierView()
        {
            RelationClasseMetierViewInstance.SetDefaultValues += RelationClasseMetierViewInstance_SetDefaultValues;
            RelationClasseMetierViewInstance.Validating += RelationClasseMetierViewInstance_Validating;
            RelationClasseMetierViewInstance.Initialized += RelationClasseMetierViewInstance_Initialized;
            CardinaliteParentProperty.IsNullable = false;
            CardinaliteEnfantProperty.IsNullable = false;
            LibelleProperty.MaxLength = 80;
            LibelleProperty.FilterChar = "abcdefghijklmnopqrstuvwxyz0123456789_";
            ClasseMetierAssocieeIdProperty.Changed += ClasseMetierAssocieeIdProperty_Changed;
            ProcessusAssocieIdProperty.Changed += ProcessusAssocieIdProperty_Changed;
        }
        public RelationClasseMetierView()
        {
        }

        private static void RelationClasseMetierViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<RelationClasseMetier, RelationClasseMetierView> e)
        {
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.Load)
                return;

            if (e.EntityView.UpdatesPendingState == UpdatesPendingState.Updated)
                return;

            // Remplit à l'ouverture la valeur de la propriété ClasseMetierMerePourSelectionId avec l'identifiant de la classe métier parent
            if (e.EntityView.ClasseMetierMerePourSelectionId.IsNullOrEmpty() || !e.EntityView.ClasseMetierMerePourSelectionId.IsEqual(e.EntityView.ClasseMetierParentId))
                e.EntityView.ClasseMetierMerePourSelectionId = e.EntityView.ClasseMetierParentId;
        }

        private static void ClasseMetierAssocieeIdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<RelationClasseMetier, RelationClasseMetierView, Guid> e)
            => e.EntityView.ChangerClasseMetierAssociee(e);

        private void ChangerClasseMetierAssociee(UpdatablePropertyChangedEventArgs<RelationClasseMetier, RelationClasseMetierView, Guid> e)
        {
            if (!_flagChangementEnCours)
            {
                this.CheckEditState();
                InitialiserCardinalite();

                ClasseMetierMerePourSelectionIdProperty.IsNullable = true;
                try
                {
                    this.ClasseMetierMerePourSelectionId = Guid.Empty;
                }
                finally
                {
                    ClasseMetierMerePourSelectionIdProperty.IsNullable = false;
                }

                // Changement de l'identifiant du processus lié à l'identifiant de la classe métier associée,
                // sauf quand c'est le choix du processus qui vide la classe : le processus choisi est gardé.
                if (_changementEnCoursClasseMetier)
                {
                    return;
                }
                _changementEnCoursClasseMetier = true;
                try
                {
                    var classeMetierResult =
                        e.EntityView.Module.InstanceFor<ClasseMetierDataProvider>(ClasseMetierDataProvider.DataProviderDescription).ObtenirClasseMetier(e.CurrentValue, null);
                    if (this.CheckBusinessResult(classeMetierResult))
                    {
                        if (classeMetierResult.Value != null)
                        {
                            ProcessusAssocieId = classeMetierResult.Value.ProcessusId;
                        }
                        else
                        {
                            var moduleClasseMetierAdministrer = e.EntityView.Module as ClasseMetierAdministrerModule;
                            if (moduleClasseMetierAdministrer?.CurrentItem?.ListeClasseMetier != null)
                            {
                                var objectView = moduleClasseMetierAdministrer.CurrentItem.ListeClasseMetier.FirstOrDefault(c => c.Id.IsEqual(e.CurrentValue));
                                ProcessusAssocieId = objectView?.ProcessusId;
                            }
                        }
                    }
                }
                finally
                {
                    _changementEnCoursClasseMetier = false;
                }
            }
        }

        private void InitialiserCardinalite()
        {
            // Pour initialiser à null, il faut changer la valeur de IsNullable (sinon erreur on set value dans une propriété avec Nullable=false)
            CardinaliteEnfantProperty.IsNullable = true;
            CardinaliteParentProperty.IsNullable = true;
            try
            {
                CardinaliteEnfant = null;
                CardinaliteParent = null;
            }
            finally
            {
                CardinaliteEnfantProperty.IsNullable = false;
                CardinaliteParentProperty.IsNullable = false;
            }
        }

        private static void ProcessusAssocieIdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<RelationClasseMetier, RelationClasseMetierView, Guid?> e)
        {
            // Mise à jour de la relation cible en fonction du processus sélectionné
            if (e.EntityView._flagChangementEnCours == false && e.EntityView._changementEnCoursClasseMetier == false)
            {
                e.EntityView.CheckEditState();
                e.EntityView._changementEnCoursClasseMetier = true;
                try
                {
                    e.EntityView.ClasseMetierAssocieeId = Guid.Empty;
                }
                finally
                {
                    e.EntityView._changementEnCoursClasseMetier = false;
                }
            }
        }

        public Guid ClasseMetierAssocieeId
        {
            get => GetValue(ClasseMetierAssocieeIdProperty);
            set => SetValue(ClasseMetierAssocieeIdProperty, value);
        }

        public Guid? ProcessusAssocieId
        {
            get => GetValue(ProcessusAssocieIdProperty);
            set => SetValue(ProcessusAssocieIdProperty, value);
        }

        public Guid ClasseMetierMerePourSelectionId
        {
            get => this.GetValue(ClasseMetierMerePourSelectionIdProperty);
            set => this.SetValue(ClasseMetierMerePourSelectionIdProperty, value);
        }

        public EnumCardinalite? CardinaliteParentLivree { get; set; }

        public EnumCardinalite? CardinaliteEnfantLivree { get; set; }

        public void SelectionnerClasseMetierAssocie(Guid classeMetierIdParent)
        {
            bool estClasseMetierEnfant = this.ClasseMetierParentId.IsEqual(classeMetierIdParent);

            _flagChangementEnCours = true;
            try
            {
                this.ClasseMetierAssocieeId = estClasseMetierEnfant ? ClasseMetierEnfantId : ClasseMetierParentId;

                var classeMetierResult =
                    Module.InstanceFor<ClasseMetierDataProvider>(ClasseMetierDataProvider.DataProviderDescription).ObtenirClasseMetier(ClasseMetierAssocieeId, null);
                if (this.CheckBusinessResult(classeMetierResult) && classeMetierResult.Value != null)
                    this.ProcessusAssocieId = classeMetierResult.Value.ProcessusId;
            }
            finally
            {
                _flagChangementEnCours = false;
            }
        }

        private static void RelationClasseMetierViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<RelationClasseMetier, RelationClasseMetierView> e)
        {
            e.NewEntity.Id = Guid.NewGuid();
            e.NewEntity.PerimetreId = ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif;
        }

        private static void RelationClasseMetierViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<RelationClasseMetier, RelationClasseMetierView> e)
        {
            var relationView = e.EntityView;
            var relation = relationView.Entity;

            if (relationView.ClasseMetierAssocieeId.IsNullOrEmpty())
                e.BusinessResult.EntitiesRef[relation].PropertiesRef[ClasseMetierAssocieeIdProperty.Name].Violations.Add(
                    BusinessErrorKindsApplicationParametree.DonneeObligatoire,
                    BusinessViolationLevel.Error,
                    BusinessErrorResApplicationParametree.ErreursCommunes.DonneeObligatoire);

            if (relationView.ClasseMetierMerePourSelectionId.IsNullOrEmpty())
                e.BusinessResult.AddError(() => relationView.ClasseMetierMerePourSelectionId,
                    BusinessErrorKindsApplicationParametree.DonneeObligatoire, BusinessErrorResApplicationParametree.ErreursCommunes.DonneeObligatoire);

            if (string.IsNullOrWhiteSpace(relationView.Libelle))
                e.BusinessResult.AddError(() => relation.Libelle, BusinessErrorKindsApplicationParametree.DonneeObligatoire, BusinessErrorResApplicationParametree.ErreursCommunes.DonneeObligatoire);
            else if (!System.Text.RegularExpressions.Regex.IsMatch(relationView.Libelle, "^[A-Za-z]", System.Text.RegularExpressions.RegexOptions.None, Constants.RegexDefaultMatchTimeout))
                e.BusinessResult.AddError(() => relation.Libelle, BusinessErrorKindsApplicationParametree.DoitCommencerParLettre, BusinessErrorResApplicationParametree.RelationClasseMetier.NomDoitCommencerParLettre);

            if (relationView.CardinaliteParent == null)
                e.BusinessResult.AddError(() => relation.CardinaliteParent, BusinessErrorKindsApplicationParametree.DonneeObligatoire, BusinessErrorResApplicationParametree.RelationClasseMetier.CardinaliteObligatoire);

            if (relationView.CardinaliteEnfant == null)
                e.BusinessResult.AddError(() => relation.CardinaliteEnfant, BusinessErrorKindsApplicationParametree.DonneeObligatoire, BusinessErrorResApplicationParametree.RelationClasseMetier.CardinaliteObligatoire);
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id
        {
            get => GetValue(IdProperty);
            set => SetValue(IdProperty, value);
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid PerimetreId
        {
            get => GetValue(PerimetreIdProperty);
            set => SetValue(PerimetreIdProperty, value);
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumCardinalite> CardinaliteEnfant
        {
            get => GetValue(CardinaliteEnfantProperty);
            set => SetValue(CardinaliteEnfantProperty, value);
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumCardinalite> CardinaliteParent
        {
            get => GetValue(CardinaliteParentProperty);
            set => SetValue(CardinaliteParentProperty, value);
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid ClasseMetierEnfantId
        {
            get => GetValue(ClasseMetierEnfantIdProperty);
            set => SetValue(ClasseMetierEnfantIdProperty, value);
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid ClasseMetierParentId
        {
            get => GetValue(ClasseMetierParentIdProperty);
            set => SetValue(ClasseMetierParentIdProperty, value);
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.String Libelle
        {
            get => GetValue(LibelleProperty);
            set => SetValue(LibelleProperty, value);
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Boolean> EstLivree
        {
            get => GetValue(EstLivreeProperty);
            set => SetValue(EstLivreeProperty, value);
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.String Description
        {
            get => GetValue(DescriptionProperty);
            set => SetValue(DescriptionProperty, value);
        }
    }
}
