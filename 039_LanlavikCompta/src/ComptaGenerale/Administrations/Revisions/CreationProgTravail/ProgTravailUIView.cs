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
	public class ProgTravailUIView : EntityViewBase<ProgTravailUI>
	{
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<ProgTravailUI, ProgTravailUIView> ProgTravailUIViewInstance = new EntityInstanceProperty<ProgTravailUI, ProgTravailUIView>();
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProgTravailUI, ProgTravailUIView, Guid> KeyProperty = new EntityValueProperty<ProgTravailUI, ProgTravailUIView, Guid>("Key");
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<ProgTravailUI, ProgTravailUIView, ProgTravailDomaine, ProgTravailDomaineView> ProgrammeProperty = new EntityReferenceProperty<ProgTravailUI, ProgTravailUIView, ProgTravailDomaine, ProgTravailDomaineView>("Programme");
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid Key
		{
			get
			{
				return base.GetValue<Guid>(KeyProperty);
			}
			set
			{
				base.SetValue(KeyProperty, value);
			}
		}
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ProgTravailDomaineView Programme
		{
			get
			{
				return base.GetValue<ProgTravailDomaineView>(ProgrammeProperty);
			}
		}
	}
}
