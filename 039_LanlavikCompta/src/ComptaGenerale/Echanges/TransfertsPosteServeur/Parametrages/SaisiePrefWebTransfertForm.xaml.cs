/*
 * Builds the transfer preferences form, gives it its own module at construction and passes the
 * base form's parameter-change events on to that module. A preparation event goes straight to the
 * module, while a change event first refreshes the layout and then reaches the module.
 */
#region Using

using System;
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages
{
	/// <summary>
	/// Logique d'interaction pour SaisiePrefWebTransfertForm.xaml
	/// </summary>
	public partial class SaisiePrefWebTransfertForm : UIForm
	{
		#region Module

		private void InitializeModule()
		{
			Module = new SaisiePrefWebTransfertModule();
		}

		/// <summary>
		/// The getter casts the base InternalModule, so it throws InvalidCastException if another
		/// module type was stored there.
		/// </summary>
		public new SaisiePrefWebTransfertModule Module
		{
			get
			{
				return (SaisiePrefWebTransfertModule)base.InternalModule;
			}

			set
			{
				base.InternalModule = value;
			}
		}

		#endregion

		public SaisiePrefWebTransfertForm()
		{
			InitializeComponent();
			InitializeModule();
			// The module is created before these subscriptions, so both handlers can call Module.
			PrepareParamChanged += new EventHandler<ParamChangeEventArgs>(SaisiePrefTransfertsPosteServeurForm_PrepareParamChanged);
			ParamChanged += new EventHandler<ParamChangeEventArgs>(SaisiePrefTransfertsPosteServeurForm_ParamChanged);
		}

		/// <summary>
		/// événement de préparation du changement de rubrique
		/// </summary>
		void SaisiePrefTransfertsPosteServeurForm_PrepareParamChanged(object sender, ParamChangeEventArgs e)
		{
			Module.PrepareRubriqueChanged(sender, e);
		}

		/// <summary>
		/// événement de changement de rubrique
		/// </summary>
		void SaisiePrefTransfertsPosteServeurForm_ParamChanged(object sender, ParamChangeEventArgs e)
		{
			// WPF layout is brought up to date here, before the module handles the change.
			UpdateLayout();
			Module.RubriqueChanged(sender, e);
		}
	}
}
