using System.Windows.Controls;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.GestionFocus
{
	/// <summary>
	/// Fournit le mécanisme de positionnement du focus d'un relevé bancaire
	/// via un EcritureUIView et une colonne focalisable
	/// </summary>
	public class PositionnementFocusReleveBancaire : PositionnementFocusBase<SaisieReleveBancaireColonneFocalisableEcri>
	{
		/// <summary>
		/// constructeur
		/// </summary>
		/// <param name="contexte">l'écriture sur lequel doit s'effectuer le positionnement</param>
		/// <param name="colonneFocalisable">Colonne sur laquelle doit s'effectuer le focus</param>
		public PositionnementFocusReleveBancaire(EcritureUIView contexte, SaisieReleveBancaireColonneFocalisableEcri colonneFocalisable)
			: base(contexte, colonneFocalisable)
		{ 
		}

		/// <summary>
		/// Renvoie la colone de la datagrid correspondant à l'enum colonneFocalisable
		/// </summary>
		/// <param name="dg">Datagrid</param>
		/// <returns>colonne recherchee</returns>
		public override Microsoft.Windows.Controls.DataGridColumn DonnerColonne(Microsoft.Windows.Controls.DataGrid dg)
		{
			// Looks up the column tagged with this enum value through the relevé bancaire mapping;
			// the result follows whatever the shared helper returns when no column matches.
			return CorrespondanceColonneDataGridFocusBase<CorrespondanceColonneReleveBancaireDataGridFocus, SaisieReleveBancaireColonneFocalisableEcri>.DonnerColonne(dg, this.ColonneFocalisable);
		}
	}
}
