using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using System.Windows.Markup;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.Data.Query;
using Lanlavik.Exceptions;
using Lanlavik.Security;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;

namespace Lanlavik.CFGIP.General.Parametres.Tiers.Lookup
{
	public class NAFULookupModule : UICustomLookupModule<NAFULookupModule, NAFU, NAFUView, string, NAFUParams, NAFUParamsView>
	{
		#region Méthodes de conversion
		protected override NAFU KeyToEntity(string key)
		{
			var result = InstanceFor<ParametresTiersBusinessDataProvider>(ParametresTiersBusinessDataProvider.DefaultDescription).LireNAFU(new NAFU
			{
				Code = key
			});

			if(result.HasViolations())
				return new NAFU
				{
					Code = key,
					Libelle = key
				};

			return result.Value;
		}
	#endregion

		#region Méthodes de chargement

		protected override IEnumerable<NAFU> LoadEntities()
		{
			var result = InstanceFor<ParametresTiersBusinessDataProvider>(ParametresTiersBusinessDataProvider.DefaultDescription).LireListeNAFU();
			CheckBusinessResult(result);

			switch (Params.CategorieRevenus)
			{
				case "BA":
					var listeBA = from item in result.Value
							  where item.BA
							  select item;
					return listeBA.OrderBy(item => item.Code);
				case "BIC":
					var listeBIC = from item in result.Value
							  where item.BIC
							  select item;
					return listeBIC.OrderBy(item => item.Code);
				case "BNC":
					var listeBNC = from item in result.Value
							  where item.BNC
							  select item;
					return listeBNC.OrderBy(item => item.Code);
				default:
					return result.Value.OrderBy(item => item.Code);
			}
		}

		#endregion

		#region Méthodes de présentation
		protected override String ViewToText(NAFUView view)
		{
			return view.Entity.Code;
		}

		protected override NAFU UnknownValueToNewEntity(string text)
		{
			if (string.IsNullOrEmpty(text))
				return null;

			return new NAFU {
				Code = text,
				Libelle = text
			};
		}
		#endregion		
	}

	public class NAFUParamsView : EntityViewBase<NAFUParams>
	{
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityInstanceProperty<NAFUParams, NAFUParamsView> NAFUParamsViewInstance = new EntityInstanceProperty<NAFUParams, NAFUParamsView>();

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<NAFUParams, NAFUParamsView, string> CategorieRevenusProperty = new EntityValueProperty<NAFUParams, NAFUParamsView, string>("CategorieRevenus");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public string CategorieRevenus
		{
			get
			{
				return GetValue<string>(CategorieRevenusProperty);
			}
			set
			{
				SetValue<string>(CategorieRevenusProperty, value);
			}
		}
	}
}
