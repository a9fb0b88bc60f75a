using System.Windows;
using System.Windows.Controls;
using Lanlavik.Rights;
using Lanlavik.Windows.Input;
using Lanlavik.CFGIP.General.Parametres.Internet;

namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
	/// <summary>
	/// Interface pour le control de Coordonnees
	/// </summary>
	public interface ICoordonneesControl
	{
		/// <summary>
		/// Ouverture du navigateur pour le site Web
		/// </summary>
		ViewCommand OuvrirSiteWebCommand { get; }

		/// <summary>
		/// Appel du module Envoi de mail
		/// </summary>
		ViewCommand EnvoyerEmailCommand { get; }

		/// <summary>
		/// Telephone fixe
		/// </summary>
		string TelephoneFixe { get; set; }
		/// <summary>
		/// Telephone portable
		/// </summary>
		string TelephonePortable { get; set; }
		/// <summary>
		/// Telephone Fax
		/// </summary>
		string TelephoneFax { get; set; }
		/// <summary>
		/// Email
		/// </summary>
		string Email { get; set; }
		/// <summary>
		/// Site Web
		/// </summary>
		string SiteWeb { get; set; }

		/// <summary>
		/// Le rightType reel de CoordonnesControl
		/// </summary>
		RightType IdentificationCoordonneesRightType { get; }
	}
}
