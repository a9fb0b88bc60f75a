using System;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ConsultationMiseAJour
{
	public class FiltreMiseAjourView : global::Lanlavik.Windows.Data.EntityViewBase<FiltreMiseAjour>
	{
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ConsultationMiseAJour.FiltreMiseAjour, global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ConsultationMiseAJour.FiltreMiseAjourView> FiltreMiseAjourViewInstance = new global::Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ConsultationMiseAJour.FiltreMiseAjour, global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ConsultationMiseAJour.FiltreMiseAjourView>();

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ConsultationMiseAJour.FiltreMiseAjour, global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ConsultationMiseAJour.FiltreMiseAjourView, global::System.Nullable<global::System.DateTime>> DateDebutProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ConsultationMiseAJour.FiltreMiseAjour, global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ConsultationMiseAJour.FiltreMiseAjourView, global::System.Nullable<global::System.DateTime>>("DateDebut");

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ConsultationMiseAJour.FiltreMiseAjour, global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ConsultationMiseAJour.FiltreMiseAjourView, global::System.Nullable<global::System.DateTime>> DateFinProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ConsultationMiseAJour.FiltreMiseAjour, global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ConsultationMiseAJour.FiltreMiseAjourView, global::System.Nullable<global::System.DateTime>>("DateFin");

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ConsultationMiseAJour.FiltreMiseAjour, global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ConsultationMiseAJour.FiltreMiseAjourView, global::System.Nullable<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations.TypeMiseAJour>> TypeMAJProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ConsultationMiseAJour.FiltreMiseAjour, global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ConsultationMiseAJour.FiltreMiseAjourView, global::System.Nullable<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations.TypeMiseAJour>>("TypeMAJ");

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ConsultationMiseAJour.FiltreMiseAjour, global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ConsultationMiseAJour.FiltreMiseAjourView, global::System.Nullable<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations.EtatMiseAJour>> EtatProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ConsultationMiseAJour.FiltreMiseAjour, global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ConsultationMiseAJour.FiltreMiseAjourView, global::System.Nullable<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations.EtatMiseAJour>>("Etat");

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ConsultationMiseAJour.FiltreMiseAjour, global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ConsultationMiseAJour.FiltreMiseAjourView, string> NomFichierProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ConsultationMiseAJour.FiltreMiseAjour, global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ConsultationMiseAJour.FiltreMiseAjourView, string>("NomFichier");

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ConsultationMiseAJour.FiltreMiseAjour, global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ConsultationMiseAJour.FiltreMiseAjourView, string> CodeDossierProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ConsultationMiseAJour.FiltreMiseAjour, global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ConsultationMiseAJour.FiltreMiseAjourView, string>("CodeDossier");

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ConsultationMiseAJour.FiltreMiseAjour, global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ConsultationMiseAJour.FiltreMiseAjourView, string> CodeCollaborateurProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ConsultationMiseAJour.FiltreMiseAjour, global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ConsultationMiseAJour.FiltreMiseAjourView, string>("CodeCollaborateur");

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ConsultationMiseAJour.FiltreMiseAjour, global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ConsultationMiseAJour.FiltreMiseAjourView, string> CodeSiteProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ConsultationMiseAJour.FiltreMiseAjour, global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ConsultationMiseAJour.FiltreMiseAjourView, string>("CodeSite");

		static FiltreMiseAjourView()
		{
			FiltreMiseAjourViewInstance.Validating += new System.EventHandler<Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyValidatingEventArgs<FiltreMiseAjour, FiltreMiseAjourView>>(FiltreMiseAjourViewInstance_Validating);
			DateFinProperty.Changing += new System.EventHandler<Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<FiltreMiseAjour, FiltreMiseAjourView, System.Nullable<System.DateTime>>>(DateFinProperty_Changing);
			DateDebutProperty.Changing += new System.EventHandler<Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<FiltreMiseAjour, FiltreMiseAjourView, System.Nullable<System.DateTime>>>(DateDebutProperty_Changing);
		}

		private static void DateDebutProperty_Changing(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<FiltreMiseAjour, FiltreMiseAjourView, System.Nullable<System.DateTime>> e)
		{
			e.EntityView.DateDebut.SetTimeToZero();
			if (e.EntityView.DateFin.IsLessThan(e.ProposedValue))
				e.BusinessResult.AddError(Lanlavik.Compta.Common.COBusinessErrorKinds.Echanges.TransfertsPosteServeur.RestrictionFonctionnelle, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurMiseAJourDateFin");
		}

		private static void DateFinProperty_Changing(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<FiltreMiseAjour, FiltreMiseAjourView, System.Nullable<System.DateTime>> e)
		{
			e.EntityView.DateFin.SetTimeToMax();
			if (e.ProposedValue.IsLessThan(e.EntityView.DateDebut))
				e.BusinessResult.AddError(Lanlavik.Compta.Common.COBusinessErrorKinds.Echanges.TransfertsPosteServeur.RestrictionFonctionnelle, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurMiseAJourDateFin");
		}

		private static void FiltreMiseAjourViewInstance_Validating(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyValidatingEventArgs<FiltreMiseAjour, FiltreMiseAjourView> e)
		{
			if (!e.EntityView.DateDebut.HasValue && !e.EntityView.DateFin.HasValue)
				e.BusinessResult.AddError(Lanlavik.Compta.Common.COBusinessErrorKinds.Echanges.TransfertsPosteServeur.RestrictionFonctionnelle, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurMiseAJourDateDebutFinObligatoires");
		}
		internal static void InitialiserFiltre(FiltreMiseAjour filtre)
		{
			if (filtre != null)
			{
				filtre.CodeCollaborateur = string.Empty;
				filtre.CodeDossier = string.Empty;
				filtre.CodeSite = string.Empty;
				filtre.DateDebut = DateTime.Now.SetTimeToZero();
				filtre.DateFin = DateTime.Now.SetTimeToMax();
				filtre.NomFichier = string.Empty;
			}
		}


		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Nullable<global::System.DateTime> DateDebut
		{
			get
			{
				return this.GetValue<global::System.Nullable<global::System.DateTime>>(DateDebutProperty);
			}
			set
			{
				this.SetValue<global::System.Nullable<global::System.DateTime>>(DateDebutProperty, value);
			}
		}

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Nullable<global::System.DateTime> DateFin
		{
			get
			{
				return this.GetValue<global::System.Nullable<global::System.DateTime>>(DateFinProperty);
			}
			set
			{
				this.SetValue<global::System.Nullable<global::System.DateTime>>(DateFinProperty, value);
			}
		}

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Nullable<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations.TypeMiseAJour> TypeMAJ
		{
			get
			{
				return this.GetValue<global::System.Nullable<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations.TypeMiseAJour>>(TypeMAJProperty);
			}
			set
			{
				this.SetValue<global::System.Nullable<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations.TypeMiseAJour>>(TypeMAJProperty, value);
			}
		}

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Nullable<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations.EtatMiseAJour> Etat
		{
			get
			{
				return this.GetValue<global::System.Nullable<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations.EtatMiseAJour>>(EtatProperty);
			}
			set
			{
				this.SetValue<global::System.Nullable<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations.EtatMiseAJour>>(EtatProperty, value);
			}
		}

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string NomFichier
		{
			get
			{
				return this.GetValue<string>(NomFichierProperty);
			}
			set
			{
				this.SetValue<string>(NomFichierProperty, value);
			}
		}

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CodeDossier
		{
			get
			{
				return this.GetValue<string>(CodeDossierProperty);
			}
			set
			{
				this.SetValue<string>(CodeDossierProperty, value);
			}
		}

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CodeCollaborateur
		{
			get
			{
				return this.GetValue<string>(CodeCollaborateurProperty);
			}
			set
			{
				this.SetValue<string>(CodeCollaborateurProperty, value);
			}
		}

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CodeSite
		{
			get
			{
				return this.GetValue<string>(CodeSiteProperty);
			}
			set
			{
				this.SetValue<string>(CodeSiteProperty, value);
			}
		}
	}
}
