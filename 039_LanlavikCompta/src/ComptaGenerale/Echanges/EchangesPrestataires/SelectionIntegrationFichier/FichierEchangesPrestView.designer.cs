using System.CodeDom.Compiler;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.SelectionIntegrationFichier
{
	partial class FichierEchangesPrestView
	{
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.FichierEchangesPrest, FichierEchangesPrestView> FichierEchangesPrestViewInstance;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.FichierEchangesPrest, FichierEchangesPrestView, System.String> CheminFichierProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.FichierEchangesPrest, FichierEchangesPrestView, System.Nullable<System.DateTime>> DtCreationProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.FichierEchangesPrest, FichierEchangesPrestView, System.Nullable<System.Boolean>> TraiterProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.FichierEchangesPrest, FichierEchangesPrestView, System.Nullable<System.Boolean>> SupprimerProperty;

		static FichierEchangesPrestView()
		{
			FichierEchangesPrestViewInstance = new EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.FichierEchangesPrest, FichierEchangesPrestView>();
			CheminFichierProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.FichierEchangesPrest, FichierEchangesPrestView, System.String>("CheminFichier");
			DtCreationProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.FichierEchangesPrest, FichierEchangesPrestView, System.Nullable<System.DateTime>>("DtCreation");
			TraiterProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.FichierEchangesPrest, FichierEchangesPrestView, System.Nullable<System.Boolean>>("Traiter");
			SupprimerProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.FichierEchangesPrest, FichierEchangesPrestView, System.Nullable<System.Boolean>>("Supprimer");
			((UpdatablePropertyDescriptor<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.FichierEchangesPrest, FichierEchangesPrestView, System.Nullable<System.Boolean>>)TraiterProperty).Changed += TraiterProperty_Changed;
			((UpdatablePropertyDescriptor<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.FichierEchangesPrest, FichierEchangesPrestView, System.Nullable<System.Boolean>>)SupprimerProperty).Changed += SupprimerProperty_Changed;
		}

		private static void SupprimerProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.FichierEchangesPrest, FichierEchangesPrestView, System.Nullable<System.Boolean>> e)
		{
			if (((InputPropertyDescriptorEventArgs<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.FichierEchangesPrest, FichierEchangesPrestView, System.Nullable<System.Boolean>>)e).CurrentValue.Value)
			{
				((InputPropertyDescriptorEventArgs<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.FichierEchangesPrest, FichierEchangesPrestView>)e).EntityView.Traiter = false;
			}
		}

		private static void TraiterProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.FichierEchangesPrest, FichierEchangesPrestView, System.Nullable<System.Boolean>> e)
		{
			if (((InputPropertyDescriptorEventArgs<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.FichierEchangesPrest, FichierEchangesPrestView, System.Nullable<System.Boolean>>)e).CurrentValue.Value)
			{
				((InputPropertyDescriptorEventArgs<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.FichierEchangesPrest, FichierEchangesPrestView>)e).EntityView.Supprimer = false;
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.String CheminFichier
		{
			get { return GetValue<System.String>(CheminFichierProperty); }
			set { SetValue<System.String>(CheminFichierProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.DateTime> DtCreation
		{
			get { return GetValue<System.Nullable<System.DateTime>>(DtCreationProperty); }
			set { SetValue<System.Nullable<System.DateTime>>(DtCreationProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Boolean> Traiter
		{
			get { return GetValue<System.Nullable<System.Boolean>>(TraiterProperty); }
			set { SetValue<System.Nullable<System.Boolean>>(TraiterProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Boolean> Supprimer
		{
			get { return GetValue<System.Nullable<System.Boolean>>(SupprimerProperty); }
			set { SetValue<System.Nullable<System.Boolean>>(SupprimerProperty, value); }
		}
	}
}
