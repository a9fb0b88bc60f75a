/*
 * Window for editing analytic dossier preferences. It builds its AnalytiquePrefModule during
 * construction and forwards the two parameter-change events to that module. The module therefore
 * sees a change once while it is being prepared and again once it has been applied.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Compta.ComptaGenerale.Transverses;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.Common;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Windows.Lookups.LookupKinds;
using System.Linq.Expressions;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Preferences.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Preferences
{
	/// <summary>
	/// Logique d'interaction pour AnalytiquePrefForm.xaml
	/// </summary>
	public partial class AnalytiquePrefForm : Lanlavik.Progiciel.Windows.UIForm
	{
		public AnalytiquePrefForm()
		{
			InitializeComponent();
			// The module is created before the event handlers are attached, because each handler
			// calls through Module.
			InitializeModule();
			PrepareParamChanged += new EventHandler<ParamChangeEventArgs>(SaisiePrefTransfertsPosteServeurForm_PrepareParamChanged);
			ParamChanged += new EventHandler<ParamChangeEventArgs>(SaisiePrefTransfertsPosteServeurForm_ParamChanged);
		}

		private void SaisiePrefTransfertsPosteServeurForm_PrepareParamChanged(object sender, ParamChangeEventArgs e)
		{
			Module.PrepareRubriqueChanged(sender, e);
		}

		private void SaisiePrefTransfertsPosteServeurForm_ParamChanged(object sender, ParamChangeEventArgs e)
		{
			this.UpdateLayout();
			Module.RubriqueChanged(sender, e);
		}


		private void InitializeModule()
		{
			InternalModule = UIModuleFactory.CreateModule<AnalytiquePrefModule>();
		}

		public AnalytiquePrefModule Module
		{
			// The getter casts with as, so it returns null when InternalModule holds another
			// module type, for example one assigned through the setter.
			get { return this.InternalModule as AnalytiquePrefModule; }
			set { this.InternalModule = value; }
		}
	}
}
