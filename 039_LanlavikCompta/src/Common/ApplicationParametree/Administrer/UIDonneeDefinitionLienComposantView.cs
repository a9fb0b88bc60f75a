/*
 * Presents a UIDonneeDefinitionLienComposant entity to view code as typed properties. Each
 * property reads or writes through a static descriptor field that it passes to the base class's
 * GetValue or SetValue, so every property depends on the matching field declared above it. There
 * are three such properties: a single referenced definition, a nullable master class id and a list
 * of relation views. The hand-written NomRelation member works on top of them, reducing the
 * relation list to one name, or to an empty string when the list does not hold exactly one entry.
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

#endregion

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// This class is a part of UIDonneeDefinitionLienComposant business entity in its view representation.
    /// </summary>
    public class UIDonneeDefinitionLienComposantView : EntityViewBase<UIDonneeDefinitionLienComposant>
    {
        #region Properties definition

        /// <summary>
        /// Descriptor for the entity itself; unlike the other descriptors in this class it is built
        /// without a name string.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<UIDonneeDefinitionLienComposant, UIDonneeDefinitionLienComposantView> UIDonneeDefinitionLienComposantViewInstance = new EntityInstanceProperty<UIDonneeDefinitionLienComposant, UIDonneeDefinitionLienComposantView>();

        /// <summary>
        /// Descriptor for one referenced DonneeDefinition, surfaced to callers as a
        /// DonneeDefinitionView and identified by the name string passed to its constructor.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<UIDonneeDefinitionLienComposant, UIDonneeDefinitionLienComposantView, DonneeDefinition, DonneeDefinitionView> DonneeDefinitionDeClasseProperty = new EntityReferenceProperty<UIDonneeDefinitionLienComposant, UIDonneeDefinitionLienComposantView, DonneeDefinition, DonneeDefinitionView>("DonneeDefinitionDeClasse");

        /// <summary>
        /// Descriptor for a nullable Guid, so the stored id can be absent (null) as well as hold a
        /// value.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<UIDonneeDefinitionLienComposant, UIDonneeDefinitionLienComposantView, System.Nullable<System.Guid>> ClasseMetierMaitreIdProperty = new EntityValueProperty<UIDonneeDefinitionLienComposant, UIDonneeDefinitionLienComposantView, System.Nullable<System.Guid>>("ClasseMetierMaitreId");

        /// <summary>
        /// Descriptor for the list of ArborescenceRelationClasseMetierView items that NomRelation
        /// reads, so any change to this list's content changes what NomRelation returns.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<UIDonneeDefinitionLienComposant, UIDonneeDefinitionLienComposantView, ArborescenceRelationClasseMetier, ArborescenceRelationClasseMetierView> ListeRelationClasseMetierProperty = new EntityListProperty<UIDonneeDefinitionLienComposant, UIDonneeDefinitionLienComposantView, ArborescenceRelationClasseMetier, ArborescenceRelationClasseMetierView>("ListeRelationClasseMetier");

        /// <summary>
        /// Only a getter is defined, so the referenced definition can't be replaced through this
        /// view.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DonneeDefinitionView DonneeDefinitionDeClasse
        {
            get
            {
                return GetValue(DonneeDefinitionDeClasseProperty);
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Guid> ClasseMetierMaitreId
        {
            get
            {
                return GetValue(ClasseMetierMaitreIdProperty);
            }
            set
            {
                SetValue(ClasseMetierMaitreIdProperty, value);
            }
        }

        /// <summary>
        /// Only a getter is defined, so callers can't swap in another list here; they get whatever
        /// list the base class holds for the descriptor.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::Lanlavik.Windows.Data.ListView<ArborescenceRelationClasseMetierView> ListeRelationClasseMetier
        {
            get
            {
                return GetValue(ListeRelationClasseMetierProperty);
            }
        }

        #endregion
        #region Public methods

        /// <summary>
        /// Yields the entry's versioned relation name only when the list has exactly one entry, and
        /// returns that name as is, even if it is null. A null list, an empty list or a list of two
        /// or more entries all give string.Empty.
        /// </summary>
        public string NomRelation
        {
            get
            {
                // The null test comes first, so Count is never read on a null list. With three
                // entries, for example, the Count test fails and the empty string is returned.
                if (ListeRelationClasseMetier != null && ListeRelationClasseMetier.Count == 1)
                {
                    return ListeRelationClasseMetier[0].NomRelationClasseMetierVersionne;
                }
                return string.Empty;
            }
        }

        #endregion
    }
}
