using Lanlavik.Compta.ComptaGenerale.Utilitaires.DemanderCodeTempoPI;
using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.Plateforme.Accesseurs.Administrations
{
    /// <summary>
    /// Accesseur de la gestion des secrets de domaine
    /// </summary>
    public interface IDomaineAccesseur
    {
        /// <summary>
        /// Only the connection check is exposed through this interface. The code-request and secret
        /// methods are reached through the concrete class.
        /// </summary>
        BusinessResult VerifierCreerConnexionDomaine(Int32 domaineId);
    }
}
