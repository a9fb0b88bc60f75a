using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Service pour obtenir les informations sur les salariés.
    /// </summary>
    public class SalarieService : ServiceBase, ISalarieService
    {
        #region Méthodes publiques

        /// <summary>
        /// Retourne le salarié.
        /// </summary>
        /// <param name="salarieId">Identifiant du salarié.</param>
        /// <returns>Salarié.</returns>
        public BusinessResult<Salarie> LireSalarie(Guid salarieId)
        {
            return SalarieDalSql.LireSalarie(salarieId);
        }

        /// <summary>
        /// Retourne le salarié à partir du code salarié lu sur le périmètre spécifié
        /// </summary>
        /// <param name="codeSalarie">Code du salarié</param>
        /// <param name="perimetreId">Identifiant du périmètre</param>
        /// <returns>Salarié</returns>
        public BusinessResult<Salarie> LireSalarieSurPerimetre(string codeSalarie, Guid perimetreId)
        {
            // The first argument is null, so the employee is looked up by code within the given
            // perimeter instead of by id.
            return SalarieDalSql.LireSalarie(null, codeSalarie, perimetreId);
        }

        /// <summary>
        /// Ajoute un nouveau salarié.
        /// </summary>
        /// <param name="salarie">Salarié.</param>
        /// <returns>Le résultat de l'opération.</returns>
        public BusinessResult AjouterSalarie(Salarie salarie)
        {
            return SalarieDalSql.AjouterSalarie(salarie);
        }

        /// <summary>
        /// Associe une liste de salarié à un compte.
        /// </summary>
        /// <param name="noCpte">Numero de compte</param>
        /// <param name="listeSalarieId">Liste d'id des salaries à associé à un compte</param>
        /// <returns>Result</returns>
        public BusinessResult AjouterListeSalarieCompte(string noCpte, List<Guid> listeSalarieId)
        {
            BusinessResult result = new BusinessResult();
            foreach (Guid salarieId in listeSalarieId)
            {
                result.Merge(AjouterSalarieCompte(salarieId, noCpte));
                // This stops at the first failed link. Employees earlier in the list stay linked,
                // and later ones are not attempted. An empty list returns a new, successful result
                // without any call.
                if (!result.IsSuccess)
                {
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Associe un salarié à un compte.
        /// </summary>
        /// <param name="salarieId">Salarié.</param>
        /// <param name="noCpte">Numéro de compte.</param>
        /// <returns>Le résultat de l'opération.</returns>
        public BusinessResult AjouterSalarieCompte(Guid salarieId, string noCpte)
        {
            return SalarieDalSql.AjouterSalarieCompte(salarieId, noCpte);
        }

        /// <summary>
        /// Lit la liste des id de salaries associé à un comptes
        /// </summary>
        /// <param name="numeroCompte">Numero de compte</param>
        /// <returns>Result</returns>
        public BusinessResult<List<Guid>> LireListeIdSalariePourNumeroCompte(string numeroCompte)
        {
            return SalarieDalSql.LireListeSalarieIdPourNumeroCompte(numeroCompte);
        }

        /// <summary>
        /// Remplace l'association des salariés à un compte par une nouvelle liste.
        /// </summary>
        /// <param name="listeSalarieIdEtPerimetreId">Dictionnaire des salaries associés à un compte (cléf : id du salarié, valeur : id du périmètre)</param>
        /// <param name="noCpte">Numéro de compte.</param>
        /// <returns>Le résultat de l'opération.</returns>
        public BusinessResult MettreAJourSalarieCompte(Dictionary<Guid, Guid> listeSalarieIdEtPerimetreId, string noCpte)
        {
            // The dictionary keys are employee ids and the values are their perimeter ids. Because
            // the keys are unique, each employee can appear only once. Per the summary, this
            // replaces the existing links to the account rather than adding to them.
            return SalarieDalSql.MettreAJourSalarieCompte(listeSalarieIdEtPerimetreId, noCpte);
        }

		/// <summary>
        /// Suppression du lien entre le salarié et le compte comptable
        /// </summary>
        /// <param name="perimetreId">Identifiant du perimetre</param>
        /// <param name="numeroCompte">Numero de compte</param>
        /// <returns>Result</returns>
		public BusinessResult SupprimerLienSalarieCompte(Guid perimetreId, string numeroCompte)
		{
			return SalarieDalSql.SupprimerLienSalarieCompte(perimetreId, numeroCompte);
		}

        /// <summary>
        /// Modifie les informations du salarié.
        /// </summary>
        /// <param name="salarie">Salarié.</param>
        /// <returns>Result</returns>
        public BusinessResult ModifierSalarie(Salarie salarie)
        {
            return SalarieDalSql.ModifierSalarie(salarie);
        }

        /// <summary>
        /// Supprime un salarié.
        /// </summary>
        /// <param name="salarieId">Identifiant d'un salarié.</param>
        /// <returns>Le résultat de l'opération.</returns>
        public BusinessResult SupprimerSalarie(Guid salarieId)
        {
            return SalarieDalSql.SupprimerSalarie(salarieId);
        }

        /// <summary>
        /// Vérifie l'unicité d'un code salarié de type Entreprise et particulier
        /// </summary>
        /// <param name="perimetreId">Identifiant du périmètre</param>
        /// <param name="codeSalarie">Code du salarié</param>
        /// <returns>Result avec un boolean dont la valeur est true si le libellé existe dans la base</returns>
        public BusinessResult<bool> ExisteSalarieCode(Guid perimetreId, string codeSalarie)
        {
            // The Value is true when the code already exists in the perimeter. Success alone does
            // not mean the code is free.
            return SalarieDalSql.ExisteSalarieCode(perimetreId, codeSalarie);
        }

        /// <summary>
        /// Retourne la liste des informations sur les tiers (salarié et particulier) pour l'affichage dans la liste des tiers
        /// </summary>
        /// <param name="filtres">Filtres appliqués sur la liste</param>
        /// <param name="listePerimetreId">Liste des identifiants des périmètres sur lesquels rechercher</param>
        /// <returns>Liste des informations sur les salariés</returns>
        public BusinessResult<List<TiersInfosListe>> LireListeTiersInfosListe(FiltreTiersListe filtres, List<Guid> listePerimetreId)
        {
            return SalarieDalSql.LireListeTiersInfosListe(filtres, listePerimetreId);
        }

        /// <summary>
        /// Retourne le salarié pour un numéro de compte
        /// </summary>
        /// <param name="domaineId">id du domaine</param>
        /// <param name="numeroCompte">numero de compte pour lequel chercher le salarié</param>
        /// <param name="listePerimetreId"></param>
        /// <returns>Si le salarié est trouvée, l'Id du salarié, sinon null</returns>
        public BusinessResult<Guid?> ObtenirSalariePourUnCompte(int domaineId, string numeroCompte,List<Guid> listePerimetreId)
        {
            // The result starts with a null value, so a failed query also leaves the value null.
            // IsSuccess has to be checked to tell failure apart from "not found".
            BusinessResult<Guid?> result = new BusinessResult<Guid?>();
            
            // recuperer la liste de salaries
            BusinessResult<List<Guid>> salarieResult = SalarieDalSql.ObtenirListeSalariePourUnCompte(domaineId, numeroCompte, listePerimetreId);
            result.Merge(salarieResult);

            // A successful query can still return a null or empty list. In that case the value
            // stays null, so "no employee" is success with a null Guid, not an error.
            if (result.IsSuccess && !salarieResult.Value.IsNullOrEmpty())
            {
                // When several employees share the account, only the first one in the order
                // returned by the data layer is kept. Callers that need every match should use
                // ObtenirListeSalariePourUnCompte.
                result.Value = salarieResult.Value[0];
            }

            return result;
        }

        /// <summary>
        /// Retourne la liste des Id des salaries pour un numéro de compte
        /// </summary>
        /// <param name="domaineId">id du domaine</param>
        /// <param name="numeroCompte">numero de compte pour lequel chercher le salarié</param>
        /// <param name="listePerimetreId"></param>
        /// <returns>Si au moins un salarié est trouvé, la liste des id des salariés, sinon null</returns>
        public BusinessResult<List<Guid>> ObtenirListeSalariePourUnCompte(int domaineId, string numeroCompte, List<Guid> listePerimetreId)
        {
            return SalarieDalSql.ObtenirListeSalariePourUnCompte(domaineId, numeroCompte, listePerimetreId);
        }

        /// <summary>
        /// Modifie le numero de compte associé aux salariés d'un dossier d'une ancien numero de compte vers
        /// un nouveau numéro de compte.
        /// </summary>
        /// <param name="dossierId">identifiant du dossier pour lequel modifier le numero de compte dans les salariés</param>
        /// <param name="ancienCompte">ancien numéro de compte qui sera changé</param>
        /// <param name="nouveauCompte">nouveau numéro de compte à utiliser.</param>
        /// <returns>résultat de l'opération, normalement OK true</returns>
        public BusinessResult RecodifierNumeroCompteListeSalarie(Guid dossierId, string ancienCompte, string nouveauCompte)
        {
            BusinessResult result = new BusinessResult();

            // charger la liste des salaries.
            PerimetreService perimetreService = new PerimetreService();

            // The domain comes from the ambient ServiceContext, not from a parameter, so a current
            // context must exist when this is called. If no perimeter is found for the folder, the
            // method returns the merged result with nothing changed.
            BusinessResult<Perimetre> perimetreResult = perimetreService.LirePerimetreDossier(ServiceContext.Current.DomainId, dossierId);
            result.Merge(perimetreResult);
            
            if (result.IsSuccess && perimetreResult.Value != null)
            {
                // récupérer la liste des salaries sur le périmètre en cours
                BusinessResult<List<Salarie>> salariesResult = LireListeSalariePrNumeroCompte(perimetreResult.Value.Id,ancienCompte);
                result.Merge(salariesResult);

                // Both the perimeter read and this query must have succeeded, because the checks
                // go through the merged result. An empty match list means there is nothing to
                // renumber, and the result is success.
                if (result.IsSuccess && !salariesResult.Value.IsNullOrEmpty())
                {
                    // recodifier chaque salarie et le composer...
                    foreach (Salarie salarie in salariesResult.Value)
                    {
                        // Only list entries exactly equal to the old number are replaced, with an
                        // ordinal, case-sensitive comparison. Other account numbers keep their
                        // position in the list. An employee returned by the query but holding no
                        // exact match is still saved unchanged below.
                        for (int i = 0; i < salarie.ListeNumeroCompte.Count; i++)
                        {
                            if (String.Equals(salarie.ListeNumeroCompte[i], ancienCompte))
                            {
                                salarie.ListeNumeroCompte[i] = nouveauCompte;
                            }
                        }

                        // mise à jour en base de donnée.
                        result.Merge(ModifierSalarie(salarie));
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Retourne la liste des salariés rattachés à un compte
        /// </summary>
        /// <param name="perimetreId">permimètre pour lequel on recherche le salarié</param>
        /// <param name="noCompte">numéro de compte associé au salarié</param>
        /// <returns>Liste des salariés</returns>
        public BusinessResult<List<Salarie>> LireListeSalariePrNumeroCompte(Guid perimetreId, string noCompte)
        {
            return SalarieDalSql.LireListeSalariePrNumeroCompte(perimetreId, noCompte);
        }

        /// <summary>
        ///  Enregistre les salariés passés en paramètre dans la base de données
        /// </summary>
        /// <param name="salaries">Les salariés à enregsitrer</param>
        /// <returns>Résultat de l'opération</returns>
        public BusinessResult EnregistreSalaries(IList<Salarie> salaries)
        {
            // Passes a null connection and lets the data layer handle the connection for this
            // case.
            return EnregistreSalaries(null, salaries);
        }

        /// <summary>
        /// Enregistre les salariés passés en paramètre dans la base de données
        /// </summary>
        /// <param name="connexion">Connexion à la base de donnée</param>
        /// <param name="salaries">Les salariés à enregsitrer</param>
        /// <returns>Résultat de l'opération</returns>
        public BusinessResult EnregistreSalaries(ConnectBase connexion, IList<Salarie> salaries)
        {
            return SalarieDalSql.EnregistreSalaries(connexion, salaries);
        }

        #endregion
    }
}
