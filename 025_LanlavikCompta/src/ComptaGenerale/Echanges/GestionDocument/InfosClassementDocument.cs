using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.GI.External.GestionInterne.Tiers.Clients;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.GestionDocument
{
	/// <summary>
	/// Représente les infos nécessaires pour classer un document.
	/// </summary>
	[MessageContract]
	public class InfosClassementDocument
	{
		/// <summary>
		/// Permet de récupérer l'Id du dossier comptable.
		/// </summary>
		[MessageHeader]
		public Guid DossierId { get; set; }

		/// <summary>
		/// Permet de transmettre les paramètres de classement.
		/// </summary>
		[MessageHeader]
		public ParamDocumentGed ParamDocumentGed { get; set; }

		/// <summary>
		/// Permet de transmettre la liste des documents à classer.
		/// </summary>
		[MessageHeader]
		public List<Document> ListeDocumentAClasser { get; set; }

		/// <summary>
		/// Permet de transmettre la liste des périodes et exercices permettant de créer les arborescences de classement.
		/// </summary>
		[MessageHeader]
		public Dictionary<Guid, Exercice> DicoPeriodeExercice { get; set; }

        /// <summary>
		/// Permet de transmettre le client GI pour le générer le dossier.
		/// </summary>
		[MessageHeader]
        public ClientV2 ClientGI { get; set; }

        /// <summary>
		/// Permet de transmettre la catégorie juridique du dossier.
		/// </summary>
		[MessageHeader]
        public string CategorieJuridique { get; set; }

		/// <summary>
		/// Permet de transmettre le répertoire de travail (chemin AAP).
		/// </summary>
		[MessageHeader]
		public string RepertoireTravail { get; set; }

		/// <summary>
		/// Permet d'indiquer si le dossier est individuel.
		/// </summary>
		[MessageHeader]
        public bool EstIndiv { get; set; }
    }
}
