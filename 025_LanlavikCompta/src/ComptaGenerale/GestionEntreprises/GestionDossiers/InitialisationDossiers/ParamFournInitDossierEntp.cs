namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers
{
	using System;

	/// <summary>
	/// Propriétés des différents fournisseurs à initialiser
	///  DossierEntpFournisseur
	/// </summary>
	public class ParamFournInitDossierEntp
	{
		/// <summary>
		/// The dossier that this provider initialises.
		/// </summary>
		public Guid DossierId { get; set; }

		/// <summary>
		/// Cette propriété permettra au fournisseur de savoir si c'est une entreprise son site dont la facturation en On Line ou non
		/// </summary>
		public bool EstEntrepriseFacturante { get; set; }
	}
}
