using System;
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Echanges.CynebexFact;

namespace Lanlavik.Compta.Plateforme.Accesseurs.CynebexFact
{
    /// <summary>
    /// Accesseur de méthodes pour CynebexFact
    /// </summary>
    public interface ICynebexFactAccesseur
    {
        /// <summary>
        /// Lists the CynebexFact companies visible with the given identifiers, for a domain.
        /// </summary>
        BusinessResult<List<EntrepriseCynebexFact>> ObtenirListeEntrepriseCynebexFact(Int32 domaineId, IdentifiantCynebexFact identifiants);
        /// <summary>
        /// A token is requested per company and per user email, within a domain.
        /// </summary>
        BusinessResult<String> ObtenirTokenEntrepriseCynebexFact(Int32 domaineId, String idEntrepriseCynebexFact, String mailUtilisateur);

        /// <summary>
        /// Returns the display name of an CynebexFact company.
        /// </summary>
        BusinessResult<String> ObtenirNomEntrepriseCynebexFact(Int32 domaineId, String idEntrepriseCynebexFact);
    }
}
