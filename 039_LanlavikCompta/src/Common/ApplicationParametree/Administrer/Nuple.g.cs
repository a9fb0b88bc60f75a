using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;

using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	partial class NupleView
	{
		///<summary>Description of the View which describe the Model Nuple</summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<Nuple, NupleView> NupleViewInstance = new EntityInstanceProperty<Nuple, NupleView>();
		/// <summary>Description of the Model ID property within the View</summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Nuple, NupleView, Guid> IdProperty = new EntityValueProperty<Nuple, NupleView, Guid>("Id");
		/// <summary>Description of the Model Libelle property within the View</summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Nuple, NupleView, string> LibelleProperty = new EntityValueProperty<Nuple, NupleView, string>("Libelle");
		/// <summary>Description of the Model PerimetreId property within the View</summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Nuple, NupleView, Guid> PerimetreIdProperty = new EntityValueProperty<Nuple, NupleView, Guid>("PerimetreId");
		/// <summary>Description of the Model EstMultivaluee property within the View</summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Nuple, NupleView, bool?> EstMultivalueeProperty = new EntityValueProperty<Nuple, NupleView, bool?>("EstMultivaluee");
		/// <summary>Description of the Model EstLivree property within the View</summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Nuple, NupleView, bool?> EstLivreeProperty = new EntityValueProperty<Nuple, NupleView, bool?>("EstLivree");
		/// <summary>Description of the Model ProcessusId property within the View</summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Nuple, NupleView, Guid> ProcessusIdProperty = new EntityValueProperty<Nuple, NupleView, Guid>("ProcessusId");
		/// <summary>Description of the Model EstSurchargeableDomaine property within the View</summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Nuple, NupleView, bool?> EstSurchargeableDomaineProperty = new EntityValueProperty<Nuple, NupleView, bool?>("EstSurchargeableDomaine");
		/// <summary>Description of the Model DateFinSurchargeDomaine property within the View</summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Nuple, NupleView, DateTime?> DateFinSurchargeDomaineProperty = new EntityValueProperty<Nuple, NupleView, DateTime?>("DateFinSurchargeDomaine");
		/// <summary>Description of the Model EstSurchargeablePlanComptableAgricole property within the View</summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Nuple, NupleView, bool?> EstSurchargeablePlanComptableAgricoleProperty = new EntityValueProperty<Nuple, NupleView, bool?>("EstSurchargeablePlanComptableAgricole");
		/// <summary>Description of the Model CategorieId property within the View</summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Nuple, NupleView, Guid> CategorieIdProperty = new EntityValueProperty<Nuple, NupleView, Guid>("CategorieId");

		/// <summary>Gets or sets the ID property value</summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid Id
		{
			get { return GetValue(IdProperty); }
			set { SetValue(IdProperty, value); }
		}

		/// <summary>Gets or sets the Libelle property value</summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Libelle
		{
			get { return GetValue(LibelleProperty); }
			set { SetValue(LibelleProperty, value); }
		}

		/// <summary>Gets or sets the PerimetreId property value</summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid PerimetreId
		{
			get { return GetValue(PerimetreIdProperty); }
			set { SetValue(PerimetreIdProperty, value); }
		}

		/// <summary>Gets or sets the EstMultivaluee property value</summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstMultivaluee
		{
			get { return GetValue(EstMultivalueeProperty); }
			set { SetValue(EstMultivalueeProperty, value); }
		}

		/// <summary>Gets or sets the EstLivree property value</summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstLivree
		{
			get { return GetValue(EstLivreeProperty); }
			set { SetValue(EstLivreeProperty, value); }
		}

		/// <summary>Gets or sets the ProcessusId property value</summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid ProcessusId
		{
			get { return GetValue(ProcessusIdProperty); }
			set { SetValue(ProcessusIdProperty, value); }
		}

		/// <summary>Gets or sets the EstSurchargeableDomaine property value</summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstSurchargeableDomaine
		{
			get { return GetValue(EstSurchargeableDomaineProperty); }
			set { SetValue(EstSurchargeableDomaineProperty, value); }
		}

		/// <summary>Gets or sets the DateFinSurchargeDomaine property value</summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public DateTime? DateFinSurchargeDomaine
		{
			get { return GetValue(DateFinSurchargeDomaineProperty); }
			set { SetValue(DateFinSurchargeDomaineProperty, value); }
		}

		/// <summary>Gets or sets the EstSurchargeablePlanComptableAgricole property value</summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstSurchargeablePlanComptableAgricole
		{
			get { return GetValue(EstSurchargeablePlanComptableAgricoleProperty); }
			set { SetValue(EstSurchargeablePlanComptableAgricoleProperty, value); }
		}

		/// <summary>Gets or sets the CategorieId property value</summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid CategorieId
		{
			get { return GetValue(CategorieIdProperty); }
			set { SetValue(CategorieIdProperty, value); }
		}

	}
}
