using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Migrations
{
    /// <summary>
    /// Classe de base qui gère la migration des données d'un domaine et d'un dossier.
    /// Les migrations pouvant être réalisées sont définies via l' attribut sur une méthode<see cref="VersionMigrateurAttribute"/> , à choisir parmi
    /// <see cref="VersionMigrateurDonneesDossierAttribute"/> et <see cref="VersionMigrateurDonneesHorsDossierAttribute"/>
    /// </summary>
    public abstract class MigrateurDonneesBase : IMigrateurDonnees
    {
        #region Attribut d'identification des méthodes de répartition (à usage interne de la classe)

        /// <summary>
        /// Attribut de base pour la découverte des méthodes de migration
        /// </summary>
        [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
        protected abstract class VersionMigrateurAttribute : Attribute
        {
            /// <summary>
            /// Version en charge d'éxecuter la méthode de migration
            /// </summary>
            public Version VersionDeclenchement { get; private set; }

            /// <summary>
            /// Retourne le type de delegate utilisable pour cette méthode de migration
            /// </summary>
            public abstract Type DelegateType { get; }

            /// <summary>
            /// Crée un attribut permettant d'identifier les méthodes de migration des données
            /// </summary>
            /// <param name="versionDeclenchement">Version cible pour exécuter la méthode de traitement</param>
            protected VersionMigrateurAttribute(string versionDeclenchement)
            {
                this.VersionDeclenchement = new Version(versionDeclenchement);
            }
        }

        /// <summary>
        /// Attribut d'identification des méthodes de migration des données "hors dossier"
        /// </summary>
        [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
        protected sealed class VersionMigrateurDonneesHorsDossierAttribute : VersionMigrateurAttribute
        {
            /// <summary>
            /// Retourne le type de delegate utilisable pour cette méthode de migration
            /// </summary>
            public override Type DelegateType
            {
                // Discovery in InitialiserDelegues compares this type to route the method into the
                // out-of-folder table, so the annotated method must match
                // DelegateMigrerDonneesHorsDossier exactly or CreateDelegate throws.
                get { return typeof(DelegateMigrerDonneesHorsDossier); }
            }

            /// <summary>
            /// Crée un attribut permettant d'identifier les méthodes de migration des données "hors dossier"
            /// </summary>
            /// <param name="versionDeclenchement">Version cible pour exécuter la méthode de traitement</param>
            public VersionMigrateurDonneesHorsDossierAttribute(string versionDeclenchement)
                : base(versionDeclenchement)
            { }
        }

        /// <summary>
        /// Attribut d'identification des méthodes de migration des données liées à un  dossier
        /// </summary>
        [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
        protected sealed class VersionMigrateurDonneesDossierAttribute : VersionMigrateurAttribute
        {
            /// <summary>
            /// Retourne le type de delegate utilisable pour cette méthode de migration
            /// </summary>
            public override Type DelegateType
            {
                // Routes the method into the per-folder table; its signature must be (int, Guid)
                // returning BusinessResult to bind as DelegateMigrerDonneesDossier.
                get { return typeof(DelegateMigrerDonneesDossier); }
            }

            /// <summary>
            /// Crée un attribut permettant d'identifier les méthodes de migration des données de dossier
            /// </summary>
            /// <param name="versionDeclenchement">Version cible pour exécuter la méthode de traitement</param>
            public VersionMigrateurDonneesDossierAttribute(string versionDeclenchement)
                : base(versionDeclenchement)
            { }
        }
        #endregion

        #region Delegues
        /// <summary>
        /// Delegue décrivant une méthode de migrations des données de dossier
        /// </summary>
        /// <param name="domaineId">Domaine du dossier à migrer</param>
        /// <param name="dossierId">Dossier à migrer</param>
        /// <returns>Le résultat de la migration</returns>
        protected delegate BusinessResult DelegateMigrerDonneesDossier(int domaineId, Guid dossierId);

        /// <summary>
        /// Delegue décrivant une méthode de migrations des donnée hors dossiers
        /// </summary>
        /// <param name="domaineId">Domaine en cours de migration</param>
        /// <returns>Le résultat de la migration</returns>
        protected delegate BusinessResult DelegateMigrerDonneesHorsDossier(int domaineId);
        #endregion

        #region Champs Privés

        /// <summary>
        /// delegues de migration des données hors dossier
        /// </summary>
        private Dictionary<Version, DelegateMigrerDonneesHorsDossier> _dicDeleguesDonneesHorsDossier;

        /// <summary>
        /// delegues de migration des données du dossier
        /// </summary>
        private Dictionary<Version, DelegateMigrerDonneesDossier> _dicDeleguesDonneesDossier;
        #endregion

        #region Propriétés
        /// <summary>
        /// Version cible des migrations
        /// </summary>
        public Version VersionMajeureCible { get; private set; }

        /// <summary>
        /// Upgradeur pour les dossiers géré par le migrateur.
        /// A l'inverse des migrations où chaque version est lié à une seule méthode de migration, chaque version cible référence ici un upgradeur
        /// qui  effectuera les trasnformation requise afin de passer d'une version VXX1 à une version VXX2.
        /// </summary>
        private UpgradeurDonneesBase _upgradeurDonneesAssocie { get; set; }
        #endregion

        #region Méthodes protegées

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        /// <param name="versionCibleMajeure">version majeure </param>
        /// <param name="upgradeurDonneesAssocie">Upgradeur associé </param>
        protected MigrateurDonneesBase(Version versionCibleMajeure, UpgradeurDonneesBase upgradeurDonneesAssocie)
        {
            // The target major version is only stored here; nothing in this class filters
            // migrations by it.
            this.VersionMajeureCible = versionCibleMajeure;
            _upgradeurDonneesAssocie = upgradeurDonneesAssocie;
            // Discovery runs from the base constructor, before any derived constructor body, so
            // migration methods must not depend on state that a derived constructor sets up.
            InitialiserDelegues();
        }

        /// <summary>
        /// Exécute la Mise à jour des données déclenchées par les différents upgradeurs déclarés.
        /// </summary>
        /// <param name="domaineId">Domaine sur lequel on effectue la mise à jour</param>
        /// <param name="dossierId">Dossier sur lequel on effectue la mise à jour</param>
        /// <param name="versionsDossier">Version des données du dossier</param>
        /// <returns>Résultat de la mise de jour des données</returns>
        public BusinessResult<VersionsDossier> ExecuterMigrationDonneesDossier(int domaineId, Guid dossierId, VersionsDossier versionsDossier)
        {
            // A fresh VersionsDossier is returned so the caller's object is never modified; both
            // versions start as the input values and only advance on success.
            BusinessResult<VersionsDossier> resultatMigration = new BusinessResult<VersionsDossier>();
            resultatMigration.Value = new VersionsDossier() { DerniereMoulinette = versionsDossier.DerniereMoulinette, DerniereManipulation = versionsDossier.DerniereManipulation };

            // Passing true makes each successful step persist its version at once, so a later
            // failure leaves the stored version at the last step that succeeded and a rerun
            // resumes from there.
            BusinessResult<Version> resultatMigrationDonneesDossier = ExecuterMigrationDonneesDossierInterne(domaineId, dossierId, versionsDossier.DerniereMoulinette, true);
            resultatMigration.Merge(resultatMigrationDonneesDossier);
            // Value is the last version that succeeded, not the target; with steps 1.1 and 1.2
            // where 1.2 fails, it holds 1.1.
            resultatMigration.Value.DerniereMoulinette = resultatMigrationDonneesDossier.Value;

            // Upgrades run only after every migration succeeded, and are skipped entirely when no
            // upgrader was supplied, leaving DerniereManipulation unchanged.
            if (resultatMigration.IsSuccess && _upgradeurDonneesAssocie != null)
            {
                // The upgrader starts from the manipulation version given by the caller, which is
                // tracked separately from the migration version.
                BusinessResult<Version> resultatUpgradeDonneesDossierEnLigne = _upgradeurDonneesAssocie.ExecuterUpgradeDonneesDossier(domaineId, dossierId, versionsDossier.DerniereManipulation);
                resultatMigration.Merge(resultatUpgradeDonneesDossierEnLigne);
                resultatMigration.Value.DerniereManipulation = resultatUpgradeDonneesDossierEnLigne.Value;
            }

            return resultatMigration;
        }

        /// <summary>
        /// Exécute tous les migrations "hors dossier"
        /// </summary>
        /// <param name="domaineId">Domaine sur lequel on effectue la mise à jour</param>
        /// <param name="versionDonneesActuelle">Version des données hors dossier</param>
        /// <returns>
        /// Résultat de la mise de jour des données
        /// </returns>
        [SuppressMessage("Microsoft.Design", "CA1062:Valider les arguments des méthodes publiques", Justification = "Déjà géré.")]
        public BusinessResult<Version> ExecuterMigrationDonneesHorsDossier(int domaineId, Version versionDonneesActuelle)
        {
            BusinessResult<Version> result = new BusinessResult<Version>();
            // If no step is newer than the current version, the input version is returned
            // unchanged with an empty success result.
            result.Value = versionDonneesActuelle;

            // Only versions strictly greater than the current one are returned, in ascending
            // order, so a step already recorded is never run twice.
            Dictionary<Version, DelegateMigrerDonneesHorsDossier> dicDelegueAExecuter = DonnerListeDelegueAExecuter(_dicDeleguesDonneesHorsDossier, versionDonneesActuelle);

            foreach (KeyValuePair<Version, DelegateMigrerDonneesHorsDossier> delegateAExecuter in dicDelegueAExecuter)
            {
                // Merge accumulates violations, so once any step fails IsSuccess stays false for
                // the rest of the loop.
                result.Merge(delegateAExecuter.Value(domaineId));

                if (result.IsSuccess)
                {
                    // The version advances only after the step succeeded, and it is persisted
                    // before the next step runs.
                    result.Value = delegateAExecuter.Key;
                    result.Merge(UpdateNoVersBase(domaineId, delegateAExecuter.Key));
                }

                if (!result.IsSuccess)
                {
                    // Stops at the first failure, either from the step or from saving its version,
                    // so later versions never run on partially migrated data.
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Sauvegarde que no version des données hors dossier en BDD.
        /// </summary>
        /// <param name="domaineId">Domaine en cours d'utilisation</param>
        /// <param name="version">No version à sauvegarder</param>
        /// <returns>Résultat de l'action</returns>
        protected virtual BusinessResult UpdateNoVersBase(int domaineId, Version version)
        {
            // The default persists nothing and reports success; derived classes override it to
            // store the version.
            return new BusinessResult();
        }

        #endregion

        #region Méthodes Privées

        /// <summary>
        /// Méthode interne pour exécuter la  Mise à jour des données de dossier déclenchées par les différents migrateur déclarés.
        /// </summary>
        /// <param name="domaineId">Domaine sur lequel on effectue la mise à jour</param>
        /// <param name="dossierId">Dossier sur lequel on effectue la mise à jour</param>
        /// <param name="versionDonneesActuelle">Version des données du dossier</param>
        /// <param name="majVersionMoulinetteEnBase">True, pour sauvegarder la dernière moulinette appliquée en base. 
        /// Pour le cas des mouliennes différérées sur copie locale, ne pas sauvegarder en base, et attendre le prochain 
        /// synchro + installation.
        /// </param>
        /// <returns>Résultat de la mise de jour des données</returns>
        [SuppressMessage("Microsoft.Maintainability", "CA1500:VariableNamesShouldNotMatchFieldNames", MessageId = "versionDonneesActuelle", Justification = "reviewed")]
        [SuppressMessage("Microsoft.Design", "CA1062:Valider les arguments des méthodes publiques", Justification = "Déjà géré.")]
        private BusinessResult<Version> ExecuterMigrationDonneesDossierInterne(int domaineId, Guid dossierId, Version versionDonneesActuelle, bool majVersionMoulinetteEnBase)
        {
            BusinessResult<Version> result = new BusinessResult<Version>();
            // Starting from the current version means an empty step list returns that version
            // unchanged.
            result.Value = versionDonneesActuelle;

            Dictionary<Version, DelegateMigrerDonneesDossier> dicDelegueAExecuter = DonnerListeDelegueAExecuter(_dicDeleguesDonneesDossier, versionDonneesActuelle);

            foreach (KeyValuePair<Version, DelegateMigrerDonneesDossier> delegateAExecuter in dicDelegueAExecuter)
            {
                result.Merge(delegateAExecuter.Value(domaineId, dossierId));

                if (result.IsSuccess)
                {
                    result.Value = delegateAExecuter.Key;
                    // When false the version is only reported in the result and not stored, so the
                    // same steps run again on the next call.
                    if (majVersionMoulinetteEnBase)
                    {
                        result.Merge(UpdateNoVersDerniereMoulinette(domaineId, dossierId, delegateAExecuter.Key));
                    }
                }

                if (!result.IsSuccess)
                {
                    // A failure in the step or in saving its version ends the sequence; the result
                    // keeps the last version that succeeded.
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Fournit le No de version de la dernière moulinette appliquée avec succès sur un produit.
        /// </summary>
        /// <param name="domaineId">Domaine en cours d'utilisation</param>
        /// <param name="dossierId">dossierId  en cours d'utilisation</param>
        /// <param name="version">No de version du programme</param>
        /// <returns>Résultat de l'action</returns>
        protected virtual BusinessResult UpdateNoVersDerniereMoulinette(int domaineId, Guid dossierId, Version version)
        {
            // The default stores nothing and reports success.
            return new BusinessResult();
        }

        /// <summary>
        /// Initialise les delegues de migration
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Reviewed")]
        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "_dicDeleguesDonneesHorsDossier", Justification = "Pas d'objet jetable")]
        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "_dicDeleguesDonneesDossier", Justification = "Pas d'objet jetable")]
        [SuppressMessage("Microsoft.Design", "CA1062:Valider les arguments des méthodes publiques", Justification = "False Positive")]
        private void InitialiserDelegues()
        {
            // Both tables are built together; the check only matters if this is called again after
            // construction.
            if (_dicDeleguesDonneesDossier == null || _dicDeleguesDonneesHorsDossier == null)
            {
                _dicDeleguesDonneesHorsDossier = new Dictionary<Version, DelegateMigrerDonneesHorsDossier>();
                _dicDeleguesDonneesDossier = new Dictionary<Version, DelegateMigrerDonneesDossier>();

                // Public methods are not searched, so a migration method must be private,
                // protected or internal, either instance or static, to be discovered.
                foreach (MethodInfo methode in GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Static))
                {
                    // Attribute lookup includes the derived attribute types, since the base
                    // attribute class is abstract.
                    VersionMigrateurAttribute methodeDeMigrationAttribut = Attribute.GetCustomAttribute(methode, typeof(VersionMigrateurAttribute)) as VersionMigrateurAttribute;

                    if (methodeDeMigrationAttribut != null)
                    {
                        // Dispatch is on the delegate type declared by the attribute, not on the
                        // method signature; a mismatched signature makes CreateDelegate throw.
                        if (methodeDeMigrationAttribut.DelegateType == typeof(DelegateMigrerDonneesHorsDossier))
                        {
                            // Dictionary.Add throws on a duplicate version, so two methods tagged
                            // with the same version make construction fail.
                            _dicDeleguesDonneesHorsDossier.Add(
                                methodeDeMigrationAttribut.VersionDeclenchement,
                                Delegate.CreateDelegate(typeof(DelegateMigrerDonneesHorsDossier), methode.IsStatic ? null : this, methode) as DelegateMigrerDonneesHorsDossier);
                        }
                        else if (methodeDeMigrationAttribut.DelegateType == typeof(DelegateMigrerDonneesDossier))
                        {
                            _dicDeleguesDonneesDossier.Add(
                                methodeDeMigrationAttribut.VersionDeclenchement,
                                Delegate.CreateDelegate(typeof(DelegateMigrerDonneesDossier), methode.IsStatic ? null : this, methode) as DelegateMigrerDonneesDossier);
                        }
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
        [SuppressMessage("Microsoft.Performance", "CA1804:RemoveUnusedLocals", MessageId = "key", Justification = "Condition sur la version. Relevant switch")]
        private static Dictionary<Version, T> DonnerListeDelegueAExecuter<T>(Dictionary<Version, T> dicDelegues, Version versionDonneesActuelle)
        {
            Dictionary<Version, T> listDelegueAExecuter = new Dictionary<Version, T>();

            // Sorting by Version gives numeric order, so 1.10 runs after 1.9.
            foreach (KeyValuePair<Version, T> key in dicDelegues.OrderBy(key => key.Key))
            {
                // The comparison is strict: a step whose version equals the current one counts as
                // already applied.
                if (key.Key > versionDonneesActuelle)
                {
                    // The result keeps insertion order for enumeration as long as nothing is
                    // removed, which is how the ascending order reaches the callers' loops.
                    listDelegueAExecuter.Add(key.Key, key.Value);
                }
            }

            return listDelegueAExecuter;
        }
        #endregion
    }
}
