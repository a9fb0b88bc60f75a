namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views
{
    using Lanlavik.Data;
    using Lanlavik.Rights;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Windows.Rights;

    /// <content>
    /// Vue de l'entité <see cref="ParamVisuelConsultationMvtUI"/>.
    /// </content>
    public class ParamVisuelConsultationMvtUIView : EntityViewBase<ParamVisuelConsultationMvtUI>
    {
        /// <summary>
        /// Propriété Est depuis applications externes?
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamVisuelConsultationMvtUI, ParamVisuelConsultationMvtUIView, bool?> EstDepuisApplicationExterneProperty;

        /// <summary>
        /// Propriété Présent activité?.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamVisuelConsultationMvtUI, ParamVisuelConsultationMvtUIView, bool?> EstPresentActiviteProperty;

        /// <summary>
        /// Propriété Présent consommé?.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamVisuelConsultationMvtUI, ParamVisuelConsultationMvtUIView, bool?> EstPresentConsommeProperty;

        /// <summary>
        /// Propriété Présent date d'opération?.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamVisuelConsultationMvtUI, ParamVisuelConsultationMvtUIView, bool?> EstPresentDateOperationProperty;

        /// <summary>
        /// Propriété Présent devise?.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamVisuelConsultationMvtUI, ParamVisuelConsultationMvtUIView, bool?> EstPresentDeviseProperty;

        /// <summary>
        /// Propriété Présent en cours?.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamVisuelConsultationMvtUI, ParamVisuelConsultationMvtUIView, bool?> EstPresentEnCoursProperty;

        /// <summary>
        /// Propriété Présent en magasin?.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamVisuelConsultationMvtUI, ParamVisuelConsultationMvtUIView, bool?> EstPresentEnMagasinProperty;

        /// <summary>
        /// Propriété Présent état?.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamVisuelConsultationMvtUI, ParamVisuelConsultationMvtUIView, bool?> EstPresentEtatProperty;

        /// <summary>
        /// Propriété Présent indicateur lettrage?.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamVisuelConsultationMvtUI, ParamVisuelConsultationMvtUIView, bool?> EstPresentIndicateurLettrageProperty;

        /// <summary>
        /// Propriété Présent indicateur pointage?.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamVisuelConsultationMvtUI, ParamVisuelConsultationMvtUIView, bool?> EstPresentIndicateurPointageProperty;

        /// <summary>
        /// Propriété Présent Quantité Ventilation?.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamVisuelConsultationMvtUI, ParamVisuelConsultationMvtUIView, bool?> EstPresentQuantiteVentilationProperty;

        /// <summary>
        /// Propriété Présent solde progressif?.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamVisuelConsultationMvtUI, ParamVisuelConsultationMvtUIView, bool?> EstPresentSoldeProgressifProperty;

        /// <summary>
        /// Propriété Présent sur colonne?.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamVisuelConsultationMvtUI, ParamVisuelConsultationMvtUIView, bool?> EstPresentSurColonneProperty;

        /// <summary>
        /// Propriété Présent totalisation globale?.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamVisuelConsultationMvtUI, ParamVisuelConsultationMvtUIView, bool?> EstPresentTotalisationGlobaleProperty;

        /// <summary>
        /// Propriété Présent total montant HT?.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamVisuelConsultationMvtUI, ParamVisuelConsultationMvtUIView, bool?> EstPresentTotalMontantHTProperty;

        /// <summary>
        /// Propriété Présent total PU?.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamVisuelConsultationMvtUI, ParamVisuelConsultationMvtUIView, bool?> EstPresentTotalPUProperty;

        /// <summary>
        /// Propriété Présent total quantité?.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamVisuelConsultationMvtUI, ParamVisuelConsultationMvtUIView, bool?> EstPresentTotalQuantiteProperty;

        /// <summary>
        /// Propriété Présent total quantité?.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamVisuelConsultationMvtUI, ParamVisuelConsultationMvtUIView, bool?> EstPresentTotalQuantiteEnSelectionProperty;

        /// <summary>
        /// Propriété Toujours présent date?.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamVisuelConsultationMvtUI, ParamVisuelConsultationMvtUIView, bool?> EstToujoursPresentDateProperty;

        /// <summary>
        /// Propriété Info-bulle.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamVisuelConsultationMvtUI, ParamVisuelConsultationMvtUIView, string> InfoBulleAssietteConsommeProperty;

        /// <summary>
        /// Propriété Assiette en cours.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamVisuelConsultationMvtUI, ParamVisuelConsultationMvtUIView, string> InfoBulleAssietteEnCoursProperty;

        /// <summary>
        /// Propriété Assiette en magasin.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamVisuelConsultationMvtUI, ParamVisuelConsultationMvtUIView, string> InfoBulleAssietteEnMagasinProperty;

        /// <summary>
        /// Propriété Pourcentage en cours.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamVisuelConsultationMvtUI, ParamVisuelConsultationMvtUIView, string> InfoBullePourcentageEnCoursProperty;

        /// <summary>
        /// Propriété Clé unique.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamVisuelConsultationMvtUI, ParamVisuelConsultationMvtUIView, System.Guid> KeyProperty;

        /// <summary>
        /// Propriété Sélectionné libell&#233; en cours.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamVisuelConsultationMvtUI, ParamVisuelConsultationMvtUIView, string> LibelleCommandeAffecterCentPourcEnCoursProperty;

        /// <summary>
        /// Propriété Assiette consomm&#233;.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamVisuelConsultationMvtUI, ParamVisuelConsultationMvtUIView, string> LibelleEnteteAssietteProperty;

        /// <summary>
        /// Propriété Libell&#233; du header de la date 1.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamVisuelConsultationMvtUI, ParamVisuelConsultationMvtUIView, string> LibelleEnteteDate1Property;

        /// <summary>
        /// Propriété Libell&#233; du header de la date 2.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamVisuelConsultationMvtUI, ParamVisuelConsultationMvtUIView, string> LibelleEnteteDate2Property;
        
        /// <summary>
        /// Propriété Libell&#233; du header du numéro.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamVisuelConsultationMvtUI, ParamVisuelConsultationMvtUIView, string> LibelleEnteteNumeroProperty;

        /// <summary>
        /// Propriété Libell&#233;.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamVisuelConsultationMvtUI, ParamVisuelConsultationMvtUIView, string> LibelleEntetePU1Property;

        /// <summary>
        /// Propriété Libell&#233;.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamVisuelConsultationMvtUI, ParamVisuelConsultationMvtUIView, string> LibelleEntetePU2Property;

        /// <summary>
        /// Propriété Libell&#233; du header de la quantité 1.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamVisuelConsultationMvtUI, ParamVisuelConsultationMvtUIView, string> LibelleEnteteQuantite1Property;

        /// <summary>
        /// Propriété Libell&#233; du header de la quantité 2.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamVisuelConsultationMvtUI, ParamVisuelConsultationMvtUIView, string> LibelleEnteteQuantite2Property;

        /// <summary>
        /// Propriété Sélectionné libell&#233; sur colonne en cours.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamVisuelConsultationMvtUI, ParamVisuelConsultationMvtUIView, string> LibelleEnteteSurColonneEnCoursProperty;

        /// <summary>
        /// Référence à l'instance de la vue associée à l'entité.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ParamVisuelConsultationMvtUI, ParamVisuelConsultationMvtUIView> ParamVisuelConsultationMvtUIViewInstance;

        /// <summary>
        /// Indique si la grille est en modification.
        /// </summary>
        public static readonly ViewValueProperty<ParamVisuelConsultationMvtUIView, bool> EstGrilleEnModificationProperty;

        /// <summary>
        /// Lettrage Global.
        /// </summary>
        public static readonly ViewValueProperty<ParamVisuelConsultationMvtUIView, bool> EstLettrageGlobalProperty;

        /// <summary>
        /// Pointage Global.
        /// </summary>
        public static readonly ViewValueProperty<ParamVisuelConsultationMvtUIView, bool> EstPointageGlobalProperty;

        /// <summary>
        /// Initializes static members of the <see cref="ParamVisuelConsultationMvtUIView"/> class.
        /// </summary>
        static ParamVisuelConsultationMvtUIView()
        {
            EstGrilleEnModificationProperty = new ViewValueProperty<ParamVisuelConsultationMvtUIView, bool>("EstGrilleEnModification");
            EstLettrageGlobalProperty = new ViewValueProperty<ParamVisuelConsultationMvtUIView, bool>("EstLettrageGlobal");
            EstPointageGlobalProperty = new ViewValueProperty<ParamVisuelConsultationMvtUIView, bool>("EstPointageGlobal");
            ParamVisuelConsultationMvtUIViewInstance = new EntityInstanceProperty<ParamVisuelConsultationMvtUI, ParamVisuelConsultationMvtUIView>();
            EstDepuisApplicationExterneProperty = new EntityValueProperty<ParamVisuelConsultationMvtUI, ParamVisuelConsultationMvtUIView, bool?>("EstDepuisApplicationExterne");
            EstPresentActiviteProperty = new EntityValueProperty<ParamVisuelConsultationMvtUI, ParamVisuelConsultationMvtUIView, bool?>("EstPresentActivite");
            EstPresentConsommeProperty = new EntityValueProperty<ParamVisuelConsultationMvtUI, ParamVisuelConsultationMvtUIView, bool?>("EstPresentConsomme");
            EstPresentDateOperationProperty = new EntityValueProperty<ParamVisuelConsultationMvtUI, ParamVisuelConsultationMvtUIView, bool?>("EstPresentDateOperation");
            EstPresentDeviseProperty = new EntityValueProperty<ParamVisuelConsultationMvtUI, ParamVisuelConsultationMvtUIView, bool?>("EstPresentDevise");
            EstPresentEnCoursProperty = new EntityValueProperty<ParamVisuelConsultationMvtUI, ParamVisuelConsultationMvtUIView, bool?>("EstPresentEnCours");
            EstPresentEnMagasinProperty = new EntityValueProperty<ParamVisuelConsultationMvtUI, ParamVisuelConsultationMvtUIView, bool?>("EstPresentEnMagasin");
            EstPresentEtatProperty = new EntityValueProperty<ParamVisuelConsultationMvtUI, ParamVisuelConsultationMvtUIView, bool?>("EstPresentEtat");
            EstPresentIndicateurLettrageProperty = new EntityValueProperty<ParamVisuelConsultationMvtUI, ParamVisuelConsultationMvtUIView, bool?>("EstPresentIndicateurLettrage");
            EstPresentIndicateurPointageProperty = new EntityValueProperty<ParamVisuelConsultationMvtUI, ParamVisuelConsultationMvtUIView, bool?>("EstPresentIndicateurPointage");
            EstPresentQuantiteVentilationProperty = new EntityValueProperty<ParamVisuelConsultationMvtUI, ParamVisuelConsultationMvtUIView, bool?>("EstPresentQuantiteVentilation");
            EstPresentSoldeProgressifProperty = new EntityValueProperty<ParamVisuelConsultationMvtUI, ParamVisuelConsultationMvtUIView, bool?>("EstPresentSoldeProgressif");
            EstPresentSurColonneProperty = new EntityValueProperty<ParamVisuelConsultationMvtUI, ParamVisuelConsultationMvtUIView, bool?>("EstPresentSurColonne");
            EstPresentTotalisationGlobaleProperty = new EntityValueProperty<ParamVisuelConsultationMvtUI, ParamVisuelConsultationMvtUIView, bool?>("EstPresentTotalisationGlobale");
            EstPresentTotalMontantHTProperty = new EntityValueProperty<ParamVisuelConsultationMvtUI, ParamVisuelConsultationMvtUIView, bool?>("EstPresentTotalMontantHT");
            EstPresentTotalPUProperty = new EntityValueProperty<ParamVisuelConsultationMvtUI, ParamVisuelConsultationMvtUIView, bool?>("EstPresentTotalPU");
            EstPresentTotalQuantiteProperty = new EntityValueProperty<ParamVisuelConsultationMvtUI, ParamVisuelConsultationMvtUIView, bool?>("EstPresentTotalQuantite");
            EstPresentTotalQuantiteEnSelectionProperty = new EntityValueProperty<ParamVisuelConsultationMvtUI, ParamVisuelConsultationMvtUIView, bool?>("EstPresentTotalQuantiteEnSelection");
            EstToujoursPresentDateProperty = new EntityValueProperty<ParamVisuelConsultationMvtUI, ParamVisuelConsultationMvtUIView, bool?>("EstToujoursPresentDate");
            InfoBulleAssietteConsommeProperty = new EntityValueProperty<ParamVisuelConsultationMvtUI, ParamVisuelConsultationMvtUIView, string>("InfoBulleAssietteConsomme");
            InfoBulleAssietteEnCoursProperty = new EntityValueProperty<ParamVisuelConsultationMvtUI, ParamVisuelConsultationMvtUIView, string>("InfoBulleAssietteEnCours");
            InfoBulleAssietteEnMagasinProperty = new EntityValueProperty<ParamVisuelConsultationMvtUI, ParamVisuelConsultationMvtUIView, string>("InfoBulleAssietteEnMagasin");
            InfoBullePourcentageEnCoursProperty = new EntityValueProperty<ParamVisuelConsultationMvtUI, ParamVisuelConsultationMvtUIView, string>("InfoBullePourcentageEnCours");
            KeyProperty = new EntityValueProperty<ParamVisuelConsultationMvtUI, ParamVisuelConsultationMvtUIView, System.Guid>("Key");
            LibelleCommandeAffecterCentPourcEnCoursProperty = new EntityValueProperty<ParamVisuelConsultationMvtUI, ParamVisuelConsultationMvtUIView, string>("LibelleCommandeAffecterCentPourcEnCours");
            LibelleEnteteAssietteProperty = new EntityValueProperty<ParamVisuelConsultationMvtUI, ParamVisuelConsultationMvtUIView, string>("LibelleEnteteAssiette");
            LibelleEnteteDate1Property = new EntityValueProperty<ParamVisuelConsultationMvtUI, ParamVisuelConsultationMvtUIView, string>("LibelleEnteteDate1");
            LibelleEnteteDate2Property = new EntityValueProperty<ParamVisuelConsultationMvtUI, ParamVisuelConsultationMvtUIView, string>("LibelleEnteteDate2");
            LibelleEnteteNumeroProperty = new EntityValueProperty<ParamVisuelConsultationMvtUI, ParamVisuelConsultationMvtUIView, string>("LibelleEnteteNumero");
            LibelleEntetePU1Property = new EntityValueProperty<ParamVisuelConsultationMvtUI, ParamVisuelConsultationMvtUIView, string>("LibelleEntetePU1");
            LibelleEntetePU2Property = new EntityValueProperty<ParamVisuelConsultationMvtUI, ParamVisuelConsultationMvtUIView, string>("LibelleEntetePU2");
            LibelleEnteteQuantite1Property = new EntityValueProperty<ParamVisuelConsultationMvtUI, ParamVisuelConsultationMvtUIView, string>("LibelleEnteteQuantite1");
            LibelleEnteteQuantite2Property = new EntityValueProperty<ParamVisuelConsultationMvtUI, ParamVisuelConsultationMvtUIView, string>("LibelleEnteteQuantite2");
            LibelleEnteteSurColonneEnCoursProperty = new EntityValueProperty<ParamVisuelConsultationMvtUI, ParamVisuelConsultationMvtUIView, string>("LibelleEnteteSurColonneEnCours");
        }

        /// <summary>
        /// Gets or sets a value indicating whether indique si la grille est en modification.
        /// </summary>
        public bool EstGrilleEnModification
        {
            get
            {
                return this.GetValue<bool>(EstGrilleEnModificationProperty);
            }

            set
            {
                this.SetValue<bool>(EstGrilleEnModificationProperty, value);
            }
        }

        /// <summary>
        /// Gets le droit sur le tableau au code <see cref="RightType.Update" /> ou <see cref="RightType.ReadOnly" />.
        /// </summary>
        [DependOn("EstGrilleEnModification")]
        public RightType DroitSaisieTableau
        {
            get
            {
                return RightTypeHelper.ReadOnlyToRightType(!this.EstGrilleEnModification);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether lettrage Global.
        /// </summary>
        public bool EstLettrageGlobal
        {
            get
            {
                return this.GetValue<bool>(EstLettrageGlobalProperty);
            }

            set
            {
                this.SetValue<bool>(EstLettrageGlobalProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether pointage Global.
        /// </summary>
        public bool EstPointageGlobal
        {
            get
            {
                return this.GetValue<bool>(EstPointageGlobalProperty);
            }

            set
            {
                this.SetValue<bool>(EstPointageGlobalProperty, value);
            }
        }

        #region Bloc généré CodeDomGenerator
        /// <summary>
        /// Gets or sets the Est depuis applications externes?.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstDepuisApplicationExterne
        {
            get
            {
                return this.GetValue<bool?>(EstDepuisApplicationExterneProperty);
            }

            set
            {
                this.SetValue<bool?>(EstDepuisApplicationExterneProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the Présent activité?.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstPresentActivite
        {
            get
            {
                return this.GetValue<bool?>(EstPresentActiviteProperty);
            }

            set
            {
                this.SetValue<bool?>(EstPresentActiviteProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the Présent consommé?.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstPresentConsomme
        {
            get
            {
                return this.GetValue<bool?>(EstPresentConsommeProperty);
            }

            set
            {
                this.SetValue<bool?>(EstPresentConsommeProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the Présent date d'opération?.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstPresentDateOperation
        {
            get
            {
                return this.GetValue<bool?>(EstPresentDateOperationProperty);
            }

            set
            {
                this.SetValue<bool?>(EstPresentDateOperationProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the Présent devise?.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstPresentDevise
        {
            get
            {
                return this.GetValue<bool?>(EstPresentDeviseProperty);
            }

            set
            {
                this.SetValue<bool?>(EstPresentDeviseProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the Présent en cours?.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstPresentEnCours
        {
            get
            {
                return this.GetValue<bool?>(EstPresentEnCoursProperty);
            }

            set
            {
                this.SetValue<bool?>(EstPresentEnCoursProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the Présent en magasin?.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstPresentEnMagasin
        {
            get
            {
                return this.GetValue<bool?>(EstPresentEnMagasinProperty);
            }

            set
            {
                this.SetValue<bool?>(EstPresentEnMagasinProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the Présent état?.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstPresentEtat
        {
            get
            {
                return this.GetValue<bool?>(EstPresentEtatProperty);
            }

            set
            {
                this.SetValue<bool?>(EstPresentEtatProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the Présent indicateur lettrage?.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstPresentIndicateurLettrage
        {
            get
            {
                return this.GetValue<bool?>(EstPresentIndicateurLettrageProperty);
            }

            set
            {
                this.SetValue<bool?>(EstPresentIndicateurLettrageProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the Présent indicateur pointage?.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstPresentIndicateurPointage
        {
            get
            {
                return this.GetValue<bool?>(EstPresentIndicateurPointageProperty);
            }

            set
            {
                this.SetValue<bool?>(EstPresentIndicateurPointageProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the Présent Quantité Ventilation?.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstPresentQuantiteVentilation
        {
            get
            {
                return this.GetValue<bool?>(EstPresentQuantiteVentilationProperty);
            }

            set
            {
                this.SetValue<bool?>(EstPresentQuantiteVentilationProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the Présent solde progressif?.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstPresentSoldeProgressif
        {
            get
            {
                return this.GetValue<bool?>(EstPresentSoldeProgressifProperty);
            }

            set
            {
                this.SetValue<bool?>(EstPresentSoldeProgressifProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the Présent sur colonne?.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstPresentSurColonne
        {
            get
            {
                return this.GetValue<bool?>(EstPresentSurColonneProperty);
            }

            set
            {
                this.SetValue<bool?>(EstPresentSurColonneProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the Présent totalisation globale?.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstPresentTotalisationGlobale
        {
            get
            {
                return this.GetValue<bool?>(EstPresentTotalisationGlobaleProperty);
            }

            set
            {
                this.SetValue<bool?>(EstPresentTotalisationGlobaleProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the Présent total montant HT?.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstPresentTotalMontantHT
        {
            get
            {
                return this.GetValue<bool?>(EstPresentTotalMontantHTProperty);
            }

            set
            {
                this.SetValue<bool?>(EstPresentTotalMontantHTProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the Présent total PU?.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstPresentTotalPU
        {
            get
            {
                return this.GetValue<bool?>(EstPresentTotalPUProperty);
            }

            set
            {
                this.SetValue<bool?>(EstPresentTotalPUProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the Présent total quantité?.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstPresentTotalQuantite
        {
            get
            {
                return this.GetValue<bool?>(EstPresentTotalQuantiteProperty);
            }

            set
            {
                this.SetValue<bool?>(EstPresentTotalQuantiteProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the Présent total quantité?.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstPresentTotalQuantiteEnSelection
        {
            get
            {
                return this.GetValue<bool?>(EstPresentTotalQuantiteEnSelectionProperty);
            }

            set
            {
                this.SetValue<bool?>(EstPresentTotalQuantiteEnSelectionProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the Toujours présent date?.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstToujoursPresentDate
        {
            get
            {
                return this.GetValue<bool?>(EstToujoursPresentDateProperty);
            }

            set
            {
                this.SetValue<bool?>(EstToujoursPresentDateProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the Info-bulle.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string InfoBulleAssietteConsomme
        {
            get
            {
                return this.GetValue<string>(InfoBulleAssietteConsommeProperty);
            }

            set
            {
                this.SetValue<string>(InfoBulleAssietteConsommeProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the Assiette en cours.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string InfoBulleAssietteEnCours
        {
            get
            {
                return this.GetValue<string>(InfoBulleAssietteEnCoursProperty);
            }

            set
            {
                this.SetValue<string>(InfoBulleAssietteEnCoursProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the Assiette en magasin.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string InfoBulleAssietteEnMagasin
        {
            get
            {
                return this.GetValue<string>(InfoBulleAssietteEnMagasinProperty);
            }

            set
            {
                this.SetValue<string>(InfoBulleAssietteEnMagasinProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the Pourcentage en cours.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string InfoBullePourcentageEnCours
        {
            get
            {
                return this.GetValue<string>(InfoBullePourcentageEnCoursProperty);
            }

            set
            {
                this.SetValue<string>(InfoBullePourcentageEnCoursProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the Clé unique.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Key
        {
            get
            {
                return this.GetValue<System.Guid>(KeyProperty);
            }

            set
            {
                this.SetValue<System.Guid>(KeyProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the Sélectionné libell&#233; en cours.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string LibelleCommandeAffecterCentPourcEnCours
        {
            get
            {
                return this.GetValue<string>(LibelleCommandeAffecterCentPourcEnCoursProperty);
            }

            set
            {
                this.SetValue<string>(LibelleCommandeAffecterCentPourcEnCoursProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the Assiette consomm&#233;.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string LibelleEnteteAssiette
        {
            get
            {
                return this.GetValue<string>(LibelleEnteteAssietteProperty);
            }

            set
            {
                this.SetValue<string>(LibelleEnteteAssietteProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the Libell&#233; du header de la date 1.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string LibelleEnteteDate1
        {
            get
            {
                return this.GetValue<string>(LibelleEnteteDate1Property);
            }

            set
            {
                this.SetValue<string>(LibelleEnteteDate1Property, value);
            }
        }

        /// <summary>
        /// Gets or sets the Libell&#233; du header de la date 2.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string LibelleEnteteDate2
        {
            get
            {
                return this.GetValue<string>(LibelleEnteteDate2Property);
            }

            set
            {
                this.SetValue<string>(LibelleEnteteDate2Property, value);
            }
        }

        /// <summary>
        /// Gets or sets the Libell&#233; du header du numéro.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string LibelleEnteteNumero
        {
            get
            {
                return this.GetValue<string>(LibelleEnteteNumeroProperty);
            }

            set
            {
                this.SetValue<string>(LibelleEnteteNumeroProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the Libell&#233;.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string LibelleEntetePU1
        {
            get
            {
                return this.GetValue<string>(LibelleEntetePU1Property);
            }

            set
            {
                this.SetValue<string>(LibelleEntetePU1Property, value);
            }
        }

        /// <summary>
        /// Gets or sets the Libell&#233;.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string LibelleEntetePU2
        {
            get
            {
                return this.GetValue<string>(LibelleEntetePU2Property);
            }

            set
            {
                this.SetValue<string>(LibelleEntetePU2Property, value);
            }
        }

        /// <summary>
        /// Gets or sets the Libell&#233; du header de la quantité 1.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string LibelleEnteteQuantite1
        {
            get
            {
                return this.GetValue<string>(LibelleEnteteQuantite1Property);
            }

            set
            {
                this.SetValue<string>(LibelleEnteteQuantite1Property, value);
            }
        }

        /// <summary>
        /// Gets or sets the Libell&#233; du header de la quantité 2.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string LibelleEnteteQuantite2
        {
            get
            {
                return this.GetValue<string>(LibelleEnteteQuantite2Property);
            }

            set
            {
                this.SetValue<string>(LibelleEnteteQuantite2Property, value);
            }
        }

        /// <summary>
        /// Gets or sets the Sélectionné libell&#233; sur colonne en cours.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string LibelleEnteteSurColonneEnCours
        {
            get
            {
                return this.GetValue<string>(LibelleEnteteSurColonneEnCoursProperty);
            }

            set
            {
                this.SetValue<string>(LibelleEnteteSurColonneEnCoursProperty, value);
            }
        }
        #endregion
    }
}
