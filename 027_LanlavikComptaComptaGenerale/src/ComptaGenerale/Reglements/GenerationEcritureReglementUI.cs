/*
 * Holds the input for generating payment entries: a transit account Guid with a flag saying
 * whether it is used, the EcritureReglementParam settings and the ReglementTiersLot batches.
 */
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements
{
    public class GenerationEcritureReglementUI
    {
        public Guid CompteTransitoireId { get; set; }

        public bool EstCompteTransitoireUtilise { get; set; }

        public EcritureReglementParam ParamEcriture { get; set; }

        public List<ReglementTiersLot> ListeReglementTiersLot { get; set; }

    }
}
