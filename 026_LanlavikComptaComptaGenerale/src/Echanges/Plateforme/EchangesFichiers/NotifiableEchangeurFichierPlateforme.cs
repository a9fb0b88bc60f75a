using System;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers;
using Lanlavik.Notify;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.Parametrages;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers
{
	/// <summary>
	/// Notifiable de l'echangeur de fichier plateforme. Il encapsule Wait.
	/// </summary>
	public class NotifiableEchangeurFichierPlateforme : NotifiableLinkedToIdBase<NotificationEchangeurFichierPlateforme>, INotificationProgression
	{
		/// <summary>
		/// Le service qui est apellé pour ouvrir la boite de dialogue d'attente.
		/// </summary>
		private readonly IWaitService specifiqueWaitService;

		/// <summary>
		/// Wait associé au notifiable.
		/// </summary>
		private Wait _wait;

		/// <summary>
		/// Le nombre d'étapes du traitement.
		/// </summary>
		private int _nbEtapeTraitement;

		/// <summary>
		/// Initialise une nouvelle instance de la classe <see cref="NotifiableEchangeurFichierPlateforme"/>. Utilise le service wait spécifique passé en paramètre.
		/// </summary>
		/// <param name="specifiqueWaitService">Service wait spécifique.</param>
		public NotifiableEchangeurFichierPlateforme(IWaitService specifiqueWaitService)
		{
			// A null service is allowed; Wait then falls back to the default wait dialog.
			this.specifiqueWaitService = specifiqueWaitService;
		}

		/// <summary>
		/// Obtient l'objet <see cref="Wait"/> associé au notifiable.
		/// </summary>
		internal Wait Wait
		{
			get
			{
				// Si le wait n'existe pas, l'instancié en fonction du service wait passé au constructeur.
				if (_wait == null)
				{
					if (specifiqueWaitService != null)
					{
						_wait = new Wait(specifiqueWaitService);
					}
					else
					{
						_wait = new Wait();
					}
				}

				return _wait;
			}
		}

		/// <summary>
		/// Handler appelé lorsque le préparateur de requête écrit une notification.
		/// </summary>
		/// <param name="value">L'élément poussé par le préparateur de requête.</param>
		public override void OnNext(NotificationEchangeurFichierPlateforme value)
		{
			//Merge ce qui a été transmis en tant qu'erreur en warning
			MergeNotification(value, true);

			this.Wait.Status = value.Message;
			// Each notification moves the dialog one step; Initialiser must be given the step
			// count before OnStart for the bar to match.
			this.Wait.ProgressOne();
		}

		/// <summary>
		/// Appelé pour notifier un modèle que sa progression a évolué.
		/// </summary>
		/// <param name="percentage">La progresssion en pourcentage.</param>
		/// <param name="etat">L'état du traitement.</param>
		/// <param name="detail">Le detail.</param>
		public override void OnProgress(int percentage, Lanlavik.Executable.Enumeration.EtatTraitement etat, string detail)
		{
			this.Wait.Progress(percentage);
		}

		/// <summary>
		/// Merge les erreurs d'un autre businessResult en remplacant les erreurs par des avertissements
		/// </summary>
		/// <param name="notificationAMerger">La notification contenant le businessResult dont on doit merger les erreurs</param>
		/// <param name="transformeErreurEnWarning">Inidique s'il faut transformer les erreurs en warning</param>
		private void MergeNotification(NotificationEchangeurFichierPlateforme notificationAMerger, bool transformeErreurEnWarning)
		{
			// A notification without a result or without violations adds nothing.
			if (notificationAMerger.BusinessResult != null && notificationAMerger.BusinessResult.HasViolations())
			{
				foreach (Lanlavik.Data.Internal.BusinessViolation monMessage in notificationAMerger.BusinessResult.Violations)
				{
					//Les erreurs sont remplacées par des avertissements pour ne pas stopper le traitement
					this.BusinessResult.Violations.Add(monMessage.ErrorKind, transformeErreurEnWarning ? BusinessViolationLevel.Warning : monMessage.Level, "Common.LibrairiesTechniques.TraitementsOrdonnes.MessageErreurBusinessResult", monMessage.Message, notificationAMerger.NomTraitementCourant);
				}
			}
		}

		/// <summary>
		/// Handler appelé afin de démarrer une nouvelle série d'écritures.
		/// </summary>
		/// <param name="value">L'élément poussé par le préparateur de requête.</param>
		public void OnStart(NotificationEchangeurFichierPlateforme value)
		{
			if (value != null)
			{
				// The step count is the one from the last Initialiser call, 0 if none.
				this.Wait.Start(WaitDialogMode.Jauge, WaitOptions.None, _nbEtapeTraitement, "Traitements ordonnés");
				this.Wait.Status = value.Message;
			}
		}

		/// <summary>
		/// Initialiser les étapes.
		/// </summary>
		/// <param name="nbEtapes">Le nombre d'étape du pipe.</param>
		public void Initialiser(int nbEtapes)
		{
			_nbEtapeTraitement = nbEtapes;
		}

		/// <summary>
		/// Méthode d'arrêt des progressions.
		/// </summary>
		public void Stop()
		{
			if (_wait != null)
			{
				// Passage à la position max du wait (pour que la boite d'attente disparaisse).
				_wait.Position = _wait.MaximumStep;
				_wait.Stop();
			}
		}

		/// <summary>
		/// These INotificationProgression members do nothing, so progress sent through that
		/// interface is not shown.
		/// </summary>
		public void OnStart(long valeurAvancement)
		{
			
		}

		public void OnProgress(int valeurAvancement)
		{
			
		}

		public void OnStop()
		{
			
		}
	}

	/// <summary>
	/// Notification transitant avec le Notifiable et l'EchangeurFichierPlateforme. Via le moteur comptable.
	/// </summary>
	public class NotificationEchangeurFichierPlateforme : NotificationBase
	{
		/// <summary>
		/// Le nom du traitement courant.
		/// </summary>
		public string NomTraitementCourant { get; set; }
	}
}
