using System.Collections.Generic;

namespace Lanlavik.CFGIP.Common.StreamingSQL
{
	/// <summary>
	/// Classe de réponses à une requête sur les commentaires.
	/// </summary>
	public class CommentairesResponse
	{
		/// <summary>
		/// Couples champs/valeurs du commentaire.
		/// </summary>
		public Dictionary<string, string> ValeursCommentaires
		{
			get
			{
				// The getter returns the field itself, and any change a caller makes stays on the
				// response.
				return _valeursCommentaires;
			}

			set
			{
				_valeursCommentaires = value;
			}
		}

		/// <summary>
		/// Starts empty so a new response never exposes null before a setter runs.
		/// </summary>
		private Dictionary<string, string> _valeursCommentaires = new Dictionary<string, string>();
	}
}
