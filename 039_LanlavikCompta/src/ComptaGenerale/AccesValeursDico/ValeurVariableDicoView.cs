/*
 * Wraps a ValeurVariableDico entity in a view that exposes nine typed properties. They are one
 * untyped Valeur, a TypeEcriture enum, four nullable Guids, two strings and a nullable integer.
 * Each property keeps no field of its own. Its getter and setter pass a static, shared descriptor
 * to the GetValue and SetValue methods inherited from EntityViewBase. The descriptor's name string
 * matches the property name, and its third type argument is the type the getter asks for. Storage,
 * and anything a set sets off, therefore live in the base class.
 */
using System;
using System.Windows;
using System.Xml.Serialization;

using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

using Lanlavik.Compta.ComptaGenerale.AccesValeursDico;

using Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico
{
    public class ValeurVariableDicoView : EntityViewBase<ValeurVariableDico>
    {
        /// <summary>
        /// This instance descriptor takes no name and no value type, only the entity and view
        /// types. Nothing in this file reads it.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ValeurVariableDico, ValeurVariableDicoView> ValeurVariableDicoViewInstance = new EntityInstanceProperty<ValeurVariableDico, ValeurVariableDicoView>();
        
        /// <summary>
        /// Valeur is typed as object, the only untyped descriptor in these views, so any kind of
        /// value can be stored under it.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ValeurVariableDico, ValeurVariableDicoView, object> ValeurProperty = new EntityValueProperty<ValeurVariableDico, ValeurVariableDicoView, object>("Valeur");
        
        /// <summary>
        /// TypeEcriture is a non-nullable enum, so unlike the Guid and int descriptors below it has
        /// no null state.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ValeurVariableDico, ValeurVariableDicoView, Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.TypeEcriture> TypeEcritureProperty = new EntityValueProperty<ValeurVariableDico, ValeurVariableDicoView, Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.TypeEcriture>("TypeEcriture");
        
        /// <summary>
        /// Exercice, Dossier, Associe and Utilisateur all hold nullable Guids. Null can stand for
        /// an unset reference, distinct from any Guid value, including Guid.Empty.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ValeurVariableDico, ValeurVariableDicoView, Guid?> ExerciceProperty = new EntityValueProperty<ValeurVariableDico, ValeurVariableDicoView, Guid?>("Exercice");
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ValeurVariableDico, ValeurVariableDicoView, Guid?> DossierProperty = new EntityValueProperty<ValeurVariableDico, ValeurVariableDicoView, Guid?>("Dossier");
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ValeurVariableDico, ValeurVariableDicoView, Guid?> AssocieProperty = new EntityValueProperty<ValeurVariableDico, ValeurVariableDicoView, Guid?>("Associe");
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ValeurVariableDico, ValeurVariableDicoView, Guid?> UtilisateurProperty = new EntityValueProperty<ValeurVariableDico, ValeurVariableDicoView, Guid?>("Utilisateur");
        
        /// <summary>
        /// Activite and Subdivision are plain string descriptors, each named after the property
        /// that uses it.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ValeurVariableDico, ValeurVariableDicoView, string> ActiviteProperty = new EntityValueProperty<ValeurVariableDico, ValeurVariableDicoView, string>("Activite");
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ValeurVariableDico, ValeurVariableDicoView, string> SubdivisionProperty = new EntityValueProperty<ValeurVariableDico, ValeurVariableDicoView, string>("Subdivision");
        
        /// <summary>
        /// Indice is a nullable int, so null is a separate state from 0.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ValeurVariableDico, ValeurVariableDicoView, int?> IndiceProperty = new EntityValueProperty<ValeurVariableDico, ValeurVariableDicoView, int?>("Indice");
        
        /// <summary>
        /// Because the value type is object, the getter returns whatever was stored, possibly
        /// boxed, and callers must cast it. The setter accepts any value, including null.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public object Valeur
        {
            get
            {
                return base.GetValue<object>(ValeurProperty);
            }
            set
            {
                base.SetValue(ValeurProperty, value);
            }
        }
        
        /// <summary>
        /// The enum type passed to GetValue must match the one declared on TypeEcritureProperty.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.TypeEcriture TypeEcriture
        {
            get
            {
                return base.GetValue<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.TypeEcriture>(TypeEcritureProperty);
            }
            set
            {
                base.SetValue(TypeEcritureProperty, value);
            }
        }
        
        /// <summary>
        /// This and the next three Guid properties each use their own descriptor, so setting
        /// Exercice leaves Dossier, Associe and Utilisateur untouched.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid? Exercice
        {
            get
            {
                return base.GetValue<Guid?>(ExerciceProperty);
            }
            set
            {
                base.SetValue(ExerciceProperty, value);
            }
        }
        
        /// <summary>
        /// Dossier passes its nullable Guid to SetValue unchanged, null included.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid? Dossier
        {
            get
            {
                return base.GetValue<Guid?>(DossierProperty);
            }
            set
            {
                base.SetValue(DossierProperty, value);
            }
        }
        
        /// <summary>
        /// Associe follows the same read and write path through its own descriptor.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid? Associe
        {
            get
            {
                return base.GetValue<Guid?>(AssocieProperty);
            }
            set
            {
                base.SetValue(AssocieProperty, value);
            }
        }
        
        /// <summary>
        /// Utilisateur is the last of the four Guid properties and behaves like the other three.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid? Utilisateur
        {
            get
            {
                return base.GetValue<Guid?>(UtilisateurProperty);
            }
            set
            {
                base.SetValue(UtilisateurProperty, value);
            }
        }
        
        /// <summary>
        /// Activite reads and writes a string through ActiviteProperty, with null passed as it
        /// stands.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Activite
        {
            get
            {
                return base.GetValue<string>(ActiviteProperty);
            }
            set
            {
                base.SetValue(ActiviteProperty, value);
            }
        }
        
        /// <summary>
        /// Subdivision uses its own string descriptor, independent of Activite.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Subdivision
        {
            get
            {
                return base.GetValue<string>(SubdivisionProperty);
            }
            set
            {
                base.SetValue(SubdivisionProperty, value);
            }
        }
        
        /// <summary>
        /// Indice passes the nullable int through IndiceProperty, so a null set here stays distinct
        /// from a set to 0.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public int? Indice
        {
            get
            {
                return base.GetValue<int?>(IndiceProperty);
            }
            set
            {
                base.SetValue(IndiceProperty, value);
            }
        }
    }
}
