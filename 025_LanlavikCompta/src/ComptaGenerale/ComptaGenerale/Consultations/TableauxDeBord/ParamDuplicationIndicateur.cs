namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord
{
    using System;
    
    /// <summary>
    /// Carries what is needed to copy an indicator; DomaineId and DomaineCourant are distinct
    /// values and must not be merged.
    /// </summary>
    public class ParamDuplicationIndicateur
    {
        /// <summary>
        /// id de l'indicateur
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// id du domaine
        /// </summary>
        public int DomaineId { get; set; }

        /// <summary>
        /// Code de l'indicateur
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// Libelle de l'indicateur
        /// </summary>
        public string Libelle { get; set; }

        /// <summary>
        /// id de perimetre de l'indicateur
        /// </summary>
        public Guid PerimetreId { get; set; }

        /// <summary>
        ///  id de dossier de l'indicateur
        /// </summary>
        public Guid DossierId { get; set; }

        /// <summary>
        ///  id du domaine courant
        /// </summary>
        public int DomaineCourant { get; set; }
    }
}
