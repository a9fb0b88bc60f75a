/*
 * Presents one version of a work sheet as a view over a VersionFeuilTrv entity. The view holds a
 * Guid Id and PerimetreId, a Numero string, a Statut of type StatutVersionProgTravail and a help
 * text, plus read-only references to child views for edition information and spreadsheet
 * information. The plain values are read and written through EntityViewBase's GetValue and
 * SetValue using static descriptors, while the two references have only getters. A static
 * constructor caps the length of Numero by copying FeuilTrvRules.LongueurMaxNumeroVersion onto the
 * shared descriptor, so the limit applies to every instance of this view.
 */
using System;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationFeuilTrv
{
    /// <summary>Vue d'une version de feuille de travail</summary>
    /// <IWExtension>Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator</IWExtension>
    public class VersionFeuilTrvView : EntityViewBase<VersionFeuilTrv>
    {
        #region Toutes les propriétés (Table, Entities, Command, Attached)

        #region TableProperty
        
        /// <summary>Instance property</summary>
        /// <IWExtension>Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator</IWExtension>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<VersionFeuilTrv, VersionFeuilTrvView> VersionFeuilTrvViewInstance
        = new EntityInstanceProperty<VersionFeuilTrv, VersionFeuilTrvView>();
        
        #endregion

        /// <summary>
        /// An explicit static constructor runs once, before the first instance is created or any
        /// static member is used. C# runs all static field initializers before this body, so
        /// NumeroProperty already exists here even though it is declared further down.
        /// </summary>
        static VersionFeuilTrvView()
        {
            // Setting MaxLength on the shared static descriptor applies the limit to Numero on
            // every VersionFeuilTrvView. The number comes from FeuilTrvRules, so changing the rule
            // there changes it here too.
            NumeroProperty.MaxLength = FeuilTrvRules.LongueurMaxNumeroVersion;
        }
        #region Les propriétés de type primitif
        
        /// <summary>Property acces on Id</summary>
        /// <IWExtension>Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator</IWExtension>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VersionFeuilTrv, VersionFeuilTrvView, System.Guid> IdProperty
        = new EntityValueProperty<VersionFeuilTrv, VersionFeuilTrvView, System.Guid>("Id");
        
        /// <summary>Access to the value stored in this entity property</summary>
        /// <IWExtension>Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator</IWExtension>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id
        {
            // Id is a non-nullable Guid, unlike the nullable values of the sibling views, so the
            // getter's type cannot hold null.
            get { return this.GetValue<System.Guid>(IdProperty); }
            // Writes go through IdProperty, the same descriptor the getter reads.
            set { this.SetValue<System.Guid>(IdProperty, value); }
        }
        
        /// <summary>Property acces on Numero</summary>
        /// <IWExtension>Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator</IWExtension>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VersionFeuilTrv, VersionFeuilTrvView, System.String> NumeroProperty
        = new EntityValueProperty<VersionFeuilTrv, VersionFeuilTrvView, System.String>("Numero");
        
        /// <summary>Access to the value stored in this entity property</summary>
        /// <IWExtension>Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator</IWExtension>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.String Numero
        {
            // Numero is the only property in this view whose descriptor is given a MaxLength,
            // which is set in the static constructor.
            get { return this.GetValue<System.String>(NumeroProperty); }
            // The setter passes the string to SetValue as given; this class neither trims it nor
            // checks its length itself.
            set { this.SetValue<System.String>(NumeroProperty, value); }
        }

        /// <summary>Property acces on PerimetreId</summary>
        /// <IWExtension>Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator</IWExtension>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VersionFeuilTrv, VersionFeuilTrvView, System.Guid> PerimetreIdProperty
        = new EntityValueProperty<VersionFeuilTrv, VersionFeuilTrvView, System.Guid>("PerimetreId");
        
        /// <summary>Access to the value stored in this entity property</summary>
        /// <IWExtension>Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator</IWExtension>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid PerimetreId
        {
            // PerimetreId, like Id, is a non-nullable Guid read through its own descriptor.
            get { return this.GetValue<System.Guid>(PerimetreIdProperty); }
            // Writes the value through PerimetreIdProperty, the same descriptor the getter reads.
            set { this.SetValue<System.Guid>(PerimetreIdProperty, value); }
        }
        /// <summary>Property acces on Statut</summary>
        /// <IWExtension>Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator</IWExtension>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VersionFeuilTrv, VersionFeuilTrvView, StatutVersionProgTravail> StatutProperty
        = new EntityValueProperty<VersionFeuilTrv, VersionFeuilTrvView, StatutVersionProgTravail>("Statut");
        
        /// <summary>Access to the value stored in this entity property</summary>
        /// <IWExtension>Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator</IWExtension>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public StatutVersionProgTravail Statut
        {
            // Statut is typed with the StatutVersionProgTravail enumeration, so the descriptor and
            // the getter's type argument must both name that type.
            get { return this.GetValue<StatutVersionProgTravail>(StatutProperty); }
            // The setter accepts any value of the enumeration type, including integers cast to it
            // that match no named member; no check is made here.
            set { this.SetValue<StatutVersionProgTravail>(StatutProperty, value); }
        }
        
        /// <summary>Property acces on Aide</summary>
        /// <IWExtension>Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator</IWExtension>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VersionFeuilTrv, VersionFeuilTrvView, System.String> AideProperty
        = new EntityValueProperty<VersionFeuilTrv, VersionFeuilTrvView, System.String>("Aide");
        
        /// <summary>Access to the value stored in this entity property</summary>
        /// <IWExtension>Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator</IWExtension>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.String Aide
        {
            // Aide is a string read through AideProperty. Unlike Numero, its descriptor is given
            // no length limit in this class.
            get { return this.GetValue<System.String>(AideProperty); }
            // Writes the help text through the same descriptor the getter reads.
            set { this.SetValue<System.String>(AideProperty, value); }
        }
        #endregion


        #region Les propriétés avec 1 référence
        
        /// <summary>Property acces on InfoEdition</summary>
        /// <IWExtension>Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator</IWExtension>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<VersionFeuilTrv, VersionFeuilTrvView, InfoVersionFeuilTrvEdition, InfoVersionFeuilTrvEditionView> InfoEditionProperty
        = new EntityReferenceProperty<VersionFeuilTrv, VersionFeuilTrvView, InfoVersionFeuilTrvEdition, InfoVersionFeuilTrvEditionView>("InfoEdition");
        
        /// <summary>Read access to the InfoEdition property</summary>
        /// <IWExtension>Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator</IWExtension>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public InfoVersionFeuilTrvEditionView InfoEdition
        {
            // InfoEdition has only a getter: the reference view is read from InfoEditionProperty,
            // and this property offers no way to replace it. InfoTableur, below, follows the same
            // pattern in expression-bodied form and returns an InfoVersionFeuilTrvTableurView.
            get { return this.GetValue<InfoVersionFeuilTrvEditionView>(InfoEditionProperty); }
        }
        
        /// <summary>Property acces on InfoTableur</summary>
        /// <IWExtension>Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator</IWExtension>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<VersionFeuilTrv, VersionFeuilTrvView, InfoVersionFeuilTrvTableur, InfoVersionFeuilTrvTableurView> InfoTableurProperty
        = new EntityReferenceProperty<VersionFeuilTrv, VersionFeuilTrvView, InfoVersionFeuilTrvTableur, InfoVersionFeuilTrvTableurView>("InfoTableur");

        /// <summary>
        /// Read access to the InfoTableur property
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public InfoVersionFeuilTrvTableurView InfoTableur => GetValue<InfoVersionFeuilTrvTableurView>(InfoTableurProperty);
        #endregion


        #region Les propriétés avec N references

        #endregion

        #endregion
    }
}
