using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.Enumerations;
using Lanlavik.Data;
using Lanlavik.Data.Transfer;
using Lanlavik.Notify;
using System;
using System.Collections.Generic;
using System.IO;

namespace Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique
{
    /// <summary>
    /// Extracteur de données SQL pour les échanges basiques.
    /// </summary>
    /// <typeparam name="TDefinition">Traceur DCE</typeparam>
    /// <typeparam name="TNotification">Notification liée à l'extraction.</typeparam>
    /// <typeparam name="TParametreRetour">Paramètre de retour liée à l'extraction.</typeparam>
    /// <typeparam name="TNextKey">Type de clé de l'extracteur.</typeparam>
    public abstract class ExtracteurSQLEchangeBasique<TDefinition, TNotification, TParametreRetour, TNextKey> : DataTransferPaginatedExtractorBase<FournisseurSupportSQLEchangeBasique, TDefinition, TNextKey, TNotification>
        where TDefinition : DefinitionEchangeBasique
        where TNotification : NotificationEchangeBasique, new()
        where TParametreRetour : ParametreRetourEchangeBasique, new()
    {
        private bool _premierPassage = true;

        /// <summary>
        /// Méthode à implémenter pour exécuter le traitement correspondant à l'extraction du concept.
        /// </summary>
        /// <param name="conteneur">Le conteneur du DataTransfer pour ajouter les données à extraire.</param>
        /// <returns>Retour métier de l'extraction, avec les éventuelles erreurs rencontrées</returns>
        protected abstract BusinessResult Extraire(IDataTransferContainer conteneur);

        #region Constructeurs
        /// <summary>
        /// Construire un objet Extracteur de données SQL pour échange basique.
        /// </summary>
        /// <param name="nomConcept">Nom du concept à extraire.</param>
        /// <param name="source">Source de données.</param>
        protected ExtracteurSQLEchangeBasique(string nomConcept, FournisseurSupportSQLEchangeBasique source)
            : base(source)
        {
            NomConcept = nomConcept;
        }

        /// <summary>
        /// Construire un objet Extracteur de données SQL pour échange basique.
        /// </summary>
        /// <param name="nomConcept">Nom du concept à extraire.</param>
        /// <param name="source">Source de données.</param>
        /// <param name="definition">Définition du traitement d'échange.</param>
        protected ExtracteurSQLEchangeBasique(string nomConcept, FournisseurSupportSQLEchangeBasique source, TDefinition definition)
            : base(source, definition)
        {
            NomConcept = nomConcept;
        }
        #endregion

        #region Propriétés
        public DirectoryInfo RepertoireTravail { get; set; }
        public TParametreRetour ParametreRetour { get; set; }
        public TypeDetailDansRapport TypeDetailRapport { get; set; }
        #endregion

        #region [Privées]
        /// <summary>
        /// Nom du Concept à extraire.
        /// </summary>
        protected string NomConcept { get; set; }
        protected List<string> DetailElementsTraitesSupplementaire { get; set; }
        #endregion

        /// <summary>
        /// Méthode d'extraction du jeu de données.
        /// </summary>
        /// <param name="container">Contenant du partage des données.</param>
        /// <returns>True s'il ne reste pas de donnée à extraire.</returns>
        public sealed override bool Extract(IDataTransferContainer container)
        {
            var notification = new TNotification();
            bool extractionCompleted = true;
            if (_premierPassage)
            {
                notification.BusinessResult = Extraire(container);
            }
            else
            {
                if (NextKey != null)
                {
                    notification.BusinessResult = Extraire(container);
                }
                else
                {
                    extractionCompleted = false;
                }
            }
            // Dans le cas d'un calcul sur limité sur les détails du rapport, on sort car on a déjà renvoyé les détails libres par l'overlooker.
            if ((TypeDetailRapport & TypeDetailDansRapport.Limite) != TypeDetailDansRapport.Limite)
            {
                // Gestion des détails.
                if (DetailElementsTraitesSupplementaire != null)
                {
                    notification.NomConcept = NomConcept;
                    notification.DetailElementsTraitesSupplementaire = DetailElementsTraitesSupplementaire;
                    DetailElementsTraitesSupplementaire = null;
                }
            }

            // Extraire le ou les périmètres contenus dans le conteneur si la gestion des droits est activée.
            if (Definition.ParametrageDroits != null)
            {
                notification.PerimetresIdExtrait = ExtrairePerimetreIdConteneur(container);
            }

            _premierPassage = false;

            Notifiable.OnNext(notification);
            if (notification.BusinessResult != null && !notification.BusinessResult.IsSuccess)
            {
                Notifiable.Cancellation();
                return false;
            }

            return extractionCompleted;
        }

        /// <summary>
        /// Récupérer les Périmètres reconnus du conteneur
        /// </summary>
        /// <param name="conteneur">Le container contenant les données à mettre à jour</param>
        /// <returns>Les périmètres associés aux données du container</returns>
        protected virtual List<Guid> ExtrairePerimetreIdConteneur(IDataTransferContainer conteneur)
        {
            return null;
        }
    }
}
