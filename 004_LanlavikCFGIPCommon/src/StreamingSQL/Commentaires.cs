using System.Collections.Generic;
using System.ServiceModel;
using System.Runtime.Serialization;

namespace Lanlavik.CFGIP.Common.StreamingSQL
{
	/// <summary>
	/// Contrat des commentaires
	/// </summary>
	[DataContract]
	public class Commentaires
	{
		/// <summary>
		/// Couples champs/valeurs du commentaire.
		/// </summary>
		[DataMember]
		public Dictionary<string, string> ValeursCommentaires
		{
			get
			{
				// The getter returns the field itself, so edits made by callers show up in later
				// reads.
				return _valeursCommentaires;
			}

			set
			{
				_valeursCommentaires = value;
			}
		}

		/// <summary>
		/// Starts empty so a new contract exposes a dictionary rather than null.
		/// </summary>
		private Dictionary<string, string> _valeursCommentaires = new Dictionary<string, string>();
	}
}
