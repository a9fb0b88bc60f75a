using Lanlavik.Windows.Data;
using Lanlavik.Rights;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.Modales.AjoutFormulaireTVA;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.Modales
{
	/// <summary>
	/// Représente le ViewModel de la classe <see cref="Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVAModaleUI">FormulaireTVAModaleUI</see> .
	/// </summary>
	public class AjoutFormulaireTVAModule : UIItemModule<FormulaireTVAModaleUI, FormulaireTVAModaleUIView>
	{
		/// <summary>
		/// Sert à mettre à jour le contexte au moment où la vue est ouverte.
		/// </summary>
		internal void MetAJourContexte(FormulaireTVAModaleUI formulaireTVAModaleUI)
		{
			// Replaces the current entity outright, with no merge; a null argument leaves the
			// module without an entity.
			CurrentEntity = formulaireTVAModaleUI;
		}
	}
}
