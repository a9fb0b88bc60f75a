namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierFAH
{
	using System.Xml.Serialization;
	using Lanlavik.CFGIP.Common;

	/// <summary>
	/// Encapsule les paramètres permettant de connaitre le contexte d'appel de l'assistant
	/// </summary>
	public class ContexteAssistantInitDossier
	{
		/// <summary>
		/// Détermine si l'appelant gère ou non la fenêtre d'initialisation du dossier.
		/// </summary>
		public bool AppelantGereFenetre { get; set; }

		/// <summary>
		/// Indique si l'initialisation est lancée en parrallèle de ISACODE (réduit les questions de sélection des options)
		/// </summary>
		public bool EstInitParIsacode { get; set; }
	}
}
