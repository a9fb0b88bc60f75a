using System.Collections.ObjectModel;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.Vues.UIRules
{
	/// <summary>
	/// Classe de transformations spécialisées pour les UIs des vues
	/// </summary>
	public static class VueUITransformation
	{
		/// <summary>
		/// Transforme une Vue en Vue UI
		/// </summary>
		/// <param name="vue">La vue à transformer</param>
		/// <returns>La vue UI transformée</returns>
		public static VueUI VueVersVueUI(Vue vue)
		{
			// Fields are copied one to one. VueUIVersVue copies the same set, so a field added to
			// one must also be added to the other.
			return new VueUI()
			{
				Id = vue.Id,
				Code = vue.Code,
				Libelle = vue.Libelle,
				CodeFenetre = vue.CodeFenetre,
				Commentaire = vue.Commentaire,
				DossierId = vue.DossierId,
				EstCollaboratif = vue.EstCollaboratif,
				EstCommune = vue.EstCommune,
				LoginCreateur = vue.LoginCreateur,
				CodeDossier = vue.CodeDossier
			};
		}

		/// <summary>
		/// Transforme une Vue UI en Vue 
		/// </summary>
		/// <param name="vueUI">La Vue UI à transformer</param>
		/// <returns>La Vue transformée</returns>
		public static Vue VueUIVersVue(VueUI vueUI)
		{
			return new Vue
			{
				Id = vueUI.Id,
				Code = vueUI.Code,
				Libelle = vueUI.Libelle,
				CodeFenetre = vueUI.CodeFenetre,
				DossierId = vueUI.DossierId,
				EstCollaboratif = vueUI.EstCollaboratif,
				EstCommune = vueUI.EstCommune,
				LoginCreateur = vueUI.LoginCreateur,
				CodeDossier = vueUI.CodeDossier,
				Commentaire = vueUI.Commentaire
			};
		}

		/// <summary>
		/// Transforme une liste de vue UI en une liste de Vue
		/// </summary>
		/// <param name="vuesUI">La liste de vue UI à transformer</param>
		/// <returns>La liste de vue transformée</returns>
		public static List<Vue> ListeVueUIVersListeVue(ReadOnlyCollection<VueUI> vuesUI)
		{
			List<Vue> vues = new List<Vue>();

			// Keeps the input order; a null collection throws.
			foreach(VueUI vueUI in vuesUI)
			{
				vues.Add(VueUIVersVue(vueUI));
			}

			return vues;
		}
	}
}
