using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Common.GEF
{
    /// <summary>
    /// Fournisseur des valeurs utilisées pour interpréter les jokers des emplacements de documents de la GED.
    /// </summary>
    public interface IFournisseurDonneesInterpreteurParamGed
    {
        /// <summary>
        /// Obtenir le code du dossier
        /// </summary>
        BusinessResult<string> DonnerCodeDossier();

        /// <summary>
        /// Obtenir le libellé du dossier
        /// </summary>
        BusinessResult<string> DonnerLibelleDossier();

        /// <summary>
        /// Obtenir la forme juridique de l'entreprise
        /// </summary>
        BusinessResult<string> DonnerFormeJuridique();

        /// <summary>
        /// Obtenir la catégorie juridique de l'entreprise
        /// </summary>
        BusinessResult<CategorieJuridique> DonnerCategorieJuridique(string codeInsee);

        /// <summary>
        /// Obtenir la catégorie de revenu
        /// </summary>
        BusinessResult<string> DonnerCategorieRevenu();

        /// <summary>
        /// Obtenir la date de fin de l'exercice
        /// </summary>
        BusinessResult<string> DonnerDateFinExercice();

        /// <summary>
        /// Obtenir le jour de fin de l'exercice
        /// </summary>
        BusinessResult<string> DonnerJourFinExercice();

        /// <summary>
        /// Obtenir le mois de fin de l'exercice
        /// </summary>
        BusinessResult<string> DonnerMoisFinExercice();

        /// <summary>
        /// Obtenir l'année de fin de l'exercice
        /// </summary>
        BusinessResult<string> DonnerAnneeFinExercice();

        /// <summary>
        /// Obtenir le jour de début de l'exercice
        /// </summary>
        BusinessResult<string> DonnerJourDebutExercice();

        /// <summary>
        /// Obtenir le mois de début de l'exercice
        /// </summary>
        BusinessResult<string> DonnerMoisDebutExercice();

        /// <summary>
        /// Obtenir l'année de début de l'exercice
        /// </summary>
        BusinessResult<string> DonnerAnneeDebutExercice();

        /// <summary>
        /// Obtenir le groupe du client
        /// </summary>
        BusinessResult<string> DonnerGroupe();

        /// <summary>
        /// Obtenir le site du client
        /// </summary>
        BusinessResult<string> DonnerSite();
    }
}
