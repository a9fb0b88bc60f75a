/*
 * Wraps an ActivationFeuilTrv entity in a view that exposes two nullable values: a
 * DomaineActivationId integer and an EstActifSurDomaine flag. Neither property has a field of its
 * own. Both read and write through the GetValue and SetValue methods inherited from
 * EntityViewBase, keyed by a static readonly descriptor that is built once and shared by every
 * view instance. Each descriptor is identified by the name string passed to its constructor, not
 * by the C# property name, so renaming one does not rename the other.
 */
using Lanlavik.Windows.Data;
using System;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationBrancheProgTravail
{
    /// <summary>Activation d'une feuille pour un domaine</summary>
    /// <IWExtension>Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator</IWExtension>
    public class ActivationFeuilTrvView
	: EntityViewBase<ActivationFeuilTrv>
    {
        #region Toutes les propriétés (Table, Entities, Command, Attached)

        #region TableProperty
        
        /// <summary>Instance property</summary>
        /// <IWExtension>Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator</IWExtension>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ActivationFeuilTrv, ActivationFeuilTrvView> ActivationFeuilTrvViewInstance
        = new EntityInstanceProperty<ActivationFeuilTrv, ActivationFeuilTrvView>();
        
        #endregion
        
        #region Les propriétés de type primitif
        
        /// <summary>Property acces on DomaineActivationId</summary>
        /// <IWExtension>Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator</IWExtension>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ActivationFeuilTrv, ActivationFeuilTrvView, System.Nullable<int>> DomaineActivationIdProperty
        = new EntityValueProperty<ActivationFeuilTrv, ActivationFeuilTrvView, System.Nullable<int>>("DomaineActivationId");
        
        /// <summary>Access to the value stored in this entity property</summary>
        /// <IWExtension>Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator</IWExtension>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<int> DomaineActivationId
        {
            // The type argument Nullable<int> repeats the descriptor's value type, and the result
            // may be null, so callers must handle a missing domain id rather than assume a number.
            get { return this.GetValue<System.Nullable<int>>(DomaineActivationIdProperty); }
            // Writes use DomaineActivationIdProperty, the same descriptor the getter reads, so
            // reads and writes of this property share one key.
            set { this.SetValue<System.Nullable<int>>(DomaineActivationIdProperty, value); }
        }
        
        /// <summary>Property acces on EstActifSurDomaine</summary>
        /// <IWExtension>Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator</IWExtension>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ActivationFeuilTrv, ActivationFeuilTrvView, System.Nullable<bool>> EstActifSurDomaineProperty
        = new EntityValueProperty<ActivationFeuilTrv, ActivationFeuilTrvView, System.Nullable<bool>>("EstActifSurDomaine");
        
        /// <summary>Access to the value stored in this entity property</summary>
        /// <IWExtension>Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator</IWExtension>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstActifSurDomaine
        {
            // Nullable<bool> has three states to handle: true, false and null. Testing it with ==
            // true treats null the same as false.
            get { return this.GetValue<System.Nullable<bool>>(EstActifSurDomaineProperty); }
            // Null is accepted by the type and is passed to SetValue as given, through the same
            // EstActifSurDomaineProperty descriptor the getter uses.
            set { this.SetValue<System.Nullable<bool>>(EstActifSurDomaineProperty, value); }
        }
        #endregion


        #region Les propriétés avec 1 référence
        
        #endregion


        #region Les propriétés avec N references

        #endregion

        #endregion
    }
}
