using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Reflection;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Migrations
{
    /// <summary>
    /// Contrat obligatoire pour tous les upgradeurs de données
    /// </summary>
    public abstract class UpgradeurDonneesBase
    {
        #region Attribut d'identification des méthodes de répartition (à usage interne de la classe)

        /// <summary>
        /// Attribut de base pour la découverte des méthodes de migration
        /// </summary>
        [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
        protected sealed class VersionUpgradeurDonneesDossierAttribute : Attribute
        {
            /// <summary>
            /// Version en charge d'exécuter la méthode de migration
            /// </summary>
            public Version VersionDeclenchement { get; private set; }

            /// <summary>
            /// Crée un attribut permettant d'identifier les méthodes de migration des données
            /// </summary>
            /// <param name="versionDeclenchement">Version cible pour exécuter la méthode de traitement</param>
            public VersionUpgradeurDonneesDossierAttribute(string versionDeclenchement)
            {
                // Parsed with System.Version, so the text must be a dotted numeric version; a bad
                // value throws during discovery in the constructor.
                this.VersionDeclenchement = new Version(versionDeclenchement);
            }
        }
        #endregion

        #region Delegues
        /// <summary>
        /// Delegue décrivant une méthode de migrations des données de dossier
        /// </summary>
        /// <param name="domaineId">Domaine du dossier à migrer</param>
        /// <param name="dossierId">Dossier à migrer</param>
        /// <returns>Le résultat de la migration</returns>
        protected delegate BusinessResult DelegateUpgradeDonneesDossier(int domaineId, Guid dossierId);

        #endregion

        #region Champs Privés

        /// <summary>
        /// delegues de migration des données du dossier
        /// </summary>
        private Dictionary<Version, DelegateUpgradeDonneesDossier> _dicDelegues;
        #endregion

        #region Méthodes protegées
        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        protected UpgradeurDonneesBase()
        {
            // Runs before any derived constructor body, so upgrade methods must not rely on state
            // set by a derived constructor.
            InitialiserDelegues();
        }
        #endregion

        #region Méthodes Publiques/Internes
        /// <summary>
        /// Exécute les Upgrades de données déclenchées par les différents upgradeurs déclarés.
        /// </summary>
        /// <param name="domaineId">Domaine sur lequel on effectue la mise à jour</param>
        /// <param name="dossierId">Dossier sur lequel on effectue la mise à jour</param>
        /// <param name="versionDossierActuelle">Version des données du dossier</param>
        /// <returns>Résultat de la mise de jour des données</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:Valider les arguments des méthodes publiques", Justification = "Déjà géré.")]
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Interception des erreurs inatendues.")]
        public BusinessResult<Version> ExecuterUpgradeDonneesDossier(int domaineId, Guid dossierId, Version versionDossierActuelle)
        {
            BusinessResult<Version> resultatMigration = new BusinessResult<Version>();
            // Returned unchanged when no upgrade is newer than this version.
            resultatMigration.Value = versionDossierActuelle;

            Dictionary<Version, DelegateUpgradeDonneesDossier> dicoDelegueAExecuter = DonnerListeDelegueAExecuter(_dicDelegues, versionDossierActuelle);

            foreach (KeyValuePair<Version, DelegateUpgradeDonneesDossier> delegateAExecuter in dicoDelegueAExecuter)
            {
                // The check comes before the step; a failure in the last step or its save leaves
                // the loop the same way, because the list is finished.
                if (!resultatMigration.IsSuccess)
                {
                    break;
                }

                resultatMigration.Merge(delegateAExecuter.Value(domaineId, dossierId));

                if (resultatMigration.IsSuccess)
                {
                    // The version advances only after the step succeeds, and is stored right away
                    // so an interrupted run resumes after the last step that succeeded.
                    resultatMigration.Value = delegateAExecuter.Key;
                    resultatMigration.Merge(UpdateNoVersDerniereManipulation(domaineId, dossierId, delegateAExecuter.Key));
                }
            }

            return resultatMigration;
        }

        /// <summary>
        /// Fournit le No de version de la dernière manipulation de dossier appliquée avec succès sur un produit.
        /// </summary>
        /// <param name="domaineId">Domaine en cours d'utilisation</param>
        /// <param name="dossierId">dossierId  en cours d'utilisation</param>
        /// <param name="version">No de version du programme</param>
        /// <returns>Résultat de l'action</returns>
        protected virtual BusinessResult UpdateNoVersDerniereManipulation(int domaineId, Guid dossierId, Version version)
        {
            // The default stores nothing and reports success.
            return new BusinessResult();
        }
        #endregion

        #region Méthodes Privées

        /// <summary>
        /// Initialise les delegues de migration
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Reviewed")]
        private void InitialiserDelegues()
        {
            if (_dicDelegues == null)
            {
                _dicDelegues = new Dictionary<Version, DelegateUpgradeDonneesDossier>();

                // Only non-public instance or static methods are scanned; a public upgrade method
                // is ignored.
                foreach (MethodInfo methode in GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Static))
                {
                    VersionUpgradeurDonneesDossierAttribute methodeDeMigrationAttribut = Attribute.GetCustomAttribute(methode, typeof(VersionUpgradeurDonneesDossierAttribute)) as VersionUpgradeurDonneesDossierAttribute;

                    if (methodeDeMigrationAttribut != null)
                    {
                        // A duplicate version throws from Add, and a signature that does not match
                        // (int, Guid) returning BusinessResult throws from CreateDelegate, both
                        // inside the constructor.
                        _dicDelegues.Add(
                                methodeDeMigrationAttribut.VersionDeclenchement,
                                Delegate.CreateDelegate(typeof(DelegateUpgradeDonneesDossier), methode.IsStatic ? null : this, methode) as DelegateUpgradeDonneesDossier);
                    }
                }
            }
        }

        /// <summary>
        /// Détermine la liste de delegues à exécuter, en fonction de la version passée en paramètre
        /// </summary>
        /// <typeparam name="T">Type de delegue</typeparam>
        /// <param name="dicDelegues">Dictionnaire des delegues et de leur version associée</param>
        /// <param name="versionDonneesActuelle">Version actuelle, les versions supérieures seront à appliquer</param>
        /// <returns>Liste de delegue à appliquer pour passer de versionDonnees actuelle à versionLogiciel</returns>
        [SuppressMessage("Microsoft.Performance", "CA1804:RemoveUnusedLocals", MessageId = "key", Justification = "Code généré dans le cadre d'une proc")]
        private static Dictionary<Version, T> DonnerListeDelegueAExecuter<T>(Dictionary<Version, T> dicDelegues, Version versionDonneesActuelle)
        {
            Dictionary<Version, T> listDelegueAExecuter = new Dictionary<Version, T>();

            // Versions are compared numerically and ascending, and only those strictly above the
            // current version are kept.
            foreach (KeyValuePair<Version, T> key in dicDelegues.OrderBy(key => key.Key))
            {
                if (key.Key > versionDonneesActuelle)
                {
                    listDelegueAExecuter.Add(key.Key, key.Value);
                }
            }

            return listDelegueAExecuter;
        }

        #endregion
    }
}
