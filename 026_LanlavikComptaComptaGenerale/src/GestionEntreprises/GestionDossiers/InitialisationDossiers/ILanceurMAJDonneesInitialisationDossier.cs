using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers
{
    /// <summary>
    /// Contrat du lanceur pour initialiser le dossier en cas de migration 
    /// </summary>
    public interface ILanceurMAJDonneesInitialisationDossier
    {

        /// <summary>
        /// Actualisé le contenu dossier en cas de migration
        /// </summary>
        /// <param name="dossierId"></param>
        /// <returns></returns>
        BusinessResult MettreAJour(Guid dossierId);
    }
}
