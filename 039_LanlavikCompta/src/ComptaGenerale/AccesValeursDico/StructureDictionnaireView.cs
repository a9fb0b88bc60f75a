/*
 * Describes the StructureDictionnaire entity to the view layer. Each field has a static
 * descriptor, and the instance property of the same name reads and writes through the base view's
 * GetValue and SetValue with that descriptor, so no property here keeps a backing field. Six value
 * properties are exposed: level, dictionary type, target, periodic flag, table flag and owner
 * type.
 */
using System;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico
{
    /// <summary>
    /// Typed view over a StructureDictionnaire. EntityViewBase supplies the GetValue and SetValue
    /// storage that every property below relies on.
    /// </summary>
    public class StructureDictionnaireView : global::Lanlavik.Windows.Data.EntityViewBase<StructureDictionnaire>
    {
        /// <summary>
        /// Static descriptor for the view instance as a whole, shared by every
        /// StructureDictionnaireView. The descriptor of the same kind on DictionnaireUIView is
        /// where SelectionVariableRevisionModule attaches its SetDefaultValues and Validating
        /// handlers.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<global::Lanlavik.Compta.ComptaGenerale.AccesValeursDico.StructureDictionnaire, StructureDictionnaireView> StructureDictionnaireViewInstance = new global::Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<global::Lanlavik.Compta.ComptaGenerale.AccesValeursDico.StructureDictionnaire, StructureDictionnaireView>();

        /// <summary>
        /// The string given to each descriptor matches the name of the property that uses it below.
        /// Niveau is a nullable int, so an unset level (null) stays distinct from a level of zero.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<StructureDictionnaire, StructureDictionnaireView, System.Nullable<int>> NiveauProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.AccesValeursDico.StructureDictionnaire, StructureDictionnaireView, System.Nullable<int>>("Niveau");

        /// <summary>
        /// TypeDico and Cible are non-nullable enums, so an unset value reads as the enum's default
        /// member, never as null.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<StructureDictionnaire, StructureDictionnaireView, TypeDictionnaire> TypeDicoProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.AccesValeursDico.StructureDictionnaire, StructureDictionnaireView, TypeDictionnaire>("TypeDico");

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<StructureDictionnaire, StructureDictionnaireView, CibleDictionnaire> CibleProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.AccesValeursDico.StructureDictionnaire, StructureDictionnaireView, CibleDictionnaire>("Cible");

        /// <summary>
        /// A nullable bool has three states: true, false and not set. Code that tests it must
        /// choose how null is handled, for example with GetValueOrDefault or a comparison to true.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<StructureDictionnaire, StructureDictionnaireView, System.Nullable<bool>> EstPeriodiqueProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.AccesValeursDico.StructureDictionnaire, StructureDictionnaireView, System.Nullable<bool>>("EstPeriodique");

        /// <summary>
        /// EstTableau is nullable like EstPeriodique, so a null value must not be read as a plain
        /// false without a deliberate choice.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<StructureDictionnaire, StructureDictionnaireView, System.Nullable<bool>> EstTableauProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.AccesValeursDico.StructureDictionnaire, StructureDictionnaireView, System.Nullable<bool>>("EstTableau");

        /// <summary>
        /// This is the only descriptor whose type comes from the Editions enumerations namespace,
        /// which is why that using appears at the top of the file.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<StructureDictionnaire, StructureDictionnaireView, TypePropriete> ProprietaireProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.AccesValeursDico.StructureDictionnaire, StructureDictionnaireView, global::Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypePropriete>("Proprietaire");

        /// <summary>
        ///Niveau
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<int> Niveau
        {
            // The getter reads through NiveauProperty instead of a field, so the base view decides
            // where the value is stored.
            get
            {
                return this.GetValue(NiveauProperty);
            }
            set
            {
                // The setter writes with the same descriptor the getter reads. If a different
                // descriptor were used here, the value would be stored under another property and
                // the getter would not see it.
                this.SetValue(NiveauProperty, value);
            }
        }

        /// <summary>
        ///TypeDico
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.TypeDictionnaire TypeDico
        {
            get
            {
                // TypeDicoProperty is typed with TypeDictionnaire, so GetValue returns the enum
                // without a cast.
                return this.GetValue(TypeDicoProperty);
            }
            set
            {
                this.SetValue(TypeDicoProperty, value);
            }
        }

        /// <summary>
        ///Cible
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.CibleDictionnaire Cible
        {
            get
            {
                // The getter and setter for Cible both use CibleProperty, which keeps reads and
                // writes on the same stored value.
                return this.GetValue(CibleProperty);
            }
            set
            {
                this.SetValue(CibleProperty, value);
            }
        }

        /// <summary>
        ///EstPeriodique
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstPeriodique
        {
            get
            {
                // This can return null when the periodic flag has never been set.
                return this.GetValue(EstPeriodiqueProperty);
            }
            set
            {
                this.SetValue(EstPeriodiqueProperty, value);
            }
        }

        /// <summary>
        ///EstTableau
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstTableau
        {
            get
            {
                // The table flag comes back as bool?, and callers that need a plain bool have to
                // handle null themselves.
                return this.GetValue(EstTableauProperty);
            }
            set
            {
                this.SetValue(EstTableauProperty, value);
            }
        }

        /// <summary>
        ///Proprietaire
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypePropriete Proprietaire
        {
            get
            {
                // The owner is read through ProprietaireProperty, whose value type is
                // TypePropriete from the Editions enumerations.
                return this.GetValue(ProprietaireProperty);
            }
            set
            {
                // Writing goes through the same ProprietaireProperty descriptor that the getter
                // reads.
                this.SetValue(ProprietaireProperty, value);
            }
        }
    }
}
