using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;
using Lanlavik.Compta.ComptaGenerale.Editions.MesEditions;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using Lanlavik.Compta.Common.DonneeParametrees;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
namespace Lanlavik.Compta.ComptaGenerale.Editions
{
    /// <summary>
    /// Classe de paramètre 
    /// </summary>
    [DataContract]
    [MessageContract]
    public class ParametresEdition
    {
        /// <summary>
        /// Propriété identifiant du nom du report
        /// </summary>
        [MessageHeader]
        [DataMember]
        public Guid NomReportId { get; set; }

        /// <summary>
        /// Taille de rupture de stream
        /// </summary>
        [MessageHeader]
        [DataMember]
        public int? RuptureTaille { get; set; }

        /// <summary>
        /// Temps de rupture de stream
        /// </summary>
        [MessageHeader]
        [DataMember]
        public int? RuptureTemps { get; set; }

        /// <summary>
        /// Permet de savoir si le paramétrage de l'état est l'ancien (true) ou le nouveau (faux). Si l'ancien, on ne lit pas le numéro d'identification de la forme.
        /// </summary>
        [MessageHeader]
        [DataMember]
        public bool EstAncienParametrageEtatForme { get; set; }
        
        /// <summary>
        /// Identifiant de Forme
        /// </summary>
        [MessageHeader]
        [DataMember]
        public IdentifiantForme IdentForme { get; set; }

        /// <summary>
        /// Identifiant de l'état
        /// </summary>
        [MessageHeader]
        [DataMember]
        public IdentifiantEtat IdentEtat { get; set; }

        /// <summary>
        /// Donnée paramétrée non requete
        /// </summary>
        [MessageHeader]
        [DataMember]
        public ContexteTravailEdition DonneeParamCTXNonrequete { get; set; }

        /// <summary>
        /// Critères d'édition.
        /// </summary>
        [MessageHeader]
        [DataMember]
        public CriteresEditionBase Criteres { get; set; }

        /// <summary>
        /// Filtres (DateDebut, DateFin, etc...)
        /// </summary>
        [MessageHeader]
        [DataMember]
        public FiltresEdition Filtres { get; set; }

        /// <summary>
        /// Contexte d'édition.
        /// </summary>
        [MessageHeader]
        [DataMember]
        public ContexteEditionBase Contexte { get; set; }

        /// <summary>
        /// Liste des chemins de classes métiers itérables sur plusieurs périodes.
        /// </summary>
        [MessageHeader]
        [DataMember]
        public List<string> ListeCheminClasseMetierIterableMultiPeriode { get; set; }

        /// <summary>
        /// Propriété HautDocument
        /// </summary>
        [MessageHeader]
        [DataMember]
        public string HautDocument { get; set; }

        /// <summary>
        /// Propriété BasDocument
        /// </summary>
        [MessageHeader]
        [DataMember]
        public string BasDocument { get; set; }
    }
}
