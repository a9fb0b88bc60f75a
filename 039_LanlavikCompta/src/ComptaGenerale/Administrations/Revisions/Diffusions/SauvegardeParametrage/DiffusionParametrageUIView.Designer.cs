#pragma warning disable 1591
namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.SauvegardeParametrage {
    using System;
    
    /// <summary>
    /// Classe de vue sur l&apos;entité &quot;DiffusionParametrageUI&quot;
    /// </summary>
    /// <remarks>
    /// Cette classe est générée automatiquement. Ne pas modifier.
    /// </remarks>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public partial class DiffusionParametrageUIView : global::Lanlavik.Windows.Data.EntityViewBase<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.DiffusionParametrageUI> {

        /// <summary>
        /// Descripteur de la propriété &quot;OngletSelectionneIndex&quot;. Il peut être utilisé pour obtenir la valeur d&apos;une propriété sur une instance (view ou entité), ou pour suivre les changements sur cette propriété.
        /// </summary>
        public static readonly global::Lanlavik.Windows.Data.Internal.ViewBase<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.DiffusionParametrageUI>.ViewValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.SauvegardeParametrage.DiffusionParametrageUIView, int> OngletSelectionneIndexProperty = new Lanlavik.Windows.Data.Internal.ViewBase<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.DiffusionParametrageUI>.ViewValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.SauvegardeParametrage.DiffusionParametrageUIView, int>("OngletSelectionneIndex");

        /// <summary>
        /// Descripteur de la propriété &quot;this&quot;. Il peut être utilisé pour obtenir la valeur d&apos;une propriété sur une instance (view ou entité), ou pour suivre les changements sur cette propriété.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.DiffusionParametrageUI, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.SauvegardeParametrage.DiffusionParametrageUIView> DiffusionParametrageUIViewInstance = new global::Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.DiffusionParametrageUI, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.SauvegardeParametrage.DiffusionParametrageUIView>();

        /// <summary>
        /// Descripteur de la propriété &quot;Id&quot;. Il peut être utilisé pour obtenir la valeur d&apos;une propriété sur une instance (view ou entité), ou pour suivre les changements sur cette propriété.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.DiffusionParametrageUI, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.SauvegardeParametrage.DiffusionParametrageUIView, global::System.Guid> IdProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.DiffusionParametrageUI, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.SauvegardeParametrage.DiffusionParametrageUIView, global::System.Guid>("Id");

        /// <summary>
        /// Descripteur de la propriété &quot;DomaineDestinataireId&quot;. Il peut être utilisé pour obtenir la valeur d&apos;une propriété sur une instance (view ou entité), ou pour suivre les changements sur cette propriété.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.DiffusionParametrageUI, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.SauvegardeParametrage.DiffusionParametrageUIView, global::System.Nullable<int>> DomaineDestinataireIdProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.DiffusionParametrageUI, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.SauvegardeParametrage.DiffusionParametrageUIView, global::System.Nullable<int>>("DomaineDestinataireId");

        /// <summary>
        /// Descripteur de la propriété &quot;PerimetreIdFichierSauvegarde&quot;. Il peut être utilisé pour obtenir la valeur d&apos;une propriété sur une instance (view ou entité), ou pour suivre les changements sur cette propriété.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.DiffusionParametrageUI, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.SauvegardeParametrage.DiffusionParametrageUIView, global::System.Guid> PerimetreIdFichierSauvegardeProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.DiffusionParametrageUI, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.SauvegardeParametrage.DiffusionParametrageUIView, global::System.Guid>("PerimetreIdFichierSauvegarde");

        /// <summary>
        /// Descripteur de la propriété &quot;Programmes&quot;. Il peut être utilisé pour obtenir la valeur d&apos;une propriété sur une instance (view ou entité), ou pour suivre les changements sur cette propriété.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.DiffusionParametrageUI, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.SauvegardeParametrage.DiffusionParametrageUIView, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.ProgTrvDiffusionUI, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.SauvegardeParametrage.ProgTrvDiffusionUIView> ProgrammesProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.DiffusionParametrageUI, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.SauvegardeParametrage.DiffusionParametrageUIView, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.ProgTrvDiffusionUI, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.SauvegardeParametrage.ProgTrvDiffusionUIView>("Programmes");

        /// <summary>
        /// Descripteur de la propriété &quot;Feuilles&quot;. Il peut être utilisé pour obtenir la valeur d&apos;une propriété sur une instance (view ou entité), ou pour suivre les changements sur cette propriété.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.DiffusionParametrageUI, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.SauvegardeParametrage.DiffusionParametrageUIView, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.FeuilTrvDiffusionUI, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.SauvegardeParametrage.FeuilTrvDiffusionUIView> FeuillesProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.DiffusionParametrageUI, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.SauvegardeParametrage.DiffusionParametrageUIView, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.FeuilTrvDiffusionUI, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.SauvegardeParametrage.FeuilTrvDiffusionUIView>("Feuilles");

        /// <summary>
        /// Descripteur de la propriété &quot;ListePerimetre&quot;. Il peut être utilisé pour obtenir la valeur d&apos;une propriété sur une instance (view ou entité), ou pour suivre les changements sur cette propriété.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.DiffusionParametrageUI, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.SauvegardeParametrage.DiffusionParametrageUIView, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.DiffusionPerimetre, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.SauvegardeParametrage.DiffusionPerimetreView> ListePerimetreProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.DiffusionParametrageUI, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.SauvegardeParametrage.DiffusionParametrageUIView, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.DiffusionPerimetre, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.SauvegardeParametrage.DiffusionPerimetreView>("ListePerimetre");

        /// <summary>
        /// Descripteur de la propriété &quot;ListeDroitPerimetre&quot;. Il peut être utilisé pour obtenir la valeur d&apos;une propriété sur une instance (view ou entité), ou pour suivre les changements sur cette propriété.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.DiffusionParametrageUI, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.SauvegardeParametrage.DiffusionParametrageUIView, global::Lanlavik.CFGIP.Common.DroitPerimetre, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.SauvegardeParametrage.DroitPerimetreView> ListeDroitPerimetreProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.DiffusionParametrageUI, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.SauvegardeParametrage.DiffusionParametrageUIView, global::Lanlavik.CFGIP.Common.DroitPerimetre, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.SauvegardeParametrage.DroitPerimetreView>("ListeDroitPerimetre");

        /// <summary>
        /// Descripteur de la propriété &quot;ListeDomaineAutorise&quot;. Il peut être utilisé pour obtenir la valeur d&apos;une propriété sur une instance (view ou entité), ou pour suivre les changements sur cette propriété.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.DiffusionParametrageUI, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.SauvegardeParametrage.DiffusionParametrageUIView, global::Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres.DomaineAutoriseParametrage, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.SauvegardeParametrage.DomaineAutoriseParametrageView> ListeDomaineAutoriseProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.DiffusionParametrageUI, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.SauvegardeParametrage.DiffusionParametrageUIView, global::Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres.DomaineAutoriseParametrage, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.SauvegardeParametrage.DomaineAutoriseParametrageView>("ListeDomaineAutorise");

        /// <summary>
        /// Gets ou sets the valeur de la propriété &quot;OngletSelectionneIndex&quot;.
        /// </summary>
        public int OngletSelectionneIndex {
            get {
                return this.GetValue(OngletSelectionneIndexProperty);
            }
            set {
                this.SetValue(OngletSelectionneIndexProperty, value);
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
        /// Gets ou sets the valeur de la propriété &quot;DomaineDestinataireId&quot;.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<int> DomaineDestinataireId {
            get {
                return this.GetValue(DomaineDestinataireIdProperty);
            }
            set {
                this.SetValue(DomaineDestinataireIdProperty, value);
            }
        }

        /// <summary>
        /// Gets ou sets the valeur de la propriété &quot;PerimetreIdFichierSauvegarde&quot;.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Guid PerimetreIdFichierSauvegarde {
            get {
                return this.GetValue(PerimetreIdFichierSauvegardeProperty);
            }
            set {
                this.SetValue(PerimetreIdFichierSauvegardeProperty, value);
            }
        }

        /// <summary>
        /// Gets ou sets the valeur de la propriété &quot;Programmes&quot;.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::Lanlavik.Windows.Data.ListView<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.SauvegardeParametrage.ProgTrvDiffusionUIView> Programmes {
            get {
                return this.GetValue(ProgrammesProperty);
            }
        }

        /// <summary>
        /// Gets ou sets the valeur de la propriété &quot;Feuilles&quot;.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::Lanlavik.Windows.Data.ListView<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.SauvegardeParametrage.FeuilTrvDiffusionUIView> Feuilles {
            get {
                return this.GetValue(FeuillesProperty);
            }
        }

        /// <summary>
        /// Gets ou sets the valeur de la propriété &quot;ListePerimetre&quot;.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::Lanlavik.Windows.Data.ListView<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.SauvegardeParametrage.DiffusionPerimetreView> ListePerimetre {
            get {
                return this.GetValue(ListePerimetreProperty);
            }
        }

        /// <summary>
        /// Gets ou sets the valeur de la propriété &quot;ListeDroitPerimetre&quot;.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::Lanlavik.Windows.Data.ListView<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.SauvegardeParametrage.DroitPerimetreView> ListeDroitPerimetre {
            get {
                return this.GetValue(ListeDroitPerimetreProperty);
            }
        }

        /// <summary>
        /// Gets ou sets the valeur de la propriété &quot;ListeDomaineAutorise&quot;.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::Lanlavik.Windows.Data.ListView<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.SauvegardeParametrage.DomaineAutoriseParametrageView> ListeDomaineAutorise {
            get {
                return this.GetValue(ListeDomaineAutoriseProperty);
            }
        }
    }
}
#pragma warning restore 1591
