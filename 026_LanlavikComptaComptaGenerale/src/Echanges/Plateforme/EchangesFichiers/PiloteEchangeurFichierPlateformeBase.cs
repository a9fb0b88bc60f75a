using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.Parametrages;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers
{
	/// <summary>
	/// Classe de base du pilote de l'échange des fichiers avec la plateforme.
	/// </summary>
	public abstract class PiloteEchangeurFichierPlateformeBase<TFournisseur> where TFournisseur : IFournisseurDonneesEchangePlateformeBase
	{
		/// <summary>
		/// Accesseur des données
		/// </summary>
		protected TFournisseur _fournisseurDonnees;

		/// <summary>
		/// Contexte de l'échange fichier plateforme
		/// </summary>
		protected ContexteEchangeFichierPlateforme _contexteEchangePlateforme;

		/// <summary>
		/// Notifiable asynchrone
		/// </summary>
		protected INotifiableAsynchrone _notifiableAsync;

		/// <summary>
		/// Liste des fichiers à traiter
		/// </summary>
		protected List<FichierPlateformeBase> _listeFichiers = new List<FichierPlateformeBase>();

		/// <summary>
		/// Le notifiable
		/// </summary>
		protected NotifiableEchangeurFichierPlateforme _notifiable = new NotifiableEchangeurFichierPlateforme(null);

		/// <summary>
		/// Constructeur de la classe
		/// </summary>
		/// <param name="fournisseur"></param>
		/// <param name="contexteEchange"></param>
		/// <param name="notifiableAsync"></param>
		protected PiloteEchangeurFichierPlateformeBase(TFournisseur fournisseur, ContexteEchangeFichierPlateforme contexteEchange, INotifiableAsynchrone notifiableAsync)
		{
			_fournisseurDonnees = fournisseur;
			_contexteEchangePlateforme = contexteEchange;
			_notifiableAsync = notifiableAsync;
		}

		/// <summary>
		/// Liste des fichiers vus par le pilote.
		/// </summary>
		public IReadOnlyCollection<FichierPlateformeBase> Fichiers
		{
			get
			{
				// A fresh read-only wrapper on each call; it still reflects later additions to the
				// list.
				return new ReadOnlyCollection<FichierPlateformeBase>(_listeFichiers);
			}
		}

		/// <summary>
		/// Mode de fonctionnement moteur appelant le pilote.
		/// </summary>
		public ModefonctionnementMoteur ModeFonctionnementMoteur
		{
			get; set;
		}

		/// <summary>
		/// Le lancement des traitements sur les fichiers.
		/// </summary>
		/// <returns>Tout est OK.</returns>
		public bool Executer()
		{
			bool resultat = true;
			// The shared notifiable, async notifiable and engine mode are set on each file just
			// before it runs, overwriting anything set by the factory.
			foreach (FichierPlateformeBase fichier in _listeFichiers)
			{
				fichier.Notifiable = _notifiable;
				fichier.NotifiableAsynchrone = _notifiableAsync;
				fichier.ModeFonctionnementMoteur = ModeFonctionnementMoteur;
				// Every file is run even after an earlier file has failed; the result is true only
				// when every file succeeds.
				resultat = fichier.Executer() && resultat;
			}
			return resultat;
		}

		/// <summary>
		/// Valider si sur le dossier donnée la synchronisation avec la plateforme est possible
		/// </summary>
		/// <param name="domaineId">Le domaine appelant</param>
		/// <param name="dossierId">Identifiant du dossier</param>
		/// <returns>Retourne true si la synchro est possible, false sinon</returns>
		public bool EstSynchroPlateformePossible(int domaineId, Guid dossierId)
		{
			// Only the value is returned; errors from reading the folder settings are dropped and
			// give false.
			return FichierPlateformeRules.EstSynchroPlateformePossible(domaineId, dossierId, _fournisseurDonnees, _contexteEchangePlateforme.EstVersionPrestataire).Value;
		}
	}
}
