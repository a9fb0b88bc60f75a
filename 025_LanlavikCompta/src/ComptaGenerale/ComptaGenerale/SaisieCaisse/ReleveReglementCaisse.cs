using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse
{
    /// <summary>
    /// Règlements d'un mode de règlement pour un relevé de caisse
    /// </summary>
    [DataContract]
    public class ReleveReglementCaisse
    {
        /// <summary> Identifiant du relevé. </summary>
        [DataMember]
        public Guid ReleveCaisseId { get; set; }

        /// <summary> Identifiant du dossier. </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary> Domaine. </summary>
        [DataMember]
        public int DomaineId { get; set; }

        /// <summary> Identifiant de la caisse. </summary>
        [DataMember]
        public Guid CaisseId { get; set; }

        /// <summary> Mode de règlement. </summary>
        [DataMember]
        public Guid ModeReglementId { get; set; }

        /// <summary> Fond théorique. </summary>
        [DataMember]
        public decimal? FondTheorique { get; set; }

        /// <summary> Fond théorique en devise. </summary>
        [DataMember]
        public decimal? FondTheoriqueDevise { get; set; }

        /// <summary> Nombre théorique. </summary>
        [DataMember]
        public int? NbFondTheorique { get; set; }

        /// <summary> Fond constaté. </summary>
        [DataMember]
        public decimal? MontantFondConstate { get; set; }

        /// <summary> Fond constaté en devise. </summary>
        [DataMember]
        public decimal? MontantDeviseFondConstate { get; set; }

        /// <summary> Nombre constaté. </summary>
        [DataMember]
        public int? NbFondConstate { get; set; }

        /// <summary> Règlements théoriques. </summary>
        [DataMember]
        public decimal? ReglementTheorique { get; set; }

        /// <summary> Règlements théoriques en devise. </summary>
        [DataMember]
        public decimal? MontantDeviseReglementTheorique { get; set; }

        /// <summary> Taux de change. </summary>
        [DataMember]
        public decimal? TauxChange { get; set; }

        /// <summary> Ligne à créer. </summary>
        [DataMember]
        public bool EstACreer { get; set; }
    }
}
