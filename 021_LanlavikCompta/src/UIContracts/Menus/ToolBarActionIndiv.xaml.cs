using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media.Animation;
using Lanlavik.Compta.Common.Transverses;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.UIContracts.Menus
{
	/// <summary>
	/// Menus de la fenêtre Compta et des composants qui la composent. (Accueil, Saisie, gestion...)
	/// RESUME : Cette classe de menus associée a tous les composants associés au menu de l'appli
	/// </summary>
	public sealed partial class ToolBarActionIndiv : ToolBarRootAction
	{
	    /// <summary>
	    /// Constructeur ToolBarActionIndiv
	    /// </summary>
	    public ToolBarActionIndiv()
	    {
	        // InitializeComponent must run first: it loads the XAML and assigns named fields such
	        // as x_ToolBarButtonActionAideEnLigne_Admin, which stay null until then, so setting
	        // Url before this call would throw.
	        InitializeComponent();
	        // Le lien est défini ici (plutôt qu'en XAML)
	        // --> afin de calculer l'adresse complète avec gestion du numéro de version
	        this.x_ToolBarButtonActionAideEnLigne_Admin.Url =
	            AideEnLigneRules.ConstruireAdresseVersionnee("Administration_Url");
	    }

	}
}
