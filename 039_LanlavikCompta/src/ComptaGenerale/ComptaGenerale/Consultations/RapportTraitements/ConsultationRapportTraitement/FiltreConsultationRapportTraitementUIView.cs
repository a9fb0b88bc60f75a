#region Usings

using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.ServiceModel;
using System.Xml.Serialization;

using Lanlavik;
using Lanlavik.Data;
using Lanlavik.Security;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Messaging;

using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Controls.Primitives;
using Lanlavik.Windows.Commands;
using Lanlavik.Windows.Data;

using ComptaGeneraleUI = Lanlavik.Compta.ComptaGenerale.ComptaGenerale;

using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.ConsultationRapportTraitement
{
	/// <summary>
	/// View for the <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.FiltreConsultationRapportTraitementUI"/> model.
	/// </summary>
	public class FiltreConsultationRapportTraitementUIView
		: EntityViewBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.FiltreConsultationRapportTraitementUI>
	{
		#region Properties

		#region ViewModel Attached Properties
		/// <summary>
		/// Describes the Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.ConsultationRapportTraitement.FiltreConsultationRapportTraitementUIView.EstVisibleFiltreMultiDossier view property
		/// </summary>
		public static readonly ViewValueProperty<FiltreConsultationRapportTraitementUIView,System.Windows.Visibility> EstVisibleFiltreMultiDossierProperty = new ViewValueProperty<FiltreConsultationRapportTraitementUIView,System.Windows.Visibility>("EstVisibleFiltreMultiDossier");

		/// <summary>
		/// Provides property access to Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.ConsultationRapportTraitement.FiltreConsultationRapportTraitementUIView.EstVisibleFiltreMultiDossier
		/// </summary>
		[DependOn("EstConsultationMultiDossier")]
		public System.Windows.Visibility EstVisibleFiltreMultiDossier
		{
			get { return EstConsultationMultiDossier.HasValue && EstConsultationMultiDossier.Value ? Visibility.Visible : Visibility.Collapsed; }
			set { SetValue<System.Windows.Visibility>(EstVisibleFiltreMultiDossierProperty, value); }
		}
		/// <summary>
		/// Describes the Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.ConsultationRapportTraitement.FiltreConsultationRapportTraitementUIView.LibelleSecteur view property
		/// </summary>
		public static readonly ViewValueProperty<FiltreConsultationRapportTraitementUIView,System.String> LibelleSecteurProperty = new ViewValueProperty<FiltreConsultationRapportTraitementUIView,System.String>("LibelleSecteur");

		/// <summary>
		/// Provides property access to Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.ConsultationRapportTraitement.FiltreConsultationRapportTraitementUIView.LibelleSecteur
		/// </summary>
		public System.String LibelleSecteur
		{
			get { return GetValue<System.String>(LibelleSecteurProperty); }
			set { SetValue<System.String>(LibelleSecteurProperty, value); }
		}
		/// <summary>
		/// Describes the Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.ConsultationRapportTraitement.FiltreConsultationRapportTraitementUIView.LibelleGroupe view property
		/// </summary>
		public static readonly ViewValueProperty<FiltreConsultationRapportTraitementUIView,System.String> LibelleGroupeProperty = new ViewValueProperty<FiltreConsultationRapportTraitementUIView,System.String>("LibelleGroupe");

		/// <summary>
		/// Provides property access to Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.ConsultationRapportTraitement.FiltreConsultationRapportTraitementUIView.LibelleGroupe
		/// </summary>
		public System.String LibelleGroupe
		{
			get { return GetValue<System.String>(LibelleGroupeProperty); }
			set { SetValue<System.String>(LibelleGroupeProperty, value); }
		}
		/// <summary>
		/// Describes the Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.ConsultationRapportTraitement.FiltreConsultationRapportTraitementUIView.LibelleSite view property
		/// </summary>
		public static readonly ViewValueProperty<FiltreConsultationRapportTraitementUIView,System.String> LibelleSiteProperty = new ViewValueProperty<FiltreConsultationRapportTraitementUIView,System.String>("LibelleSite");

		/// <summary>
		/// Provides property access to Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.ConsultationRapportTraitement.FiltreConsultationRapportTraitementUIView.LibelleSite
		/// </summary>
		public System.String LibelleSite
		{
			get { return GetValue<System.String>(LibelleSiteProperty); }
			set { SetValue<System.String>(LibelleSiteProperty, value); }
		}
		/// <summary>
		/// Describes the Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.ConsultationRapportTraitement.FiltreConsultationRapportTraitementUIView.VisibiliteSecteur view property
		/// </summary>
		public static readonly ViewValueProperty<FiltreConsultationRapportTraitementUIView,Lanlavik.Rights.RightType> VisibiliteSecteurProperty = new ViewValueProperty<FiltreConsultationRapportTraitementUIView,Lanlavik.Rights.RightType>("VisibiliteSecteur");

		/// <summary>
		/// Provides property access to Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.ConsultationRapportTraitement.FiltreConsultationRapportTraitementUIView.VisibiliteSecteur
		/// </summary>
		public Lanlavik.Rights.RightType VisibiliteSecteur
		{
			get { return GetValue<Lanlavik.Rights.RightType>(VisibiliteSecteurProperty); }
			set { SetValue<Lanlavik.Rights.RightType>(VisibiliteSecteurProperty, value); }
		}
		/// <summary>
		/// Describes the Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.ConsultationRapportTraitement.FiltreConsultationRapportTraitementUIView.VisibiliteGroupe view property
		/// </summary>
		public static readonly ViewValueProperty<FiltreConsultationRapportTraitementUIView,Lanlavik.Rights.RightType> VisibiliteGroupeProperty = new ViewValueProperty<FiltreConsultationRapportTraitementUIView,Lanlavik.Rights.RightType>("VisibiliteGroupe");

		/// <summary>
		/// Provides property access to Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.ConsultationRapportTraitement.FiltreConsultationRapportTraitementUIView.VisibiliteGroupe
		/// </summary>
		public Lanlavik.Rights.RightType VisibiliteGroupe
		{
			get { return GetValue<Lanlavik.Rights.RightType>(VisibiliteGroupeProperty); }
			set { SetValue<Lanlavik.Rights.RightType>(VisibiliteGroupeProperty, value); }
		}
		/// <summary>
		/// Describes the Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.ConsultationRapportTraitement.FiltreConsultationRapportTraitementUIView.VisibiliteSite view property
		/// </summary>
		public static readonly ViewValueProperty<FiltreConsultationRapportTraitementUIView,Lanlavik.Rights.RightType> VisibiliteSiteProperty = new ViewValueProperty<FiltreConsultationRapportTraitementUIView,Lanlavik.Rights.RightType>("VisibiliteSite");

		/// <summary>
		/// Provides property access to Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.ConsultationRapportTraitement.FiltreConsultationRapportTraitementUIView.VisibiliteSite
		/// </summary>
		public Lanlavik.Rights.RightType VisibiliteSite
		{
			get { return GetValue<Lanlavik.Rights.RightType>(VisibiliteSiteProperty); }
			set { SetValue<Lanlavik.Rights.RightType>(VisibiliteSiteProperty, value); }
		}
		#endregion
        #region ViewModel Properties
        /// <summary>
        /// Describes the Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.ConsultationRapportTraitement.FiltreConsultationRapportTraitementUIView.TooltipSelectionTypeTraitement view property.
        /// </summary>
		[DependOn("ListeTypeTraitement")]
        public System.String TooltipSelectionTypeTraitement
		{
			get
			{
			    StringBuilder ss = new StringBuilder();
				ss.AppendLine(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.ConsultationRapportTraitementForm.SelectionFiltreTypeTraitementTooltip"));
				
				foreach (EnumTreatmentType item in ListeTypeTraitement)
				{
				    ss.Append(" - ").AppendLine(EnumHelper.GetResourceString(item));
				}
                return ss.ToString();
			}
		}


        #endregion

        #region ViewModel Code Generated Attached Properties

        /// <summary>
        /// Provides property access to the
        /// Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.ConsultationRapportTraitement.FiltreConsultationRapportTraitementUIView
        /// entity reference property.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.FiltreConsultationRapportTraitementUI,Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.ConsultationRapportTraitement.FiltreConsultationRapportTraitementUIView> FiltreConsultationRapportTraitementUIViewInstance = new EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.FiltreConsultationRapportTraitementUI,Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.ConsultationRapportTraitement.FiltreConsultationRapportTraitementUIView>();  //EntityInstancePropertyGeneratedCode
        #endregion

        #region ViewModel Code Generated Properties

        /// <summary>
        /// Describes the Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.ConsultationRapportTraitement.FiltreConsultationRapportTraitementUIView.CodeDossier view
        /// property.
        /// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.FiltreConsultationRapportTraitementUI,FiltreConsultationRapportTraitementUIView,System.String> CodeDossierProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.FiltreConsultationRapportTraitementUI,FiltreConsultationRapportTraitementUIView,System.String>("CodeDossier");  //EntityValueProperty<T>GeneratedCode
        /// <summary>
        /// Provides property access to the
        /// Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.FiltreConsultationRapportTraitementUI.CodeDossier view
        /// entity property.
        /// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.String CodeDossier
        {
            get { return GetValue(CodeDossierProperty); }
            set { SetValue(CodeDossierProperty, value); }
        }  //EntityValuePropertyGeneratedCode

        /// <summary>
        /// Describes the Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.ConsultationRapportTraitement.FiltreConsultationRapportTraitementUIView.CollaborateurResponsable view
        /// property.
        /// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.FiltreConsultationRapportTraitementUI,FiltreConsultationRapportTraitementUIView,System.Guid> CollaborateurResponsableProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.FiltreConsultationRapportTraitementUI,FiltreConsultationRapportTraitementUIView,System.Guid>("CollaborateurResponsable");  //EntityValueProperty<T>GeneratedCode
        /// <summary>
        /// Provides property access to the
        /// Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.FiltreConsultationRapportTraitementUI.CollaborateurResponsable view
        /// entity property.
        /// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid CollaborateurResponsable
        {
            get { return GetValue(CollaborateurResponsableProperty); }
            set { SetValue(CollaborateurResponsableProperty, value); }
        }  //EntityValuePropertyGeneratedCode

        /// <summary>
        /// Describes the Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.ConsultationRapportTraitement.FiltreConsultationRapportTraitementUIView.DateDebut view
        /// property.
        /// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.FiltreConsultationRapportTraitementUI,FiltreConsultationRapportTraitementUIView,System.Nullable<System.DateTime>> DateDebutProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.FiltreConsultationRapportTraitementUI,FiltreConsultationRapportTraitementUIView,System.Nullable<System.DateTime>>("DateDebut");  //EntityValueProperty<T>GeneratedCode
        /// <summary>
        /// Provides property access to the
        /// Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.FiltreConsultationRapportTraitementUI.DateDebut view
        /// entity property.
        /// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateDebut
        {
            get { return GetValue(DateDebutProperty); }
            set { SetValue(DateDebutProperty, value); }
        }  //EntityValuePropertyGeneratedCode

        /// <summary>
        /// Describes the Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.ConsultationRapportTraitement.FiltreConsultationRapportTraitementUIView.DateFin view
        /// property.
        /// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.FiltreConsultationRapportTraitementUI,FiltreConsultationRapportTraitementUIView,System.Nullable<System.DateTime>> DateFinProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.FiltreConsultationRapportTraitementUI,FiltreConsultationRapportTraitementUIView,System.Nullable<System.DateTime>>("DateFin");  //EntityValueProperty<T>GeneratedCode
        /// <summary>
        /// Provides property access to the
        /// Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.FiltreConsultationRapportTraitementUI.DateFin view
        /// entity property.
        /// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateFin
        {
            get { return GetValue(DateFinProperty); }
            set { SetValue(DateFinProperty, value); }
        }  //EntityValuePropertyGeneratedCode

        /// <summary>
        /// Describes the Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.ConsultationRapportTraitement.FiltreConsultationRapportTraitementUIView.EstConsultationMultiDossier
        /// view property.
        /// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.FiltreConsultationRapportTraitementUI,FiltreConsultationRapportTraitementUIView,System.Nullable<System.Boolean>> EstConsultationMultiDossierProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.FiltreConsultationRapportTraitementUI,FiltreConsultationRapportTraitementUIView,System.Nullable<System.Boolean>>("EstConsultationMultiDossier");  //EntityValueProperty<T>GeneratedCode
        /// <summary>
        /// Provides property access to the
        /// Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.FiltreConsultationRapportTraitementUI.EstConsultationMultiDossier
        /// view entity property.
        /// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Boolean> EstConsultationMultiDossier
        {
            get { return GetValue(EstConsultationMultiDossierProperty); }
            set { SetValue(EstConsultationMultiDossierProperty, value); }
        }  //EntityValuePropertyGeneratedCode

        /// <summary>
        /// Describes the Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.ConsultationRapportTraitement.FiltreConsultationRapportTraitementUIView.ContenuDuRapport view
        /// property.
        /// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.FiltreConsultationRapportTraitementUI,FiltreConsultationRapportTraitementUIView,System.String> ContenuDuRapportProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.FiltreConsultationRapportTraitementUI,FiltreConsultationRapportTraitementUIView,System.String>("ContenuDuRapport");  //EntityValueProperty<T>GeneratedCode
        /// <summary>
        /// Provides property access to the
        /// Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.FiltreConsultationRapportTraitementUI.ContenuDuRapport view
        /// entity property.
        /// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.String ContenuDuRapport
        {
            get { return GetValue(ContenuDuRapportProperty); }
            set { SetValue(ContenuDuRapportProperty, value); }
        }  //EntityValuePropertyGeneratedCode

        /// <summary>
        /// Describes the Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.ConsultationRapportTraitement.FiltreConsultationRapportTraitementUIView.ListeEtatTraitement
        /// view property.
        /// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListPrimitiveProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.FiltreConsultationRapportTraitementUI,FiltreConsultationRapportTraitementUIView,Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations.EtatTraitement> ListeEtatTraitementProperty = new EntityListPrimitiveProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.FiltreConsultationRapportTraitementUI,FiltreConsultationRapportTraitementUIView,Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations.EtatTraitement>("ListeEtatTraitement");  //EntityValueProperty<T>GeneratedCode
        /// <summary>
        /// Provides property access to the
        /// Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.FiltreConsultationRapportTraitementUI.ListeEtatTraitement
        /// view entity property.
        /// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Collections.Generic.IList<Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations.EtatTraitement> ListeEtatTraitement
        {
            get { return GetValue(ListeEtatTraitementProperty); }
            set { SetValue(ListeEtatTraitementProperty, value); }
        }  //EntityValuePropertyGeneratedCode

        /// <summary>
        /// Describes the Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.ConsultationRapportTraitement.FiltreConsultationRapportTraitementUIView.Groupe view
        /// property.
        /// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.FiltreConsultationRapportTraitementUI,FiltreConsultationRapportTraitementUIView,System.String> GroupeProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.FiltreConsultationRapportTraitementUI,FiltreConsultationRapportTraitementUIView,System.String>("Groupe");  //EntityValueProperty<T>GeneratedCode
        /// <summary>
        /// Provides property access to the
        /// Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.FiltreConsultationRapportTraitementUI.Groupe view
        /// entity property.
        /// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.String Groupe
        {
            get { return GetValue(GroupeProperty); }
            set { SetValue(GroupeProperty, value); }
        }  //EntityValuePropertyGeneratedCode

        /// <summary>
        /// Describes the Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.ConsultationRapportTraitement.FiltreConsultationRapportTraitementUIView.Secteur view
        /// property.
        /// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.FiltreConsultationRapportTraitementUI,FiltreConsultationRapportTraitementUIView,System.String> SecteurProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.FiltreConsultationRapportTraitementUI,FiltreConsultationRapportTraitementUIView,System.String>("Secteur");  //EntityValueProperty<T>GeneratedCode
        /// <summary>
        /// Provides property access to the
        /// Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.FiltreConsultationRapportTraitementUI.Secteur view
        /// entity property.
        /// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.String Secteur
        {
            get { return GetValue(SecteurProperty); }
            set { SetValue(SecteurProperty, value); }
        }  //EntityValuePropertyGeneratedCode

        /// <summary>
        /// Describes the Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.ConsultationRapportTraitement.FiltreConsultationRapportTraitementUIView.Site view
        /// property.
        /// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.FiltreConsultationRapportTraitementUI,FiltreConsultationRapportTraitementUIView,System.String> SiteProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.FiltreConsultationRapportTraitementUI,FiltreConsultationRapportTraitementUIView,System.String>("Site");  //EntityValueProperty<T>GeneratedCode
        /// <summary>
        /// Provides property access to the
        /// Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.FiltreConsultationRapportTraitementUI.Site view
        /// entity property.
        /// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.String Site
        {
            get { return GetValue(SiteProperty); }
            set { SetValue(SiteProperty, value); }
        }  //EntityValuePropertyGeneratedCode

        /// <summary>
        /// Describes the Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.ConsultationRapportTraitement.FiltreConsultationRapportTraitementUIView.ListeTypeTraitement
        /// view property.
        /// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListPrimitiveProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.FiltreConsultationRapportTraitementUI,FiltreConsultationRapportTraitementUIView,Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations.EnumTreatmentType> ListeTypeTraitementProperty = new EntityListPrimitiveProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.FiltreConsultationRapportTraitementUI,FiltreConsultationRapportTraitementUIView,Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations.EnumTreatmentType>("ListeTypeTraitement");  //EntityValueProperty<T>GeneratedCode
        /// <summary>
        /// Provides property access to the
        /// Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.FiltreConsultationRapportTraitementUI.ListeTypeTraitement
        /// view entity property.
        /// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Collections.Generic.IList<Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations.EnumTreatmentType> ListeTypeTraitement
        {
            get { return GetValue(ListeTypeTraitementProperty); }
            set { SetValue(ListeTypeTraitementProperty, value); }
        }  //EntityValuePropertyGeneratedCode
        #endregion
        
		#endregion
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.ConsultationRapportTraitement.FiltreConsultationRapportTraitementUIView"/> class.
		/// </summary>
		public FiltreConsultationRapportTraitementUIView()
		{
		}
		#endregion
	}
}
