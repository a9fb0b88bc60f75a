namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers {
	/// <summary>
	/// Cette classe permet de réceptionner un fichier.
	/// </summary>
	public class ReceveurFichierPlateforme : ReceveurFichierPlateformeBase {

		/// <summary>
		/// Constructeur
		/// </summary>
		/// <param name="descriptionFichier">objet Fichier de SyR19</param>
		public ReceveurFichierPlateforme(IFournisseurDonneesEchangePlateformeReception fournisseur, ContexteEchangeFichierPlateforme contexteEchange, string codeDossier, string cheminRepertoireFichier, Fichier descriptionFichier)
				: base(fournisseur, contexteEchange, codeDossier, cheminRepertoireFichier, descriptionFichier) {
		}
	}
}
