using System;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Fournisseur des données des écritures côté service (journaux, paramètres de saisie, dernière écriture d'un masque).
    /// </summary>
    public interface IFournisseurDonneesEcritureService
    {
        /// <summary>
        /// Journal de l'exercice.
        /// </summary>
        BusinessResult<Journal> DonnerJournal(Guid dossierId, Guid exerciceId, Guid journalId);

        /// <summary>
        /// Paramètres de la saisie des écritures.
        /// </summary>
        BusinessResult<ParamSaisieEcritures> DonnerParamEcriture();

        /// <summary>
        /// Dernière écriture saisie dans le masque donné.
        /// </summary>
        BusinessResult<Ecriture> DonnerDerniereEcriturePourMasque(Guid dossierId, Guid exerciceId, MasqueSaisieEcriture masque, NiveauContenuEcriture niveauContenuEcriture, NiveauContenuMouvement niveauContenuMouvement);
    }
}
