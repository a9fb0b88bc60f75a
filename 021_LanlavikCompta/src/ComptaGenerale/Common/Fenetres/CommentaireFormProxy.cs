/*
 * Shows a comment form from the CO.ComptaGenerale.UI module without referencing its type: the base
 * class receives the module and the form's full type name. Each method sends a comment and a
 * display mode through InvokeFunction by name and casts the returned object to a DialogResult.
 */
#region Using Directives

using System;
using Lanlavik.Compta.ComptaGenerale.Common.EntitiesVisuel;
using Lanlavik.Rights;
using Lanlavik.Windows;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.Common.Fenetres
{
	public class CommentaireFormProxy : UIFormProxy<CommentaireFormProxy>
	{
		public CommentaireFormProxy() : base(@"CO.ComptaGenerale.UI", @"Lanlavik.Compta.ComptaGenerale.Common.Fenetres.CommentaireForm")
		{
		}

		public Lanlavik.Windows.DialogResult ShowModal(CommentaireVisuel commentaire, RightType modeAffichage)
		{
			Object[] p = new object[] {commentaire, modeAffichage};
			return (Lanlavik.Windows.DialogResult)InvokeFunction("ShowModal", p);
		}

		public Lanlavik.Windows.DialogResult ShowModalWithButtonOKActivated(CommentaireVisuel commentaire, RightType modeAffichage)
		{
			Object[] p = new object[] {commentaire, modeAffichage};
			return (Lanlavik.Windows.DialogResult)InvokeFunction("ShowModalWithButtonOKActivated", p);
		}

		/// <summary>
		/// Differs from the two methods above only by a third array element, the title string.
		/// </summary>
		public Lanlavik.Windows.DialogResult ShowModalWithButtonOKActivatedAndTitle(CommentaireVisuel commentaire, RightType modeAffichage,string titre)
		{
			Object[] p = new object[] {commentaire, modeAffichage,titre};
			return (Lanlavik.Windows.DialogResult)InvokeFunction("ShowModalWithButtonOKActivatedAndTitle", p);
		}
	}
}
