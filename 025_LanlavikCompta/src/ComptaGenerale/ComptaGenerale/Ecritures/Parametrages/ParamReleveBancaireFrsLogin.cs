using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations;
using Lanlavik.Data;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages
{
    /// <summary>
    /// Identifiants d'accès d'un fournisseur de relevés, partagés par les listes ListeLogin de
    /// ParamFournisseurReleveBancaire et de ParamReleveBancaireFrs. Contrairement aux autres
    /// classes du dossier, Id ne porte pas l'attribut Key. DateDerniereIntegration est nullable :
    /// null signifie qu'aucune intégration n'est enregistrée.
    /// </summary>
    [DataContract]
    public class ParamReleveBancaireFrsLogin
    {
        /// <summary>
        /// Id du donnée en base
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// Login du fournisseur
        /// </summary>
        [DataMember]
        public string Login { get; set; }

        /// <summary>
        /// Mot de passe du fournisseur associé au login
        /// </summary>
        [DataMember]
        public string Password { get; set; }

        /// <summary>
        /// Date de derniere intégration
        /// </summary>
        [DataMember]
        public DateTime? DateDerniereIntegration { get; set; }

        /// <summary>
        /// Numéro d'abonnement
        /// </summary>
        [DataMember]
        public string NoAbonnement { get; set; }
    }
}
