using System;
using System.Collections.Generic;
using Lanlavik.ServiceModel.Streaming;
using System.ServiceModel;

namespace Lanlavik.CFGIP.Common
{
	/// <summary>
	/// Classe pour les paramètres d'utilisation des streams pour la liste des commentaires
    /// </summary>
    [Serializable]
    [MessageContract]
	public class CommentaireListeStreamParameters : StreamParameters
    {

        /// <summary>
        /// Liste des descriptions au pluriel
        /// </summary>
        [MessageHeader(Name = "A")]
        public Dictionary<Guid, List<string>> IdentifiantsDescriptions { get; set; }

        /// <summary>
        /// nom de schema
        /// </summary>
        [MessageHeader(Name = "B")]
        public string SchemaBdd { get; set; }

        /// <summary>
        /// Nom de la table
        /// </summary>
        [MessageHeader(Name = "C")]
        public string NomTable { get; set; }

    }
}
