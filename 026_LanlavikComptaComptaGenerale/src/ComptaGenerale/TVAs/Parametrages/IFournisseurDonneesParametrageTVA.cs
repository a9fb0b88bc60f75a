using System;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages
{
    /// <summary>
    /// Interface de description du fournisseur de données TVA
    /// </summary>
    public interface IFournisseurDonneesParametrageTVA
    {
        #region Définition des méthodes à implémenter




        #region Intégration avec Common

        /// <summary>
        /// Charger le dossier courant
        /// </summary>
        /// <param name="dossierId">id du dossier</param>
        /// <returns>le dossier</returns>
        BusinessResult<Dossier> ChargerDossierCourant(Guid dossierId);

        /// <summary>
        /// Donner la liste des codes TVA du dossier étalon
        /// </summary>
        /// <param name="dossierEtalonId">id du dossier étalon</param>
        /// <param name="CodeTVA">code TVA</param>
        /// <returns>les codes TVA dans le dossier étalon</returns>
        BusinessResult<TVAEtalon> ObtenirTVAEtalon(Guid dossierEtalonId, string CodeTVA);

        /// <summary>
        /// Si il existe une écriture contenant le code TVA à supprimer, interdire de supprimer ce code TVA
        /// </summary>
        /// <param name="tva">code TVA</param>
        /// <returns>Vrai si le code TVA est supprimable</returns>
        BusinessResult<bool> EstSupprimableCodeTVA(TVA tva);

        /// <summary>
        /// On peut modifier le code TVA que si il n'a pas été mouvementé et si il n'est pas 'ExoticDefault'
        /// </summary>
        /// <param name="tva">le code TVA concerné</param>
        /// <param name="exoDefautId">Id du code TVA Exotic défault</param>
        /// <returns>Un booléan qui confirme si le code TVA est modifiable ou non</returns>
        BusinessResult<bool> EstModifiableCodeTVA(TVA tva, Guid exoDefautId);

        /// <summary>
        /// Loads an account by id for a given fiscal year, because accounts are read per year.
        /// </summary>
        BusinessResult<Compte> ChargerCompteParId(Guid dossierId, Guid exerciceId, Guid compteId);

        /// <summary>
        /// Loads an account range by its short code within the file.
        /// </summary>
        BusinessResult<IntervalleCompte> ChargerIntervalleCompteParCode(Guid dossierId, short code);

        /// <summary>
        /// Loads a single fiscal year of the file.
        /// </summary>
        BusinessResult<Exercice> ChargerExercice(Guid dossierId, Guid exerciceId);
        #endregion
        #endregion
    }


}
