namespace Lanlavik.Compta.ComptaGenerale.Echanges
{
    using System;

    using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
    using Lanlavik.Data;
    using Lanlavik.Progiciel.Data.Treatment;

    /// <summary>
    /// contrat du fournisseur de rapport de traitement
    /// </summary>
    public interface IFournisseurRapportTraitement
    {
        /// <summary>
        /// Charger un rapport de traitement par rapport à son identifiant fonctionnel
        /// </summary>
        /// <param name="idFonctionnel">identifiant fonctionnel</param>
        /// <param name="typeRapportTraitement">type du rapport à charger</param>
        /// <returns>rapport</returns>
        BusinessResult<TreatmentReport> ChargerRapportTraitementParIdFonctionnel(Guid idFonctionnel, EnumTreatmentType typeRapportTraitement);
    }
}
