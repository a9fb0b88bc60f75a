namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    using System;
    using System.CodeDom.Compiler;

    using Lanlavik.Compta.Common.ApplicationParametree.Commun;
    using Lanlavik.Data;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    /// <summary>
    /// Vue d'entité d'une relation de lien entre composants
    /// </summary>
    public class UIRelationLienComposantView : EntityViewBase<UIRelationLienComposant>
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<UIRelationLienComposant, UIRelationLienComposantView> UIRelationLienComposantViewInstance;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<UIRelationLienComposant, UIRelationLienComposantView, Guid> ClasseMetierParentIdProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<UIRelationLienComposant, UIRelationLienComposantView, Guid> ClasseOuNupleEnfantIdProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<UIRelationLienComposant, UIRelationLienComposantView, string> ClasseOuNupleEnfantLibelleProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<UIRelationLienComposant, UIRelationLienComposantView, EnumTypeRelation> TypeRelationProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<UIRelationLienComposant, UIRelationLienComposantView, EnumCardinalite?> CardinaliteProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<UIRelationLienComposant, UIRelationLienComposantView, string> LibelleProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<UIRelationLienComposant, UIRelationLienComposantView, ArborescenceRelationClasseMetier, ArborescenceRelationClasseMetierView> ListeRelationClasseMetierProperty;

        static UIRelationLienComposantView()
        {
            UIRelationLienComposantViewInstance = new EntityInstanceProperty<UIRelationLienComposant, UIRelationLienComposantView>();
            ClasseMetierParentIdProperty = new EntityValueProperty<UIRelationLienComposant, UIRelationLienComposantView, Guid>("ClasseMetierParentId");
            ClasseOuNupleEnfantIdProperty = new EntityValueProperty<UIRelationLienComposant, UIRelationLienComposantView, Guid>("ClasseOuNupleEnfantId");
            ClasseOuNupleEnfantLibelleProperty = new EntityValueProperty<UIRelationLienComposant, UIRelationLienComposantView, string>("ClasseOuNupleEnfantLibelle");
            TypeRelationProperty = new EntityValueProperty<UIRelationLienComposant, UIRelationLienComposantView, EnumTypeRelation>("TypeRelation");
            CardinaliteProperty = new EntityValueProperty<UIRelationLienComposant, UIRelationLienComposantView, EnumCardinalite?>("Cardinalite");
            LibelleProperty = new EntityValueProperty<UIRelationLienComposant, UIRelationLienComposantView, string>("Libelle");
            ListeRelationClasseMetierProperty = new EntityListProperty<UIRelationLienComposant, UIRelationLienComposantView, ArborescenceRelationClasseMetier, ArborescenceRelationClasseMetierView>("ListeRelationClasseMetier");
        }

        /// <summary>
        /// Libellé du type de la relation
        /// </summary>
        public string TypeRelationLibelle
        {
            get
            {
                return EnumHelper.GetResourceString<EnumTypeRelation>(this.TypeRelation);
            }
        }

        /// <summary>
        /// Description : Identifiant de la classe métier parent
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid ClasseMetierParentId
        {
            get
            {
                return this.GetValue<Guid>((IInputPropertyDescriptor<Guid>)ClasseMetierParentIdProperty);
            }
            set
            {
                this.SetValue<Guid>((IInputPropertyDescriptor<Guid>)ClasseMetierParentIdProperty, value);
            }
        }

        /// <summary>
        /// Description : Identifiant de la classe métier ou du nuple enfant
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid ClasseOuNupleEnfantId
        {
            get
            {
                return this.GetValue<Guid>((IInputPropertyDescriptor<Guid>)ClasseOuNupleEnfantIdProperty);
            }
            set
            {
                this.SetValue<Guid>((IInputPropertyDescriptor<Guid>)ClasseOuNupleEnfantIdProperty, value);
            }
        }

        /// <summary>
        /// Description : Libellé de la classe de l'objet ou du nuple enfant
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string ClasseOuNupleEnfantLibelle
        {
            get
            {
                return this.GetValue<string>((IInputPropertyDescriptor<string>)ClasseOuNupleEnfantLibelleProperty);
            }
            set
            {
                this.SetValue<string>((IInputPropertyDescriptor<string>)ClasseOuNupleEnfantLibelleProperty, value);
            }
        }

        /// <summary>
        /// Description : Type de la relation
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public EnumTypeRelation TypeRelation
        {
            get
            {
                return this.GetValue<EnumTypeRelation>((IInputPropertyDescriptor<EnumTypeRelation>)TypeRelationProperty);
            }
            set
            {
                this.SetValue<EnumTypeRelation>((IInputPropertyDescriptor<EnumTypeRelation>)TypeRelationProperty, value);
            }
        }

        /// <summary>
        /// Description : Cardinalité de la relation
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public EnumCardinalite? Cardinalite
        {
            get
            {
                return this.GetValue<EnumCardinalite?>((IInputPropertyDescriptor<EnumCardinalite?>)CardinaliteProperty);
            }
            set
            {
                this.SetValue<EnumCardinalite?>((IInputPropertyDescriptor<EnumCardinalite?>)CardinaliteProperty, value);
            }
        }

        /// <summary>
        /// Description : Libellé de la relation
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle
        {
            get
            {
                return this.GetValue<string>((IInputPropertyDescriptor<string>)LibelleProperty);
            }
            set
            {
                this.SetValue<string>((IInputPropertyDescriptor<string>)LibelleProperty, value);
            }
        }

        /// <summary>
        /// Description : Liste des relations de classes métier
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<ArborescenceRelationClasseMetierView> ListeRelationClasseMetier
        {
            get
            {
                return this.GetValue<ListView<ArborescenceRelationClasseMetierView>>((IInputPropertyDescriptor<ListView<ArborescenceRelationClasseMetierView>>)ListeRelationClasseMetierProperty);
            }
        }
    }
}
