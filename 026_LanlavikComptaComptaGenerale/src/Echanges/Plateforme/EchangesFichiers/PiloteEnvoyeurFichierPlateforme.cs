namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers
{
	/// <summary>
	/// Pilote l'envoi vers la plateforme
	/// </summary>
	public class PiloteEnvoyeurFichierPlateforme : PiloteEchangeurFichierPlateformeBase<IFournisseurDonneesEchangePlateformeEnvoie>
	{

		/// <summary>
		/// Constructeur du pilote d'envoi de fichiers
		/// </summary>
		/// <param name="fournisseur">Le fournisseur de donnees.</param>
		/// <param name="contexteEchange">Le contexte</param>
		/// <param name="notifiableAsync">Le notifiable asynchrone.</param>
		public PiloteEnvoyeurFichierPlateforme(IFournisseurDonneesEchangePlateformeEnvoie fournisseur, ContexteEchangeFichierPlateforme contexteEchange, INotifiableAsynchrone notifiableAsync): base(fournisseur,contexteEchange, notifiableAsync)
		{

		}

		/// <summary>
		/// Methode pour ajouter un fichier a envoyer à la plateforme.
		/// </summary>
		/// <param name="fichier">Le Fichier que l'on envoie à la plateforme.</param>
		public void AjouterFichier(EnvoyeurFichierPlateformeBase fichier)
		{
			// Files are run in the order they were added.
			_listeFichiers.Add(fichier);
		}

		/// <summary>
		/// Methode pour ajouter un fichier a envoyer à la plateforme à partir du nom du dossier et du nom du fichier
		/// </summary>
		/// <param name="codeDossier">Le code du dossier concerné</param>
		/// <param name="nomFichier">Le nom du fichier que l'on envoie à la plateforme.</param>
		/// <param name="repertoireFichier">La répertoire du fichier sur le disque</param>
		/// <param name="typeFlux">Le type du fichier</param>
		public void AjouterFichier(string codeDossier, string nomFichier, string repertoireFichier, TypeFluxFichier typeFlux)
		{
			// No free label is given for this overload.
			_listeFichiers.Add(FabriqueFichierPlateforme.CreerFichierEnvoie(_fournisseurDonnees, typeFlux, _contexteEchangePlateforme, codeDossier, repertoireFichier, nomFichier, null));
		}

		/// <summary>
		/// Methode pour ajouter un fichier a envoyer à la plateforme à partir du nom du dossier et du nom du fichier
		/// </summary>
		/// <param name="codeDossier">Le code du dossier concerné</param>
		/// <param name="nomFichier">Le nom du fichier que l'on envoie à la plateforme.</param>
		/// <param name="repertoireFichier">La répertoire du fichier sur le disque</param>
		/// <param name="typeFlux">Le type du fichier</param>
		/// <param name="libelleLibre">Le libellé libre du fichier</param>
		public void AjouterFichier(string codeDossier, string nomFichier, string repertoireFichier, TypeFluxFichier typeFlux, string libelleLibre)
		{
			_listeFichiers.Add(FabriqueFichierPlateforme.CreerFichierEnvoie(_fournisseurDonnees, typeFlux, _contexteEchangePlateforme, codeDossier, repertoireFichier, nomFichier, libelleLibre));
		}


		/// <summary>
		/// Effacer les fichiers qui ont un traitement entièrement terminé
		/// </summary>
		public void ViderListeFichierTraite()
		{
			// Only finished files are removed; failed or pending ones stay to be sent again on the
			// next Executer.
			_listeFichiers.RemoveAll(f => f.Etat == EtatFichierPlateforme.TraitementTermine);
		}
	}
}
