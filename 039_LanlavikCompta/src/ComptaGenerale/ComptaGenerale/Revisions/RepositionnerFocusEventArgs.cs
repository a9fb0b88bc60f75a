using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
	/// <summary>
	/// Evénement pour l'IU : repositionner le focus sur le commentaire en cours de traitement
	/// </summary>
	public class RepositionnerFocusEventArgs : System.EventArgs
	{
		/// <summary>
		/// Identifiant en base de données de la branche pour laquellle les commentaires ont été modifiés.
		/// </summary>
		private System.Guid _idFonctionnelBranche;

		/// <summary>
		/// Numéro d'ordre du commentaire saisi
		/// </summary>
		private readonly int _noOrdreCommentaire;

		/// <summary>
		/// Référence vers le module
		/// </summary>
		private readonly ConsultationDossierControleModule _module;

		/// <summary>
		/// Constructeur
		/// </summary>
		/// <param name="idFonctionnel">identifiant fonctionnel de la branche pour laquellle les commentaires ont été modifiés.</param>
		/// <param name="noOrdreCommentaire">numéro d'ordre du commentaire saisi</param>
		/// <param name="module">reférence vers le module</param>
		public RepositionnerFocusEventArgs(System.Guid idFonctionnel, int noOrdreCommentaire, ConsultationDossierControleModule module)
		{
			// The branch id is kept with the comment's order number so the view can find the exact
			// comment to refocus after the branches are reloaded.
			this._idFonctionnelBranche = idFonctionnel;
			this._noOrdreCommentaire = noOrdreCommentaire;
			// The module reference lets the handler reach the module that raised the event without
			// keeping any state of its own.
			this._module = module;
		}

		/// <summary>
		/// Gets l'identifiant fonctionnel de la branche pour laquellle les commentaires ont été modifiés.
		/// </summary>
		public System.Guid IdFonctionnelBranche
		{
			get { return _idFonctionnelBranche; }
		}

		/// <summary>
		/// Gets le numéro d'ordre du commentaire saisi
		/// </summary>
		public int NoOrdreCommentaire
		{
			get { return _noOrdreCommentaire; }
		}

		/// <summary>
		/// Gets référence vers le module
		/// </summary>
		public ConsultationDossierControleModule Module
		{
			get { return _module; }
		}
	}
}
