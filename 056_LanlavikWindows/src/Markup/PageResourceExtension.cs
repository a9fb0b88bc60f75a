using System;
using System.Windows;
using System.Windows.Markup;
using System.Xaml;

namespace Lanlavik.Windows.Markup
{
	/// <summary>
	/// Extension de balisage donnant une ressource de la page du formulaire racine : la clé de la
	/// ressource est la page du formulaire (<see cref="Lanlavik.Progiciel.Windows.UIForm.Page"/>) suivie
	/// d'un point et de la clé donnée. La page pouvant être lue après la propriété cible, la valeur est
	/// donnée à l'initialisation du formulaire.
	/// </summary>
	public abstract class PageResourceExtension : MarkupExtension
	{
		/// <summary>
		/// Constructeur.
		/// </summary>
		protected PageResourceExtension()
		{
		}

		/// <summary>
		/// Constructeur avec la clé de la ressource dans la page.
		/// </summary>
		protected PageResourceExtension(string key)
		{
			Key = key;
		}

		/// <summary>
		/// Clé de la ressource dans la page.
		/// </summary>
		[ConstructorArgument("key")]
		public string Key { get; set; }

		/// <summary>
		/// Clé complète de la ressource pour la page donnée.
		/// </summary>
		public string DonneCle(string page)
		{
			return string.IsNullOrEmpty(page) ? Key : page + "." + Key;
		}

		/// <summary>
		/// Donne la ressource ; si la page du formulaire n'est pas encore lue, la ressource est affectée
		/// à la cible à l'initialisation du formulaire.
		/// </summary>
		public override object ProvideValue(IServiceProvider serviceProvider)
		{
			Lanlavik.Progiciel.Windows.UIForm formulaire = null;
			IRootObjectProvider racine = serviceProvider != null ? serviceProvider.GetService(typeof(IRootObjectProvider)) as IRootObjectProvider : null;
			if (racine != null)
			{
				formulaire = racine.RootObject as Lanlavik.Progiciel.Windows.UIForm;
			}

			if (formulaire != null && string.IsNullOrEmpty(formulaire.Page) && !formulaire.IsInitialized)
			{
				IProvideValueTarget cible = serviceProvider.GetService(typeof(IProvideValueTarget)) as IProvideValueTarget;
				DependencyObject objetCible = cible != null ? cible.TargetObject as DependencyObject : null;
				DependencyProperty proprieteCible = cible != null ? cible.TargetProperty as DependencyProperty : null;
				if (objetCible != null && proprieteCible != null)
				{
					formulaire.Initialized += (sender, e) => objetCible.SetValue(proprieteCible, DonneValeur(formulaire.Page));
				}
			}

			return DonneValeur(formulaire != null ? formulaire.Page : null);
		}

		/// <summary>
		/// Texte de la ressource de la page donnée.
		/// </summary>
		private string DonneValeur(string page)
		{
			return Lanlavik.ApplicationResources.Instance.GetString(DonneCle(page));
		}
	}
}
