using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RechercheEcritures;
using Lanlavik.Data.FormatState;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Parametrages
{
	/// <summary>
	/// Carries the previous account-comment view and the comment control's format state, so a
	/// comment modal can be reopened in the state it was left in.
	/// </summary>
	public class ParamCommentaireModale
	{
		#region Propriétés

		/// <summary>
		/// Commentaire du Compte du UIView précédent... 
		/// </summary>
		public CommentairesCompteUI CommentairesCompteUIPrecedent { get; set; }

		/// <summary>
		/// CtrlComt format state
		/// </summary>
		public ContentControlFormatState CtrlComtFormatState { get; set; }

		#endregion

	}
}
