using System;
using System.CodeDom.Compiler;

using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritureModele;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcrituresPeriodiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcrituresPeriodiques
{
	public class EcritureModeleDescriptionView : EntityViewBase<EcritureModeleDescription>
	{
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<EcritureModeleDescription, EcritureModeleDescriptionView> EcritureModeleDescriptionViewInstance = new EntityInstanceProperty<EcritureModeleDescription, EcritureModeleDescriptionView>();

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritureModele.EcritureModeleCategorieView Categorie
		{
			get { return GetValue(CategorieProperty); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<EcritureModeleDescription, EcritureModeleDescriptionView, EcritureModeleCategorie, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritureModele.EcritureModeleCategorieView> CategorieProperty = new EntityReferenceProperty<EcritureModeleDescription, EcritureModeleDescriptionView, EcritureModeleCategorie, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritureModele.EcritureModeleCategorieView>("Categorie");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Code
		{
			get { return GetValue(CodeProperty); }
			set { SetValue(CodeProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EcritureModeleDescription, EcritureModeleDescriptionView, string> CodeProperty = new EntityValueProperty<EcritureModeleDescription, EcritureModeleDescriptionView, string>("Code");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritureModele.EcritureModeleView EcritureLiee
		{
			get { return GetValue(EcritureLieeProperty); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<EcritureModeleDescription, EcritureModeleDescriptionView, EcritureModele, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritureModele.EcritureModeleView> EcritureLieeProperty = new EntityReferenceProperty<EcritureModeleDescription, EcritureModeleDescriptionView, EcritureModele, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritureModele.EcritureModeleView>("EcritureLiee");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid Id
		{
			get { return GetValue(IdProperty); }
			set { SetValue(IdProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EcritureModeleDescription, EcritureModeleDescriptionView, System.Guid> IdProperty = new EntityValueProperty<EcritureModeleDescription, EcritureModeleDescriptionView, System.Guid>("Id");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid IdDossier
		{
			get { return GetValue(IdDossierProperty); }
			set { SetValue(IdDossierProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EcritureModeleDescription, EcritureModeleDescriptionView, System.Guid> IdDossierProperty = new EntityValueProperty<EcritureModeleDescription, EcritureModeleDescriptionView, System.Guid>("IdDossier");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Int32> JourEcheance1
		{
			get { return GetValue(JourEcheance1Property); }
			set { SetValue(JourEcheance1Property, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EcritureModeleDescription, EcritureModeleDescriptionView, System.Nullable<System.Int32>> JourEcheance1Property = new EntityValueProperty<EcritureModeleDescription, EcritureModeleDescriptionView, System.Nullable<System.Int32>>("JourEcheance1");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Int32> JourEcheance2
		{
			get { return GetValue(JourEcheance2Property); }
			set { SetValue(JourEcheance2Property, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EcritureModeleDescription, EcritureModeleDescriptionView, System.Nullable<System.Int32>> JourEcheance2Property = new EntityValueProperty<EcritureModeleDescription, EcritureModeleDescriptionView, System.Nullable<System.Int32>>("JourEcheance2");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Libelle
		{
			get { return GetValue(LibelleProperty); }
			set { SetValue(LibelleProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EcritureModeleDescription, EcritureModeleDescriptionView, string> LibelleProperty = new EntityValueProperty<EcritureModeleDescription, EcritureModeleDescriptionView, string>("Libelle");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public PeriodiciteEcritureModele Periodicite
		{
			get { return GetValue(PeriodiciteProperty); }
			set { SetValue(PeriodiciteProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EcritureModeleDescription, EcritureModeleDescriptionView, PeriodiciteEcritureModele> PeriodiciteProperty = new EntityValueProperty<EcritureModeleDescription, EcritureModeleDescriptionView, PeriodiciteEcritureModele>("Periodicite");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.DateTime> ProchaineEcheance
		{
			get { return GetValue(ProchaineEcheanceProperty); }
			set { SetValue(ProchaineEcheanceProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EcritureModeleDescription, EcritureModeleDescriptionView, System.Nullable<System.DateTime>> ProchaineEcheanceProperty = new EntityValueProperty<EcritureModeleDescription, EcritureModeleDescriptionView, System.Nullable<System.DateTime>>("ProchaineEcheance");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Boolean> RepriseMontants
		{
			get { return GetValue(RepriseMontantsProperty); }
			set { SetValue(RepriseMontantsProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EcritureModeleDescription, EcritureModeleDescriptionView, System.Nullable<System.Boolean>> RepriseMontantsProperty = new EntityValueProperty<EcritureModeleDescription, EcritureModeleDescriptionView, System.Nullable<System.Boolean>>("RepriseMontants");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Int32> IdDomaine
		{
			get { return GetValue(IdDomaineProperty); }
			set { SetValue(IdDomaineProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EcritureModeleDescription, EcritureModeleDescriptionView, System.Nullable<System.Int32>> IdDomaineProperty = new EntityValueProperty<EcritureModeleDescription, EcritureModeleDescriptionView, System.Nullable<System.Int32>>("IdDomaine");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Boolean> DisposeEcritureLiee
		{
			get { return GetValue(DisposeEcritureLieeProperty); }
			set { SetValue(DisposeEcritureLieeProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EcritureModeleDescription, EcritureModeleDescriptionView, System.Nullable<System.Boolean>> DisposeEcritureLieeProperty = new EntityValueProperty<EcritureModeleDescription, EcritureModeleDescriptionView, System.Nullable<System.Boolean>>("DisposeEcritureLiee");
	}
}
