using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.TeletransmissionEDI
{
    /// <summary>
    /// Demande de préparation de la génération EDI d'une liasse, telle qu'envoyée au service de dépôt.
    /// </summary>
    public class PreparerDemandePourLiasseSOAPDTO
    {
        /// <summary> Code de la liasse. </summary>
        public string CodeLiasse { get; set; }

        /// <summary> Identifiant du dossier. </summary>
        public Guid DossierId { get; set; }

        /// <summary> Millésime de la liasse. </summary>
        public string Millesime { get; set; }

        /// <summary> Identifiant de la période comptable. </summary>
        public Guid PeriodeComptableId { get; set; }

        /// <summary> Procédure EDI. </summary>
        public ProcedureEDISOAPDTO Procedure { get; set; }

        /// <summary> Scénario EDI. </summary>
        public ScenarioEDISOAPDTO Scenario { get; set; }

        /// <summary> Indique si la demande est une demande de test. </summary>
        public bool EstTest { get; set; }

        /// <summary> Paramètres de test du modèle de liasse (null hors test). </summary>
        public ParamTestParametrageModeleSOAPDTO ParamTestParametrageModele { get; set; }
    }
}
