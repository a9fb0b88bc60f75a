using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.TeletransmissionEDI
{
    /// <summary>
    /// Résultat de la préparation d'une demande de génération EDI, tel que renvoyé par le service de dépôt.
    /// </summary>
    public class ResultatPreparerDemandePourLiasseSOAPDTO
    {
        /// <summary> Identifiant du rapport de traitement (vide quand aucun rapport n'a été produit). </summary>
        public Guid RapportId { get; set; }
    }
}
