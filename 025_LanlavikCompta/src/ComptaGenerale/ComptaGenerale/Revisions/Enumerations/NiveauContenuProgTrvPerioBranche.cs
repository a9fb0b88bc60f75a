using System;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations
{
    /// <summary>
    /// Enumérateur spécifiant les différents niveaux de contenu pour la branche du programme de travail des comptes d'une période
    /// </summary>
    [Flags]
    public enum NiveauContenuProgTrvPerioBranche
    {
        /// <summary>
        /// Branche du programme de travail des comptes d'une période
        /// </summary>
        [EnumValueDescription("UniquementBranche", 1)]
        Base = 1,

        /// <summary>
        /// Branche du programme de travail des comptes d'une période et les réponses
        /// </summary>
        [EnumValueDescription("BrancheEtReponse", 2)]
        Reponse = 2,

        /// <summary>
        /// Branche du programme de travail des comptes d'une période  et les feuilles de travail rattachées
        /// </summary>
        [EnumValueDescription("BrancheEtFeuilTrv", 4)]
        FeuilTrv = 4,

        /// <summary>
        /// Branche du programme de travail des comptes d'une période avec les réponses et les feuilles de travail rattachées
        /// </summary>
        Complet = Base | Reponse | FeuilTrv
    }
}
