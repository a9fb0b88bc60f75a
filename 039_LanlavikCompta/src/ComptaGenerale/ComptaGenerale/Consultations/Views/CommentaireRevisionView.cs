using System;
using System.Text;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIRules;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Rights;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
using TypePointEnSuspensEnum = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.TypePointEnSuspens;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views
{
    ///Classe de vue pour le composant CommentaireRevision
    public class CommentaireRevisionView : EntityViewBase<CommentaireRevision>
    {
        #region Fields

        /// <summary>
        /// Propriété de vue du type de point en suspens sous forme de texte
        /// </summary>
        public static readonly ViewValueProperty<CommentaireRevisionView, string> TypePointEnSuspensStringProperty;

        /// <summary>
        /// Propriété de vue du droit de saisie de la colonne
        /// </summary>
        public static readonly ViewValueProperty<CommentaireRevisionView, RightType> DroitSaisieColonneProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<CommentaireRevision, CommentaireRevisionView> CommentaireRevisionViewInstance;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CommentaireRevision, CommentaireRevisionView, string> CodeColaborateurProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CommentaireRevision, CommentaireRevisionView, Guid?> CommentaireEnReponseAIdProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CommentaireRevision, CommentaireRevisionView, Guid?> CommentaireOrigineIdProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CommentaireRevision, CommentaireRevisionView, DateTime?> DateCreationProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CommentaireRevision, CommentaireRevisionView, DateTime?> DateDerniereModifProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CommentaireRevision, CommentaireRevisionView, string> DerniereModifParProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CommentaireRevision, CommentaireRevisionView, Guid> DossierIdProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CommentaireRevision, CommentaireRevisionView, bool?> EstCommentaireClientProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CommentaireRevision, CommentaireRevisionView, bool?> EstModifiableProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CommentaireRevision, CommentaireRevisionView, bool?> EstNoteDeSyntheseProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CommentaireRevision, CommentaireRevisionView, bool?> EstPointImportantProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CommentaireRevision, CommentaireRevisionView, bool?> EstReportN1Property;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CommentaireRevision, CommentaireRevisionView, bool?> EstExcluDossierAnnuelProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CommentaireRevision, CommentaireRevisionView, bool?> EstResoluProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CommentaireRevision, CommentaireRevisionView, Guid> IdProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CommentaireRevision, CommentaireRevisionView, string> LibelleProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CommentaireRevision, CommentaireRevisionView, decimal?> MontantProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CommentaireRevision, CommentaireRevisionView, int?> NoOrdreProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CommentaireRevision, CommentaireRevisionView, TypePointEnSuspensEnum?> TypePointEnSuspensProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CommentaireRevision, CommentaireRevisionView, Guid?> IdFonctionnelProperty;

        #endregion

        #region Static constructor

        /// <summary>
        /// Constructeur statique
        /// </summary>
        static CommentaireRevisionView()
        {
            TypePointEnSuspensStringProperty = new ViewValueProperty<CommentaireRevisionView, string>("TypePointEnSuspensString", ViewPropertyOptions.None);
            DroitSaisieColonneProperty = new ViewValueProperty<CommentaireRevisionView, RightType>("DroitSaisieColonne");
            CommentaireRevisionViewInstance = new EntityInstanceProperty<CommentaireRevision, CommentaireRevisionView>();
            CodeColaborateurProperty = new EntityValueProperty<CommentaireRevision, CommentaireRevisionView, string>("CodeColaborateur");
            CommentaireEnReponseAIdProperty = new EntityValueProperty<CommentaireRevision, CommentaireRevisionView, Guid?>("CommentaireEnReponseAId");
            CommentaireOrigineIdProperty = new EntityValueProperty<CommentaireRevision, CommentaireRevisionView, Guid?>("CommentaireOrigineId");
            DateCreationProperty = new EntityValueProperty<CommentaireRevision, CommentaireRevisionView, DateTime?>("DateCreation");
            DateDerniereModifProperty = new EntityValueProperty<CommentaireRevision, CommentaireRevisionView, DateTime?>("DateDerniereModif");
            DerniereModifParProperty = new EntityValueProperty<CommentaireRevision, CommentaireRevisionView, string>("DerniereModifPar");
            DossierIdProperty = new EntityValueProperty<CommentaireRevision, CommentaireRevisionView, Guid>("DossierId");
            EstCommentaireClientProperty = new EntityValueProperty<CommentaireRevision, CommentaireRevisionView, bool?>("EstCommentaireClient");
            EstModifiableProperty = new EntityValueProperty<CommentaireRevision, CommentaireRevisionView, bool?>("EstModifiable");
            EstNoteDeSyntheseProperty = new EntityValueProperty<CommentaireRevision, CommentaireRevisionView, bool?>("EstNoteDeSynthese");
            EstPointImportantProperty = new EntityValueProperty<CommentaireRevision, CommentaireRevisionView, bool?>("EstPointImportant");
            EstReportN1Property = new EntityValueProperty<CommentaireRevision, CommentaireRevisionView, bool?>("EstReportN1");
            EstExcluDossierAnnuelProperty = new EntityValueProperty<CommentaireRevision, CommentaireRevisionView, bool?>("EstExcluDossierAnnuel");
            EstResoluProperty = new EntityValueProperty<CommentaireRevision, CommentaireRevisionView, bool?>("EstResolu");
            IdProperty = new EntityValueProperty<CommentaireRevision, CommentaireRevisionView, Guid>("Id");
            LibelleProperty = new EntityValueProperty<CommentaireRevision, CommentaireRevisionView, string>("Libelle");
            MontantProperty = new EntityValueProperty<CommentaireRevision, CommentaireRevisionView, decimal?>("Montant");
            NoOrdreProperty = new EntityValueProperty<CommentaireRevision, CommentaireRevisionView, int?>("NoOrdre");
            TypePointEnSuspensProperty = new EntityValueProperty<CommentaireRevision, CommentaireRevisionView, TypePointEnSuspensEnum?>("TypePointEnSuspens");
            IdFonctionnelProperty = new EntityValueProperty<CommentaireRevision, CommentaireRevisionView, Guid?>("IdFonctionnel");
            TypePointEnSuspensStringProperty.Changed += TypePointEnSuspensStringProperty_Changed;
            CommentaireRevisionViewInstance.Initialized += CommentaireRevisionViewInstance_Initialized;
            CommentaireRevisionViewInstance.Validating += CommentaireRevisionViewInstance_Validating;
        }

        /// <summary>
        /// Constructeur
        /// </summary>
		public CommentaireRevisionView()
        {
        }

        static void CommentaireRevisionViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<CommentaireRevision, CommentaireRevisionView> e)
        {
            if (CommentaireUIRules.EstCommentaireVideAvecPteRenseigne(e.EntityView.UpdatingEntity))
            {
                e.BusinessResult.AddError(() => e.EntityView.Libelle, BusinessErrorKindsCompta.DossierControl.CommentaireObligatoire, ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalanceForm.MsgCommentaireObligatoire"));
            }
        }
        /// <summary>
        /// Sur initialisation du listener CommentaireRevisionViewInstance
        /// </summary>
        /// <param name="sender">L'objet envoyeur.</param>
        /// <param name="e">Les données de l'évènement.</param>
        static void CommentaireRevisionViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<CommentaireRevision, CommentaireRevisionView> e)
        {
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.SetValues)
                return;

            if (e.EntityView.TypePointEnSuspens != null)
            {
                e.EntityView.TypePointEnSuspensString = e.EntityView.TypePointEnSuspens.Value.ToString();
            }
            else
            {
                e.EntityView.TypePointEnSuspensString = null;
            }
        }

        /// <summary>
        /// Sur changement du type de point en suspens sous forme de texte
        /// </summary>
        /// <param name="sender">L'objet envoyeur.</param>
        /// <param name="e">Les données de l'évènement.</param>
        private static void TypePointEnSuspensStringProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<CommentaireRevision, CommentaireRevisionView, string> e)
        {
            if (!string.IsNullOrEmpty(e.CurrentValue))
            {
                TypePointEnSuspensEnum typePointEnSuspensString;
                if (Enum.TryParse<TypePointEnSuspensEnum>(e.CurrentValue, out typePointEnSuspensString))
                {
                    e.EntityView.TypePointEnSuspens = typePointEnSuspensString;
                }
                else
                {
                    e.EntityView.TypePointEnSuspens = null;
                }
            }
            else
            {
                e.EntityView.TypePointEnSuspens = null;
            }
            
        }
        #endregion

        #region Properties
        /// <summary>
        /// Retourne le texte contenant les infos de l'histo
        /// </summary>
        public string RecapitulatifHisto                
        {
            get
            {
                return ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.CommentaireRevisionControl.InfosCommentaire", DateCreation.Value.ToShortDateString(), CodeColaborateur, DateDerniereModif.Value.ToShortDateString(), DerniereModifPar);
            }
        }

        /// <summary>
        /// Obtient ou définit le droit sur le champ commentaire
        /// Pour les portail, la colonne Libelle est grisée si le commentaire n'est pas un commentaire client
        /// </summary>
        [DependOn("EstCommentaireClient")]
        public RightType DroitSaisie
        {
            get
            {
                if (!this.EstCommentaireClient.Value)
                {
                    return ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Portail ? RightTypeHelper.ReadOnlyToRightType(true) : RightTypeHelper.ReadOnlyToRightType(false);
                }
                else
                {
                    return ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Portail ? RightTypeHelper.ReadOnlyToRightType(false) : RightTypeHelper.ReadOnlyToRightType(true);
                }
            }
     
        }

        /// <summary>
        /// Obtient ou définit si le point en suspens est résolu pour pouvoir l'afficher en UI 
        /// </summary>
        [DependOn("TypePointEnSuspensString")]
        public bool? EstPointEnSuspensResolu
        {
            get
            {
               return this.TypePointEnSuspens == null ? (bool?)null : this.EstResolu.Value;
            }
            set
            {
                this.EstResolu = value;
            }
        }

        /// <summary>
        /// Obtient ou définit le type de point en suspens pour pouvoir l'afficher en UI
        /// </summary>
        public string TypePointEnSuspensString
        {
            get
            {
                return this.GetValue(TypePointEnSuspensStringProperty);
            }
            set
            {
                this.SetValue(TypePointEnSuspensStringProperty, value);
            }
        }

        /// <summary>
        /// Couleur associée à la ligne du commentaire( dégrisé si readonly pour les portails)
        /// </summary>
        [DependOn("DroitSaisie")]
        [DependOn("DroitSaisieColonne")]
        public System.Windows.Media.SolidColorBrush CouleurLigne
        {
            get
            {
                return (DroitSaisie == RightType.ReadOnly || DroitSaisieColonne == RightType.ReadOnly)? System.Windows.Media.Brushes.Transparent : System.Windows.Media.Brushes.White;
            }
            
        }

        /// <summary>
        /// Obtient ou définit le droit de saisie pour la colonne du tableau
        /// </summary>
        public RightType DroitSaisieColonne
        {
            get
            {
                return this.GetValue(DroitSaisieColonneProperty);
            }
            set
            {
                this.SetValue(DroitSaisieColonneProperty, value);
            }
        }
        #endregion

        #region Entity properties

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeColaborateur
        {
            get
            {
                return this.GetValue(CodeColaborateurProperty);
            }
            set
            {
                this.SetValue(CodeColaborateurProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid? CommentaireEnReponseAId
        {
            get
            {
                return this.GetValue(CommentaireEnReponseAIdProperty);
            }
            set
            {
                this.SetValue(CommentaireEnReponseAIdProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid? CommentaireOrigineId
        {
            get
            {
                return this.GetValue(CommentaireOrigineIdProperty);
            }
            set
            {
                this.SetValue(CommentaireOrigineIdProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTime? DateCreation
        {
            get
            {
                return this.GetValue(DateCreationProperty);
            }
            set
            {
                this.SetValue(DateCreationProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTime? DateDerniereModif
        {
            get
            {
                return this.GetValue(DateDerniereModifProperty);
            }
            set
            {
                this.SetValue(DateDerniereModifProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string DerniereModifPar
        {
            get
            {
                return this.GetValue(DerniereModifParProperty);
            }
            set
            {
                this.SetValue(DerniereModifParProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid DossierId
        {
            get
            {
                return this.GetValue(DossierIdProperty);
            }
            set
            {
                this.SetValue(DossierIdProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstCommentaireClient
        {
            get
            {
                return this.GetValue(EstCommentaireClientProperty);
            }
            set
            {
                this.SetValue(EstCommentaireClientProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstModifiable
        {
            get
            {
                return this.GetValue(EstModifiableProperty);
            }
            set
            {
                this.SetValue(EstModifiableProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstNoteDeSynthese
        {
            get
            {
                return this.GetValue(EstNoteDeSyntheseProperty);
            }
            set
            {
                this.SetValue(EstNoteDeSyntheseProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstPointImportant
        {
            get
            {
                return this.GetValue(EstPointImportantProperty);
            }
            set
            {
                this.SetValue(EstPointImportantProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstReportN1
        {
            get
            {
                return this.GetValue(EstReportN1Property);
            }
            set
            {
                this.SetValue(EstReportN1Property, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstExcluDossierAnnuel
        {
            get
            {
                return this.GetValue(EstExcluDossierAnnuelProperty);
            }
            set
            {
                this.SetValue(EstExcluDossierAnnuelProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstResolu
        {
            get
            {
                return this.GetValue(EstResoluProperty);
            }
            set
            {
                this.SetValue(EstResoluProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid Id
        {
            get
            {
                return this.GetValue(IdProperty);
            }
            set
            {
                this.SetValue(IdProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle
        {
            get
            {
                return this.GetValue(LibelleProperty);
            }
            set
            {
                this.SetValue(LibelleProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? Montant
        {
            get
            {
                return this.GetValue(MontantProperty);
            }
            set
            {
                this.SetValue(MontantProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public int? NoOrdre
        {
            get
            {
                return this.GetValue(NoOrdreProperty);
            }
            set
            {
                this.SetValue(NoOrdreProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public TypePointEnSuspensEnum? TypePointEnSuspens
        {
            get
            {
                return this.GetValue(TypePointEnSuspensProperty);
            }
            set
            {
                this.SetValue(TypePointEnSuspensProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid? IdFonctionnel
        {
            get
            {
                return this.GetValue(IdFonctionnelProperty);
            }
            set
            {
                this.SetValue(IdFonctionnelProperty, value);
            }
        }

        #endregion
    }
}
