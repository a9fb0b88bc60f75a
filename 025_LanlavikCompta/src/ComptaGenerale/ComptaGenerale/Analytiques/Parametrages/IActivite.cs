using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ArbreActivites;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages
{
    /// <summary>
    /// Données d'une activité analytique utilisées par les règles des activités.
    /// </summary>
    public interface IActivite
    {
        /// <summary> Identifiant de l'activité. </summary>
        Guid Id { get; set; }

        /// <summary> Identifiant du dossier. </summary>
        Guid DossierId { get; set; }

        /// <summary> Identifiant de l'axe analytique. </summary>
        Guid AxeAnalytiqueId { get; set; }

        /// <summary> Identifiant de l'exercice. </summary>
        Guid ExerciceId { get; set; }

        /// <summary> Code de l'activité. </summary>
        CodeActivite CodeActivite { get; set; }

        /// <summary> Libellé de l'activité. </summary>
        string Libelle { get; set; }

        /// <summary> L'activité est une activité de structure. </summary>
        bool EstStructure { get; set; }

        /// <summary> L'activité est affectable. </summary>
        bool EstAffectable { get; set; }

        /// <summary> La création de sous-activités est possible. </summary>
        bool EstCreationSousActivitePossible { get; set; }

        /// <summary> Quantités associées à l'activité. </summary>
        List<ActiviteQuantite> ListeActiviteQuantite { get; set; }

        /// <summary> Lignes du groupe lorsque l'activité est un groupe d'activités. </summary>
        List<LigneGroupeActivite> ListeLigneGroupeActivite { get; set; }

        /// <summary> Code de l'activité de référence. </summary>
        string ActiRefCode { get; set; }

        /// <summary> Le résultat du groupe est repris sur les sous-activités. </summary>
        bool EstRepriseResultatGroupeSousActivite { get; set; }
    }
}
