using System;
using System.CodeDom.Compiler;
using System.Windows.Markup;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Prototype;

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.FusionCompteBancaire {
	public class FiltreDossierCompteBancaireView : EntityViewBase<FiltreDossierCompteBancaire> {
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<FiltreDossierCompteBancaire, FiltreDossierCompteBancaireView> FiltreDossierCompteBancaireViewInstance;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FiltreDossierCompteBancaire, FiltreDossierCompteBancaireView, String> CodeDossierProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FiltreDossierCompteBancaire, FiltreDossierCompteBancaireView, String> CoordonneeBancaireProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FiltreDossierCompteBancaire, FiltreDossierCompteBancaireView, Boolean?> PresenceDoublonCompteBancaireProperty;
		static FiltreDossierCompteBancaireView() {
			FiltreDossierCompteBancaireViewInstance = new EntityInstanceProperty<FiltreDossierCompteBancaire, FiltreDossierCompteBancaireView>();
			CodeDossierProperty = new EntityValueProperty<FiltreDossierCompteBancaire, FiltreDossierCompteBancaireView, String>("CodeDossier");
			CoordonneeBancaireProperty = new EntityValueProperty<FiltreDossierCompteBancaire, FiltreDossierCompteBancaireView, String>("CoordonneeBancaire");
			PresenceDoublonCompteBancaireProperty = new EntityValueProperty<FiltreDossierCompteBancaire, FiltreDossierCompteBancaireView, Boolean?>("PresenceDoublonCompteBancaire");
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public String CodeDossier {
			get { return GetValue(CodeDossierProperty); }
			set { SetValue(CodeDossierProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public String CoordonneeBancaire {
			get { return GetValue(CoordonneeBancaireProperty); }
			set { SetValue(CoordonneeBancaireProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Boolean? PresenceDoublonCompteBancaire {
			get { return GetValue(PresenceDoublonCompteBancaireProperty); }
			set { SetValue(PresenceDoublonCompteBancaireProperty, value); }
		}
	}
}
