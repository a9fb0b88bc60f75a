using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Windows.Controls;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationProgTravail
{
	public class InfosVersionProgTravailView : EntityViewBase<InfosVersionProgTravail>
	{
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<InfosVersionProgTravail, InfosVersionProgTravailView> InfosVersionProgTravailViewInstance = new EntityInstanceProperty<InfosVersionProgTravail, InfosVersionProgTravailView>();
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListPrimitiveProperty<InfosVersionProgTravail, InfosVersionProgTravailView, string> DictionnairesACalculerProperty = new EntityListPrimitiveProperty<InfosVersionProgTravail, InfosVersionProgTravailView, string>("DictionnairesACalculer");
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<InfosVersionProgTravail, InfosVersionProgTravailView, OrigineVersionProgTravail> OrigineProperty = new EntityValueProperty<InfosVersionProgTravail, InfosVersionProgTravailView, OrigineVersionProgTravail>("Origine");
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<InfosVersionProgTravail, InfosVersionProgTravailView, FiltreEvolueCompta, FiltreEvolueComptaView> ConditionAffichageCaracteristiquesProperty = new EntityReferenceProperty<InfosVersionProgTravail, InfosVersionProgTravailView, FiltreEvolueCompta, FiltreEvolueComptaView>("ConditionAffichageCaracteristiques");
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<InfosVersionProgTravail, InfosVersionProgTravailView, ProprietesVersionProgTravail, ProprietesVersionProgTravailView> ProprietesProperty = new EntityReferenceProperty<InfosVersionProgTravail, InfosVersionProgTravailView, ProprietesVersionProgTravail, ProprietesVersionProgTravailView>("Proprietes");
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public IList<string> DictionnairesACalculer
		{
			get
			{
				return base.GetValue<IList<string>>(DictionnairesACalculerProperty);
			}
			set
			{
				base.SetValue(DictionnairesACalculerProperty, value);
			}
		}
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public OrigineVersionProgTravail Origine
		{
			get
			{
				return base.GetValue<OrigineVersionProgTravail>(OrigineProperty);
			}
			set
			{
				base.SetValue(OrigineProperty, value);
			}
		}
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public FiltreEvolueComptaView ConditionAffichageCaracteristiques
		{
			get
			{
				return base.GetValue<FiltreEvolueComptaView>(ConditionAffichageCaracteristiquesProperty);
			}
		}
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ProprietesVersionProgTravailView Proprietes
		{
			get
			{
				return base.GetValue<ProprietesVersionProgTravailView>(ProprietesProperty);
			}
		}
	}
}
