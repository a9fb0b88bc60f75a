using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.ApplicationParametree
{
    /// <summary>
    /// DTO sortant. Représente une erreur sur le parseur
    /// </summary>
    [DataContract]
    public class ErreurParseur
    {
        /// <summary>
        /// La ligne où se trouve la partie de la formule erroné (peut ne pas être rempli)
        /// </summary>
        [DataMember]
        public int Ligne { get; set; }

        /// <summary>
        /// La colonne où se trouve la partie de la formule erroné (peut ne pas être rempli)
        /// </summary>
        [DataMember]
        public int Colonne { get; set; }

        /// <summary>
        /// Le symbole rencontré dans la formule.
        /// </summary>
        [DataMember]
        public string Symbol { get; set; }

        /// <summary>
        /// Message de l'erreur.
        /// </summary>
        [DataMember]
        public string ChaineEnErreur { get; set; }

        /// <summary>
        /// Identifiant du message. Sert lors de la traduction de l'erreur pour le client.
        /// </summary>
        [DataMember]
        public string IdResource { get; set; }

        /// <summary>
        /// Type de l'erreur (Serveur, client). Sert lors de la traduction de l'erreur pour le client.
        /// </summary>
        [DataMember]
        public int BusinessErreurKind { get; set; }

        /// <summary>
        /// Paramètre du message. Sert lors de la traduction de l'erreur pour le client.
        /// </summary>
        [DataMember]
        public string ParametreStringFormat { get; set; }

        /// <summary>
        /// Indique si ErreurParseur est en erreur ou non.
        /// </summary>
        [DataMember]
        public bool EstErreur { get; set; }
    }
}
