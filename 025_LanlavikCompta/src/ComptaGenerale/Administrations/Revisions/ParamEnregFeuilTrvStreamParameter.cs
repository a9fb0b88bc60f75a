using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
	/// <summary>
	/// Classe contenant les paramètres nécessaires pour enregistrer
	/// un gros volume de données vers la base.
	/// </summary>
	[MessageContract()]
	public class ParamEnregFeuilTrvStreamParameter
	{
		/// <summary>
		/// Obtient ou définit la feuille de travail à enregistrer.
		/// </summary>
		[MessageHeader()]
		public FeuilleTravail FeuilleTravail { get; set; }

		/// <summary>
		/// Obtient ou définit l'état d'activation de la feuille de travail à modifier.
		/// </summary>
		[MessageHeader()]
		public ActivationFeuilTrv EtatActivation { get; set; }

		/// <summary>
		/// Obtient ou définit si l'on doit enregistrer la date de modification FdT
		/// </summary>
		[MessageHeader()]
		public bool EstEnregDateModification { get; set; }
	}
}
