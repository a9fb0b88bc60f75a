using System;
using System.Collections.Generic;
using Lanlavik.ServiceModel.Streaming;
using System.ServiceModel;

namespace Lanlavik.CFGIP.Common
{
    /// <summary>
    /// Classe pour les paramètres d'utilisation des streams pour la description d'un commentaire
    /// </summary>
    [Serializable]
    [MessageContract]
    public class CommentaireStreamParameters : StreamParameters
    {
        /// <summary>
        /// Liste des descriptions au pluriel
        /// </summary>
        [MessageHeader(Name = "A")]
        public Dictionary<string, Object> IdentifiantsDescriptions
        {
            // The getter returns the field itself, so callers that add entries change this
            // instance directly.
            get
            {
                return _identifiantsDescriptions;
            }

            // A null value is stored as given, which drops the empty dictionary the field started
            // with.
            set
            {
                _identifiantsDescriptions = value;
            }
        }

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

        /// <summary>
        /// Nom de la base
        /// </summary>
        [MessageHeader(Name = "D")]
        public string NomBase { get; set; }

        /// <summary>
        /// Identifiant du domaine sous la forme d'un entier.
        /// </summary>
        [MessageHeader(Name = "E")]
        public int? DomaineId { get; set; }

        /// <summary>
        /// Starts as an empty dictionary, so a new instance never returns null before a setter
        /// runs.
        /// </summary>
        private Dictionary<string, Object> _identifiantsDescriptions = new Dictionary<string, Object>();
        
    }
}
