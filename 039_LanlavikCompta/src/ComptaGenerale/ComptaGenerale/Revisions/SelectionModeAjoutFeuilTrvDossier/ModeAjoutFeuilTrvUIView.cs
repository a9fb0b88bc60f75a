/*
 * Generated entity view over ModeAjoutFeuilTrvUI that exposes Key and ModeAjoutFeuilTrv as
 * descriptor-backed properties. The static constructor creates one shared descriptor per property,
 * naming each by a string, and hooks a default-values handler on the instance descriptor. Each
 * property getter and setter reads or writes through the base GetValue and SetValue methods,
 * passing its descriptor. The descriptors are static readonly and built before any instance is
 * used, so all views share them.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.SelectionModeAjoutFeuilTrvDossier
{
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
    using Lanlavik.Windows.Data;
    using System;
    using Lanlavik.Windows.Data.PropertyDescription;
    
    /// <summary>
    /// Entity View Class
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public class ModeAjoutFeuilTrvUIView : Lanlavik.Windows.Data.EntityViewBase<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ModeAjoutFeuilTrvUI>
    {
        
        #region Properties Declaration
        /// <summary>
        /// Field Declaration for ModeAjoutFeuilTrvUIView property
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ModeAjoutFeuilTrvUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.SelectionModeAjoutFeuilTrvDossier.ModeAjoutFeuilTrvUIView> ModeAjoutFeuilTrvUIViewInstance;
        
        /// <summary>
        /// Field Declaration for Key property
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ModeAjoutFeuilTrvUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.SelectionModeAjoutFeuilTrvDossier.ModeAjoutFeuilTrvUIView, System.Guid> KeyProperty;
        
        /// <summary>
        /// Field Declaration for ModeAjoutFeuilTrv property
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ModeAjoutFeuilTrvUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.SelectionModeAjoutFeuilTrvDossier.ModeAjoutFeuilTrvUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.ModeAjoutFeuilTrv> ModeAjoutFeuilTrvProperty;
        
        /// <summary>
        /// Static constructor for the view.
        /// </summary>
        static ModeAjoutFeuilTrvUIView()
        {
            // The instance descriptor carries the SetDefaultValues event wired up just below.
            ModeAjoutFeuilTrvUIViewInstance = new EntityInstanceProperty<ModeAjoutFeuilTrvUI, ModeAjoutFeuilTrvUIView>();
            // The string argument repeats the property name, so renaming the Key property means
            // editing this string as well.
            KeyProperty = new EntityValueProperty<ModeAjoutFeuilTrvUI, ModeAjoutFeuilTrvUIView, System.Guid>("Key");
            // Same rule as for Key: this string matches the ModeAjoutFeuilTrv property name.
            ModeAjoutFeuilTrvProperty = new EntityValueProperty<ModeAjoutFeuilTrvUI, ModeAjoutFeuilTrvUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.ModeAjoutFeuilTrv>("ModeAjoutFeuilTrv");

            // Subscribing in the static constructor attaches the handler once per type, not once
            // per view, so defaults are not applied twice.
            ModeAjoutFeuilTrvUIViewInstance.SetDefaultValues += ModeAjoutFeuilTrvUIViewInstance_SetDefaultValues;
        }

        /// <summary>
        /// Setting all property's default value here.
        /// </summary>
        private static void ModeAjoutFeuilTrvUIViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<ModeAjoutFeuilTrvUI, ModeAjoutFeuilTrvUIView> e)
        {
            // The integer 2 is cast to the enum; C# accepts the cast even if no member has that
            // value, so changing the enum's numbering silently changes this default.
            e.NewEntity.ModeAjoutFeuilTrv = (Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.ModeAjoutFeuilTrv)2;
            // Sets IsRecordable on the event arguments to true once the default has been assigned
            // to the new entity.
            e.IsRecordable = true;
        }
        #endregion
        
        #region Properties
        #region Key
        /// <summary>
        /// <para>Summary:
        /// Returns the key of entity property.
        /// </para></summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Key
        {
            get
            {
                // Reads the Guid through the shared KeyProperty descriptor rather than from a
                // backing field.
                return base.GetValue<System.Guid>(KeyProperty);
            }
            set
            {
                // Writes go through SetValue with the same descriptor the getter reads, so both
                // stay in step.
                base.SetValue<System.Guid>(KeyProperty, value);
            }
        }
        #endregion
        #region ModeAjoutFeuilTrv
        /// <summary>
        /// <para>Summary:
        /// Returns or sets the ModeAjoutFeuilTrv property.
        /// </para></summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.ModeAjoutFeuilTrv ModeAjoutFeuilTrv
        {
            get
            {
                // Returns the enum value stored under ModeAjoutFeuilTrvProperty; for a newly
                // defaulted entity this is the value set in the default-values handler.
                return base.GetValue<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.ModeAjoutFeuilTrv>(ModeAjoutFeuilTrvProperty);
            }
            set
            {
                // Stores the value through the same descriptor the getter reads, so a later get
                // returns it.
                base.SetValue<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.ModeAjoutFeuilTrv>(ModeAjoutFeuilTrvProperty, value);
            }
        }
        #endregion
        #endregion
    }
}
