using System.CodeDom.Compiler;
using System.Linq;
using Lanlavik.CFGIP.General.Parametres.Droits.ArbreFonctionnalites;
using Lanlavik.Windows.Data.PropertyDescription;
using System.Collections.Generic;
namespace Lanlavik.CFGIP.General.Parametres.Droits.SaisieDroits
{

	public class SaisieDroitsVisuelView<T> : Lanlavik.Windows.Data.EntityViewBase<T> where T : Lanlavik.CFGIP.General.Parametres.Droits.SaisieDroitsVisuel
	{
		public static readonly Lanlavik.Windows.Data.Internal.ViewBase<T>.ViewValueProperty<Lanlavik.CFGIP.General.Parametres.Droits.SaisieDroits.SaisieDroitsVisuelView<T>, System.Boolean> RoleTousProperty = new Lanlavik.Windows.Data.Internal.ViewBase<T>.ViewValueProperty<Lanlavik.CFGIP.General.Parametres.Droits.SaisieDroits.SaisieDroitsVisuelView<T>, System.Boolean>("RoleTous");
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<T, Lanlavik.CFGIP.General.Parametres.Droits.SaisieDroits.SaisieDroitsVisuelView<T>> SaisieDroitsVisuelViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<T, Lanlavik.CFGIP.General.Parametres.Droits.SaisieDroits.SaisieDroitsVisuelView<T>>();
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<T, Lanlavik.CFGIP.General.Parametres.Droits.SaisieDroits.SaisieDroitsVisuelView<T>, System.Nullable<System.Boolean>> GestionDroitsProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<T, Lanlavik.CFGIP.General.Parametres.Droits.SaisieDroits.SaisieDroitsVisuelView<T>, System.Nullable<System.Boolean>>("GestionDroits");
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<T, Lanlavik.CFGIP.General.Parametres.Droits.SaisieDroits.SaisieDroitsVisuelView<T>, Lanlavik.CFGIP.General.Parametres.Droits.DroitVisuel, Lanlavik.CFGIP.General.Parametres.Droits.SaisieDroits.DroitVisuelView> DroitsProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<T, Lanlavik.CFGIP.General.Parametres.Droits.SaisieDroits.SaisieDroitsVisuelView<T>, Lanlavik.CFGIP.General.Parametres.Droits.DroitVisuel, Lanlavik.CFGIP.General.Parametres.Droits.SaisieDroits.DroitVisuelView>("Droits");

		static SaisieDroitsVisuelView()
		{
			SaisieDroitsVisuelView<T>.RoleTousProperty.Changed += Lanlavik.CFGIP.General.Parametres.Droits.SaisieDroits.SaisieDroitsVisuelView<T>.RoleTousProperty_Changed;

			SaisieDroitsVisuelView<T>.SaisieDroitsVisuelViewInstance.Initialized += Lanlavik.CFGIP.General.Parametres.Droits.SaisieDroits.SaisieDroitsVisuelView<T>.SaisieDroitsVisuelViewInstance_Initialized;
		}

		private static void SaisieDroitsVisuelViewInstance_Initialized(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyInitializedEventArgs<T, Lanlavik.CFGIP.General.Parametres.Droits.SaisieDroits.SaisieDroitsVisuelView<T>> e)
		{
			if(e.Trigger == Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyInitializedTrigger.Load)
				return;

			e.EntityView.RoleTous = e.EntityView.Droits.Count == e.EntityView.Droits.Count(d => d.EstActif.HasValue && d.EstActif.Value);
		}

		public SaisieDroitsVisuelView()
		{
			DroitVisuelView.EstActifProperty.Changed += EstActifProperty_Changed;
		}

		private void EstActifProperty_Changed(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<Lanlavik.CFGIP.General.Parametres.Droits.DroitVisuel, Lanlavik.CFGIP.General.Parametres.Droits.SaisieDroits.DroitVisuelView, System.Nullable<System.Boolean>> e)
		{
			if(e.PropertyChangeTrigger != Lanlavik.Windows.Data.PropertyDescription.PropertyChangeTrigger.ByView)
				return;

			this.RoleTous = this.Droits.Count == this.Droits.Count(d => d.EstActif.HasValue && d.EstActif.Value); 
		}

		private static void RoleTousProperty_Changed(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<T, Lanlavik.CFGIP.General.Parametres.Droits.SaisieDroits.SaisieDroitsVisuelView<T>, System.Boolean> e)
		{
			if(e.PropertyChangeTrigger != Lanlavik.Windows.Data.PropertyDescription.PropertyChangeTrigger.ByUI)
				return;

			Wait.ShowWaitStatus();

			List<string> codesFonctionnalitesACocher = TrouverCodesFonctionnaliteEtFonctionnalitesFilles( 
				(e.EntityView.Module as SaisieDroitsModule<T, SaisieDroitsVisuelView<T>>).FonctionnalitesModule.FonctionnaliteSelectionnee.Entity); 

			foreach(var droitVisuel in e.EntityView.Droits.Where(d => codesFonctionnalitesACocher.Contains(d.Droit.FonctionnaliteCode)))
			{
				droitVisuel.BeginEdit();

				droitVisuel.EstActif = e.CurrentValue;

				if(droitVisuel.Validate(System.Globalization.CultureInfo.CurrentCulture))
				{
					droitVisuel.EndEdit();
				}
			}
		}

		private static List<string> TrouverCodesFonctionnaliteEtFonctionnalitesFilles(Lanlavik.CFGIP.General.Parametres.Droits.Fonctionnalite fonctionnalite)
		{
			List<string> codesFonctionnalite = new List<string>();

			codesFonctionnalite.Add(fonctionnalite.Code);

			if(fonctionnalite.Fonctionnalites != null && fonctionnalite.Fonctionnalites.Any())
			{
				foreach(var f in fonctionnalite.Fonctionnalites)
				{
					codesFonctionnalite.AddRange(SaisieDroitsVisuelView<T>.TrouverCodesFonctionnaliteEtFonctionnalitesFilles(f));
				}
			}

			return codesFonctionnalite;
		}

		public bool RoleTous
		{
			get
			{
				return base.GetValue(RoleTousProperty);
			}
			set
			{
				 base.SetValue(RoleTousProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public System.Nullable<System.Boolean> GestionDroits
		{
			get
			{
				return base.GetValue<System.Nullable<System.Boolean>>(GestionDroitsProperty);
			}
			set
			{
				 base.SetValue<System.Nullable<System.Boolean>>(GestionDroitsProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public Lanlavik.Windows.Data.ListView<Lanlavik.CFGIP.General.Parametres.Droits.SaisieDroits.DroitVisuelView> Droits
		{
			get
			{
				return base.GetValue<Lanlavik.Windows.Data.ListView<Lanlavik.CFGIP.General.Parametres.Droits.SaisieDroits.DroitVisuelView>>(DroitsProperty);
			}
		}
	}
}
