/*
 * Exposes the spreadsheet information of a work-sheet version as a view over an
 * InfoVersionFeuilTrvTableur entity. It holds three nullable flags (protection, adding rows,
 * adding sheets), the spreadsheet content as a byte array, and a list of strings named ListeDico.
 * No property stores a value itself: each one routes reads and writes through EntityViewBase's
 * GetValue and SetValue, using a static readonly descriptor whose name string selects the value.
 * VersionFeuilTrvView exposes this view through its read-only InfoTableur reference.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationFeuilTrv
{
    /// <summary>Information d'un tableur de feuille de travail</summary>
    /// <IWExtension>Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator</IWExtension>
    public class InfoVersionFeuilTrvTableurView
	: EntityViewBase<InfoVersionFeuilTrvTableur>
    {
        #region Toutes les propriétés (Table, Entities, Command, Attached)

        #region TableProperty
        
        /// <summary>Instance property</summary>
        /// <IWExtension>Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator</IWExtension>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<InfoVersionFeuilTrvTableur, InfoVersionFeuilTrvTableurView> InfoVersionFeuilTrvTableurViewInstance
        = new EntityInstanceProperty<InfoVersionFeuilTrvTableur, InfoVersionFeuilTrvTableurView>();
        
        #endregion
        
        #region Les propriétés de type primitif
        
        /// <summary>Property acces on EstProtege</summary>
        /// <IWExtension>Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator</IWExtension>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<InfoVersionFeuilTrvTableur, InfoVersionFeuilTrvTableurView, System.Nullable<bool>> EstProtegeProperty
        = new EntityValueProperty<InfoVersionFeuilTrvTableur, InfoVersionFeuilTrvTableurView, System.Nullable<bool>>("EstProtege");
        
        /// <summary>Access to the value stored in this entity property</summary>
        /// <IWExtension>Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator</IWExtension>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstProtege
        {
            // The flag is nullable, so null is a third state, distinct from false, that callers
            // must handle.
            get { return this.GetValue<System.Nullable<bool>>(EstProtegeProperty); }
            // Shares EstProtegeProperty with the getter above. Pointing the setter at another
            // descriptor would make it write a value the getter never reads.
            set { this.SetValue<System.Nullable<bool>>(EstProtegeProperty, value); }
        }
        
        /// <summary>Property acces on EstAutoriseAjoutLigne</summary>
        /// <IWExtension>Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator</IWExtension>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<InfoVersionFeuilTrvTableur, InfoVersionFeuilTrvTableurView, System.Nullable<bool>> EstAutoriseAjoutLigneProperty
        = new EntityValueProperty<InfoVersionFeuilTrvTableur, InfoVersionFeuilTrvTableurView, System.Nullable<bool>>("EstAutoriseAjoutLigne");
        
        /// <summary>Access to the value stored in this entity property</summary>
        /// <IWExtension>Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator</IWExtension>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstAutoriseAjoutLigne
        {
            // Read through EstAutoriseAjoutLigneProperty. Like the other flags in this view, the
            // result may be null.
            get { return this.GetValue<System.Nullable<bool>>(EstAutoriseAjoutLigneProperty); }
            // Any of true, false or null is passed on to SetValue; this class makes no check on
            // the value.
            set { this.SetValue<System.Nullable<bool>>(EstAutoriseAjoutLigneProperty, value); }
        }
        
        /// <summary>Property acces on EstAutoriseAjoutFeuille</summary>
        /// <IWExtension>Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator</IWExtension>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<InfoVersionFeuilTrvTableur, InfoVersionFeuilTrvTableurView, System.Nullable<bool>> EstAutoriseAjoutFeuilleProperty
        = new EntityValueProperty<InfoVersionFeuilTrvTableur, InfoVersionFeuilTrvTableurView, System.Nullable<bool>>("EstAutoriseAjoutFeuille");
        
        /// <summary>Access to the value stored in this entity property</summary>
        /// <IWExtension>Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator</IWExtension>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstAutoriseAjoutFeuille
        {
            // Reads the add-sheet flag through its own descriptor, named separately from the
            // add-row flag, so the two are keyed independently.
            get { return this.GetValue<System.Nullable<bool>>(EstAutoriseAjoutFeuilleProperty); }
            // The descriptor's value type and this setter's type argument are both Nullable<bool>.
            // Changing one without the other would put them out of step.
            set { this.SetValue<System.Nullable<bool>>(EstAutoriseAjoutFeuilleProperty, value); }
        }
        
        /// <summary>Property acces on Tableur</summary>
        /// <IWExtension>Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator</IWExtension>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<InfoVersionFeuilTrvTableur, InfoVersionFeuilTrvTableurView, byte[]> TableurProperty
        = new EntityValueProperty<InfoVersionFeuilTrvTableur, InfoVersionFeuilTrvTableurView, byte[]>("Tableur");
        
        /// <summary>Access to the value stored in this entity property</summary>
        /// <IWExtension>Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator</IWExtension>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public byte[] Tableur
        {
            // Returns a byte array, which is a reference type. Changing its elements in place does
            // not pass through SetValue, so replacing the content should go through the setter
            // below.
            get { return this.GetValue<byte[]>(TableurProperty); }
            // Assigning a new array, or null, is the only path in this class that routes a change
            // of spreadsheet content through TableurProperty.
            set { this.SetValue<byte[]>(TableurProperty, value); }
        }
        
        /// <summary>Property acces on ListeDico</summary>
        /// <IWExtension>Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator</IWExtension>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListPrimitiveProperty<InfoVersionFeuilTrvTableur, InfoVersionFeuilTrvTableurView, System.String> ListeDicoProperty
        = new EntityListPrimitiveProperty<InfoVersionFeuilTrvTableur, InfoVersionFeuilTrvTableurView, System.String>("ListeDico");
        
        /// <summary>Access to the value stored in this entity property</summary>
        /// <IWExtension>Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator</IWExtension>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Collections.Generic.IList<System.String> ListeDico
        {
            // Uses an EntityListPrimitiveProperty rather than an EntityValueProperty; it is the
            // only list descriptor in this view. The descriptor is declared with element type
            // string, while the property exposes IList<string>.
            get { return this.GetValue<System.Collections.Generic.IList<System.String>>(ListeDicoProperty); }
            // Adding or removing items on the returned list does not call this setter; only
            // assigning a whole list goes through SetValue.
            set { this.SetValue<System.Collections.Generic.IList<System.String>>(ListeDicoProperty, value); }
        }
        #endregion


        #region Les propriétés avec 1 référence
        
        #endregion


        #region Les propriétés avec N references

        #endregion

        #endregion
    }
}
