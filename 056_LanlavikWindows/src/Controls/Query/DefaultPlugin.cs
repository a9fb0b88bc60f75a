using System;
using System.Windows;
using Lanlavik;
using Lanlavik.Data.Query.Internal;
using Lanlavik.Data.Query;
using Lanlavik.Data.Expressions;
using Lanlavik.Data;
using Lanlavik.Windows.Controls;

namespace Lanlavik.Windows.Controls.Query
{
	/// <summary>Classe par défaut des plugins des controles QueryControl et Lookup.</summary>
	public class DefaultPlugin : QueryPlugin
	{
		/// <summary>Plugin gérant le lookup.</summary>
		private readonly DefaultPluginOnLookup _pluginOnLookup;

		/// <summary>Instance courante du plugin par défaut.</summary>
		public static DefaultPlugin Instance { get { return _instance; } }

		/// <summary>Construit une nouvelle instance du plugin par défaut.</summary>
		protected DefaultPlugin() { _pluginOnLookup = new DefaultPluginOnLookup(); }

		/// <summary>Récupère le plugin gérant les lookups.</summary>
		protected override QueryPluginOnLookup OnLookup { get { return _pluginOnLookup; } }

		/// <summary>Récupère le plugin gérant les QueryControl.</summary>
		/// <exception cref="NotSupportedException">Le type ne peut pas être attaché à un QueryControl.</exception>
		protected override QueryPluginOnQueryControl OnQueryControl { get { throw new NotSupportedException("There are no such thing as a DefaultPlugin on a QueryControl!"); } }

		/// <summary>Indique si le plugin peut être utilisé avec le type de control passé en paramètre.</summary>
		/// <param name="controlType">Type du controle.</param>
		/// <returns>Vrai si le type est Lookup ou type dérivé pour DefaultPluginOnLookup.</returns>
		public override bool CanAttachControl(Type controlType)
		{
			// IsSubclassOf excludes the type itself, so the base type also needs an equality
			// check.
			return controlType == typeof(Lookup) || controlType.IsSubclassOf(typeof(Lookup));
		}

		/// <summary>Instance du plugin par défaut.</summary>
		private static readonly DefaultPlugin _instance = new DefaultPlugin();

		/// <summary>Classe du plugin du Lookup.</summary>
		private class DefaultPluginOnLookup : QueryPluginOnLookup
		{
			/// <summary>Construit une instance du plugin.</summary>
			internal DefaultPluginOnLookup() : base(_privateSearchPluginWhenOpened) { }

			/// <summary>
			/// Méthode de récupération d'un item à partir d'un texte.
			/// </summary>
			/// <param name="lookup">Control concernée.</param>
			/// <param name="trigger">Evénement ayant déclenché la mise à jour.</param>
			/// <param name="inText">Texte à récupérer.</param>
			/// <param name="isLastText">Indique s'il s'agit de la dernière valeur ou d'un texte en cours.</param>
			/// <param name="outText">Texte formaté à récupérer ou null.</param>
			/// <returns>Item récupéré ou null.</returns>
			protected override object DefaultItemResolverFromText(Lookup lookup, ManageLabelOptions trigger, string inText, bool isLastText, out string outText)
			{
				// The out parameter must be assigned on every path. The base call below overwrites
				// it.
				outText = inText;
				// An item that has already been selected wins over the typed text, and no
				// resolution is attempted.
				if (NewSelectedItem == null)
				{
					// While the search window is open, the base resolver (backed by the shared
					// SearchPlugin) is used. Otherwise the manager converts the text to an item
					// directly.
					if (lookup.Manager.IsOpened)
						return base.DefaultItemResolverFromText(lookup, trigger, inText, isLastText, out outText);
					else
						return lookup.Manager.TextToItem(inText);
				}
				else
					return NewSelectedItem;
			}

			/// <summary>
			/// Indique si il est permis d'effectuer un appel à un search all.
			/// </summary>
			/// <param name="options">Les options de mise à jour.</param>
			/// <param name="lookup">Le Lookup dont on veut savoir si le search all peut être effectué ou non.</param>
			/// <returns>True si le search all peut être effectué, sinon false.</returns>
			protected override bool CallSearchAllowed(ManageLabelOptions options, Lookup lookup)
			{
				// A search is only allowed while the search window is open. A null lookup returns
				// false before Manager is touched.
				if (lookup == null || !lookup.Manager.IsOpened)
					return false;

				// Even when the window is open, the base rules can still refuse the search.
				return base.CallSearchAllowed(options, lookup);
			}

			/// <summary>
			/// Méthode de création des paramètres utilisé lors d'une recherche d'un item.
			/// </summary>
			/// <param name="lookup">Control concernée.</param>
			/// <param name="inText">Texte à récupérer.</param>
			/// <returns>Paramètres créé.</returns>
			protected override QuerySearchParams CreateSearchParam(Lookup lookup, string inText)
			{
				// Matching ignores case and accents and is anchored at the start of the value. It
				// runs over the owner's default paths.
				return new QuerySearchParams
				       {
				       	Criteria = inText,
					 	Operator = OperatorType.EqualNonCaseSensitiveWithoutAccent,
						Orientation = SearchOrientation.StartAtBeginning,
						Paths = Owner.GetDefaultPaths(),
						ShouldInitialize = true
				       };
			}

			/// <summary>
			/// Méthode appelée avant toute verification d'un text et d'une mise à jour de la valeur du control.
			/// </summary>
			/// <param name="lookup">Control concernée.</param>
			/// <param name="trigger">Evénement ayant déclenché la mise à jour.</param>
			/// <returns>Vrai pour continuer, faux pour bloquer l'opération en cours.</returns>
			protected override bool BeforeManageLabel(Lookup lookup, ManageLabelOptions trigger)
			{
				// A veto from the base class stops the operation before anything else runs.
				if (!base.BeforeManageLabel(lookup, trigger))
					return false;

				// While the window is open, the result of copying the first column's description
				// decides whether the operation continues.
				if (lookup.Manager.IsOpened)
					return SetOwnerColumnDescriptionFromFirstColumn(lookup);

				return true;
			}

			/// <summary>Instance du plugin de recherche lorsque la fenetre de recherche est utilisée.</summary>
			private static SearchPlugin _privateSearchPluginWhenOpened = new SearchPlugin();
		}
	}
}
