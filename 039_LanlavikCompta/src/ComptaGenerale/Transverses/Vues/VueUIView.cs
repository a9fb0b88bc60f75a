using System;
using System.CodeDom.Compiler;
using System.Windows.Media;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues.DataProvider;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues.UIRules;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Themes;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.Vues
{
    /// <summary>
    /// Vues en UI
    /// </summary>
    public class VueUIView : EntityViewBase<VueUI>
    {
		/// <summary>
		/// Propriété de chaîne de ressource pour le titre de l'écran
		/// </summary>
		public static readonly ViewValueProperty<VueUIView, string> EcranVVPProperty = new ViewValueProperty<VueUIView, string>(nameof(EcranVVP));

		/// <summary>
		/// Propriété pour le titre de l'écran
		/// </summary>
		public string EcranVVP
		{
			get { return ApplicationResources.Instance.GetString(VueUIRules.CreerRessourceString(CodeFenetre)); }
		}

		/// <summary>
		/// Propriété de l'icône pour le commentaire
		/// </summary>
		[DependOn(nameof(Commentaire))]
		public ImageSource IconeCommentaire
		{
			get
			{
				return !string.IsNullOrWhiteSpace(Commentaire)
					? (ImageSource)ThemeHelper.FindResource("IconeCommentaire")
					: null;
			}
		}

		/// <summary>
		/// Propriété d'affichage de la boîte à bulle du commentaire
		/// </summary>
		[DependOn(nameof(Commentaire))]
		public bool AfficheTooltipCommentaire
		{
			get
			{
				return
					!string.IsNullOrWhiteSpace(Commentaire);
			}
		}

		/// <summary>
		/// Propriété de l'icône pour le dossier étalon créateur de la vue
		/// </summary>
		[DependOn(nameof(LoginCreateur))]
		[DependOn(nameof(DossierId))]
		public ImageSource IconeEtalonCreateur
		{
			get
			{
				if (!string.IsNullOrWhiteSpace(LoginCreateur))
					return (ImageSource)ThemeHelper.FindResource("IconeUtilisateur");
				else
					return !GuidHelper.IsNullOrEmpty(DossierId) ? (ImageSource)ThemeHelper.FindResource("IconeEtalon") : null;
			}
		}

		/// <summary>
		/// Propriété du login ou du code du dossier de creation de la vue
		/// </summary>
		[DependOn(nameof(LoginCreateur))]
		[DependOn(nameof(DossierId))]
		public string EtalonCreateur
		{
			get { return string.IsNullOrWhiteSpace(LoginCreateur) ? CodeDossier : LoginCreateur; }
		}

		/// <summary>
		/// Propriété pour l'indicateur de vue courante
		/// </summary>
		public bool EstCourante
		{
			get { return GetValue(EstCouranteProperty); }
			set { SetValue(EstCouranteProperty, value); }
		}

		/// <summary>
		/// Propriété pour l'indicateur de vue courante
		/// </summary>
		public static readonly ViewValueProperty<VueUIView, bool> EstCouranteProperty = new ViewValueProperty<VueUIView, bool>(nameof(EstCourante));

		/// <summary>
		/// Propriété de l'instance de la vue
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<VueUI, VueUIView> VueUIViewInstance = new EntityInstanceProperty<VueUI, VueUIView>();

		/// <summary>
		/// Propriété de l'identifiant
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<VueUI, VueUIView, Guid> IdProperty = new EntityValueProperty<VueUI, VueUIView, Guid>("Id");

		/// <summary>
		/// Propriété du code de la fenêtre
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<VueUI, VueUIView, string> CodeFenetreProperty = new EntityValueProperty<VueUI, VueUIView, string>("CodeFenetre");

		/// <summary>
		/// Propriété du code
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<VueUI, VueUIView, string> CodeProperty = new EntityValueProperty<VueUI, VueUIView, string>("Code");

		/// <summary>
		/// Propriété du libellé
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<VueUI, VueUIView, string> LibelleProperty = new EntityValueProperty<VueUI, VueUIView, string>("Libelle");

		/// <summary>
		/// Propriété de l'indicateur de vue par défaut
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<VueUI, VueUIView, bool?> EstDefautProperty = new EntityValueProperty<VueUI, VueUIView, bool?>("EstDefaut");

		/// <summary>
		/// Propriété de l'indicateur de vue commune
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<VueUI, VueUIView, bool?> EstCommuneProperty = new EntityValueProperty<VueUI, VueUIView, bool?>("EstCommune");

		/// <summary>
		/// Propriété de l'indicateur de vue collaborative
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<VueUI, VueUIView, bool?> EstCollaboratifProperty = new EntityValueProperty<VueUI, VueUIView, bool?>("EstCollaboratif");

		/// <summary>
		/// Propriété de l'indicateur de vue collaborative par défaut
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<VueUI, VueUIView, bool?> EstDefautCollaboratifProperty = new EntityValueProperty<VueUI, VueUIView, bool?>("EstDefautCollaboratif");

		/// <summary>
		/// Propriété du commentaire
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<VueUI, VueUIView, string> CommentaireProperty = new EntityValueProperty<VueUI, VueUIView, string>("Commentaire");

		/// <summary>
		/// Propriété de l'identifiant du dossier
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<VueUI, VueUIView, Guid?> DossierIdProperty = new EntityValueProperty<VueUI, VueUIView, Guid?>("DossierId");

		/// <summary>
		/// Propriété du login du créateur
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<VueUI, VueUIView, string> LoginCreateurProperty = new EntityValueProperty<VueUI, VueUIView, string>("LoginCreateur");

		/// <summary>
		/// Propriété du code du dossier
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<VueUI, VueUIView, string> CodeDossierProperty = new EntityValueProperty<VueUI, VueUIView, string>("CodeDossier");

		static VueUIView()
		{
			CodeProperty.MaxLength = 30;
			LibelleProperty.MaxLength = 80;
			CodeProperty.Changing += CodeProperty_Changing;
			VueUIViewInstance.Validating += VueUIViewInstance_Validating;
			VueUIViewInstance.Initialized += VueUIViewInstance_Initialized;
			VueUIViewInstance.Delete += VueUIViewInstance_Delete;
		}

		/// <summary>
		/// Suppression de la vue
		/// </summary>
		private static void VueUIViewInstance_Delete(object sender, EntityInstancePropertyBaseEventArgs<VueUI, VueUIView> e)
		{
			Vue vue = new Vue
			{
				Id = e.EntityView.Id,
				Code = e.EntityView.Code,
				LoginCreateur = e.EntityView.LoginCreateur,
				DossierId = e.EntityView.DossierId
			};

			if (e.EntityView.CheckBusinessResult(ServiceProviderHelper<IVueService>.Instance.SupprimerVue(vue)))
			{
				IObjectProvider module = (IObjectProvider)e.EntityView.Module;

				if (e.EntityView.CheckBusinessResult(module.InstanceFor(VueDefautUtilisateurDataProvider.Description).ModifierVueDefautCache(e.EntityView.CodeFenetre, null, EntreeComptaUIContext.DefaultContext.DossierId)))
				{
					module.InstanceFor(VueUIDataProvider.Description).SupprimerVue(e.EntityView.Id);
				}
			}
		}

		/// <summary>
		/// Initialisation de la vue
		/// </summary>
		private static void VueUIViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<VueUI, VueUIView> e)
		{
			if (e.Trigger == EntityInstancePropertyInitializedTrigger.SetValues)
				return;

			e.EntityView.EstCourante = false;
		}

		/// <summary>
		/// Validation de la vue
		/// </summary>
		private static void VueUIViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<VueUI, VueUIView> e)
		{
			if (string.IsNullOrWhiteSpace(e.EntityView.Code))
			{
				e.EntityView.CheckBusinessError(() => e.EntityView.Code, COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.Transverses.Vues.EnregistrerVueForm.CodeVide");
			}
		}

		/// <summary>
		/// Modification du code
		/// </summary>
		private static void CodeProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<VueUI, VueUIView, string> e)
		{
			if (e.PropertyChangeTrigger == PropertyChangeTrigger.ByUI && string.IsNullOrWhiteSpace(e.ProposedValue))
			{
				e.EntityView.CheckBusinessError(() => e.EntityView.Code, COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.Transverses.Vues.EnregistrerVueForm.CodeVide");
			}
		}

		/// <summary>
		/// Identifiant
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid Id
		{
			get { return GetValue(IdProperty); }
			set { SetValue(IdProperty, value); }
		}

		/// <summary>
		/// Code de la fenêtre
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CodeFenetre
		{
			get { return GetValue(CodeFenetreProperty); }
			set { SetValue(CodeFenetreProperty, value); }
		}

		/// <summary>
		/// Code
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Code
		{
			get { return GetValue(CodeProperty); }
			set { SetValue(CodeProperty, value); }
		}

		/// <summary>
		/// Libellé
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Libelle
		{
			get { return GetValue(LibelleProperty); }
			set { SetValue(LibelleProperty, value); }
		}

		/// <summary>
		/// Indicateur de vue par défaut
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstDefaut
		{
			get { return GetValue(EstDefautProperty); }
			set { SetValue(EstDefautProperty, value); }
		}

		/// <summary>
		/// Indicateur de vue commune
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstCommune
		{
			get { return GetValue(EstCommuneProperty); }
			set { SetValue(EstCommuneProperty, value); }
		}

		/// <summary>
		/// Indicateur de vue collaborative
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstCollaboratif
		{
			get { return GetValue(EstCollaboratifProperty); }
			set { SetValue(EstCollaboratifProperty, value); }
		}

		/// <summary>
		/// Indicateur de vue collaborative par défaut
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstDefautCollaboratif
		{
			get { return GetValue(EstDefautCollaboratifProperty); }
			set { SetValue(EstDefautCollaboratifProperty, value); }
		}

		/// <summary>
		/// Commentaire
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Commentaire
		{
			get { return GetValue(CommentaireProperty); }
			set { SetValue(CommentaireProperty, value); }
		}

		/// <summary>
		/// Identifiant du dossier
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid? DossierId
		{
			get { return GetValue(DossierIdProperty); }
			set { SetValue(DossierIdProperty, value); }
		}

		/// <summary>
		/// Login du créateur
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string LoginCreateur
		{
			get { return GetValue(LoginCreateurProperty); }
			set { SetValue(LoginCreateurProperty, value); }
		}

		/// <summary>
		/// Code du dossier
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CodeDossier
		{
			get { return GetValue(CodeDossierProperty); }
			set { SetValue(CodeDossierProperty, value); }
		}
    }
}
