using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages
{
    /// <summary>
    /// Request to match or unmatch entries by hand, with any difference entries created.
    /// </summary>
    [DataContract]
    public class LettrageManuel
    {
        /// <summary>
        /// Initialised here, but DataContractSerializer does not run field initialisers on
        /// deserialization, so the list can be null after a round trip.
        /// </summary>
        private List<LettrageManuelInfoControle> _lettragemanuelinfocontrole = new List<LettrageManuelInfoControle>();

        [DataMember]
        public Lettrage Lettrage { get; set; }

        /// <summary>
        /// Id du compte côté collectif à lettrer
        /// </summary>
        [DataMember]
        public Guid? LettrageCompteId { get; set; }

        /// <summary>
        /// Type d'écriture d'ecart
        /// </summary>
        [DataMember]
        public TypeEcartLettrage? TypeEcart { get; set; }

        /// <summary>
        /// Financial year of the matching, when given.
        /// </summary>
        [DataMember]
        public Guid? LettrageExerciceId { get; set; }

        /// <summary>
        /// Liste des écritures d'écart créées
        /// </summary>
        [DataMember]
        public List<Ecriture> ListeEcritureEcart { get; set; }

        /// <summary>
        /// Liste des dates de dernière modif des mouvements lettrés
        /// </summary>
        [DataMember]
        public List<LettrageManuelInfoControle> LettrageManuelInfoControle
        {
            // The private setter still lets the serializer assign the list.
            get { return this._lettragemanuelinfocontrole; }
            private set { this._lettragemanuelinfocontrole = value; }
        }

        /// <summary>
        /// Liste des id de mvts à délettrer
        /// </summary>
        [DataMember]
        public List<Guid> ListeDelettrageMvtId { get; set; }

        /// <summary>
        /// L'action dépend de l'utilisateur
        /// </summary>
        [DataMember]
        public bool EstActionUtilisateurDelettrage { get; set; }
    }

}
