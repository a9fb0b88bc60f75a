using System;
using System.Collections.Generic;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.CynebexFact
{
    /// <summary>
    /// Fournisseur de la liaison entre un dossier comptable et une entreprise CynebexFact.
    /// </summary>
    public interface IFournisseurCynebexFactRecuperationIdEntreprise
    {
        /// <summary>
        /// Donne l'identifiant de l'entreprise CynebexFact liée au dossier comptable.
        /// </summary>
        /// <param name="idDossierCompta">Identifiant du dossier comptable</param>
        /// <returns>L'identifiant de l'entreprise liée, vide si aucune</returns>
        BusinessResult<string> DonnerEntrepriseCynebexFactIdLie(Guid idDossierCompta);

        /// <summary>
        /// Donne les identifiants de connexion de l'utilisateur à CynebexFact.
        /// </summary>
        /// <param name="loginSaisiPrecedemment">Login saisi lors d'une précédente tentative</param>
        /// <returns>Les identifiants saisis</returns>
        BusinessResult<IdentifiantCynebexFact> DonnerIdentifiantsUtilisateurCynebexFact(string loginSaisiPrecedemment);

        /// <summary>
        /// Obtient la liste des entreprises CynebexFact accessibles avec les identifiants.
        /// </summary>
        /// <param name="identifiant">Identifiants de connexion</param>
        /// <returns>La liste des entreprises</returns>
        BusinessResult<List<EntrepriseCynebexFact>> ObtenirListeEntrepriseCynebexFact(IdentifiantCynebexFact identifiant);

        /// <summary>
        /// Fait confirmer la liaison du dossier avec l'unique entreprise trouvée.
        /// </summary>
        /// <param name="nomEntreprise">Nom de l'entreprise</param>
        /// <returns>Le résultat de la confirmation</returns>
        BusinessResult ConfirmerLiaisonCynebexFact(string nomEntreprise);

        /// <summary>
        /// Fait choisir l'entreprise à lier parmi la liste.
        /// </summary>
        /// <param name="listeEntreprise">Liste des entreprises</param>
        /// <returns>L'identifiant de l'entreprise choisie</returns>
        BusinessResult<string> ConfirmerLiaisonCynebexFactAvecListe(List<EntrepriseCynebexFact> listeEntreprise);

        /// <summary>
        /// Lie le dossier comptable à l'entreprise CynebexFact.
        /// </summary>
        /// <param name="idDossierCompta">Identifiant du dossier comptable</param>
        /// <param name="idEntreprise">Identifiant de l'entreprise CynebexFact</param>
        /// <returns>Le résultat de la liaison</returns>
        BusinessResult LierDossierComptaAEntrepriseCynebexFact(Guid idDossierCompta, string idEntreprise);
    }
}
