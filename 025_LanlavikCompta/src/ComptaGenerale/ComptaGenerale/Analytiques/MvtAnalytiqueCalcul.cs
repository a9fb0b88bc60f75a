using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
    /// <summary>
    /// Mouvement soumis au calcul analytique (grand livre analytique) : identifiant, classe d'écriture et montants.
    /// </summary>
    [DataContract]
    public class MvtAnalytiqueCalcul
    {
        /// <summary> Identifiant du mouvement. </summary>
        [DataMember]
        public Guid? Id { get; set; }

        /// <summary> Classe de l'écriture du mouvement. </summary>
        [DataMember]
        public ClasseEcriture ClasseEcriture { get; set; }

        /// <summary> Montant au débit. </summary>
        [DataMember]
        public decimal? MontantDebit { get; set; }

        /// <summary> Montant au crédit. </summary>
        [DataMember]
        public decimal? MontantCredit { get; set; }
    }
}
