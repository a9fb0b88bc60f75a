using System;
using System.CodeDom.Compiler;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views {
    /// <summary>
    /// View for <see cref="CompteInfosExerciceCompl"/> entities, used in the Compta applications.
    /// </summary>
    /// <remarks>
    /// <strong>This code is auto generated, any modification will be lost.</strong>
    /// </remarks>
    public class CompteInfosExerciceComplView : EntityViewBase<CompteInfosExerciceCompl> {

        #region Entity instance property
        /// <summary>Entity instance property</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<CompteInfosExerciceCompl, CompteInfosExerciceComplView> CompteInfosExerciceComplViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<CompteInfosExerciceCompl, CompteInfosExerciceComplView>();
        #endregion
        
        #region Properties
        /// <summary>
        /// Accessor to the property <see cref="CompteInfosExerciceCompl.EstLettrable"/>.
        /// </summary>
        #pragma warning disable 0109
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteInfosExerciceCompl, CompteInfosExerciceComplView, System.Nullable<bool>> EstLettrableProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteInfosExerciceCompl, CompteInfosExerciceComplView, System.Nullable<bool>>("EstLettrable");
        #pragma warning restore 0109
        
        /// <summary>
        /// Gets or sets the property <see cref="CompteInfosExerciceCompl.EstLettrable"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstLettrable {
            get {
                return this.GetValue(EstLettrableProperty);
            }
            set {
                this.SetValue(EstLettrableProperty, value);
            }
        }
        
        /// <summary>
        /// Accessor to the property <see cref="CompteInfosExerciceCompl.EstLettrableAuto"/>.
        /// </summary>
        #pragma warning disable 0109
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteInfosExerciceCompl, CompteInfosExerciceComplView, System.Nullable<bool>> EstLettrableAutoProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteInfosExerciceCompl, CompteInfosExerciceComplView, System.Nullable<bool>>("EstLettrableAuto");
        #pragma warning restore 0109
        
        /// <summary>
        /// Gets or sets the property <see cref="CompteInfosExerciceCompl.EstLettrableAuto"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstLettrableAuto {
            get {
                return this.GetValue(EstLettrableAutoProperty);
            }
            set {
                this.SetValue(EstLettrableAutoProperty, value);
            }
        }
        
        /// <summary>
        /// Accessor to the property <see cref="CompteInfosExerciceCompl.DernierCodeLettrage"/>.
        /// </summary>
        #pragma warning disable 0109
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteInfosExerciceCompl, CompteInfosExerciceComplView, string> DernierCodeLettrageProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteInfosExerciceCompl, CompteInfosExerciceComplView, string>("DernierCodeLettrage");
        #pragma warning restore 0109
        
        /// <summary>
        /// Gets or sets the property <see cref="CompteInfosExerciceCompl.DernierCodeLettrage"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string DernierCodeLettrage {
            get {
                return this.GetValue(DernierCodeLettrageProperty);
            }
            set {
                this.SetValue(DernierCodeLettrageProperty, value);
            }
        }
        
        /// <summary>
        /// Accessor to the property <see cref="CompteInfosExerciceCompl.EstTVADebit"/>.
        /// </summary>
        #pragma warning disable 0109
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteInfosExerciceCompl, CompteInfosExerciceComplView, System.Nullable<bool>> EstTVADebitProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteInfosExerciceCompl, CompteInfosExerciceComplView, System.Nullable<bool>>("EstTVADebit");
        #pragma warning restore 0109
        
        /// <summary>
        /// Gets or sets the property <see cref="CompteInfosExerciceCompl.EstTVADebit"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstTVADebit {
            get {
                return this.GetValue(EstTVADebitProperty);
            }
            set {
                this.SetValue(EstTVADebitProperty, value);
            }
        }
        
        /// <summary>
        /// Accessor to the property <see cref="CompteInfosExerciceCompl.EstDetailANNonLettres"/>.
        /// </summary>
        #pragma warning disable 0109
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteInfosExerciceCompl, CompteInfosExerciceComplView, System.Nullable<bool>> EstDetailANNonLettresProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteInfosExerciceCompl, CompteInfosExerciceComplView, System.Nullable<bool>>("EstDetailANNonLettres");
        #pragma warning restore 0109
        
        /// <summary>
        /// Gets or sets the property <see cref="CompteInfosExerciceCompl.EstDetailANNonLettres"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstDetailANNonLettres {
            get {
                return this.GetValue(EstDetailANNonLettresProperty);
            }
            set {
                this.SetValue(EstDetailANNonLettresProperty, value);
            }
        }
        
        /// <summary>
        /// Accessor to the property <see cref="CompteInfosExerciceCompl.EstPointable"/>.
        /// </summary>
        #pragma warning disable 0109
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteInfosExerciceCompl, CompteInfosExerciceComplView, System.Nullable<bool>> EstPointableProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteInfosExerciceCompl, CompteInfosExerciceComplView, System.Nullable<bool>>("EstPointable");
        #pragma warning restore 0109
        
        /// <summary>
        /// Gets or sets the property <see cref="CompteInfosExerciceCompl.EstPointable"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstPointable {
            get {
                return this.GetValue(EstPointableProperty);
            }
            set {
                this.SetValue(EstPointableProperty, value);
            }
        }
        
        /// <summary>
        /// Accessor to the property <see cref="CompteInfosExerciceCompl.IdFonctionnelCycle"/>.
        /// </summary>
        #pragma warning disable 0109
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteInfosExerciceCompl, CompteInfosExerciceComplView, System.Nullable<global::System.Guid>> IdFonctionnelCycleProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteInfosExerciceCompl, CompteInfosExerciceComplView, System.Nullable<global::System.Guid>>("IdFonctionnelCycle");
        #pragma warning restore 0109
        
        /// <summary>
        /// Gets or sets the property <see cref="CompteInfosExerciceCompl.IdFonctionnelCycle"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<global::System.Guid> IdFonctionnelCycle {
            get {
                return this.GetValue(IdFonctionnelCycleProperty);
            }
            set {
                this.SetValue(IdFonctionnelCycleProperty, value);
            }
        }
        
        /// <summary>
        /// Accessor to the property <see cref="CompteInfosExerciceCompl.AccesAssistantRapprochement"/>.
        /// </summary>
        #pragma warning disable 0109
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteInfosExerciceCompl, CompteInfosExerciceComplView, System.Nullable<bool>> AccesAssistantRapprochementProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteInfosExerciceCompl, CompteInfosExerciceComplView, System.Nullable<bool>>("AccesAssistantRapprochement");
        #pragma warning restore 0109
        
        /// <summary>
        /// Gets or sets the property <see cref="CompteInfosExerciceCompl.AccesAssistantRapprochement"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> AccesAssistantRapprochement {
            get {
                return this.GetValue(AccesAssistantRapprochementProperty);
            }
            set {
                this.SetValue(AccesAssistantRapprochementProperty, value);
            }
        }
        #endregion
    }
}
