#region

using System.Windows;
using System.Windows.Media;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.ComponentModel;
using Lanlavik.CFGIP.Common;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Data;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion
{
	using System.CodeDom.Compiler;

	/// <summary>
	///     La classe de la vue <c>Forme</c>
	/// </summary>
	public partial class ParamFormeView : EntityViewBase<ParamForme>
	{
		#region Attributs

		/// <summary>
		/// Starts dim grey and nothing in this class reassigns it, so the date of modification
		/// keeps this colour unless other code of the partial class changes the field.
		/// </summary>
		private SolidColorBrush _couleurDateModification = Brushes.DimGray;
		/// <summary>
		/// Empty means not yet looked up; the getter treats an empty or whitespace value as a cache
		/// miss and queries the provider again.
		/// </summary>
		private string _libellePerimetre = string.Empty;

		#endregion

		#region Methodes publiques


		/// <summary>
		/// View-only flag with a default of false, so a form reads as not in the basket until the
		/// screen sets it.
		/// </summary>
		public static readonly ViewValueProperty<ParamFormeView, bool> EstAjouteAuPanierProperty =
			new ViewValueProperty<ParamFormeView, bool>("EstAjouteAuPanier", false);

		/// <summary>
		/// Permet de definir si la forme a ete selectionnee
		/// </summary>
		public bool EstAjouteAuPanier
		{
			get
			{
				return GetValue(EstAjouteAuPanierProperty);
			}
			set
			{
				SetValue(EstAjouteAuPanierProperty, value);
			}
		}

		/// <summary>
		/// Permet de savoir si je met la couleur noire (code DIOL) ou verte (code RP deja selectionne)
		/// </summary>
		[DependOn("EstAjouteAuPanier")]
		public SolidColorBrush CouleurCode { get { return DiffusionUIRules.ObtenirCouleurEtatFormeDansPanier(EstAjouteAuPanier); } }

		/// <summary>
		/// Permet de savoir si je met la couleur noire (libelle DIOL) ou verte (code RP deja selectionne)
		/// </summary>
		[DependOn("EstAjouteAuPanier")]
		public SolidColorBrush CouleurLibelle { get { return DiffusionUIRules.ObtenirCouleurEtatFormeDansPanier(EstAjouteAuPanier); } }

		/// <summary>
		/// Permet de mettre la couleur de la date de modification
		/// </summary>
		public SolidColorBrush CouleurDateModification { get { return _couleurDateModification; } }
		/// <summary>
		/// Permet d'alimenter le code perimetre (et le recalculer)
		/// </summary>
		public string LibellePerimetre
		{
			get
			{
				// Without a module there is no provider to resolve, so the lookup is skipped and
				// the cached value, possibly empty, is returned.
				if (string.IsNullOrWhiteSpace(_libellePerimetre)
					&& Module != null)
				{
					// A blank label or a failed call leaves the cache empty, so every later read
					// repeats this lookup until a non-blank label arrives.
					var resultat = PerimetreDataProviderInstance.DonnerLibellePerimetre(PerimetreId);
					if (CheckBusinessResult(resultat))
					{
						// A null label from the provider is not stored, which keeps the field
						// non-null so the getter never hands back null from here.
						if (resultat.Value != null)
						{
							_libellePerimetre = resultat.Value;
						}
					}
				}
				return _libellePerimetre;
			}
			set
			{
				// Setting a blank value forces a new lookup on the next read, provided a module is
				// available.
				_libellePerimetre = value;
			}
		}

		/// <summary>
		/// Permet de recuperer le libelle du type forme en fonciton de la valeur de la propriete <see cref="TypeForme"/>
		/// </summary>
		public string LibelleTypeForme
		{
			get
			{
				// The label follows the current TypeForme on every read and is not cached, so it
				// changes as soon as the type changes.
				return Lanlavik.Data.EnumHelper.GetResourceString<TypeForme>(TypeForme);
			}
		}

		/// <summary>
		/// Permet de recuperer le service des perimetres
		/// </summary>
		private PerimetreDataProvider PerimetreDataProviderInstance
		{
			get
			{
				// Resolved once and then reused; this dereferences Module, so callers must check
				// it first, as LibellePerimetre does.
				return
					(_perimetreDataProvider = _perimetreDataProvider ?? Module.InstanceFor(PerimetreDataProvider.DefaultDescription));
			}
		}

		/// <summary>
		///     Le composant de présentation <c>PerimetreDataProvider</c>
		/// </summary>
		private PerimetreDataProvider _perimetreDataProvider;
		#endregion Methodes publiques
	}
}
