#pragma warning disable
// ******************************************************************************
//
// Ce fichier est généré par Lanlavik.Build.Core version = "12.34.0.0"
//
// Cet outil génère du code basé sur le .Net Framework et ses classes en utilisant CodeDom.
// Il peut ignorer des classes/membres qui dépendent de classes qu'il ne peut pas résoudre
// dans ce code. Habituellement ces classes manquantes sont dans des projets écrits manuellement.
//
// ******************************************************************************
using Lanlavik.ComponentModel.Internal;
using Lanlavik.CFGIP.Common;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using System;
using System.Linq.Expressions;
using System.Text;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using System.Runtime.CompilerServices;
using System.Windows.Shell;

namespace Lanlavik.CFGIP.General.Parametres.Droits.SaisieRolesCfgip
{
	#region Class RoleView<T>
	[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
	public class RoleView<T> : EntityViewBase<T> where T: Role
	{
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		/// <summary>Renvoie ou définit l'instance du rôle.</summary>
		public static readonly EntityInstanceProperty<T, RoleView<T>> RoleViewInstance = new EntityInstanceProperty<T, RoleView<T>>();

		#region Validatings
		private static void RoleViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<T, RoleView<T>> e)
		{
			if (string.IsNullOrEmpty(e.EntityView.Libelle))
			{
				e.BusinessResult.EntitiesRef[e.EntityView.Entity].PropertiesRef[LibelleProperty.Name].Violations.Add(
					BusinessErrorKindsCFGIP.LibelleRoleVide,
					Lanlavik.Data.BusinessViolationLevel.Error,
					Lanlavik.ApplicationResources.Instance.GetString("CFGIP.Common.Parametres.Droits.SaisieRoles.LibelleRoleVide"));
			}

			if (string.IsNullOrEmpty(e.EntityView.Code))
			{
				e.BusinessResult.EntitiesRef[e.EntityView.Entity].PropertiesRef[CodeProperty.Name].Violations.Add(
					BusinessErrorKindsCFGIP.CodeRoleVide,
					Lanlavik.Data.BusinessViolationLevel.Error,
					Lanlavik.ApplicationResources.Instance.GetString("CFGIP.Common.Parametres.Droits.SaisieRoles.CodeRoleVide"));
			}
		}
		#endregion Validatings

		#region Values
		/// <summary>Renvoie ou définit la valeur 'Id'.</summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<T, RoleView<T>, System.Guid> IdProperty = new EntityValueProperty<T, RoleView<T>, System.Guid>("Id");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		/// <summary>Renvoie ou définit la valeur 'Id'.</summary>
		public System.Guid Id
		{
			get
			{
				return GetValue< System.Guid>(IdProperty);
			}
			set
			{
				SetValue< System.Guid>(IdProperty, value);
			}
		}

		/// <summary>Renvoie ou définit la valeur 'Code'.</summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<T, RoleView<T>, string> CodeProperty = new EntityValueProperty<T, RoleView<T>, string>("Code");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		/// <summary>Renvoie ou définit la valeur 'Code'.</summary>
		public string Code
		{
			get
			{
				return GetValue< string>(CodeProperty);
			}
			set
			{
				SetValue< string>(CodeProperty, value);
			}
		}

		/// <summary>Renvoie ou définit la valeur 'Libelle'.</summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<T, RoleView<T>, string> LibelleProperty = new EntityValueProperty<T, RoleView<T>, string>("Libelle");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		/// <summary>Renvoie ou définit la valeur 'Libelle'.</summary>
		public string Libelle
		{
			get
			{
				return GetValue< string>(LibelleProperty);
			}
			set
			{
				SetValue< string>(LibelleProperty, value);
			}
		}

		/// <summary>Renvoie ou définit la valeur 'ApplicationId'.</summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<T, RoleView<T>, Lanlavik.CFGIP.Common.Application> ApplicationIdProperty = new EntityValueProperty<T, RoleView<T>, Lanlavik.CFGIP.Common.Application>("ApplicationId");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		/// <summary>Renvoie ou définit la valeur 'ApplicationId'.</summary>
		public Lanlavik.CFGIP.Common.Application ApplicationId
		{
			get
			{
				return GetValue< Lanlavik.CFGIP.Common.Application>(ApplicationIdProperty);
			}
			set
			{
				SetValue< Lanlavik.CFGIP.Common.Application>(ApplicationIdProperty, value);
			}
		}
		#endregion Values

        static RoleView()
		{
			RoleViewInstance.Validating += RoleViewInstance_Validating;
			CodeProperty.FilterChar = "0123456789" + "ABCDEFGHIJKLMNOPQRSTUVWXYZ_+-";
			CodeProperty.CharacterCasing = System.Windows.Controls.CharacterCasing.Upper;
			CodeProperty.MaxLength = 10;
			LibelleProperty.MaxLength = 100;
		}
	}
	#endregion Class RoleView<T>
}
namespace Lanlavik.CFGIP.General.Parametres.Droits.SaisieDroits
{
	#region Class DroitView
	[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
	public class DroitView : EntityViewBase<Droit>
	{
		#region Values
		/// <summary>Renvoie ou définit la valeur 'ApplicationId'.</summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<Droit, DroitView, Lanlavik.CFGIP.Common.Application> ApplicationIdProperty = new EntityValueProperty<Droit, DroitView, Lanlavik.CFGIP.Common.Application>("ApplicationId");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		/// <summary>Renvoie ou définit la valeur 'ApplicationId'.</summary>
		public Lanlavik.CFGIP.Common.Application ApplicationId
		{
			get
			{
				return GetValue< Lanlavik.CFGIP.Common.Application>(ApplicationIdProperty);
			}
			set
			{
				SetValue< Lanlavik.CFGIP.Common.Application>(ApplicationIdProperty, value);
			}
		}

		/// <summary>Renvoie ou définit la valeur 'FonctionnaliteCode'.</summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<Droit, DroitView, string> FonctionnaliteCodeProperty = new EntityValueProperty<Droit, DroitView, string>("FonctionnaliteCode");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		/// <summary>Renvoie ou définit la valeur 'FonctionnaliteCode'.</summary>
		public string FonctionnaliteCode
		{
			get
			{
				return GetValue< string>(FonctionnaliteCodeProperty);
			}
			set
			{
				SetValue< string>(FonctionnaliteCodeProperty, value);
			}
		}

		/// <summary>Renvoie ou définit la valeur 'ModuleApplicatifCode'.</summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<Droit, DroitView, string> ModuleApplicatifCodeProperty = new EntityValueProperty<Droit, DroitView, string>("ModuleApplicatifCode");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		/// <summary>Renvoie ou définit la valeur 'ModuleApplicatifCode'.</summary>
		public string ModuleApplicatifCode
		{
			get
			{
				return GetValue< string>(ModuleApplicatifCodeProperty);
			}
			set
			{
				SetValue< string>(ModuleApplicatifCodeProperty, value);
			}
		}

		/// <summary>Renvoie ou définit la valeur 'RoleId'.</summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<Droit, DroitView, System.Guid> RoleIdProperty = new EntityValueProperty<Droit, DroitView, System.Guid>("RoleId");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		/// <summary>Renvoie ou définit la valeur 'RoleId'.</summary>
		public System.Guid RoleId
		{
			get
			{
				return GetValue< System.Guid>(RoleIdProperty);
			}
			set
			{
				SetValue< System.Guid>(RoleIdProperty, value);
			}
		}
		#endregion Values

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		/// <summary>Renvoie ou définit l'instance du droit.</summary>
		public static readonly EntityInstanceProperty<Droit, DroitView> DroitViewInstance = new EntityInstanceProperty<Droit, DroitView>();
	}
	#endregion Class DroitView
}
#pragma warning restore
