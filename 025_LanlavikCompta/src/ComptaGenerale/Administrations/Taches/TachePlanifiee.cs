using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using System;
using System.Runtime.Serialization;
using Lanlavik.Data;
using Lanlavik.Data.Task;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Taches
{
	/// <summary>
	/// Contient les informations d'une tâche planifiée.
	/// </summary>
	[DataContract]
	public class TachePlanifiee
	{
		/// <summary>
		/// Donne ou définit la commande de lancement de la tâche.
		/// Obtient ou définit la commande de lancement de la tâche.
		/// </summary>
		[DataMember]
		public string CommandeLancement { get; set; }

		/// <summary>
		/// Donne ou définit la date de début de la tâche.	
		/// Obtient ou définit la date de début de la tâche.	
		/// </summary>
		[DataMember]
		public DateTime DateDebut { get; set; }

		/// <summary>
		/// Donne ou définit la date de la prochaine exécution.	
		/// Obtient ou définit la date de la prochaine exécution.	
		/// </summary>
		[DataMember]
		public DateTime? DateProchaineExecution { get; set; }

		/// <summary>
		/// Donne ou définit si la tâche planifiée est active.	
		/// Obtient ou définit si la tâche planifiée est active.	
		/// </summary>
		[DataMember]
		public bool EstActive { get; set; }

		/// <summary>
		/// Donne ou définit la période récurrence en minute (présent si Recurrence = RecurrenceTachePlanifiee.Minutes).	
		/// Obtient ou définit la période récurrence en minute (présent si Recurrence = RecurrenceTachePlanifiee.Minutes).	
		/// </summary>
		[DataMember]
		public short? FrequenceMinutes { get; set; }
		/// <summary>
		/// Donne ou définit la fréquence d'exécution en heures.	
		/// Obtient ou définit la fréquence d'exécution en heures.	
		/// </summary>
		[DataMember]
		public Int16? FrequenceHeures { get; set; }

		/// <summary>
		/// Donne ou définit la récurrence en mois de la tâche.	
		/// Obtient ou définit la récurrence en mois de la tâche.	
		/// </summary>
		[DataMember]
		public short? FrequenceMois { get; set; }

		/// <summary>
		/// Donne ou définit l'identifiant de la tâche.	
		/// Obtient ou définit l'identifiant de la tâche.	
		/// </summary>
		[DataMember]
		[Key]
		public Guid Id { get; set; }

		/// <summary>
		/// Donne ou définit les jours auxquels la tâche est à exécuter (dans le cas d'une récurrence hebdomadaire).	
		/// Obtient ou définit les jours auxquels la tâche est à exécuter (dans le cas d'une récurrence hebdomadaire).
		/// </summary>
		[DataMember]
		public DaysOfWeek? JoursSemaine { get; set; }

		/// <summary>
		/// Donne ou définit les paramètres de lancement de la tâche.
		/// Obtient ou définit les paramètres de lancement de la tâche.
		/// </summary>
		[DataMember]
		public string ParametresLancement { get; set; }

		/// <summary>
		/// Obtient ou définit la récurrence de la tache
		/// </summary>
		[DataMember]
		public RecurrenceTachePlanifiee Recurrence { get; set; }

		/// <summary>
		/// Donne ou définit le type de tâche planifiée.	
		/// Obtient ou définit le type de tâche planifiée.	
		/// </summary>
		[DataMember]
		public TaskType? TypeTache { get; set; }

		/// <summary>
		/// Obtient ou définit le token contenu les informations l'autorisant à se connecter
		/// </summary>
		[DataMember]
		public string Token { get; set; }
	}
}
