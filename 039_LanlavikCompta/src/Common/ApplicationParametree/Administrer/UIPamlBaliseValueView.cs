/*
 * Presents a UIPamlBaliseValue entity as typed view properties. It groups scalar settings with
 * four lists of child views. The scalars are two ids, two paths, a module type, a list name and
 * three nullable flags. Each property hands its static descriptor field to the base class's
 * GetValue or SetValue, so every property is tied to the descriptor declared for it above. The
 * scalar members can be read and written, while the four list members have only getters. The
 * ListeDonneeDefinitionDeClasse list holds UIDonneeDefinitionLienComposantView items, whose
 * NomRelation member gives each item's single relation name, or an empty string when its relation
 * list does not hold exactly one entry.
 */
#region using Directives

using System;
using Lanlavik.Windows;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Controls;
using Lanlavik.Diagnostics;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

#endregion

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// This class is a part of UIPamlBaliseValue business entity in its view representation.
    /// </summary>
    public class UIPamlBaliseValueView : EntityViewBase<UIPamlBaliseValue>
    {
        #region Properties definition

        /// <summary>
        /// Descriptor for the entity itself; it is the only descriptor here built without a name
        /// string.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<UIPamlBaliseValue, UIPamlBaliseValueView> UIPamlBaliseValueViewInstance = new EntityInstanceProperty<UIPamlBaliseValue, UIPamlBaliseValueView>();

        /// <summary>
        /// Nullable Guid descriptor, so the class id can be left null when no class is set, which
        /// is distinct from Guid.Empty.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<UIPamlBaliseValue, UIPamlBaliseValueView, System.Nullable<System.Guid>> ClasseMaitrePresenteeIdProperty = new EntityValueProperty<UIPamlBaliseValue, UIPamlBaliseValueView, System.Nullable<System.Guid>>("ClasseMaitrePresenteeId");

        /// <summary>
        /// Descriptor typed with the non-nullable EnumTypeModuleEcranTravail, so this value is
        /// never null, unlike the flags below.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<UIPamlBaliseValue, UIPamlBaliseValueView, global::Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeModuleEcranTravail> TypeModuleProperty = new EntityValueProperty<UIPamlBaliseValue, UIPamlBaliseValueView, global::Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeModuleEcranTravail>("TypeModule");

        /// <summary>
        /// This Id is a string, separate from the Guid-valued ClasseMaitrePresenteeId; the two are
        /// stored under different descriptors and are not linked by this view.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<UIPamlBaliseValue, UIPamlBaliseValueView, string> IdProperty = new EntityValueProperty<UIPamlBaliseValue, UIPamlBaliseValueView, string>("Id");

        /// <summary>
        /// String descriptor for BalisePath, stored as plain text with no format check in this
        /// view.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<UIPamlBaliseValue, UIPamlBaliseValueView, string> BalisePathProperty = new EntityValueProperty<UIPamlBaliseValue, UIPamlBaliseValueView, string>("BalisePath");

        /// <summary>
        /// List descriptor for UIDonneeDefinitionLienComposantView items, each of which exposes its
        /// own relation list and NomRelation.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<UIPamlBaliseValue, UIPamlBaliseValueView, UIDonneeDefinitionLienComposant, UIDonneeDefinitionLienComposantView> ListeDonneeDefinitionDeClasseProperty = new EntityListProperty<UIPamlBaliseValue, UIPamlBaliseValueView, UIDonneeDefinitionLienComposant, UIDonneeDefinitionLienComposantView>("ListeDonneeDefinitionDeClasse");

        /// <summary>
        /// List descriptor for UIRelationLienComposantView items, exposed through the read-only
        /// ListeRelation property.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<UIPamlBaliseValue, UIPamlBaliseValueView, UIRelationLienComposant, UIRelationLienComposantView> ListeRelationProperty = new EntityListProperty<UIPamlBaliseValue, UIPamlBaliseValueView, UIRelationLienComposant, UIRelationLienComposantView>("ListeRelation");

        /// <summary>
        /// String descriptor for CheminComposantParent. Whether it must be filled is held
        /// separately in EstCheminComposantParentObligatoire, and this view does not enforce that
        /// link.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<UIPamlBaliseValue, UIPamlBaliseValueView, string> CheminComposantParentProperty = new EntityValueProperty<UIPamlBaliseValue, UIPamlBaliseValueView, string>("CheminComposantParent");

        /// <summary>
        /// Nullable bool descriptor, so the flag has three states: null when unset, true or false.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<UIPamlBaliseValue, UIPamlBaliseValueView, System.Nullable<bool>> EstCheminComposantParentObligatoireProperty = new EntityValueProperty<UIPamlBaliseValue, UIPamlBaliseValueView, System.Nullable<bool>>("EstCheminComposantParentObligatoire");

        /// <summary>
        /// Nullable bool descriptor for EstRelationClasseAutorise, with the same three states as
        /// the flag above.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<UIPamlBaliseValue, UIPamlBaliseValueView, System.Nullable<bool>> EstRelationClasseAutoriseProperty = new EntityValueProperty<UIPamlBaliseValue, UIPamlBaliseValueView, System.Nullable<bool>>("EstRelationClasseAutorise");

        /// <summary>
        /// String descriptor for NomListe, stored without any check in this view.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<UIPamlBaliseValue, UIPamlBaliseValueView, string> NomListeProperty = new EntityValueProperty<UIPamlBaliseValue, UIPamlBaliseValueView, string>("NomListe");

        /// <summary>
        /// Nullable bool descriptor for EstListeClasse; like the other flags, it may be null.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<UIPamlBaliseValue, UIPamlBaliseValueView, System.Nullable<bool>> EstListeClasseProperty = new EntityValueProperty<UIPamlBaliseValue, UIPamlBaliseValueView, System.Nullable<bool>>("EstListeClasse");

        /// <summary>
        /// List descriptor whose items are NupleView entries.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<UIPamlBaliseValue, UIPamlBaliseValueView, Nuple, NupleView> ListeNupleProperty = new EntityListProperty<UIPamlBaliseValue, UIPamlBaliseValueView, Nuple, NupleView>("ListeNuple");

        /// <summary>
        /// List descriptor whose items are ClasseMetierView entries.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<UIPamlBaliseValue, UIPamlBaliseValueView, ClasseMetier, ClasseMetierView> ListeClasseMetierProperty = new EntityListProperty<UIPamlBaliseValue, UIPamlBaliseValueView, ClasseMetier, ClasseMetierView>("ListeClasseMetier");

        /// <summary>
        /// Null is stored and returned as null, and Guid.Empty is kept as a separate value, so
        /// callers must test HasValue before using Value.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Guid> ClasseMaitrePresenteeId
        {
            get
            {
                return GetValue(ClasseMaitrePresenteeIdProperty);
            }
            set
            {
                SetValue(ClasseMaitrePresenteeIdProperty, value);
            }
        }

        /// <summary>
        /// Reads and writes the module type through its descriptor; since the type is a
        /// non-nullable enum, any value passed in is stored as given.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeModuleEcranTravail TypeModule
        {
            get
            {
                return GetValue(TypeModuleProperty);
            }
            set
            {
                SetValue(TypeModuleProperty, value);
            }
        }

        /// <summary>
        /// Reads and writes the string Id unchanged; empty and null are both accepted by this
        /// setter.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Id
        {
            get
            {
                return GetValue(IdProperty);
            }
            set
            {
                SetValue(IdProperty, value);
            }
        }

        /// <summary>
        /// Reads and writes BalisePath unchanged through its descriptor.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string BalisePath
        {
            get
            {
                return GetValue(BalisePathProperty);
            }
            set
            {
                SetValue(BalisePathProperty, value);
            }
        }

        /// <summary>
        /// Only a getter is defined, so this list can't be replaced through this view; callers
        /// reach its items through the returned ListView.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::Lanlavik.Windows.Data.ListView<UIDonneeDefinitionLienComposantView> ListeDonneeDefinitionDeClasse
        {
            get
            {
                return GetValue(ListeDonneeDefinitionDeClasseProperty);
            }
        }

        /// <summary>
        /// Only a getter is defined, so the relation list can't be replaced through this view.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::Lanlavik.Windows.Data.ListView<UIRelationLienComposantView> ListeRelation
        {
            get
            {
                return GetValue(ListeRelationProperty);
            }
        }

        /// <summary>
        /// Reads and writes CheminComposantParent unchanged; nothing here checks it against
        /// EstCheminComposantParentObligatoire.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CheminComposantParent
        {
            get
            {
                return GetValue(CheminComposantParentProperty);
            }
            set
            {
                SetValue(CheminComposantParentProperty, value);
            }
        }

        /// <summary>
        /// Callers must handle null. A test such as == true treats null like false, while .Value
        /// throws InvalidOperationException when the flag is null.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstCheminComposantParentObligatoire
        {
            get
            {
                return GetValue(EstCheminComposantParentObligatoireProperty);
            }
            set
            {
                SetValue(EstCheminComposantParentObligatoireProperty, value);
            }
        }

        /// <summary>
        /// Returns the nullable flag as stored. GetValueOrDefault() gives false for an unset flag,
        /// the same as an explicit false.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstRelationClasseAutorise
        {
            get
            {
                return GetValue(EstRelationClasseAutoriseProperty);
            }
            set
            {
                SetValue(EstRelationClasseAutoriseProperty, value);
            }
        }

        /// <summary>
        /// Reads and writes NomListe unchanged through its descriptor.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NomListe
        {
            get
            {
                return GetValue(NomListeProperty);
            }
            set
            {
                SetValue(NomListeProperty, value);
            }
        }

        /// <summary>
        /// Returns the nullable flag as stored, so null, true and false all reach the caller as
        /// distinct values.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstListeClasse
        {
            get
            {
                return GetValue(EstListeClasseProperty);
            }
            set
            {
                SetValue(EstListeClasseProperty, value);
            }
        }

        /// <summary>
        /// Only a getter is defined, so the NupleView list can't be replaced through this view.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::Lanlavik.Windows.Data.ListView<NupleView> ListeNuple
        {
            get
            {
                return GetValue(ListeNupleProperty);
            }
        }

        /// <summary>
        /// Only a getter is defined, so the ClasseMetierView list can't be replaced through this
        /// view.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::Lanlavik.Windows.Data.ListView<ClasseMetierView> ListeClasseMetier
        {
            get
            {
                return GetValue(ListeClasseMetierProperty);
            }
        }

        #endregion
    }
}
