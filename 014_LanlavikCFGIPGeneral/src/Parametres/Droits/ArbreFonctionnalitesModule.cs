using System;
using System.Collections.Generic;
using System.Windows;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;

namespace Lanlavik.CFGIP.General.Parametres.Droits
{
	/// <summary>
	/// Classe permettant de travaille avec l'arbre des fonctionnalités
	/// </summary>
	public class ArbreFonctionnalitesModule : UIListModule<Fonctionnalite, Lanlavik.CFGIP.General.Parametres.Droits.ArbreFonctionnalites.FonctionnaliteView>
	{
		/// <summary>
		/// Description du module
		/// </summary>
		public static readonly ObjectDescription<ArbreFonctionnalitesModule> Description = new ObjectDescription<ArbreFonctionnalitesModule>(ObjectScope.Local);

		/// <summary>
		/// Identifie la propriété <see cref="P:Lanlavik.CFGIP.General.Parametres.Droits.ArbreFonctionnalitesModule.RecopierDroitsCommand" />.
		/// </summary>
		public static readonly ViewCommandProperty<ArbreFonctionnalitesModule> RecopierDroitsCommandProperty = new ViewCommandProperty<ArbreFonctionnalitesModule>("RecopierDroitsCommand", RecopierDroitsCommandProperty_Execute);

		/// <summary>
		/// Identifie la propriété <see cref="P:Lanlavik.CFGIP.General.Parametres.Droits.ArbreFonctionnalitesModule.VisibiliteMenuRecopieDroits" />.
		/// </summary>
		public static readonly ViewValueProperty<ArbreFonctionnalitesModule, Visibility> VisibiliteMenuRecopieDroitsProperty = new ViewValueProperty<ArbreFonctionnalitesModule, Visibility>("VisibiliteMenuRecopieDroits");

		/// <summary>
		/// Evenement qui sera déclenché sur la recopie des droits
		/// </summary>
		public event EventHandler<FonctionnaliteEventArgs> OnRecopieDroits;

		/// <summary>
		/// Evenement qui sera déclenché sur la selectionne d'une fonctionnalité
		/// </summary>
		public event EventHandler<FonctionnaliteEventArgs> OnSelectionFonctionnalite;

		private Lanlavik.CFGIP.General.Parametres.Droits.ArbreFonctionnalites.FonctionnaliteView _fonctionnaliteSelectionnee;

		/// <summary>
		/// Sélectionne ou retourne une fonctionnalité
		/// </summary>
		public Lanlavik.CFGIP.General.Parametres.Droits.ArbreFonctionnalites.FonctionnaliteView FonctionnaliteSelectionnee
		{
			get
			{
				return _fonctionnaliteSelectionnee;
			}
			set
			{
				_fonctionnaliteSelectionnee = value;
				// The event and the menu visibility are updated only when a handler is attached
				// and the value is not null, yet the property-changed notification is always
				// raised.
				if (this.OnSelectionFonctionnalite != null && value != null)
				{
					FonctionnaliteEventArgs e = new FonctionnaliteEventArgs(value.Entity);
					this.OnSelectionFonctionnalite(this, e);
					// The copy-rights menu is shown only for features that have children and when
					// copying is enabled.
					if (value.Fonctionnalites == null || value.Fonctionnalites.Count == 0 || !EstVisibiliteRecopierDroitActif)
					{
						VisibiliteMenuRecopieDroits = Visibility.Collapsed;
					}
					else
					{
						VisibiliteMenuRecopieDroits = Visibility.Visible;
					}
				}

				RaisePropertyChanged("FonctionnaliteSelectionnee");
			}
		}

		/// <summary>
		/// Retourne le type d'acces ou non au module
		/// </summary>
		public RightType TypeAcces => RightType.Update;

		/// <summary>
		/// Contient la position active ou non du gestionnaire des droits
		/// </summary>
		public bool EstVisibiliteRecopierDroitActif { get; set; }

		/// <summary>
		/// Charge les fonctionnalités
		/// </summary>
		/// <param name="listeFonctionnalite"></param>
		public void ChargerFonctionnalites(List<Fonctionnalite> listeFonctionnalite)
		{
			base.CurrentEntities.LoadFrom(listeFonctionnalite);
		}

		/// <summary>
		/// Retourne les fonctionnalités sous forme d'un liste
		/// </summary>
		public List<Fonctionnalite> ListeFonctionnalites => base.CurrentEntities;

		/// <summary>
		/// Commande qui declenche la recopie des droits d'un noeud parent à ces noeud fils.
		/// </summary>
		public ViewCommand RecopierDroitsCommand => GetValue<ViewCommand>(RecopierDroitsCommandProperty);

		private static void RecopierDroitsCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ArbreFonctionnalitesModule> e)
		{
			if (e.EntityView.OnRecopieDroits != null)
			{
				// The event is sent for the current item of the list, not for
				// FonctionnaliteSelectionnee; both must point to the same feature.
				FonctionnaliteEventArgs fonctionnaliteEventArgs = new FonctionnaliteEventArgs(e.EntityView.CurrentItems.CurrentItem.Entity);
				e.EntityView.OnRecopieDroits(e.EntityView, fonctionnaliteEventArgs);
			}
		}

		/// <summary>
		/// Permet de connaître l'état d'affichage du menu de recopier les droits
		/// </summary>
		public Visibility VisibiliteMenuRecopieDroits
		{
			get
			{
				return GetValue<Visibility>(VisibiliteMenuRecopieDroitsProperty);
			}
			set
			{
				SetValue(VisibiliteMenuRecopieDroitsProperty, value);
			}
		}

		/// <summary>
		/// Module propriétaire de ce module
		/// </summary>
		public IUIModule ModuleOwner { get; private set; }

		/// <summary>
		/// Initialise le module propriétaire de ce module
		/// </summary>
		/// <param name="module">Module propriétaire</param>
		public void InitializeModuleOwner(IUIModule module)
		{
			ModuleOwner = module;
		}

		/// <inheritdoc />
		protected override IHandlersRepository ParentHandlersRepository => ModuleOwner as IHandlersRepository;
	}
}
