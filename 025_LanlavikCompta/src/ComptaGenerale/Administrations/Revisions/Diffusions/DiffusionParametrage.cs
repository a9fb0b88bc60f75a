using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.CFGIP.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions
{
    /// <summary>
    /// Classe regroupant tous les objets à diffuser
    /// </summary>
    [DataContract]
    public class DiffusionParametrage
    {
        /// <summary>
        /// Date de la dernière sauvegarde
        /// </summary>
        [DataMember]
        public DateTime DateSauvegarde { get; set; }

        /// <summary>
        /// Identifiant de domaine du diffuseur
        /// </summary>
        [DataMember]
        public int DomaineId { get; set; }

        /// <summary>
        /// Nom compte de l'utilisateur
        /// </summary>
        [DataMember]
        public string NomCompteUtilisateur { get; set; }

        /// <summary>
        /// Identifiant du dossier du diffuseur
        /// </summary>
        [DataMember]
        public Guid PerimetreId { get; set; }

        /// <summary>
        /// Version du fichier
        /// </summary>
        [DataMember]
        public int Version { get; set; }

        /// <summary>
        /// Liste des feuilles de travail à sauvegarder
        /// </summary>
        [DataMember]
        public List<FeuilleTravail> listeFeuilTrv { get; set; }

        /// <summary>
        /// Liste des progs trv à sauvegarder
        /// </summary>
        [DataMember]
        public List<ProgTravailDomaine> listeProgTrv { get; set; }

        /// <summary>
        /// Liste des droits périmétriques à diffuser
        /// </summary>
        [DataMember]
        public List<DroitPerimetre> listeDroitPerimetre { get; set; }

        /// <summary>
        /// Liste des domaine à diffuser
        /// </summary>
        [DataMember]
        public List<DomaineAutoriseParametrage> ListeDomaineAutorise { get; set; }

        /// <summary>
        /// Liste qui contient les périmètres
        /// </summary>
        [DataMember]
        public List<DiffusionPerimetre> listePerimetre { get; set; }
    }
}
