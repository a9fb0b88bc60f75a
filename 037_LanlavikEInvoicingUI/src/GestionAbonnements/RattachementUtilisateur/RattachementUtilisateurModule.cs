/*
 * Holds the single attachment entity that its form edits. When the manager raises FirstExecuted,
 * it creates a fresh empty RattachementUtilisateurUI. Every command that passes through the
 * manager's can-execute preview is disabled. Changes to the view's Action property are relayed as
 * ActionChanged, which the form uses to relabel its add button.
 */
using System;
using Lanlavik.EInvoicing.Entities;
using Lanlavik.EInvoicing.Contracts;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using System.Windows.Controls.Primitives;
using System.Windows;
using System.Windows.Markup;
using System.Linq.Expressions;
using Lanlavik.Data;
using System.Diagnostics.CodeAnalysis;
using Lanlavik.EInvoicing.UIEntities.GestionAbonnements.RattachementUtilisateur;
using Lanlavik.EInvoicing.Entities.Cecurity.Subscription;
using Lanlavik.EInvoicing.UI.GestionAbonnements.RattachementUtilisateur.RattachementUtilisateur;

namespace Lanlavik.EInvoicing.UI.GestionAbonnements.RattachementUtilisateur
{
	/// <summary>
	/// Module for uID &amp; ItemTemplateBase
	/// </summary>
	public class RattachementUtilisateurModule : UIItemModule<global::Lanlavik.EInvoicing.UIEntities.GestionAbonnements.RattachementUtilisateur.RattachementUtilisateurUI, RattachementUtilisateurUIView>
	{
		public event EventHandler<EventArgs> ActionChanged;



		private void OnActionChanged(EventArgs e)
		{
			// The null check skips raising when no handler is attached; invoking a null delegate
			// would throw NullReferenceException.
			if (ActionChanged != null)
			{ ActionChanged(this,e);}

		 }








		public RattachementUtilisateurModule(): 
			  base(
					UIModuleBaseOptions.ValidationScopeStable
				)
		{
			Manager.FirstExecuted += new EventHandler<ExecutedEventArgs>(Manager_FirstExecuted);
			Manager.PreviewCommandCanExecute += new EventHandler<PreviewCommandEventArgs>(Manager_PreviewCommandCanExecute);
			// This handler is hooked on the property definition, reached through the view type,
			// not on CurrentItem.
			RattachementUtilisateurUIView.ActionProperty.Changed += ActionProperty_Changed;
		}

		private void ActionProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<RattachementUtilisateurUI, RattachementUtilisateurUIView, TypeAction> e)
		{
			OnActionChanged(new EventArgs());
		}

		private void Manager_PreviewCommandCanExecute(object sender, PreviewCommandEventArgs e)
		{
			{
				// Any command previewed by the manager is refused; its kind is never checked.
				e.CanExecute = false;
			}
		 }
		/// <summary>
		/// Initialization of entity by default and view
		/// </summary>
		private void Manager_FirstExecuted(object sender, ExecutedEventArgs e)
		{
			// A new empty entity replaces whatever the manager held, and Refresh then updates the
			// current item from it.
			CurrentEntity = new global::Lanlavik.EInvoicing.UIEntities.GestionAbonnements.RattachementUtilisateur.RattachementUtilisateurUI();
			
            CurrentItem.Refresh();
		}


		public override void OnInitialized()
		{
			base.OnInitialized();
			//load entities for this module
			Manager.MoveCurrentToFirst();
		}
	}
}
