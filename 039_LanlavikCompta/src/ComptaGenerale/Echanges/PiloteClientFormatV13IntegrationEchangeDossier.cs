using System;
using Lanlavik.CFGIP.Common.Executable;
using Lanlavik.Compta.Common.ApplicationParametree.Echanges;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.Compta.Common.Echanges.ExtractionIntegration;
using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Enumerations;
using Lanlavik.Data;
using Lanlavik.Executable;

namespace Lanlavik.Compta.ComptaGenerale.Echanges
{
    /// <summary>
    /// Pilote d'exécution de l'intégration d'une sauvegarde Bramerio au format V13.
    /// </summary>
    public class PiloteClientFormatV13IntegrationEchangeDossier : PiloteExtractionIntegrationClientBase<ContexteFichierFormatV13VersSQLEchangeDossier, FournisseurFichierDonneesEchange, FournisseurSQLDonneesEchange, DefinitionEchangeFichierVersSQL, NotificationEchange>
    {
        #region Attributs

        /// <summary>
        /// Objet de type <see cref="FeuilleClientFormatV13IntegrationEchangeDossier"/> pour la gestion de l'exécution.
        /// </summary>
        private FeuilleClientFormatV13IntegrationEchangeDossier _executable;

        #endregion Attributs

        #region Constructeurs

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="PiloteClientFormatV13IntegrationEchangeDossier"/>.
        /// </summary>
        /// <param name="contexte">Contexte de l'intégration au format V13.</param>
        public PiloteClientFormatV13IntegrationEchangeDossier(ContexteFichierFormatV13VersSQLEchangeDossier contexte)
            : base(ModeExtractionIntegration.Integration, contexte)
        {
        }

        #endregion Constructeurs

        #region Propriétés

        /// <summary>
        /// Obtient la valeur retournée par le service ; nulle tant que l'exécutable n'a pas été obtenu.
        /// </summary>
        public new BusinessResult ParametreRetour
        {
            get
            {
                return _executable != null ? _executable.ParametreRetour as BusinessResult : null;
            }
        }

        #endregion Propriétés

        #region Méthodes

        /// <inheritdoc />
        public override IExecutable ObtenirExecutable()
        {
            _executable = new FeuilleClientFormatV13IntegrationEchangeDossier(Contexte, IdentifiantTraitement);

            return _executable;
        }

        #region Sous-classe

        /// <summary>
        /// Représente le module d'exécution de l'intégration au format V13.
        /// </summary>
        private class FeuilleClientFormatV13IntegrationEchangeDossier : FeuillePiloteExtractionIntegrationClientFichierBase<ContexteFichierFormatV13VersSQLEchangeDossier, FournisseurFichierDonneesEchange, FournisseurSQLDonneesEchange, DefinitionEchangeFichierVersSQL, NotificationEchange>
        {
            /// <inheritdoc />
            protected override TypeModule TypeModule
            {
                get { return TypeModule.EchangesBramerio; }
            }

            /// <summary>
            /// Initialise une nouvelle instance de la classe <see cref="FeuilleClientFormatV13IntegrationEchangeDossier"/>
            /// </summary>
            /// <param name="contexte">Contexte de l'intégration.</param>
            /// <param name="identifiantTraitement">Identifiant unique du traitement d'échange de données.</param>
            public FeuilleClientFormatV13IntegrationEchangeDossier(ContexteFichierFormatV13VersSQLEchangeDossier contexte, Guid identifiantTraitement)
                : base(null, contexte, ModeExtractionIntegration.Integration, identifiantTraitement, false)
            {
            }

            /// <inheritdoc />
            protected override Func<ContexteFichierFormatV13VersSQLEchangeDossier, Guid, object> ObtenirMethodeTraitement()
            {
                return Lanlavik.ServiceModel.ServiceProviderHelper<IEchangeDossierService>.Instance.RecevoirEchangeDossierFormatV13;
            }
        }

        #endregion Sous-classe

        #endregion Méthodes
    }
}
