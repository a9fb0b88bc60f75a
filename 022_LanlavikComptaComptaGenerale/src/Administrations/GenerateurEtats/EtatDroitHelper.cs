using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.CFGIP.General.Parametres.Droits;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    /// <summary>
    /// Classe qui regroupe les méthodes transverses pour les tests de droits des états.
    /// </summary>
    public static class EtatDroitHelper
    {
        /// <summary>
        /// Vérifie si les types d'états sont autorisées. Les types d'états non autorisés sont retirés de la liste.
        /// </summary>
        /// <param name="listeTypeEtat">La liste des types d'états à tester.</param>
        /// <returns>La liste des types d'états autorisées</returns>
        public static List<TypeEtat> VerifierDroitTypeEtat(List<TypeEtat> listeTypeEtat
                                                         , string codeCollaborateur
                                                         , Guid dossierId
                                                         , DroitsComptaDataProvider droitDP)
        {
            // A null or empty input list gives an empty list, never null.
            List<TypeEtat> typeEtatAutorise = new List<TypeEtat>();
            if (!EnumerableHelper.IsNullOrEmpty(listeTypeEtat))
            {
                foreach (TypeEtat type in listeTypeEtat)
                {
                    if (EstEtatAutorise(type, codeCollaborateur, dossierId, droitDP))
                        typeEtatAutorise.Add(type);
                }
            }
            return typeEtatAutorise;
        }


        /// <summary>
        /// Méthode retournant si le droit sur le type d'état a le droit d'accès pour l'utilisateur en cours.
        /// </summary>
        /// <param name="typeEtat">Le type d'état.</param>
        /// <param name="codeCollaborateur">Le collaborateur.</param>
        /// <param name="dossierId">Le dossier.</param>
        /// <param name="droitDP">L'instance du dataprovider de droit.</param>
        /// <returns><c>true</c> si l'utilisateur a droit de consulter le type d'état, sinon <c>false</c>.</returns>
        private static bool EstEtatAutorise(TypeEtat typeEtat
                                          , string codeCollaborateur
                                          , Guid dossierId
                                          , DroitsComptaDataProvider droitDP)
        {
            bool estAutorise = false;

            // In SaaS mode this report type is allowed without any rights lookup.
            if (typeEtat.Equals(TypeEtat.Code_independants) &&
                ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Individuel)
                return true;

            // Récupération du droit à contrôler pour le type d'état concerné
            List<String> listeFonctionnalite = EtatRules.DonnerDroitFonctionnaliteTypeEtat(typeEtat);
            // Si le droit est vide on valide la consultation
            if (listeFonctionnalite.IsEmpty())
            {
                // A report type with no required feature is open to everyone.
                estAutorise = true;
            }
            else
            {
                BusinessResult resultat;
                // The user's rights are read from the provider for every type that requires a
                // feature; a failed read or an empty list leaves the type refused.
                List<Fonctionnalite> listeDroit = droitDP.LireListeFonctionnalitesDroitsUtilisateur(codeCollaborateur, dossierId, ApplicationHelper.ModeFonctionnement, out resultat).ToList();
                if (resultat.IsSuccess)
                {
                    if (!listeDroit.IsNullOrEmpty())
                    {
                        // On vérifie si les fonctionnalités sont présentes dans la liste des droits utilisateurs et qu'elles peuvent être consultées
                        estAutorise = true;
                        foreach (string fonctionnalite in listeFonctionnalite)
                        {
                            // The flag is reset on each pass, so the result is true as soon as any
                            // one required feature is present; the features are alternatives, not
                            // all required.
                            estAutorise = false;
                            // Feature codes are compared with ordinal, case-sensitive equality.
                            if (listeDroit.Any(f => f.Code.Equals(fonctionnalite)))
                            {
                                estAutorise = true;
                                break;
                            }
                        }
                    }
                }
            }
            return estAutorise;
        }

        /// <summary>
        /// Vérifie si le droit du module défini dans le dictionnaire est autorisé avec le droit utilisateur.
        /// </summary>
        /// <param name="publicQuery">La requête de chargement des états</param>
        /// <param name="etat">L'état</param>
        /// <param name="droitDP">Le data provider des droits</param>
        /// <returns><c>true</c> si l'utilisateur a droit de consulter le type d'état, sinon <c>false</c>.</returns>
        public static bool VerifierDroitModule(EtatQuery publicQuery, Etat etat, DroitsComptaDataProvider droitDP)
        {
            if (etat.Version.ListeDroitModule.IsNullOrEmpty())
            {
                // A report version that names no module is always allowed.
                return true;
            }
            BusinessResult<bool> operationResult = droitDP.EstAuMoinsUnModuleActifEnTenantCompteDroitColla(publicQuery.CodeCollaborateur
                                                                                                          , publicQuery.DossierId
                                                                                                          , ApplicationHelper.ModeFonctionnement
                                                                                                          , publicQuery.SpecificitesAgricoles
                                                                                                          , etat.Version.ListeDroitModule);
            // A failed rights lookup counts as a refusal, never as an allowance.
            return operationResult.IsSuccess && operationResult.Value;
        }

    }
}
