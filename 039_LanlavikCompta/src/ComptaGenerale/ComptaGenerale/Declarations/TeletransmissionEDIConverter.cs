/*
 * Converts teletransmission EDI requests received as SOAP DTOs into UI objects for the declaration
 * screens. A whole request and a single request per recipient are converted separately, and both
 * pass their generation state through one shared mapping.
 */
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations
{
    public static class TeletransmissionEDIConverter
    {
        /// <summary>
        /// The per-recipient requests are not copied: the UI request gets a new empty list, and
        /// each recipient request has to be converted on its own by the method below.
        /// </summary>
        public static DemandeGenerationEDIUI DemandePourLiasseSOAPDTOToDemandeGenerationEDIUI(DemandePourLiasseSOAPDTO demandeSOAP)
        {
            return new DemandeGenerationEDIUI(demandeSOAP.Id, demandeSOAP.DossierId, demandeSOAP.Liasse, EtatGenerationEDISOAPDTOVersEtatGenerationEDIUI(demandeSOAP.EtatGenerationEdi), demandeSOAP.DateDerniereMiseAJour, demandeSOAP.TreatmentReportId, new List<DemandeGenerationEDIParDestinataireUI>(), demandeSOAP.Millesime, demandeSOAP.PeriodeId);
        }

        public static DemandeGenerationEDIParDestinataireUI ConvertirDemandePourDestinataireSOAPDTOEnDemandeGenerationEDIParDestinataireUI(DemandePourDestinataireSOAPDTO demandeSOAPDTO)
        {
            return new DemandeGenerationEDIParDestinataireUI()
            {
                CodeDestinataire = demandeSOAPDTO.CodeDestinataire,
                DateDerniereMiseAJour = demandeSOAPDTO.DateDerniereMiseAJour,
                Id = demandeSOAPDTO.Id,
                EtatGeneration = EtatGenerationEDISOAPDTOVersEtatGenerationEDIUI(demandeSOAPDTO.EtatGenerationEdi),
                ReferenceId = demandeSOAPDTO.ReferenceId,
                DemandeParenteId= demandeSOAPDTO.DemandeParenteId
            };
        }

        /// <summary>
        /// Each SOAP state maps to one UI state. Any value not listed falls back to
        /// GenerationDemandee, the same as AGenerer.
        /// </summary>
        public static EtatGenerationEDIUI EtatGenerationEDISOAPDTOVersEtatGenerationEDIUI(EtatGenerationEDISOAPDTO etatGenerationEDISOAPDTO)
        {
            return etatGenerationEDISOAPDTO switch
            {
                EtatGenerationEDISOAPDTO.AGenerer => EtatGenerationEDIUI.GenerationDemandee,
                EtatGenerationEDISOAPDTO.EnCours => EtatGenerationEDIUI.GenerationEnCours,
                EtatGenerationEDISOAPDTO.EnErreur => EtatGenerationEDIUI.Erreur,
                EtatGenerationEDISOAPDTO.Genere => EtatGenerationEDIUI.FichierGenere,
                EtatGenerationEDISOAPDTO.Transmis => EtatGenerationEDIUI.Transmis,
                EtatGenerationEDISOAPDTO.Telecharge => EtatGenerationEDIUI.FichierRecupere,
                _ => EtatGenerationEDIUI.GenerationDemandee,
            };
        }
    }
}
