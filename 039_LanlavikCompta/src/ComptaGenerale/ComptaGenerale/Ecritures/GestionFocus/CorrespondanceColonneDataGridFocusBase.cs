using System.Collections.Generic;
using System.Windows;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures;
using Lanlavik.Data;
using Lanlavik.Windows.Controls;
using Microsoft.Windows.Controls;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.GestionFocus
{
	/// <summary>
	/// Classe de base des correspondances entre les propriétés bindées des colonnes d'une datagrid
	/// et les colonnes pouvant être focalisées.
	/// La colonne focalisable d'une colonne de grille est calculée depuis sa propriété bindée,
	/// puis gardée sur la colonne dans une propriété attachée propre à chaque classe dérivée.
	/// </summary>
	/// <typeparam name="TCorrespondance">La classe de correspondance dérivée</typeparam>
	/// <typeparam name="TColonne">L'énumération des colonnes focalisables</typeparam>
	public abstract class CorrespondanceColonneDataGridFocusBase<TCorrespondance, TColonne>
		where TCorrespondance : CorrespondanceColonneDataGridFocusBase<TCorrespondance, TColonne>, new()
		where TColonne : struct
	{
		#region variables

		private static CorrespondanceColonneDataGridFocusBase<TCorrespondance, TColonne> _instance = null;
		private static DependencyProperty _proprieteAttachee = null;
		private Dictionary<EntityKey, TColonne?> _dicoProprieteBindeeVersEnumCol = null;

		#endregion

		#region constructeur

		/// <summary>
		/// constructeur
		/// </summary>
		protected CorrespondanceColonneDataGridFocusBase()
		{
		}

		#endregion

		#region propriétés

		/// <summary>
		/// Instance partagée de la classe de correspondance, créée au premier appel
		/// </summary>
		protected static CorrespondanceColonneDataGridFocusBase<TCorrespondance, TColonne> Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = new TCorrespondance();
				}
				return _instance;
			}
		}

		/// <summary>
		/// Cache des colonnes focalisables calculées, par provenance et propriété bindée
		/// </summary>
		public Dictionary<EntityKey, TColonne?> DicoProprieteBindeeVersEnumCol
		{
			get
			{
				if (_dicoProprieteBindeeVersEnumCol == null)
				{
					_dicoProprieteBindeeVersEnumCol = new Dictionary<EntityKey, TColonne?>();
				}
				return _dicoProprieteBindeeVersEnumCol;
			}
		}

		/// <summary>
		/// Propriété attachée sur les colonnes de grille qui garde leur colonne focalisable,
		/// enregistrée sous le nom donné par la classe dérivée
		/// </summary>
		protected static DependencyProperty ProprieteAttachee
		{
			get
			{
				if (_proprieteAttachee == null)
				{
					_proprieteAttachee = DependencyProperty.RegisterAttached(Instance.DonnerNomProprieteAttacheeInterne(), typeof(TColonne?), typeof(TCorrespondance), new PropertyMetadata(null));
				}
				return _proprieteAttachee;
			}
		}

		#endregion

		#region méthodes abstraites

		/// <summary>
		/// Fonction pour associer une propriété bindée à une colonne.
		/// </summary>
		/// <param name="proprieteBindee">La propriété bindée</param>
		/// <returns>La colonne focalisable, null si aucune ne correspond</returns>
		protected abstract TColonne? AssocierProprieteBindeeEnumColonne(string proprieteBindee);

		/// <summary>
		/// Renvoie le nom de la propriété attachée pour cette classe
		/// </summary>
		/// <returns>Le nom de la propriété attachée</returns>
		protected abstract string DonnerNomProprieteAttacheeInterne();

		#endregion

		#region méthodes statiques

		/// <summary>
		/// Donne la colonne focalisable associée à une propriété bindée, depuis le cache ou calculée
		/// </summary>
		/// <param name="proprieteBindee">La propriété bindée</param>
		/// <returns>La colonne focalisable, null si aucune ne correspond</returns>
		protected static TColonne? DonnerEnumColonneDepuisPropriete(string proprieteBindee)
		{
			TColonne? enumCol = null;
			if (!StringHelper.IsNullOrEmpty(proprieteBindee))
			{
				EntityKey eKey = new EntityKey(typeof(CleDictionnaireFocus));
				eKey.AddValue("Provenance", TypeGrilleProvenanceFocus.Aucune);
				eKey.AddValue("Propriete", proprieteBindee);
				Instance.DicoProprieteBindeeVersEnumCol.TryGetValue(eKey, out enumCol);
				if (!enumCol.HasValue)
				{
					enumCol = Instance.AssocierProprieteBindeeEnumColonne(proprieteBindee);
					if (enumCol.HasValue)
					{
						Instance.DicoProprieteBindeeVersEnumCol[eKey] = enumCol;
					}
				}
			}
			return enumCol;
		}

		/// <summary>
		/// Donne la colonne focalisable d'une colonne de grille : celle gardée sur la colonne,
		/// sinon celle de sa propriété bindée, qui est alors gardée sur la colonne.
		/// </summary>
		/// <param name="colonne">La colonne de grille</param>
		/// <returns>La colonne focalisable, null si aucune ne correspond</returns>
		public static TColonne? DonnerEnumColonne(DataGridColumn colonne)
		{
			TColonne? enumCol = null;
			if (colonne != null)
			{
				enumCol = (TColonne?)colonne.GetValue(ProprieteAttachee);
				if (!enumCol.HasValue)
				{
					enumCol = DonnerEnumColonneDepuisPropriete(colonne.GetBindingPath());
					if (enumCol.HasValue)
					{
						colonne.SetValue(ProprieteAttachee, enumCol);
					}
				}
			}
			return enumCol;
		}

		/// <summary>
		/// Renvoie la colonne de la datagrid correspondant à la colonne focalisable
		/// </summary>
		/// <param name="dg">Datagrid</param>
		/// <param name="colonneFocalisable">La colonne focalisable</param>
		/// <returns>La première colonne de la grille qui lui correspond, null si aucune</returns>
		public static DataGridColumn DonnerColonne(DataGrid dg, TColonne colonneFocalisable)
		{
			if (dg != null)
			{
				foreach (DataGridColumn colonne in dg.Columns)
				{
					TColonne? enumCol = DonnerEnumColonne(colonne);
					if (enumCol.HasValue && EqualityComparer<TColonne>.Default.Equals(enumCol.Value, colonneFocalisable))
					{
						return colonne;
					}
				}
			}
			return null;
		}

		#endregion
	}
}
