using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System;
using System.CodeDom.Compiler;
using System.Linq.Expressions;
using System.Windows.Controls;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationProgTravail
{
	public class InfosProgTravailView : EntityViewBase<InfosProgTravail>
	{
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<InfosProgTravail, InfosProgTravailView> InfosProgTravailViewInstance = new EntityInstanceProperty<InfosProgTravail, InfosProgTravailView>();
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<InfosProgTravail, InfosProgTravailView, string> CodeProperty = new EntityValueProperty<InfosProgTravail, InfosProgTravailView, string>("Code");
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<InfosProgTravail, InfosProgTravailView, string> LibelleProperty = new EntityValueProperty<InfosProgTravail, InfosProgTravailView, string>("Libelle");
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<InfosProgTravail, InfosProgTravailView, Guid> PerimetreIdProperty = new EntityValueProperty<InfosProgTravail, InfosProgTravailView, Guid>("PerimetreId");
		
		static InfosProgTravailView()
		{
			CodeProperty.CharacterCasing = System.Windows.Controls.CharacterCasing.Upper;
			CodeProperty.FilterChar = ProgTravailRules.CaracteresAlphaNumeriques;
			CodeProperty.MaxLength = 30;
			LibelleProperty.MaxLength = 80;
		}
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Code
		{
			get
			{
				return base.GetValue<string>(CodeProperty);
			}
			set
			{
				base.SetValue(CodeProperty, value);
			}
		}
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Libelle
		{
			get
			{
				return base.GetValue<string>(LibelleProperty);
			}
			set
			{
				base.SetValue(LibelleProperty, value);
			}
		}
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid PerimetreId
		{
			get
			{
				return base.GetValue<Guid>(PerimetreIdProperty);
			}
			set
			{
				base.SetValue(PerimetreIdProperty, value);
			}
		}
	}
}
