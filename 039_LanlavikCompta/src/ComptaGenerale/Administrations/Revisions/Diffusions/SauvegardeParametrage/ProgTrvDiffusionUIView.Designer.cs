#pragma warning disable 1591
namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.SauvegardeParametrage {
    using System;
    
    /// <summary>
    /// Classe de vue sur l&apos;entité &quot;ProgTrvDiffusionUI&quot;
    /// </summary>
    /// <remarks>
    /// Cette classe est générée automatiquement. Ne pas modifier.
    /// </remarks>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public partial class ProgTrvDiffusionUIView : global::Lanlavik.Windows.Data.EntityViewBase<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.ProgTrvDiffusionUI> {

        /// <summary>
        /// Descripteur de la propriété &quot;this&quot;. Il peut être utilisé pour obtenir la valeur d&apos;une propriété sur une instance (view ou entité), ou pour suivre les changements sur cette propriété.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.ProgTrvDiffusionUI, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.SauvegardeParametrage.ProgTrvDiffusionUIView> ProgTrvDiffusionUIViewInstance = new global::Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.ProgTrvDiffusionUI, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.SauvegardeParametrage.ProgTrvDiffusionUIView>();

        /// <summary>
        /// Descripteur de la propriété &quot;Actif&quot;. Il peut être utilisé pour obtenir la valeur d&apos;une propriété sur une instance (view ou entité), ou pour suivre les changements sur cette propriété.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.ProgTrvDiffusionUI, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.SauvegardeParametrage.ProgTrvDiffusionUIView, global::System.Nullable<bool>> ActifProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.ProgTrvDiffusionUI, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.SauvegardeParametrage.ProgTrvDiffusionUIView, global::System.Nullable<bool>>("Actif");

        /// <summary>
        /// Descripteur de la propriété &quot;Code&quot;. Il peut être utilisé pour obtenir la valeur d&apos;une propriété sur une instance (view ou entité), ou pour suivre les changements sur cette propriété.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.ProgTrvDiffusionUI, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.SauvegardeParametrage.ProgTrvDiffusionUIView, string> CodeProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.ProgTrvDiffusionUI, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.SauvegardeParametrage.ProgTrvDiffusionUIView, string>("Code");

        /// <summary>
        /// Descripteur de la propriété &quot;DateMAJ&quot;. Il peut être utilisé pour obtenir la valeur d&apos;une propriété sur une instance (view ou entité), ou pour suivre les changements sur cette propriété.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.ProgTrvDiffusionUI, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.SauvegardeParametrage.ProgTrvDiffusionUIView, global::System.Nullable<global::System.DateTime>> DateMAJProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.ProgTrvDiffusionUI, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.SauvegardeParametrage.ProgTrvDiffusionUIView, global::System.Nullable<global::System.DateTime>>("DateMAJ");

        /// <summary>
        /// Descripteur de la propriété &quot;Id&quot;. Il peut être utilisé pour obtenir la valeur d&apos;une propriété sur une instance (view ou entité), ou pour suivre les changements sur cette propriété.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.ProgTrvDiffusionUI, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.SauvegardeParametrage.ProgTrvDiffusionUIView, global::System.Guid> IdProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.ProgTrvDiffusionUI, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.SauvegardeParametrage.ProgTrvDiffusionUIView, global::System.Guid>("Id");

        /// <summary>
        /// Descripteur de la propriété &quot;Libelle&quot;. Il peut être utilisé pour obtenir la valeur d&apos;une propriété sur une instance (view ou entité), ou pour suivre les changements sur cette propriété.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.ProgTrvDiffusionUI, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.SauvegardeParametrage.ProgTrvDiffusionUIView, string> LibelleProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.ProgTrvDiffusionUI, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.SauvegardeParametrage.ProgTrvDiffusionUIView, string>("Libelle");

        /// <summary>
        /// Descripteur de la propriété &quot;PerimetreId&quot;. Il peut être utilisé pour obtenir la valeur d&apos;une propriété sur une instance (view ou entité), ou pour suivre les changements sur cette propriété.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.ProgTrvDiffusionUI, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.SauvegardeParametrage.ProgTrvDiffusionUIView, global::System.Guid> PerimetreIdProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.ProgTrvDiffusionUI, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.SauvegardeParametrage.ProgTrvDiffusionUIView, global::System.Guid>("PerimetreId");

        /// <summary>
        /// Gets ou sets the valeur de la propriété &quot;Actif&quot;.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<bool> Actif {
            get {
                return this.GetValue(ActifProperty);
            }
            set {
                this.SetValue(ActifProperty, value);
            }
        }

        /// <summary>
        /// Gets ou sets the valeur de la propriété &quot;Code&quot;.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Code {
            get {
                return this.GetValue(CodeProperty);
            }
            set {
                this.SetValue(CodeProperty, value);
            }
        }

        /// <summary>
        /// Gets ou sets the valeur de la propriété &quot;DateMAJ&quot;.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<global::System.DateTime> DateMAJ {
            get {
                return this.GetValue(DateMAJProperty);
            }
            set {
                this.SetValue(DateMAJProperty, value);
            }
        }

        /// <summary>
        /// Gets ou sets the valeur de la propriété &quot;Id&quot;.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Guid Id {
            get {
                return this.GetValue(IdProperty);
            }
            set {
                this.SetValue(IdProperty, value);
            }
        }

        /// <summary>
        /// Gets ou sets the valeur de la propriété &quot;Libelle&quot;.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle {
            get {
                return this.GetValue(LibelleProperty);
            }
            set {
                this.SetValue(LibelleProperty, value);
            }
        }

        /// <summary>
        /// Gets ou sets the valeur de la propriété &quot;PerimetreId&quot;.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Guid PerimetreId {
            get {
                return this.GetValue(PerimetreIdProperty);
            }
            set {
                this.SetValue(PerimetreIdProperty, value);
            }
        }
    }
}
#pragma warning restore 1591
