namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux
{
    using System;
    using Lanlavik.Data;

    /// <summary>
    /// définition des actions de fournisseur de données liées aux paramétrages journal
    /// </summary>
    public interface IFournisseurDonneesParametrageJournal
    {
        /// <summary>Donner la date de début du premier exercice ouvert.</summary>
        /// <returns>Date de début de premier exercice ouvert.</returns>
        BusinessResult<DateTime?> DonnerDateDebutPremierExercice();

        /// <summary>Donner la date de fin du dernier exercice clos.</summary>
        /// <returns>Date de fin du dernier exercice clos.</returns>
        BusinessResult<DateTime?> DonnerDateFinDernierExerciceClos();
    }
}
