#region using
using System.Runtime.Serialization;
using System;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Interop
{
    /// <summary>
    /// Interop : Données de la feuille
    /// </summary>
    [DataContract(Namespace = "")]
    public class ProgTrvFeuilleDataEdiInterop
    {
        /// <summary>
        /// Gets or sets - Code d'affichage
        /// </summary>
        /// <value>The code aff.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 0)]
        public string CodeAff { get; set; }

        /// <summary>
        /// Gets or sets - Libellé
        /// </summary>
        /// <value>The lib.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 1)]
        public string Lib { get; set; }

        /// <summary>
        /// Gets or sets - Type de feuille
        /// </summary>
        /// <value>The type feuille.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 2)]
        public string TypeFeuille { get; set; }

        /// <summary>
        /// Gets or sets - Visa de collaborateur ou client
        /// </summary>
        /// <value>The visa.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 3)]
        public int Visa { get; set; }

        /// <summary>
        /// Gets or sets - Numéro d'ordre
        /// </summary>
        /// <value>The no ordre.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 4)]
        public int NoOrdre { get; set; }

        /// <summary>
        /// Gets or sets - Critères de remplissage
        /// </summary>
        /// <value>The criteres.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 5)]
        public string Criteres { get; set; }

        /// <summary>
        /// Gets or sets - Collaborateur qui a visé
        /// </summary>
        /// <value>The colla visa.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 6)]
        public string CollaVisa { get; set; }

        /// <summary>
        /// Gets or sets - Date de sa visa
        /// </summary>
        /// <value>The dt visa.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 7)]
        public DateTime DtVisa { get; set; }

        /// <summary>
        /// Gets or sets - Superviseur
        /// </summary>
        /// <value>The superviseur.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 8)]
        public string Superviseur { get; set; }

        /// <summary>
        /// Gets or sets - Date de supervision
        /// </summary>
        /// <value>The dt supervisa.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 9)]
        public DateTime DtSupervisa { get; set; }

        /// <summary>
        /// Gets or sets - Feuille supervisée ?
        /// Si %FlSupervisa% = 1 alors la feuille a été supervisée, les propriétés DtSupervisa et Superviseur ont une valeur
        /// </summary>
        /// <value>The fl supervisa.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 10)]
        public int FlSupervisa { get; set; }

        /// <summary>
        /// Gets or sets - Remarque
        /// </summary>
        /// <value>The RMQ.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 11)]
        public string Rmq { get; set; }

        /// <summary>
        /// Gets or sets - Feuille non imprimable
        /// </summary>
        /// <value>The est non imprimable.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 12)]
        public bool EstNonImprimable { get; set; }

        /// <summary>
        /// Gets or sets - Paramètres Niveau de clôture
        /// </summary>
        /// <value>The param niveau colla.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 13)]
        public int ParamNiveauColla { get; set; }

        /// <summary>
        /// Gets or sets - Aide
        /// </summary>
        /// <value>The aide.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 14)]
        public string Aide { get; set; }

        /// <summary>
        /// Gets or sets - Type de forme d'édition
        /// </summary>
        /// <value>The C forme type edition.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 15)]
        public string CFormeTypeEdition { get; set; }

        /// <summary>
        /// Gets or sets - identifiant fonctionnel de la feuille de programme de travail
        /// </summary>
        /// <value>The feuille trv id fonctionnel.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 16)]
        public Guid FeuilleTrvIdFonctionnel { get; set; }

        /// <summary>
        /// Gets or sets - code de la forme correspondant à la feuille de prog travail
        /// </summary>
        /// <value>The code forme.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 17)]
        public string CodeForme { get; set; }

        /// <summary>
        /// Gets or sets - Propriété Forme
        /// </summary>
        /// <value>The propriete forme.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 18)]
        public string ProprieteForme { get; set; }

        /// <summary>
        /// Gets or sets - Libellé du type de feuille
        /// </summary>
        /// <value>The type feuille lib.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 19)]
        public string TypeFeuilleLib { get; set; }

        /// <summary>
        /// Gets or sets - Remarque 2
        /// </summary>
        /// <value>The rmq2.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 20)]
        public string Rmq2 { get; set; }

        /// <summary>
        /// Gets or sets - Remarque de présentation de feuille
        /// </summary>
        /// <value>The rmq rub.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 21)]
        public string RmqRub { get; set; }

        /// <summary>
        /// Gets or sets - Flag précisant si la feuille bloque la génération des états
        /// </summary>
        /// <value>The fl ratgen.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 22)]
        public int FlRatgen { get; set; }

        /// <summary>
        /// Gets or sets - Type de point en suspens
        /// </summary>
        /// <value>The typps.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 23)]
        public int Typps { get; set; }

        /// <summary>
        /// Gets or sets - Libellé du type de point en suspens
        /// </summary>
        /// <value>The lib typps.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 24)]
        public string LibTypps { get; set; }

        /// <summary>
        /// Gets or sets - Remarques des points en suspens
        /// </summary>
        /// <value>The rmqps.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 25)]
        public string Rmqps { get; set; }

        /// <summary>
        /// Gets or sets - Flag précisant si la feuille a des points en suspens
        /// </summary>
        /// <value>The flptres.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 26)]
        public int Flptres { get; set; }

        /// <summary>
        /// Gets or sets - Feuille qui contient des points en suspens reportés
        /// </summary>
        /// <value>The rep pt imp.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 27)]
        public int RepPTImp { get; set; }

        /// <summary>
        /// Gets or sets - Feuille liée à la spécificité du dossier
        /// </summary>
        /// <value>The est spec dossier.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 28)]
        public int EstSpecDossier { get; set; }

        /// <summary>
        /// Gets or sets - Feuille liée à la spécificité de l'exercice
        /// </summary>
        /// <value>The est spec exercice.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 29)]
        public int EstSpecExercice { get; set; }

        /// <summary>
        /// Gets or sets - Remarque de la 1ère ligne de la feuille
        /// </summary>
        /// <value>The rmq premier.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 30)]
        public string RmqPremier { get; set; }
    }
}
