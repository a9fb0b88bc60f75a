using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Immobilisations.TransfertEcrituresImmobilisations
{
    /// <summary>
    /// Contrat du pilote qui transfert les écritures d'une immo vers la comta
    /// </summary>
    public interface IPiloteTransfertEcrituresImmobilisations
    {
        /// <summary>
        /// Supprimer les écritures immo dans la compta
        /// </summary>
        /// <param name="idDossier"></param>
        /// <param name="idExerice"></param>
        BusinessResult SupprimerListeEcriture(Guid idDossier, Guid idExerice);

        /// <summary>
        /// Ajouter des écritures de l'immo dans la compta
        /// </summary>
        /// <param name="listeEcriture"></param>
        /// <returns></returns>
        BusinessResult<DateTime> AjouterListeEcriture(System.Collections.Generic.List<ComptaGenerale.Ecritures.Ecriture> listeEcriture);

        /// <summary>
        /// Convertir des écritures en écritures compta générale
        /// </summary>
        /// <param name="idDossier"></param>
        /// <param name="codeExercice"></param>
        /// <param name="codeJournal"></param>
        /// <param name="codeColla"></param>
        /// <param name="listeInfoEcriture"></param>
        /// <returns></returns>
        BusinessResult<System.Collections.Generic.List<ComptaGenerale.Ecritures.Ecriture>> ConvertirEcrituresComptableEnEcritures(Guid idDossier, int codeExercice, string codeJournal, string codeColla, IEnumerable<DataEntryDto> listeInfoEcriture);
    }
}
