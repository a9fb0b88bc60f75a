using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
using Lanlavik.Rights;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System;
using System.Windows.Media;
using System.CodeDom.Compiler;
using System.Windows;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.UIRules;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Data;
using Lanlavik.Compta.Common;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControle
{
    /// <content>
    /// <include file='Entities.xml' path='Members/ConsultationDossierControle.DossierControleBrancheUIView'/>
    /// </content>
    public class DossierControleBrancheUIView : EntityViewBase<DossierControleBrancheUI>
    {
        #region Fields

        /// <summary>
        /// Property : EstSurPeriodeViseeOuCloturee
        /// </summary>
        public static readonly ViewValueProperty<DossierControleBrancheUIView, bool> EstSurPeriodeViseeOuClotureeProperty;


         
        /// <summary>
        /// Property : ImageRegroupementCycle
        /// </summary>
        public static readonly ViewValueProperty<DossierControleBrancheUIView, string> ImageRegroupementCycleProperty;

        /// <summary>
        /// Property : ImageRegroupementChapitre
        /// </summary>
        public static readonly ViewValueProperty<DossierControleBrancheUIView, string> ImageRegroupementChapitreProperty;


        /// <summary>
        /// Property : DroitChampCommDateEtUtil
        /// </summary>
        public static readonly ViewValueProperty<DossierControleBrancheUIView, RightType> DroitChampCommDateEtUtilProperty;

        /// <summary>
        /// Property : DroitSupervision
        /// </summary>
        public static readonly ViewValueProperty<DossierControleBrancheUIView, RightType?> DroitSupervisionProperty;

        /// <summary>
        /// Property : CompteurPourMiseEnEdit
        /// </summary>
        public static readonly ViewValueProperty<DossierControleBrancheUIView, int> CompteurPourMiseEnEditProperty;


        /// <summary>
        /// Property : DossierControleBrancheUIViewInstance
        /// </summary>
        [GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<DossierControleBrancheUI, DossierControleBrancheUIView> DossierControleBrancheUIViewInstance;
        
		/// <summary>
		/// Property : Aide
		/// </summary>
		[GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, string> AideProperty;
		
		/// <summary>
		/// Property : BrancheParenteType
		/// </summary>
		[GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, ProgTrvBrancheType> BrancheParenteTypeProperty;
		
		/// <summary>
		/// Property : BrancheType
		/// </summary>
		[GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, ProgTrvBrancheType> BrancheTypeProperty;
		
		/// <summary>
		/// Property : ChapitreEstSupervision
		/// </summary>
		[GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, bool?> ChapitreEstSupervisionProperty;
		
		/// <summary>
		/// Property : CodeBranche
		/// </summary>
		[GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, string> CodeBrancheProperty;
		
		/// <summary>
		/// Property : Couleur
		/// </summary>
		[GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, string> CouleurProperty;
		
		/// <summary>
		/// Property : DatePoseSuperVisa
		/// </summary>
		[GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, DateTime?> DatePoseSuperVisaProperty;
		
		/// <summary>
		/// Property : DatePoseVisa
		/// </summary>
		[GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, DateTime?> DatePoseVisaProperty;
		
		/// <summary>
		/// Property : DateRetraitSuperVisa
		/// </summary>
		[GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, DateTime?> DateRetraitSuperVisaProperty;
		
		/// <summary>
		/// Property : DateRetraitVisa
		/// </summary>
		[GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, DateTime?> DateRetraitVisaProperty;
		
		/// <summary>
		/// Property : EstActifCtrlCoherence
		/// </summary>
		[GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, bool?> EstActifCtrlCoherenceProperty;
		
		/// <summary>
		/// Property : EstActifInhiberSaisieCommentaire
		/// </summary>
		[GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, bool?> EstActifInhiberSaisieCommentaireProperty;
		
		/// <summary>
		/// Property : EstActifPrendreCptOrphelins
		/// </summary>
		[GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, bool?> EstActifPrendreCptOrphelinsProperty;
		
		/// <summary>
		/// Property : EstActifVisaManuelInterdit
		/// </summary>
		[GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, bool?> EstActifVisaManuelInterditProperty;
		
		/// <summary>
		/// Property : EstActifVoirTousCpt
		/// </summary>
		[GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, bool?> EstActifVoirTousCptProperty;
		
		/// <summary>
		/// Property : EstCorbeille
		/// </summary>
		[GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, bool?> EstCorbeilleProperty;
		
		/// <summary>
		/// Property : EstCtrlBloquant
		/// </summary>
		[GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, bool?> EstCtrlBloquantProperty;
		
		/// <summary>
		/// Property : EstDeployee
		/// </summary>
		[GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, bool?> EstDeployeeProperty;
		
		/// <summary>
		/// Property : EstPremierCommentaireVisible
		/// </summary>
		[GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, bool?> EstPremierCommentaireVisibleProperty;
		
		/// <summary>
		/// Property : EstSpecifiqueDossier
		/// </summary>
		[GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, bool?> EstSpecifiqueDossierProperty;
		
		/// <summary>
		/// Property : EstSpecifiqueExo
		/// </summary>
		[GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, bool?> EstSpecifiqueExoProperty;
		
		/// <summary>
		/// Property : EstSupervision
		/// </summary>
		[GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, bool?> EstSupervisionProperty;
		
		/// <summary>
		/// Property : EstVisibleFiltre
		/// </summary>
		[GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, bool?> EstVisibleFiltreProperty;
		
		/// <summary>
		/// Property : EstVisibleParChapitre
		/// </summary>
		[GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, bool?> EstVisibleParChapitreProperty;
		
		/// <summary>
		/// Property : EstVisibleParCycle
		/// </summary>
		[GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, bool?> EstVisibleParCycleProperty;
		
		/// <summary>
		/// Property : EtatSuperVisa
		/// </summary>
		[GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, EtatVisa?> EtatSuperVisaProperty;
		
		/// <summary>
		/// Property : EtatSuperVisaInitial
		/// </summary>
		[GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, EtatVisa?> EtatSuperVisaInitialProperty;
		
		/// <summary>
		/// Property : EtatVisa
		/// </summary>
		[GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, EtatVisa?> EtatVisaProperty;
		
		/// <summary>
		/// Property : EtatVisaInitial
		/// </summary>
		[GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, EtatVisa?> EtatVisaInitialProperty;
		
		/// <summary>
		/// Property : IdFonctionnel
		/// </summary>
		[GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, Guid> IdFonctionnelProperty;
		
		/// <summary>
		/// Property : IdFonctionnelChapitre
		/// </summary>
		[GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, Guid?> IdFonctionnelChapitreProperty;
		
		/// <summary>
		/// Property : IdFonctionnelCycle
		/// </summary>
		[GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, Guid?> IdFonctionnelCycleProperty;
		
		/// <summary>
		/// Property : IdFonctionnelDernierEnfant
		/// </summary>
		[GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, Guid?> IdFonctionnelDernierEnfantProperty;
		
		/// <summary>
		/// Property : IdFonctionnelParent
		/// </summary>
		[GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, Guid?> IdFonctionnelParentProperty;
		
		/// <summary>
		/// Property : IdFonctionnelPrecedent
		/// </summary>
		[GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, Guid?> IdFonctionnelPrecedentProperty;
		
		/// <summary>
		/// Property : IdTechnique
		/// </summary>
		[GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, Guid> IdTechniqueProperty;
		
		/// <summary>
		/// Property : Libelle
		/// </summary>
		[GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, string> LibelleProperty;
		
		/// <summary>
		/// Property : NbEnfantBloquantEnAnomalie
		/// </summary>
		[GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, int?> NbEnfantBloquantEnAnomalieProperty;
		
		/// <summary>
		/// Property : NbEnfantEnSuspens
		/// </summary>
		[GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, int?> NbEnfantEnSuspensProperty;
		
		/// <summary>
		/// Property : NbEnfantEnSuspensHorsSupervision
		/// </summary>
		[GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, int?> NbEnfantEnSuspensHorsSupervisionProperty;
		
		/// <summary>
		/// Property : NbParentSupervise
		/// </summary>
		[GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, int?> NbParentSuperviseProperty;
		
		/// <summary>
		/// Property : Ordre
		/// </summary>
		[GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, int?> OrdreProperty;
		
		/// <summary>
		/// Property : OrigineVisa
		/// </summary>
		[GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, OrigineVisa?> OrigineVisaProperty;
		
		/// <summary>
		/// Property : PossedeCommentaire
		/// </summary>
		[GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, bool?> PossedeCommentaireProperty;
		
		/// <summary>
		/// Property : TypeVisa
		/// </summary>
		[GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, TypeVisa> TypeVisaProperty;
		
		/// <summary>
		/// Property : UtilisateurPoseSuperVisa
		/// </summary>
		[GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, string> UtilisateurPoseSuperVisaProperty;
		
		/// <summary>
		/// Property : UtilisateurPoseVisa
		/// </summary>
		[GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, string> UtilisateurPoseVisaProperty;
		
		/// <summary>
		/// Property : UtilisateurRetraitSuperVisa
		/// </summary>
		[GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, string> UtilisateurRetraitSuperVisaProperty;
		
		/// <summary>
		/// Property : UtilisateurRetraitVisa
		/// </summary>
		[GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, string> UtilisateurRetraitVisaProperty;
		
		/// <summary>
		/// Property : ValeurConditionAffichage
		/// </summary>
		[GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, bool?> ValeurConditionAffichageProperty;
		
		/// <summary>
		/// Property : ValeurConditionVisaAuto
		/// </summary>
		[GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, bool?> ValeurConditionVisaAutoProperty;
		
		/// <summary>
		/// Property : ValeurConditionVisaManuel
		/// </summary>
		[GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, bool?> ValeurConditionVisaManuelProperty;
		
		/// <summary>
		/// Property : EstCommentaireModifiable
		/// </summary>
		[GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, bool?> EstCommentaireModifiableProperty;
		
		/// <summary>
		/// Property : EstExcluDossierAnnuel
		/// </summary>
		[GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, bool?> EstExcluDossierAnnuelProperty;
		
		/// <summary>
		/// Property : PossedeDocumentAssocie
		/// </summary>
		[GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, bool?> PossedeDocumentAssocieProperty;
		
		/// <summary>
		/// Property : OrdreAffichage
		/// </summary>
		[GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, int?> OrdreAffichageProperty;
		
		/// <summary>
		/// Property : ListeProgTrvPerioBrancheIntervCpt
		/// </summary>
		[GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListProperty<DossierControleBrancheUI, DossierControleBrancheUIView, ProgTrvPerioBrancheIntervCpt, ProgTrvPerioBrancheIntervCptView> ListeProgTrvPerioBrancheIntervCptProperty;
		
		/// <summary>
		/// Property : FeuilTrv
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<DossierControleBrancheUI, DossierControleBrancheUIView, ProgTrvPerioBrancheFeuilTrv, ProgTrvPerioBrancheFeuilTrvView> FeuilTrvProperty;
		
		/// <summary>
		/// Property : Commentaire
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<DossierControleBrancheUI, DossierControleBrancheUIView, ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView> CommentaireProperty;
        #endregion

        #region Constructor

		/// <summary>
		/// DossierControleBrancheUIView - Static Constructor
		/// </summary>
		static DossierControleBrancheUIView()
		{
			EstSurPeriodeViseeOuClotureeProperty =
			new ViewValueProperty<DossierControleBrancheUIView, bool>("EstSurPeriodeViseeOuCloturee");

			ImageRegroupementCycleProperty =
			new ViewValueProperty<DossierControleBrancheUIView, string>("ImageRegroupementCycle");

			ImageRegroupementChapitreProperty =
			new ViewValueProperty<DossierControleBrancheUIView, string>("ImageRegroupementChapitre");

			DroitChampCommDateEtUtilProperty =
			new ViewValueProperty<DossierControleBrancheUIView, RightType>("DroitChampCommDateEtUtil");

			DroitSupervisionProperty =
			new ViewValueProperty<DossierControleBrancheUIView, RightType?>("DroitSupervision");

			CompteurPourMiseEnEditProperty =
			new ViewValueProperty<DossierControleBrancheUIView, int>("CompteurPourMiseEnEdit", ViewPropertyOptions.None);


			DossierControleBrancheUIViewInstance = new EntityInstanceProperty<DossierControleBrancheUI, DossierControleBrancheUIView>();
			AideProperty = new EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, string>("Aide");
			BrancheParenteTypeProperty = new EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, ProgTrvBrancheType>("BrancheParenteType");
			BrancheTypeProperty = new EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, ProgTrvBrancheType>("BrancheType");
			ChapitreEstSupervisionProperty = new EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, bool?>("ChapitreEstSupervision");
			CodeBrancheProperty = new EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, string>("CodeBranche");
			CouleurProperty = new EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, string>("Couleur");
			DatePoseSuperVisaProperty = new EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, DateTime?>("DatePoseSuperVisa");
			DatePoseVisaProperty = new EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, DateTime?>("DatePoseVisa");
			DateRetraitSuperVisaProperty = new EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, DateTime?>("DateRetraitSuperVisa");
			DateRetraitVisaProperty = new EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, DateTime?>("DateRetraitVisa");
			EstActifCtrlCoherenceProperty = new EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, bool?>("EstActifCtrlCoherence");
			EstActifInhiberSaisieCommentaireProperty = new EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, bool?>("EstActifInhiberSaisieCommentaire");
			EstActifPrendreCptOrphelinsProperty = new EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, bool?>("EstActifPrendreCptOrphelins");
			EstActifVisaManuelInterditProperty = new EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, bool?>("EstActifVisaManuelInterdit");
			EstActifVoirTousCptProperty = new EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, bool?>("EstActifVoirTousCpt");
			EstCorbeilleProperty = new EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, bool?>("EstCorbeille");
			EstCtrlBloquantProperty = new EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, bool?>("EstCtrlBloquant");
			EstDeployeeProperty = new EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, bool?>("EstDeployee");
			EstPremierCommentaireVisibleProperty = new EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, bool?>("EstPremierCommentaireVisible");
			EstSpecifiqueDossierProperty = new EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, bool?>("EstSpecifiqueDossier");
			EstSpecifiqueExoProperty = new EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, bool?>("EstSpecifiqueExo");
			EstSupervisionProperty = new EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, bool?>("EstSupervision");
			EstVisibleFiltreProperty = new EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, bool?>("EstVisibleFiltre");
			EstVisibleParChapitreProperty = new EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, bool?>("EstVisibleParChapitre");
			EstVisibleParCycleProperty = new EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, bool?>("EstVisibleParCycle");
			EtatSuperVisaProperty = new EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, EtatVisa?>("EtatSuperVisa");
			EtatSuperVisaInitialProperty = new EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, EtatVisa?>("EtatSuperVisaInitial");
			EtatVisaProperty = new EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, EtatVisa?>("EtatVisa");
			EtatVisaInitialProperty = new EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, EtatVisa?>("EtatVisaInitial");
			IdFonctionnelProperty = new EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, Guid>("IdFonctionnel");
			IdFonctionnelChapitreProperty = new EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, Guid?>("IdFonctionnelChapitre");
			IdFonctionnelCycleProperty = new EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, Guid?>("IdFonctionnelCycle");
			IdFonctionnelDernierEnfantProperty = new EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, Guid?>("IdFonctionnelDernierEnfant");
			IdFonctionnelParentProperty = new EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, Guid?>("IdFonctionnelParent");
			IdFonctionnelPrecedentProperty = new EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, Guid?>("IdFonctionnelPrecedent");
			IdTechniqueProperty = new EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, Guid>("IdTechnique");
			LibelleProperty = new EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, string>("Libelle");
			NbEnfantBloquantEnAnomalieProperty = new EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, int?>("NbEnfantBloquantEnAnomalie");
			NbEnfantEnSuspensProperty = new EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, int?>("NbEnfantEnSuspens");
			NbEnfantEnSuspensHorsSupervisionProperty = new EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, int?>("NbEnfantEnSuspensHorsSupervision");
			NbParentSuperviseProperty = new EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, int?>("NbParentSupervise");
			OrdreProperty = new EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, int?>("Ordre");
			OrigineVisaProperty = new EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, OrigineVisa?>("OrigineVisa");
			PossedeCommentaireProperty = new EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, bool?>("PossedeCommentaire");
			TypeVisaProperty = new EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, TypeVisa>("TypeVisa");
			UtilisateurPoseSuperVisaProperty = new EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, string>("UtilisateurPoseSuperVisa");
			UtilisateurPoseVisaProperty = new EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, string>("UtilisateurPoseVisa");
			UtilisateurRetraitSuperVisaProperty = new EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, string>("UtilisateurRetraitSuperVisa");
			UtilisateurRetraitVisaProperty = new EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, string>("UtilisateurRetraitVisa");
			ValeurConditionAffichageProperty = new EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, bool?>("ValeurConditionAffichage");
			ValeurConditionVisaAutoProperty = new EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, bool?>("ValeurConditionVisaAuto");
			ValeurConditionVisaManuelProperty = new EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, bool?>("ValeurConditionVisaManuel");
			EstCommentaireModifiableProperty = new EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, bool?>("EstCommentaireModifiable");
			EstExcluDossierAnnuelProperty = new EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, bool?>("EstExcluDossierAnnuel");
			PossedeDocumentAssocieProperty = new EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, bool?>("PossedeDocumentAssocie");
			OrdreAffichageProperty = new EntityValueProperty<DossierControleBrancheUI, DossierControleBrancheUIView, int?>("OrdreAffichage");
			ListeProgTrvPerioBrancheIntervCptProperty = new EntityListProperty<DossierControleBrancheUI, DossierControleBrancheUIView, ProgTrvPerioBrancheIntervCpt, ProgTrvPerioBrancheIntervCptView>("ListeProgTrvPerioBrancheIntervCpt");
			FeuilTrvProperty = new EntityReferenceProperty<DossierControleBrancheUI, DossierControleBrancheUIView, ProgTrvPerioBrancheFeuilTrv, ProgTrvPerioBrancheFeuilTrvView>("FeuilTrv");
			CommentaireProperty = new EntityReferenceProperty<DossierControleBrancheUI, DossierControleBrancheUIView, ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView>("Commentaire");
		}

        #endregion

        #region Constructor

		/// <summary>
		/// DossierControleBrancheUIView - Default Constructor
		/// </summary>
		public DossierControleBrancheUIView()
		{
            ProgTrvPerioBrancheCommentaireView.ProgTrvPerioBrancheCommentaireViewInstance.Edit += ProgTrvPerioBrancheCommentaireViewInstance_Edit;
            ProgTrvPerioBrancheCommentaireView.EstResoluProperty.Changing += EstResoluProperty_Changing;
            ProgTrvPerioBrancheCommentaireView.TypePointEnSuspensStringProperty.Changing += TypePointEnSuspensStringProperty_Changing;


            // DossierControleBrancheUI is initialized
            DossierControleBrancheUIViewInstance.Initialized += DossierControleBrancheUIViewInstance_Initialized;

            DossierControleBrancheUIViewInstance.SetDefaultValues += DossierControleBrancheUIViewInstance_SetDefaultValues;
        }

        private void DossierControleBrancheUIViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<DossierControleBrancheUI, DossierControleBrancheUIView> e)
        {
            e.EntityView.Entity.Commentaire = new ProgTrvPerioBrancheCommentaire();
        }
        
        private void DossierControleBrancheUIViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<DossierControleBrancheUI, DossierControleBrancheUIView> e)
        {
            // On ne fait ces controles que si on voit la branche.
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.SetValues)
                return;

            if (e.EntityView.BrancheType == ProgTrvBrancheType.Cycle ||
                e.EntityView.BrancheType == ProgTrvBrancheType.Chapitre)
                e.EntityView.DroitChampCommDateEtUtil = RightType.Hidden;
            else
                e.EntityView.DroitChampCommDateEtUtil = RightType.ReadOnly;

            e.EntityView.DroitSupervision =
                (ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Revision.RevisionSupervision) ? RightType.Update : RightType.ReadOnly);
        }

        private void TypePointEnSuspensStringProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, string> e)
        {
            if (e.EntityView != Commentaire)
                return;

            if (EstActifCtrlCoherence.Value)
            {
                if (this.EtatVisa == Enumerations.EtatVisa.EnAnomalie)
                {
                    // Le point en suspens est modifié.
                    if (e.ProposedValue != null && ((e.ProposedValue != e.EntityView.TypePointEnSuspensString) || string.IsNullOrEmpty(e.EntityView.TypePointEnSuspensString)))
                    {
                        e.BusinessResult.AddError(() => e.EntityView.TypePointEnSuspens, BusinessErrorKindsCompta.DossierControl.ModifPointEnSuspensInterdit, ConsultationDossierControlUIRules.DonnerRessource("ModifPointEnSuspensInterdit"));
                    }
                }
            }

                    
                
        }

        private void EstResoluProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, bool?> e)
        {
            if (e.EntityView != Commentaire)
                return;

            if (!this.IsEditing)
            {
                this.BeginEdit();
            }

            if (EstActifCtrlCoherence.Value)
            {
                if (this.EtatVisa == Enumerations.EtatVisa.EnAnomalie)
                {
                    // Le point en suspens ne peut être résolu
                    if (e.ProposedValue == false)
                    {
                        e.BusinessResult.AddError(() => e.EntityView.EstResolu, BusinessErrorKindsCompta.DossierControl.ModifPointEnSuspensInterdit, ConsultationDossierControlUIRules.DonnerRessource("ModifPointEnSuspensInterdit"));
                    }
                }
            }
            
        }

        private void ProgTrvPerioBrancheCommentaireViewInstance_Edit(object sender, EntityInstancePropertyBaseEventArgs<ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView> e)
        {
            if (e.EntityView != Commentaire)
                return;
            SetValueWithoutEdit(PossedeCommentaireProperty, (bool?)true);
        }

        #endregion

        #region Properties
        /// <summary>
        /// Droit sur la colonne commentaire
        /// </summary>
        [DependOn("EstSurPeriodeViseeOuCloturee")]
        public RightType DroitColonneCommentaire
        {
            get
            {
                if (EstSurPeriodeViseeOuCloturee)
                    return RightType.ReadOnly;
                else
                    return RightType.Update;
            }
        }

        /// <summary>
        /// Droit sur les infos de la branche lorsqu'il y a un commentaire
        /// </summary>
        [DependOn("EstPremierCommentaireVisible")]
        public RightType DroitInfoBranchePourCommentaire
        {
            get
            {
                if (!EstPremierCommentaireVisible.GetValueOrDefault())
                    return RightType.Hidden;

                return RightType.ReadOnly;
            }
        }

        /// <content>
        /// <include file='Entities.xml' path='Members/ConsultationDossierControle.DossierControleBrancheUIView/Sur[@Property="EstSurPeriodeViseeOuCloturee"]'/>
        /// </content>
        public bool EstSurPeriodeViseeOuCloturee
        {
            get { return GetValue(EstSurPeriodeViseeOuClotureeProperty); }
            set { SetValue(EstSurPeriodeViseeOuClotureeProperty, value); }
        }

        /// <summary>
        /// Gets le code et le libellé de la branche
        /// </summary>
        [DependOn("CodeBranche")]
        [DependOn("Libelle")]
        public string CodeLibelle
        {
            get
            {
                if (EstPremierCommentaireVisible.GetValueOrDefault(false) &&
                    (!string.IsNullOrEmpty(CodeBranche) || !string.IsNullOrEmpty(Libelle)))
                {
                    DossierControleBrancheUI branche = ((IInfoBrancheConsultation)Module).DonnerBrancheParent(Entity);

                    if (ConsultationDossierControlUIRules.BrancheAIndenter(this, branche))
                        return string.Format(System.Globalization.CultureInfo.CurrentUICulture, "       {0} - {1}", CodeBranche, Libelle);
                    else
                        return string.Format(System.Globalization.CultureInfo.CurrentUICulture, "{0} - {1}", CodeBranche, Libelle);
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Gets le libelle de la branche avec indentation eventuelle
        /// </summary>
        public string LibelleVisuel
        {
            get
            {
                if (EstPremierCommentaireVisible.GetValueOrDefault(false))
                {
                    DossierControleBrancheUI branche = ((IInfoBrancheConsultation)Module).DonnerBrancheParent(Entity);

                    if (ConsultationDossierControlUIRules.BrancheAIndenter(this, branche))
                        return string.Format(System.Globalization.CultureInfo.CurrentUICulture, "       {0}", Libelle);
                    else
                        return Libelle;
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Gets l'image liee au statut
        /// </summary>
        [DependOn("EtatVisa")]
        [DependOn("EtatSuperVisa")]
        [DependOn("OrigineVisa")]
        public string ImageEtat
        {
            get
            {
                if (EstPremierCommentaireVisible.GetValueOrDefault(false))
                    return ConsultationDossierControlUIRules.ImageStatutBranche(this, ((IInfoBrancheConsultation)Module).DonnerParametreBranche(this.IdFonctionnel));

                return string.Empty;
            }
        }

        /// <summary>
        /// Gets la couleur de la ligne pour la branche
        /// </summary>
        public SolidColorBrush CouleurLigne
        {
            get
            {
                if (!Couleur.IsNullOrEmpty())
                    return new SolidColorBrush((Color)global::System.Windows.Media.ColorConverter.ConvertFromString(Couleur));

                return Brushes.White;
            }
        }

        /// <summary>
        /// Gets la couleur de la ligne pour le commentaire
        /// </summary>
        public SolidColorBrush CouleurLigneCommentaire
        {
            get
            {
                if (!Couleur.IsNullOrEmpty())
                    return new SolidColorBrush((Color)global::System.Windows.Media.ColorConverter.ConvertFromString(Couleur));
                else
                {
                    if (this.BrancheType != ProgTrvBrancheType.Cycle
                        && this.BrancheType != ProgTrvBrancheType.Chapitre)
                    {
                        if (this.ChapitreEstSupervision.HasValue && this.ChapitreEstSupervision.Value)
                        {
                            if (Commentaire.EstSupervision.GetValueOrDefault())
                            {
                                if (!DroitSupervision.HasValue || (DroitSupervision.HasValue && DroitSupervision.Value != RightType.Update))
                                {
                                    return Brushes.Transparent;
                                }
                            }
                        }
                    }
                }
                return Brushes.White;
            }
        }

        /// <summary>
        /// Gets la source de l'image pour la nature de la branche
        /// </summary>
        public string ImageNature
        {
            get
            {
                if(!EstPremierCommentaireVisible.GetValueOrDefault(false))
                    return string.Empty;
                
                if (ChapitreEstSupervision.GetValueOrDefault(false))
                    return "IconeStyloPlume";

                switch (BrancheType)
                {
                    case ProgTrvBrancheType.Cycle:
                        return "IconeCycle";
                    case ProgTrvBrancheType.Chapitre:
                        return "IconeLivreFermeRose";
                    case ProgTrvBrancheType.Question:
                        if (EstSpecifiqueDossier.GetValueOrDefault(true)) return "IconeQuestionSpeDossier";
                        else return "IconeQuestion";
                    case ProgTrvBrancheType.FeuilleTravail:
                        if (FeuilTrv.TypeFeuille == TypeFeuilTrv.Edition)
                            if (EstSpecifiqueDossier.GetValueOrDefault(true)) return "IconeImprimerSpeDossier";
                            else return "IconeImprimer";
                        else
                            if (EstSpecifiqueDossier.GetValueOrDefault(true)) return "IconeTableauSpeDossier";
                            else return "IconeTableau";
                    case ProgTrvBrancheType.Document:
                        return "IconeDocument";
                    default:
                        return null;
                }
            }
        }

        /// <summary>
        /// Gets le libèlle d'info-bulle du visa
        /// </summary>
        public string InfoBulleVisa
        {
            get
            {
                if (!EstPremierCommentaireVisible.GetValueOrDefault(false))
                    return string.Empty;
                
                return ((IInfoBrancheConsultation)Module).DonneLibelleInfobulleVisa(this.IdFonctionnel);
            }
        }

        /// <summary>
        /// Gets la police à utiliser pour le code et le libellé de la branche
        /// </summary>
        public FontWeight CodeLibelleFontWeight
        {
            get
            {
                if (BrancheType == ProgTrvBrancheType.Cycle)
                    return FontWeights.Bold;
                return FontWeights.Normal;
            }
        }
        
        /// <summary>
        /// Gets l'image pour le document associe.
        /// </summary>
        [DependOn("PossedeDocumentAssocie")]
        public string ImageDocAssocie
        {
            get
            {
                if (PossedeDocumentAssocie.HasValue)
                {
                    if(PossedeDocumentAssocie == true)
                        return "IconeAssociation";
                }
                return null;
            }
        }

        [DependOn("ImageDocAssocie")]
        public string ClipboardDocAssocie
        {
            get
            {
                if (PossedeDocumentAssocie.HasValue)
                {
                    if(PossedeDocumentAssocie == true)
                        return Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControleForm.ClipboardIndicateurDocumentAssocie");
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Gets l'image pour l'aide ou le commentaire automatique.
        /// </summary>
        public string ImageAideCommentaireAuto
        {
            get
            {
                if (ConsultationDossierControlUIRules.ProgTrvBranchePossedAideOuCommentaireAuto(((IInfoBrancheConsultation)Module).DonnerParametreBranche(this.IdFonctionnel)))
                {
                    return "IconeCommentairePlein";
                }
                return null;
            }
        }

        [DependOn("ImageAideCommentaireAuto")]
        public string ClipboardAideCommentaireAuto
        {
            get
            {
                if (ConsultationDossierControlUIRules.ProgTrvBranchePossedAideOuCommentaireAuto(((IInfoBrancheConsultation)Module).DonnerParametreBranche(this.IdFonctionnel)))
                {
                    return Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControleForm.ClipboardIndicateurAideCommentaireAuto");
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Gets l'image du bouton de regroupement des cycles.
        /// </summary>
        public string ImageRegroupementCycle
        {
            get
            {
                if (BrancheType == ProgTrvBrancheType.Cycle)
                {
                    if (this.EstDeployee.GetValueOrDefault(false))
                        return "IconeReplierInterieur";
                    else
                        return "IconeDeplierInterieur";
                }

                return "";
            }
            set
            {
                SetValue(ImageRegroupementCycleProperty, value);
            }
        }


        /// <summary>
        /// Gets l'image du bouton de regroupement des chapitres.
        /// </summary>
        public string ImageRegroupementChapitre
        {
            get
            {
                if (BrancheType == ProgTrvBrancheType.Chapitre)
                {
                    if (this.EstDeployee.GetValueOrDefault(false))
                        return "IconeReplierInterieur";
                    else
                        return "IconeDeplierInterieur";
                }

                return "";
            }
            set
            {
                SetValue(ImageRegroupementChapitreProperty, value);
            }
        }

        /// <summary>
        /// Gets le droit gérant l'accès à la saisie du commentaire, de la date de saisie et de l'utilisateur
        /// </summary>
        [DependOn("EtatSuperVisa")]
        [DependOn("NbParentSupervise")]
        [DependOn("DroitSupervision")]
        public RightType DroitModifCommentaire
        {
            get
            {
                return ConsultationDossierControlUIRules.ObtenirDroitModifCommentaire(this, DroitSupervision, (NbParentSupervise != 0));
            }
        }

        /// <summary>
        /// Gets or sets le droit sur les commentaires d'origine 'DossierControleBrancheUI'
        /// <see cref="DossierControleBrancheUI"/>
        /// </summary>
        /// <content>
        /// <include file='Entities.xml' path='Members/ConsultationDossierControle.DossierControleBrancheUIView/Property[@Name="DroitCommentaire"]/*'/>
        /// </content>
        public RightType DroitChampCommDateEtUtil
        {
            get { return GetValue(DroitChampCommDateEtUtilProperty); }
            set { SetValue(DroitChampCommDateEtUtilProperty, value); }
        }
        
        /// <summary>
        /// Gets or sets le droit sur les commentaires d'origine 'DossierControleBrancheUI'
        /// <see cref="DossierControleBrancheUI"/>
        /// </summary>
        /// <content>
        /// <include file='Entities.xml' path='Members/ConsultationDossierControle.DossierControleBrancheUIView/Property[@Name="DroitCommentaire"]/*'/>
        /// </content>
        public RightType? DroitSupervision
        {
            get { return GetValue(DroitSupervisionProperty); }
            set { SetValue(DroitSupervisionProperty, value); }
        }
        /// <summary>
        /// Gets or sets la valeur du compteur permettant de forcer la mise en EDIT de l'entité pour les visa auto 
        /// </summary>
        /// <content>
        /// <include file='Entities.xml' path='Members/ConsultationDossierControle.DossierControleBrancheUIView/Property[@Name="CompteurPourMiseEnEdit"]/*'/>
        /// </content>
        public int CompteurPourMiseEnEdit
        {
            get { return GetValue(CompteurPourMiseEnEditProperty); }
            set { SetValue(CompteurPourMiseEnEditProperty, value); }
        }
 

		/// <summary>
		/// Notifier pour l'état du visa 'DossierControleBrancheUI'
		/// <see cref="DossierControleBrancheUI"/>
		/// </summary>
		public void NotifierEtatVisaModifie()
		{
			RaisePropertyChanged("EtatVisa");
		}
        #endregion

        #region PresentationCore & Clipboard
        
        public string ClipboardEtat
        {
            get
            {
                ProgTrvBranche branche = ((IInfoBrancheConsultation)Module).DonnerParametreBranche(this.IdFonctionnel);
                bool visaAuto = branche != null && branche.CaracteristiquesBranche != null && branche.CaracteristiquesBranche.Proprietes != null
                    && branche.CaracteristiquesBranche.Proprietes.EstActifCondiVisaAuto;

                if (this.EtatSuperVisa == Enumerations.EtatVisa.Vise)
                {
                    return "Supervisé";
                }

                if ((this.EtatVisa == Enumerations.EtatVisa.Vise) || ((this.EtatVisa == Enumerations.EtatVisa.Vise) && visaAuto && this.EstActifVisaManuelInterdit == true))
                {
                    return string.Empty;
                }

                if (this.EtatVisa == Enumerations.EtatVisa.Vise)
                {
                    if (this.OrigineVisa == Enumerations.OrigineVisa.Revision)
                    {
                        return "Visé_Auto";
                    }

                    return "Visé";
                }

                if (this.EtatVisa == Enumerations.EtatVisa.NonApplicable)
                {
                    return "NA";
                }

                if (this.EtatVisa == Enumerations.EtatVisa.EnAnomalie)
                {
                    if (this.EstCtrlBloquant == true)
                        return "Anomalie_Bloq";
                    return "Anomalie";
                }

                if (this.EtatVisa == Enumerations.EtatVisa.Verifie)
                {
                    return "Vérifié";
                }

                if (this.EtatVisa == Enumerations.EtatVisa.EnSuspens)
                {
                    return "Suspens";
                }
                
                return string.Empty;
            }
        }
        
        [DependOn("ImageNature")]
        public string ClipboardNature
        {
            get
            {
                if (!EstPremierCommentaireVisible.GetValueOrDefault(false))
                    return string.Empty;


                if (EstActifCtrlCoherence.GetValueOrDefault(false))
                {
                    return Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControleForm.ClipboardNatureControle");
                }

                switch (BrancheType)
                {
                    case ProgTrvBrancheType.Cycle:
                        return Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControleForm.ClipboardNatureCycle");
                    case ProgTrvBrancheType.Chapitre:
                        if (EstSupervision.GetValueOrDefault(true))
                            return Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControleForm.ClipboardNatureChapitreS");
                        return Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControleForm.ClipboardNatureChapitre");
                    case ProgTrvBrancheType.Question:
                        if (ChapitreEstSupervision.GetValueOrDefault(true))
                            return Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControleForm.ClipboardNatureQuestionS");
                        return Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControleForm.ClipboardNatureQuestion");
                    case ProgTrvBrancheType.FeuilleTravail:
                        switch (FeuilTrv.TypeFeuille)
                        {
                            case TypeFeuilTrv.Edition:
                                if (ChapitreEstSupervision.GetValueOrDefault(true))
                                    return Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControleForm.ClipboardNatureFeuilTrvEditionS");
                                return Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControleForm.ClipboardNatureFeuilTrvEdition");
                            case TypeFeuilTrv.Tableur:
                                if (ChapitreEstSupervision.GetValueOrDefault(true))
                                    return Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControleForm.ClipboardNatureFeuilTrvTableurS");
                                return Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControleForm.ClipboardNatureFeuilTrvTableur");
                            default:
                                return string.Empty;
                        }
                    default:
                        return string.Empty;
                }
            }
        }
        #endregion


		/// <summary>
		/// Gets or sets the Aide value.
		/// </summary>
		/// <content>
		/// <include file='Entities.xml' path='Members/ConsultationDossierControle.DossierControleBrancheUIView/Property[@Name="Aide"]/*'/>
		/// </content>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Aide
		{
			get
            {
                return GetValue(AideProperty);
            }
			set
            {
                SetValue(AideProperty, value);
            }
		}
		
		/// <summary>
		/// Gets or sets the BrancheParenteType value.
		/// </summary>
		/// <content>
		/// <include file='Entities.xml' path='Members/ConsultationDossierControle.DossierControleBrancheUIView/Property[@Name="BrancheParenteType"]/*'/>
		/// </content>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ProgTrvBrancheType BrancheParenteType
		{
			get
            {
                return GetValue(BrancheParenteTypeProperty);
            }
			set
            {
                SetValue(BrancheParenteTypeProperty, value);
            }
		}
		
		/// <summary>
		/// Gets or sets the BrancheType value.
		/// </summary>
		/// <content>
		/// <include file='Entities.xml' path='Members/ConsultationDossierControle.DossierControleBrancheUIView/Property[@Name="BrancheType"]/*'/>
		/// </content>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ProgTrvBrancheType BrancheType
		{
			get
            {
                return GetValue(BrancheTypeProperty);
            }
			set
            {
                SetValue(BrancheTypeProperty, value);
            }
		}
		
		/// <summary>
		/// Gets or sets the ChapitreEstSupervision value.
		/// </summary>
		/// <content>
		/// <include file='Entities.xml' path='Members/ConsultationDossierControle.DossierControleBrancheUIView/Property[@Name="ChapitreEstSupervision"]/*'/>
		/// </content>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? ChapitreEstSupervision
		{
			get
            {
                return GetValue(ChapitreEstSupervisionProperty);
            }
			set
            {
                SetValue(ChapitreEstSupervisionProperty, value);
            }
		}
		
		/// <summary>
		/// Gets or sets the CodeBranche value.
		/// </summary>
		/// <content>
		/// <include file='Entities.xml' path='Members/ConsultationDossierControle.DossierControleBrancheUIView/Property[@Name="CodeBranche"]/*'/>
		/// </content>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CodeBranche
		{
			get
            {
                return GetValue(CodeBrancheProperty);
            }
			set
            {
                SetValue(CodeBrancheProperty, value);
            }
		}
		
		/// <summary>
		/// Gets or sets the Couleur value.
		/// </summary>
		/// <content>
		/// <include file='Entities.xml' path='Members/ConsultationDossierControle.DossierControleBrancheUIView/Property[@Name="Couleur"]/*'/>
		/// </content>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Couleur
		{
			get
            {
                return GetValue(CouleurProperty);
            }
			set
            {
                SetValue(CouleurProperty, value);
            }
		}
		
		/// <summary>
		/// Gets or sets the DatePoseSuperVisa value.
		/// </summary>
		/// <content>
		/// <include file='Entities.xml' path='Members/ConsultationDossierControle.DossierControleBrancheUIView/Property[@Name="DatePoseSuperVisa"]/*'/>
		/// </content>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public DateTime? DatePoseSuperVisa
		{
			get
            {
                return GetValue(DatePoseSuperVisaProperty);
            }
			set
            {
                SetValue(DatePoseSuperVisaProperty, value);
            }
		}
		
		/// <summary>
		/// Gets or sets the DatePoseVisa value.
		/// </summary>
		/// <content>
		/// <include file='Entities.xml' path='Members/ConsultationDossierControle.DossierControleBrancheUIView/Property[@Name="DatePoseVisa"]/*'/>
		/// </content>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public DateTime? DatePoseVisa
		{
			get
            {
                return GetValue(DatePoseVisaProperty);
            }
			set
            {
                SetValue(DatePoseVisaProperty, value);
            }
		}
		
		/// <summary>
		/// Gets or sets the DateRetraitSuperVisa value.
		/// </summary>
		/// <content>
		/// <include file='Entities.xml' path='Members/ConsultationDossierControle.DossierControleBrancheUIView/Property[@Name="DateRetraitSuperVisa"]/*'/>
		/// </content>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public DateTime? DateRetraitSuperVisa
		{
			get
            {
                return GetValue(DateRetraitSuperVisaProperty);
            }
			set
            {
                SetValue(DateRetraitSuperVisaProperty, value);
            }
		}
		
		/// <summary>
		/// Gets or sets the DateRetraitVisa value.
		/// </summary>
		/// <content>
		/// <include file='Entities.xml' path='Members/ConsultationDossierControle.DossierControleBrancheUIView/Property[@Name="DateRetraitVisa"]/*'/>
		/// </content>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public DateTime? DateRetraitVisa
		{
			get
            {
                return GetValue(DateRetraitVisaProperty);
            }
			set
            {
                SetValue(DateRetraitVisaProperty, value);
            }
		}
		
		/// <summary>
		/// Gets or sets the EstActifCtrlCoherence value.
		/// </summary>
		/// <content>
		/// <include file='Entities.xml' path='Members/ConsultationDossierControle.DossierControleBrancheUIView/Property[@Name="EstActifCtrlCoherence"]/*'/>
		/// </content>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstActifCtrlCoherence
		{
			get
            {
                return GetValue(EstActifCtrlCoherenceProperty);
            }
			set
            {
                SetValue(EstActifCtrlCoherenceProperty, value);
            }
		}
		
		/// <summary>
		/// Gets or sets the EstActifInhiberSaisieCommentaire value.
		/// </summary>
		/// <content>
		/// <include file='Entities.xml' path='Members/ConsultationDossierControle.DossierControleBrancheUIView/Property[@Name="EstActifInhiberSaisieCommentaire"]/*'/>
		/// </content>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstActifInhiberSaisieCommentaire
		{
			get
            {
                return GetValue(EstActifInhiberSaisieCommentaireProperty);
            }
			set
            {
                SetValue(EstActifInhiberSaisieCommentaireProperty, value);
            }
		}
		
		/// <summary>
		/// Gets or sets the EstActifPrendreCptOrphelins value.
		/// </summary>
		/// <content>
		/// <include file='Entities.xml' path='Members/ConsultationDossierControle.DossierControleBrancheUIView/Property[@Name="EstActifPrendreCptOrphelins"]/*'/>
		/// </content>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstActifPrendreCptOrphelins
		{
			get
            {
                return GetValue(EstActifPrendreCptOrphelinsProperty);
            }
			set
            {
                SetValue(EstActifPrendreCptOrphelinsProperty, value);
            }
		}
		
		/// <summary>
		/// Gets or sets the EstActifVisaManuelInterdit value.
		/// </summary>
		/// <content>
		/// <include file='Entities.xml' path='Members/ConsultationDossierControle.DossierControleBrancheUIView/Property[@Name="EstActifVisaManuelInterdit"]/*'/>
		/// </content>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstActifVisaManuelInterdit
		{
			get
            {
                return GetValue(EstActifVisaManuelInterditProperty);
            }
			set
            {
                SetValue(EstActifVisaManuelInterditProperty, value);
            }
		}
		
		/// <summary>
		/// Gets or sets the EstActifVoirTousCpt value.
		/// </summary>
		/// <content>
		/// <include file='Entities.xml' path='Members/ConsultationDossierControle.DossierControleBrancheUIView/Property[@Name="EstActifVoirTousCpt"]/*'/>
		/// </content>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstActifVoirTousCpt
		{
			get
            {
                return GetValue(EstActifVoirTousCptProperty);
            }
			set
            {
                SetValue(EstActifVoirTousCptProperty, value);
            }
		}
		
		/// <summary>
		/// Gets or sets the EstCorbeille value.
		/// </summary>
		/// <content>
		/// <include file='Entities.xml' path='Members/ConsultationDossierControle.DossierControleBrancheUIView/Property[@Name="EstCorbeille"]/*'/>
		/// </content>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstCorbeille
		{
			get
            {
                return GetValue(EstCorbeilleProperty);
            }
			set
            {
                SetValue(EstCorbeilleProperty, value);
            }
		}
		
		/// <summary>
		/// Gets or sets the EstCtrlBloquant value.
		/// </summary>
		/// <content>
		/// <include file='Entities.xml' path='Members/ConsultationDossierControle.DossierControleBrancheUIView/Property[@Name="EstCtrlBloquant"]/*'/>
		/// </content>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstCtrlBloquant
		{
			get
            {
                return GetValue(EstCtrlBloquantProperty);
            }
			set
            {
                SetValue(EstCtrlBloquantProperty, value);
            }
		}
		
		/// <summary>
		/// Gets or sets the EstDeployee value.
		/// </summary>
		/// <content>
		/// <include file='Entities.xml' path='Members/ConsultationDossierControle.DossierControleBrancheUIView/Property[@Name="EstDeployee"]/*'/>
		/// </content>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstDeployee
		{
			get
            {
                return GetValue(EstDeployeeProperty);
            }
			set
            {
                SetValue(EstDeployeeProperty, value);
            }
		}
		
		/// <summary>
		/// Gets or sets the EstPremierCommentaireVisible value.
		/// </summary>
		/// <content>
		/// <include file='Entities.xml' path='Members/ConsultationDossierControle.DossierControleBrancheUIView/Property[@Name="EstPremierCommentaireVisible"]/*'/>
		/// </content>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstPremierCommentaireVisible
		{
			get
            {
                return GetValue(EstPremierCommentaireVisibleProperty);
            }
			set
            {
                SetValue(EstPremierCommentaireVisibleProperty, value);
            }
		}
		
		/// <summary>
		/// Gets or sets the EstSpecifiqueDossier value.
		/// </summary>
		/// <content>
		/// <include file='Entities.xml' path='Members/ConsultationDossierControle.DossierControleBrancheUIView/Property[@Name="EstSpecifiqueDossier"]/*'/>
		/// </content>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstSpecifiqueDossier
		{
			get
            {
                return GetValue(EstSpecifiqueDossierProperty);
            }
			set
            {
                SetValue(EstSpecifiqueDossierProperty, value);
            }
		}
		
		/// <summary>
		/// Gets or sets the EstSpecifiqueExo value.
		/// </summary>
		/// <content>
		/// <include file='Entities.xml' path='Members/ConsultationDossierControle.DossierControleBrancheUIView/Property[@Name="EstSpecifiqueExo"]/*'/>
		/// </content>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstSpecifiqueExo
		{
			get
            {
                return GetValue(EstSpecifiqueExoProperty);
            }
			set
            {
                SetValue(EstSpecifiqueExoProperty, value);
            }
		}
		
		/// <summary>
		/// Gets or sets the EstSupervision value.
		/// </summary>
		/// <content>
		/// <include file='Entities.xml' path='Members/ConsultationDossierControle.DossierControleBrancheUIView/Property[@Name="EstSupervision"]/*'/>
		/// </content>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstSupervision
		{
			get
            {
                return GetValue(EstSupervisionProperty);
            }
			set
            {
                SetValue(EstSupervisionProperty, value);
            }
		}
		
		/// <summary>
		/// Gets or sets the EstVisibleFiltre value.
		/// </summary>
		/// <content>
		/// <include file='Entities.xml' path='Members/ConsultationDossierControle.DossierControleBrancheUIView/Property[@Name="EstVisibleFiltre"]/*'/>
		/// </content>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstVisibleFiltre
		{
			get
            {
                return GetValue(EstVisibleFiltreProperty);
            }
			set
            {
                SetValue(EstVisibleFiltreProperty, value);
            }
		}
		
		/// <summary>
		/// Gets or sets the EstVisibleParChapitre value.
		/// </summary>
		/// <content>
		/// <include file='Entities.xml' path='Members/ConsultationDossierControle.DossierControleBrancheUIView/Property[@Name="EstVisibleParChapitre"]/*'/>
		/// </content>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstVisibleParChapitre
		{
			get
            {
                return GetValue(EstVisibleParChapitreProperty);
            }
			set
            {
                SetValue(EstVisibleParChapitreProperty, value);
            }
		}
		
		/// <summary>
		/// Gets or sets the EstVisibleParCycle value.
		/// </summary>
		/// <content>
		/// <include file='Entities.xml' path='Members/ConsultationDossierControle.DossierControleBrancheUIView/Property[@Name="EstVisibleParCycle"]/*'/>
		/// </content>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstVisibleParCycle
		{
			get
            {
                return GetValue(EstVisibleParCycleProperty);
            }
			set
            {
                SetValue(EstVisibleParCycleProperty, value);
            }
		}
		
		/// <summary>
		/// Gets or sets the EtatSuperVisa value.
		/// </summary>
		/// <content>
		/// <include file='Entities.xml' path='Members/ConsultationDossierControle.DossierControleBrancheUIView/Property[@Name="EtatSuperVisa"]/*'/>
		/// </content>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public EtatVisa? EtatSuperVisa
		{
			get
            {
                return GetValue(EtatSuperVisaProperty);
            }
			set
            {
                SetValue(EtatSuperVisaProperty, value);
            }
		}
		
		/// <summary>
		/// Gets or sets the EtatSuperVisaInitial value.
		/// </summary>
		/// <content>
		/// <include file='Entities.xml' path='Members/ConsultationDossierControle.DossierControleBrancheUIView/Property[@Name="EtatSuperVisaInitial"]/*'/>
		/// </content>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public EtatVisa? EtatSuperVisaInitial
		{
			get
            {
                return GetValue(EtatSuperVisaInitialProperty);
            }
			set
            {
                SetValue(EtatSuperVisaInitialProperty, value);
            }
		}
		
		/// <summary>
		/// Gets or sets the EtatVisa value.
		/// </summary>
		/// <content>
		/// <include file='Entities.xml' path='Members/ConsultationDossierControle.DossierControleBrancheUIView/Property[@Name="EtatVisa"]/*'/>
		/// </content>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public EtatVisa? EtatVisa
		{
			get
            {
                return GetValue(EtatVisaProperty);
            }
			set
            {
                SetValue(EtatVisaProperty, value);
            }
		}
		
		/// <summary>
		/// Gets or sets the EtatVisaInitial value.
		/// </summary>
		/// <content>
		/// <include file='Entities.xml' path='Members/ConsultationDossierControle.DossierControleBrancheUIView/Property[@Name="EtatVisaInitial"]/*'/>
		/// </content>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public EtatVisa? EtatVisaInitial
		{
			get
            {
                return GetValue(EtatVisaInitialProperty);
            }
			set
            {
                SetValue(EtatVisaInitialProperty, value);
            }
		}
		
		/// <summary>
		/// Gets or sets the IdFonctionnel value.
		/// </summary>
		/// <content>
		/// <include file='Entities.xml' path='Members/ConsultationDossierControle.DossierControleBrancheUIView/Property[@Name="IdFonctionnel"]/*'/>
		/// </content>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid IdFonctionnel
		{
			get
            {
                return GetValue(IdFonctionnelProperty);
            }
			set
            {
                SetValue(IdFonctionnelProperty, value);
            }
		}
		
		/// <summary>
		/// Gets or sets the IdFonctionnelChapitre value.
		/// </summary>
		/// <content>
		/// <include file='Entities.xml' path='Members/ConsultationDossierControle.DossierControleBrancheUIView/Property[@Name="IdFonctionnelChapitre"]/*'/>
		/// </content>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid? IdFonctionnelChapitre
		{
			get
            {
                return GetValue(IdFonctionnelChapitreProperty);
            }
			set
            {
                SetValue(IdFonctionnelChapitreProperty, value);
            }
		}
		
		/// <summary>
		/// Gets or sets the IdFonctionnelCycle value.
		/// </summary>
		/// <content>
		/// <include file='Entities.xml' path='Members/ConsultationDossierControle.DossierControleBrancheUIView/Property[@Name="IdFonctionnelCycle"]/*'/>
		/// </content>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid? IdFonctionnelCycle
		{
			get
            {
                return GetValue(IdFonctionnelCycleProperty);
            }
			set
            {
                SetValue(IdFonctionnelCycleProperty, value);
            }
		}
		
		/// <summary>
		/// Gets or sets the IdFonctionnelDernierEnfant value.
		/// </summary>
		/// <content>
		/// <include file='Entities.xml' path='Members/ConsultationDossierControle.DossierControleBrancheUIView/Property[@Name="IdFonctionnelDernierEnfant"]/*'/>
		/// </content>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid? IdFonctionnelDernierEnfant
		{
			get
            {
                return GetValue(IdFonctionnelDernierEnfantProperty);
            }
			set
            {
                SetValue(IdFonctionnelDernierEnfantProperty, value);
            }
		}
		
		/// <summary>
		/// Gets or sets the IdFonctionnelParent value.
		/// </summary>
		/// <content>
		/// <include file='Entities.xml' path='Members/ConsultationDossierControle.DossierControleBrancheUIView/Property[@Name="IdFonctionnelParent"]/*'/>
		/// </content>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid? IdFonctionnelParent
		{
			get
            {
                return GetValue(IdFonctionnelParentProperty);
            }
			set
            {
                SetValue(IdFonctionnelParentProperty, value);
            }
		}
		
		/// <summary>
		/// Gets or sets the IdFonctionnelPrecedent value.
		/// </summary>
		/// <content>
		/// <include file='Entities.xml' path='Members/ConsultationDossierControle.DossierControleBrancheUIView/Property[@Name="IdFonctionnelPrecedent"]/*'/>
		/// </content>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid? IdFonctionnelPrecedent
		{
			get
            {
                return GetValue(IdFonctionnelPrecedentProperty);
            }
			set
            {
                SetValue(IdFonctionnelPrecedentProperty, value);
            }
		}
		
		/// <summary>
		/// Gets or sets the IdTechnique value.
		/// </summary>
		/// <content>
		/// <include file='Entities.xml' path='Members/ConsultationDossierControle.DossierControleBrancheUIView/Property[@Name="IdTechnique"]/*'/>
		/// </content>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid IdTechnique
		{
			get
            {
                return GetValue(IdTechniqueProperty);
            }
			set
            {
                SetValue(IdTechniqueProperty, value);
            }
		}
		
		/// <summary>
		/// Gets or sets the Libelle value.
		/// </summary>
		/// <content>
		/// <include file='Entities.xml' path='Members/ConsultationDossierControle.DossierControleBrancheUIView/Property[@Name="Libelle"]/*'/>
		/// </content>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Libelle
		{
			get
            {
                return GetValue(LibelleProperty);
            }
			set
            {
                SetValue(LibelleProperty, value);
            }
		}
		
		/// <summary>
		/// Gets or sets the NbEnfantBloquantEnAnomalie value.
		/// </summary>
		/// <content>
		/// <include file='Entities.xml' path='Members/ConsultationDossierControle.DossierControleBrancheUIView/Property[@Name="NbEnfantBloquantEnAnomalie"]/*'/>
		/// </content>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public int? NbEnfantBloquantEnAnomalie
		{
			get
            {
                return GetValue(NbEnfantBloquantEnAnomalieProperty);
            }
			set
            {
                SetValue(NbEnfantBloquantEnAnomalieProperty, value);
            }
		}
		
		/// <summary>
		/// Gets or sets the NbEnfantEnSuspens value.
		/// </summary>
		/// <content>
		/// <include file='Entities.xml' path='Members/ConsultationDossierControle.DossierControleBrancheUIView/Property[@Name="NbEnfantEnSuspens"]/*'/>
		/// </content>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public int? NbEnfantEnSuspens
		{
			get
            {
                return GetValue(NbEnfantEnSuspensProperty);
            }
			set
            {
                SetValue(NbEnfantEnSuspensProperty, value);
            }
		}
		
		/// <summary>
		/// Gets or sets the NbEnfantEnSuspensHorsSupervision value.
		/// </summary>
		/// <content>
		/// <include file='Entities.xml' path='Members/ConsultationDossierControle.DossierControleBrancheUIView/Property[@Name="NbEnfantEnSuspensHorsSupervision"]/*'/>
		/// </content>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public int? NbEnfantEnSuspensHorsSupervision
		{
			get
            {
                return GetValue(NbEnfantEnSuspensHorsSupervisionProperty);
            }
			set
            {
                SetValue(NbEnfantEnSuspensHorsSupervisionProperty, value);
            }
		}
		
		/// <summary>
		/// Gets or sets the NbParentSupervise value.
		/// </summary>
		/// <content>
		/// <include file='Entities.xml' path='Members/ConsultationDossierControle.DossierControleBrancheUIView/Property[@Name="NbParentSupervise"]/*'/>
		/// </content>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public int? NbParentSupervise
		{
			get
            {
                return GetValue(NbParentSuperviseProperty);
            }
			set
            {
                SetValue(NbParentSuperviseProperty, value);
            }
		}
		
		/// <summary>
		/// Gets or sets the Ordre value.
		/// </summary>
		/// <content>
		/// <include file='Entities.xml' path='Members/ConsultationDossierControle.DossierControleBrancheUIView/Property[@Name="Ordre"]/*'/>
		/// </content>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public int? Ordre
		{
			get
            {
                return GetValue(OrdreProperty);
            }
			set
            {
                SetValue(OrdreProperty, value);
            }
		}
		
		/// <summary>
		/// Gets or sets the OrigineVisa value.
		/// </summary>
		/// <content>
		/// <include file='Entities.xml' path='Members/ConsultationDossierControle.DossierControleBrancheUIView/Property[@Name="OrigineVisa"]/*'/>
		/// </content>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public OrigineVisa? OrigineVisa
		{
			get
            {
                return GetValue(OrigineVisaProperty);
            }
			set
            {
                SetValue(OrigineVisaProperty, value);
            }
		}
		
		/// <summary>
		/// Gets or sets the PossedeCommentaire value.
		/// </summary>
		/// <content>
		/// <include file='Entities.xml' path='Members/ConsultationDossierControle.DossierControleBrancheUIView/Property[@Name="PossedeCommentaire"]/*'/>
		/// </content>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? PossedeCommentaire
		{
			get
            {
                return GetValue(PossedeCommentaireProperty);
            }
			set
            {
                SetValue(PossedeCommentaireProperty, value);
            }
		}
		
		/// <summary>
		/// Gets or sets the TypeVisa value.
		/// </summary>
		/// <content>
		/// <include file='Entities.xml' path='Members/ConsultationDossierControle.DossierControleBrancheUIView/Property[@Name="TypeVisa"]/*'/>
		/// </content>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public TypeVisa TypeVisa
		{
			get
            {
                return GetValue(TypeVisaProperty);
            }
			set
            {
                SetValue(TypeVisaProperty, value);
            }
		}
		
		/// <summary>
		/// Gets or sets the UtilisateurPoseSuperVisa value.
		/// </summary>
		/// <content>
		/// <include file='Entities.xml' path='Members/ConsultationDossierControle.DossierControleBrancheUIView/Property[@Name="UtilisateurPoseSuperVisa"]/*'/>
		/// </content>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string UtilisateurPoseSuperVisa
		{
			get
            {
                return GetValue(UtilisateurPoseSuperVisaProperty);
            }
			set
            {
                SetValue(UtilisateurPoseSuperVisaProperty, value);
            }
		}
		
		/// <summary>
		/// Gets or sets the UtilisateurPoseVisa value.
		/// </summary>
		/// <content>
		/// <include file='Entities.xml' path='Members/ConsultationDossierControle.DossierControleBrancheUIView/Property[@Name="UtilisateurPoseVisa"]/*'/>
		/// </content>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string UtilisateurPoseVisa
		{
			get
            {
                return GetValue(UtilisateurPoseVisaProperty);
            }
			set
            {
                SetValue(UtilisateurPoseVisaProperty, value);
            }
		}
		
		/// <summary>
		/// Gets or sets the UtilisateurRetraitSuperVisa value.
		/// </summary>
		/// <content>
		/// <include file='Entities.xml' path='Members/ConsultationDossierControle.DossierControleBrancheUIView/Property[@Name="UtilisateurRetraitSuperVisa"]/*'/>
		/// </content>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string UtilisateurRetraitSuperVisa
		{
			get
            {
                return GetValue(UtilisateurRetraitSuperVisaProperty);
            }
			set
            {
                SetValue(UtilisateurRetraitSuperVisaProperty, value);
            }
		}
		
		/// <summary>
		/// Gets or sets the UtilisateurRetraitVisa value.
		/// </summary>
		/// <content>
		/// <include file='Entities.xml' path='Members/ConsultationDossierControle.DossierControleBrancheUIView/Property[@Name="UtilisateurRetraitVisa"]/*'/>
		/// </content>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string UtilisateurRetraitVisa
		{
			get
            {
                return GetValue(UtilisateurRetraitVisaProperty);
            }
			set
            {
                SetValue(UtilisateurRetraitVisaProperty, value);
            }
		}
		
		/// <summary>
		/// Gets or sets the ValeurConditionAffichage value.
		/// </summary>
		/// <content>
		/// <include file='Entities.xml' path='Members/ConsultationDossierControle.DossierControleBrancheUIView/Property[@Name="ValeurConditionAffichage"]/*'/>
		/// </content>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? ValeurConditionAffichage
		{
			get
            {
                return GetValue(ValeurConditionAffichageProperty);
            }
			set
            {
                SetValue(ValeurConditionAffichageProperty, value);
            }
		}
		
		/// <summary>
		/// Gets or sets the ValeurConditionVisaAuto value.
		/// </summary>
		/// <content>
		/// <include file='Entities.xml' path='Members/ConsultationDossierControle.DossierControleBrancheUIView/Property[@Name="ValeurConditionVisaAuto"]/*'/>
		/// </content>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? ValeurConditionVisaAuto
		{
			get
            {
                return GetValue(ValeurConditionVisaAutoProperty);
            }
			set
            {
                SetValue(ValeurConditionVisaAutoProperty, value);
            }
		}
		
		/// <summary>
		/// Gets or sets the ValeurConditionVisaManuel value.
		/// </summary>
		/// <content>
		/// <include file='Entities.xml' path='Members/ConsultationDossierControle.DossierControleBrancheUIView/Property[@Name="ValeurConditionVisaManuel"]/*'/>
		/// </content>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? ValeurConditionVisaManuel
		{
			get
            {
                return GetValue(ValeurConditionVisaManuelProperty);
            }
			set
            {
                SetValue(ValeurConditionVisaManuelProperty, value);
            }
		}
		
		/// <summary>
		/// Gets or sets the EstCommentaireModifiable value.
		/// </summary>
		/// <content>
		/// <include file='Entities.xml' path='Members/ConsultationDossierControle.DossierControleBrancheUIView/Property[@Name="EstCommentaireModifiable"]/*'/>
		/// </content>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstCommentaireModifiable
		{
			get
            {
                return GetValue(EstCommentaireModifiableProperty);
            }
			set
            {
                SetValue(EstCommentaireModifiableProperty, value);
            }
		}
		
		/// <summary>
		/// Gets or sets the EstExcluDossierAnnuel value.
		/// </summary>
		/// <content>
		/// <include file='Entities.xml' path='Members/ConsultationDossierControle.DossierControleBrancheUIView/Property[@Name="EstExcluDossierAnnuel"]/*'/>
		/// </content>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstExcluDossierAnnuel
		{
			get
            {
                return GetValue(EstExcluDossierAnnuelProperty);
            }
			set
            {
                SetValue(EstExcluDossierAnnuelProperty, value);
            }
		}
		
		/// <summary>
		/// Gets or sets the PossedeDocumentAssocie value.
		/// </summary>
		/// <content>
		/// <include file='Entities.xml' path='Members/ConsultationDossierControle.DossierControleBrancheUIView/Property[@Name="PossedeDocumentAssocie"]/*'/>
		/// </content>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? PossedeDocumentAssocie
		{
			get
            {
                return GetValue(PossedeDocumentAssocieProperty);
            }
			set
            {
                SetValue(PossedeDocumentAssocieProperty, value);
            }
		}
		
		/// <summary>
		/// Gets or sets the OrdreAffichage value.
		/// </summary>
		/// <content>
		/// <include file='Entities.xml' path='Members/ConsultationDossierControle.DossierControleBrancheUIView/Property[@Name="OrdreAffichage"]/*'/>
		/// </content>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public int? OrdreAffichage
		{
			get
            {
                return GetValue(OrdreAffichageProperty);
            }
			set
            {
                SetValue(OrdreAffichageProperty, value);
            }
		}
		
		/// <summary>
		/// Gets the ListeProgTrvPerioBrancheIntervCpt value.
		/// </summary>
		/// <content>
		/// <include file='Entities.xml' path='Members/ConsultationDossierControle.DossierControleBrancheUIView/Property[@Name="ListeProgTrvPerioBrancheIntervCpt"]/*'/>
		/// </content>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ListView<ProgTrvPerioBrancheIntervCptView> ListeProgTrvPerioBrancheIntervCpt
		{
			get
            {
                return GetValue(ListeProgTrvPerioBrancheIntervCptProperty);
            }
		}
		
		/// <summary>
		/// Gets the FeuilTrv value.
		/// </summary>
		/// <content>
		/// <include file='Entities.xml' path='Members/ConsultationDossierControle.DossierControleBrancheUIView/Property[@Name="FeuilTrv"]/*'/>
		/// </content>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ProgTrvPerioBrancheFeuilTrvView FeuilTrv
		{
			get
            {
                return GetValue(FeuilTrvProperty);
            }
		}
		
		/// <summary>
		/// Gets the Commentaire value.
		/// </summary>
		/// <content>
		/// <include file='Entities.xml' path='Members/ConsultationDossierControle.DossierControleBrancheUIView/Property[@Name="Commentaire"]/*'/>
		/// </content>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ProgTrvPerioBrancheCommentaireView Commentaire
		{
			get
            {
                return GetValue(CommentaireProperty);
            }
		}
	}
}
