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
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using System.Runtime.CompilerServices;
using System.Windows.Shell;

namespace Lanlavik.CFGIP.General.Parametres.Droits
{
	#region Class SaisieRolesCfgipModule<,>
	[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.UIModuleCodeDomGenerator", "12.34.0.0")]
	public abstract partial class SaisieRolesCfgipModule<T, TV>
		where T:Role
		where TV:SaisieRolesCfgip.RoleView<T>
	{
		#region Commands
		/// <summary>Commande de création d'un élément .</summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.UIModuleCodeDomGenerator", "12.34.0.0")]
		public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ListOfEntities<Role>>.ViewCommandProperty<SaisieRolesCfgipModule<T, TV>> AjouterLigneCommandProperty = new Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ListOfEntities<Role>>.ViewCommandProperty<SaisieRolesCfgipModule<T, TV>>("AjouterLigneCommand", AjouterLigneCommandProperty_Executed);
		/// <summary>Commande de suppression d'un élément .</summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.UIModuleCodeDomGenerator", "12.34.0.0")]
		public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ListOfEntities<Role>>.ViewCommandProperty<SaisieRolesCfgipModule<T, TV>> SupprimerLigneCommandProperty = new Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ListOfEntities<Role>>.ViewCommandProperty<SaisieRolesCfgipModule<T, TV>>("SupprimerLigneCommand", SupprimerLigneCommandProperty_Executed);

		/// <summary>Renvoie la commande de création d'un élément .</summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.UIModuleCodeDomGenerator", "12.34.0.0")]
		public Lanlavik.Windows.Input.ViewCommand AjouterLigneCommand
		{
			get
			{
				return GetValue< Lanlavik.Windows.Input.ViewCommand>(AjouterLigneCommandProperty);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.UIModuleCodeDomGenerator", "12.34.0.0")]
		private static void AjouterLigneCommandProperty_Executed(object sender, ViewCommandExecutedEventArgs<SaisieRolesCfgipModule<T, TV>> e)
        {
            ((UIModuleManager)e.EntityView.Manager).AppendExecutedDefault(e.EntityView.CurrentItems);
        }

		/// <summary>Renvoie la commande de suppression d'un élément .</summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.UIModuleCodeDomGenerator", "12.34.0.0")]
		public Lanlavik.Windows.Input.ViewCommand SupprimerLigneCommand
		{
			get
			{
				return GetValue< Lanlavik.Windows.Input.ViewCommand>(SupprimerLigneCommandProperty);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.UIModuleCodeDomGenerator", "12.34.0.0")]
		private static void SupprimerLigneCommandProperty_Executed(object sender, ViewCommandExecutedEventArgs<SaisieRolesCfgipModule<T, TV>> e)
        {
            ((UIModuleManager)e.EntityView.Manager).DeleteExecutedDefault(e.EntityView.CurrentItems);
        }
		#endregion Commands
	}
	#endregion Class SaisieRolesCfgipModule<,>
}
#pragma warning restore
