/*
 * Result of a DEX integration: the Guid of its treatment report, that report's TreatmentState and
 * the EstDossierEnOriginal flag.
 */
using System;
using Lanlavik.Progiciel.Data.Treatment;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.IntegrationEcriture
{
    public class ElreNexRetourIntegrationDEX
    {
        public Guid IdRapportTraitementIntegrationDEX { get; set; }
        public TreatmentState EtatRapportIntegrationECR { get; set; }
        public bool EstDossierEnOriginal { get; set; }
    }
}
