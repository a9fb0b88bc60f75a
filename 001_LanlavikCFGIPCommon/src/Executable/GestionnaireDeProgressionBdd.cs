using Lanlavik.CFGIP.Common.Executable;
using Lanlavik.Data;
using Lanlavik.Executable.Enumeration;
using Lanlavik.Notify;
using Lanlavik.ServiceModel;
using System;
using System.Windows.Threading;

namespace Lanlavik.CFGIP.Common.Executable
{
	/// <summary>
	/// Permet de gérer la lecture de la progression d'un traitement depuis la base de données lors de son exécution, et de la notifier à un <see cref="INotifiable{TNotification}"/>.
	/// </summary>
	/// <typeparam name="TNotification">Type de l'<see cref="INotifiable{TNotification}"/>.</typeparam>
	public class GestionnaireDeProgressionBdd<TNotification>
		where TNotification : NotificationBase
	{
		#region Champs privés

		//Objet notifiable passé par le développeur et autres données importantes
		private INotifiable<TNotification> _notifiable;
		/// <summary>
		/// Never empty once the constructor returns; every read, create and delete targets this
		/// identifier.
		/// </summary>
		private Guid _identifiantTraitement;

		#endregion

		#region Propriétés

		/// <summary>
		/// Temps entre chaque rafraichissement de la progression pour le notifieur, en seconde (défaut : 2).
		/// </summary>
		public int TempsRafraichissement
		{
			// Read only when LancerLecture runs, so changing it while the timer runs has no effect
			// until the next start.
			get { return _tempsRafraichissement; }
			// Whole seconds, because the interval is built as new TimeSpan(0, 0, value): 2 gives
			// 00:00:02; 0 gives a zero interval.
			set { _tempsRafraichissement = value; }
		}

		private int _tempsRafraichissement = 2;
		/// <summary>
		/// A DispatcherTimer raises Tick on the dispatcher of the thread that created it, so
		/// OnProgress runs on that thread, not on a worker.
		/// </summary>
		private DispatcherTimer _dispatcherTimer = new DispatcherTimer(); // Timer, lorsqu'arrivé à intervalle défini il exécute tick()
		/// <summary>
		/// Starts as ENATTENTE and changes only on a successful read, so a failed read keeps the
		/// last known state.
		/// </summary>
		private EtatTraitement _etat = EtatTraitement.EnAttente; // Etat du traitement

		#endregion

		/// <summary>
		/// Initialise une nouvelle instance de la classe.
		/// </summary>
		/// <param name="identifiantTraitement">Identifiant du traitement pour lequel on met à jour la progression.</param>
		/// <param name="notifiable">Objet notifiable mis à jour par le gestionnaire.</param>
		public GestionnaireDeProgressionBdd(Guid identifiantTraitement, INotifiable<TNotification> notifiable)
		{
			// Checked before the identifier, so a null notifiable is reported even when the
			// identifier is also empty.
			if (notifiable == null)
			{
				throw new ArgumentNullException("notifiable", "Le notifiable ne peut pas être null.");
			}
			_notifiable = notifiable; // On le récupère dans l'argument du constructeur

			// Vérification que l'identifiant fourni n'est pas null ou vide
			if (GuidHelper.IsNullOrEmpty(identifiantTraitement))
				throw new ArgumentNullException("identifiantTraitement", "L'identifiant de traitement ne peut pas être null ou vide.");
			_identifiantTraitement = identifiantTraitement;
		}

		/// <summary>
		/// Démarre la lecture et le notifieur.
		/// </summary>
		public void LancerLecture()
		{
			// On abonne la mise à jour de la progression à chaque tick
			_dispatcherTimer.Tick += new EventHandler(_dispatcherTimer_Tick);

			// On défini le rafraichissement à l'intervalle de tickIntervalle
			_dispatcherTimer.Interval = new TimeSpan(0, 0, TempsRafraichissement);

			// On démarre le timer
			_dispatcherTimer.Start();
		}

		/// <summary>
		/// Arrête la lecture et le notifieur.
		/// </summary>
		public void StopperLecture()
		{
			// Only stops the timer; the Tick handler stays attached, so calling LancerLecture
			// again attaches it a second time and each tick reads twice.
			_dispatcherTimer.Stop();
		}

		/// <summary>
		/// Evènement quand arrivé à intervalle défini du tick, on met à jour la progression du traitement : lecture base / notification.
		/// </summary>
		private void _dispatcherTimer_Tick(object sender, EventArgs e)
		{
			// Lecture en base de la progression du traitement correspondant
			BusinessResult<ProgressionTraitement> resultatLECTUREProgression = ServiceProviderHelper<IProgressionTraitementService>.Instance.LireProgressionTraitement(_identifiantTraitement);

			// Si succès de la lecture et donnée récupéré
			if (resultatLECTUREProgression.IsSuccess && resultatLECTUREProgression.Value != null)
			{
				// Récupération état
				_etat = resultatLECTUREProgression.Value.Etat;

				//Mettre a jour l'ntifiable avec la progression
				_notifiable.OnProgress(resultatLECTUREProgression.Value.Pourcentage, _etat, resultatLECTUREProgression.Value.Detail);
			}

			// Si traitement terminé on peut arreter le dispatcher et la f° de notification
			if (_etat == EtatTraitement.Termine || _etat == EtatTraitement.Erreur || _etat == EtatTraitement.Annule
				|| _notifiable.IsCancellationRequested)
			{
				// Ends the polling once the state is TERMINE, ERREUR or ANNULE or the notifiable
				// asks for cancellation. A failed read that leaves ENATTENTE keeps the timer
				// running.
				_dispatcherTimer.Stop();
			}
		}

		/// <summary>
		/// Ajoute la progression du traitement en base de données avec les valeurs de bases.
		/// </summary>
		/// <exception cref="InvalidOperationException">Lors d'un échec de la création du traitement.</exception>
		public void CreerProgressionTraitement()
		{
			// Création objet ProgressionTraitement avec les valeurs par défaut
			ProgressionTraitement traitement = new ProgressionTraitement
			{
				IdTraitement = this._identifiantTraitement,
				Etat = EtatTraitement.EnAttente,
				Pourcentage = 0
			};

			// on écrit dans la base de données map
			var resultatEcriture = ServiceProviderHelper<IProgressionTraitementService>.Instance.EnregistrerProgressionTraitement(traitement);

			// Si l'écriture a échouée on renvoie un message d'erreur
			if (!resultatEcriture.IsSuccess)
			{
				// The progress record must exist before polling starts; otherwise reads return no
				// value and no progress is ever passed on.
				throw new InvalidOperationException("Erreur lors de l'ajout de l'identifiant de traitement en base.");
			}
		}

		/// <summary>
		/// Supprime la progression du traitement en base de données.
		/// </summary>
		/// <exception cref="InvalidOperationException">Lors d'un échec de la suppression du traitement.</exception>
		public void SupprimerProgressionTraitement()
		{
			// on supprime la progression du traitement dans la base de données
			var resultatSuppression = ServiceProviderHelper<IProgressionTraitementService>.Instance.SupprimerProgressionTraitement(this._identifiantTraitement);

			// Si la suppression a échouée on renvoie un message d'erreur
			if (!resultatSuppression.IsSuccess)
			{
				// Deleting an already deleted record throws here if the service reports it as a
				// failure.
				throw new InvalidOperationException("Erreur lors de la suppression de l'identifiant de traitement en base.");
			}
		}
	}
}
