using System;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Data;
using Lanlavik.Data.Transfer;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Extracteurs
{
    /// <summary>
    /// Extracteur pour les fichiers de type V13, de format Ecriture
    /// </summary>
    public class ExtracteurFichierFormatV13Ecriture : ExtracteurFichierFormatV13EchangePrest
    {
        #region Propriétés

        /// <summary>
        /// Concept courant
        /// </summary>
        private string _conceptCourant { get; set; }

        #endregion Propriétés

        #region Constructeur

        /// <summary>
        /// Constructeur normal
        /// </summary>
        /// <param name="source">source</param>
        /// <param name="definition">Définition de de l'extracteur</param>
        public ExtracteurFichierFormatV13Ecriture(FournisseurSupportFichierDonneesEchangePrest source,
                                                    DefinitionFormatV13EchangePrest definition)
            : base(source, definition)
        {
        }

        #endregion Constructeur

        #region Surcharge de l'ancêtre

        /// <summary>
        /// Contractualisaton de l'extraction
        /// </summary>
        /// <param name="container">conteneur de l'entité</param>
        /// <returns>indique si le traitement est terminé</returns>
        public override bool Extract(IDataTransferContainer container)
        {
            // On the first call, or when the concept changes, first-pass state is reset and
            // NextKey restarts at 0. Consecutive calls for the same concept keep numbering from
            // where they stopped.
            if (StringHelper.IsNullOrEmpty(_conceptCourant) ||
                !string.Equals(_conceptCourant, container.ConceptName))
            {
                _conceptCourant = container.ConceptName;
                this.RazPremierPassage();
                this.NextKey = 0;
            }
            return base.Extract(container);
        }

        /// <summary>
        /// Indique si le conteneur doit être fourni à l'aval
        /// </summary>
        /// <param name="conteneur">le conteneur à tester</param>
        /// <returns>true si le conteneur doit être fourni à l'aval, false sinon</returns>
        protected override bool EstConteneurAlimente(IDataTransferContainer conteneur)
        {
            // Always true, so the container is passed downstream even when nothing was extracted
            // into it.
            return true;
        }

        #endregion Surcharge de l'ancêtre
    }
}
