using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Enumerations;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages
{
    /// <summary>
    /// Objet de Paramètre du WaitControllerAsync pour l'affichage du message durant le traitement de délettrage des comptes
    /// </summary>
    public class ParamProgressDelettrage : WaitControllerParams<ParamProgressDelettrage>
    {
        /// <summary>
        /// Constructeur de la classe ParamProgressDelettrage.
        /// </summary>
        /// <param name="controller">Contrôleur de l'attente avec animation.</param>
        public ParamProgressDelettrage(WaitControllerAsync<ParamProgressDelettrage> controller) : base(controller) { }

        /// <summary>
        /// Représente l'id du dossier.
        /// </summary>
        public System.Guid DossierId { get; set; }

        /// <summary>
        /// Représente l'id de l'exercice
        /// </summary>
        public System.Guid ExerciceId { get; set; }

        /// <summary>
        /// Représente la liste des id des comptes dont on souhaite déletter les mouvements
        /// </summary>
        public List<Guid> ListeCompteId { get; set; }

        /// <summary>
        /// Représente le critère de delettrage à appliquer aux mouvements des comptes concernés
        /// </summary>
        public CritereDelettrage CritereDelettrage { get; set; }

        /// <summary>
        /// Représente la date de début du delettrage des comptes
        /// </summary>
        public System.DateTime DateDebut { get; set; }

        /// <summary>
        /// Représente la date de fin du delettrage des comptes
        /// </summary>
        public System.DateTime DateFin { get; set; }

        /// <summary>
        /// Représente s'il faut delettrer tous les mouvements même ceux en dehors de l'intervalle des dates saisies
        /// </summary>
        public bool? DelettrerMvtsHorsIntervalle { get; set; }
    }
}
