/*
 * Exposes the collaborative-site settings through a V1 contract. Each public method first copies
 * the caller's ExternalContextV1 into ServiceContext.Current, then calls an internal service
 * (ParamCollaboratifService or ParametreService) and wraps its outcome in a
 * SimpleBusinessResultV2, merging failures as errors. ChargerParametrageCollaboratif maps the
 * internal settings into ParamCollaboratifV1 through the private transformer.
 * TesterConnexionSiteCollaboratif reads the stored URL before testing it. EstBaseCollab reads a
 * flag for the current domain id. In all three methods the context copy comes before any internal
 * call.
 */
using Lanlavik.Compta.ComptaGenerale.Administrations.Services;
using Lanlavik.Compta.External.Administrations.Collaboratif.Parametrage;
using Lanlavik.Compta.External.Administrations.Security;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.External.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Administrations.Domaine;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Utilisateurs;
using Lanlavik.Compta.External.Administrations.Dossiers;

namespace Lanlavik.Compta.External.Administrations.Collaboratif.Parametrage
{
    /// <summary>
    /// Service d'acces aux parametres de collaboratif version 1
    /// </summary>
    /// <remarks>
    /// Ce service est accessible directement depuis les executables Tortalia, il n'est donc pas necessaire d'envoyer l'ExternalContextV1 de facon explicite.
    /// </remarks>  
    [ServiceSecurityBehavior(typeof(ServiceAccessDecisionMaker))]
    public class ParametrageCollaboratifServiceV1 : ServiceBase, IParametrageCollaboratifServiceV1
    {
        #region Public members

        /// <inherited/>
        public SimpleBusinessResultV2<ParamCollaboratifV1> ChargerParametrageCollaboratif(ExternalContextV1 contexte)
        {
            var resultat = new SimpleBusinessResultV2<ParamCollaboratifV1>();
            ServiceContext.Current.CopyFromExternalContext(contexte);

            // A successful load with a null value leaves resultat.Value null and adds no error, so
            // callers must handle a null settings object even on success.
            var br = new ParamCollaboratifService().ChargerParametrageCollaboratif();
            if (br.IsSuccess)
            {
                if (br.Value != null)
                {
                    resultat.Value = TransformerParamCollaboratifVersParamCollaboratifV1(br.Value);
                }
            }
            else
            {
                // On failure the internal violations become errors and Value stays unset.
                resultat.Merge(br, COSimpleBusinessResultV2.Erreur);
            }

            return resultat;
        }

        /// <inherited/>
        public SimpleBusinessResultV2<bool> TesterConnexionSiteCollaboratif(ExternalContextV1 context)
        {
            var resultat = new SimpleBusinessResultV2<bool>();
            ServiceContext.Current.CopyFromExternalContext(context);

            var service = new ParamCollaboratifService();

            //récupérer l'url du serveur du site collaboratif pour effectuer le test
            var brLireParamsCollab = service.ChargerParametrageCollaboratif();
            // False is the default answer. A failed settings load or a blank URL returns false,
            // and in those cases the load result is not merged, so no error reaches the caller.
            resultat.Value = false;
            if (brLireParamsCollab.IsSuccess && !string.IsNullOrWhiteSpace(brLireParamsCollab.Value.Url)) 
            {
                //faire le test de connexion avec cette url
                var br = service.TesterConnexionSiteCollaboratif(brLireParamsCollab.Value.Url);

                // Errors from the connection test are merged, and its boolean is passed through as
                // is.
                resultat.Merge(br, COSimpleBusinessResultV2.Erreur);
                resultat.Value = br.Value;
            }

            return resultat;
        }

        #endregion Public members

        #region Private members

        /// <summary>
        /// Copies the internal settings field by field into the V1 contract. The two switches
        /// translate each ModePropositionEchange member to the V1 member of the same name; a value
        /// other than Aucun, Propose or Deconseille leaves the V1 property at its default.
        /// </summary>
        private static ParamCollaboratifV1 TransformerParamCollaboratifVersParamCollaboratifV1(ParamCollaboratif param)
        {
            var resultat = new ParamCollaboratifV1();

            resultat.LogoId = param.LogoId;
            resultat.MessageAuthentification = param.MessageAuthentification;
            resultat.MessageAccueil = param.MessageAccueil;
            resultat.EstBaseDediee = param.EstBaseDediee;

            switch (param.ModePropositionFermetureDossier)
            {
                case ModePropositionEchange.Aucun:
                    resultat.ModePropositionFermetureDossier = ModePropositionEchangeV1.Aucun;
                    break;
                case ModePropositionEchange.Propose:
                    resultat.ModePropositionFermetureDossier = ModePropositionEchangeV1.Propose;
                    break;
                case ModePropositionEchange.Deconseille:
                    resultat.ModePropositionFermetureDossier = ModePropositionEchangeV1.Deconseille;
                    break;
            }

            switch (param.ModePropositionOuvertureDossier)
            {
                case ModePropositionEchange.Aucun:
                    resultat.ModePropositionOuvertureDossier = ModePropositionEchangeV1.Aucun;
                    break;
                case ModePropositionEchange.Propose:
                    resultat.ModePropositionOuvertureDossier = ModePropositionEchangeV1.Propose;
                    break;
                case ModePropositionEchange.Deconseille:
                    resultat.ModePropositionOuvertureDossier = ModePropositionEchangeV1.Deconseille;
                    break;
            }

            resultat.Url = param.Url;
            resultat.UrlInterfaceWindows = param.UrlInterfaceWindows;
            // The setup download URL is not read from the settings.
            // ParametrageBellatroCollaboratifRules derives it from the Windows interface URL, the
            // dedicated-base flag and COVersionHelper.MillesimeVersionne.
            resultat.UrlTelechargementSetupTortaliaFAH = ParametrageBellatroCollaboratifRules.ConstruireUrlTelechargementSetupTortaliaFAH(param.UrlInterfaceWindows, param.EstBaseDediee, COVersionHelper.MillesimeVersionne);
            resultat.EstGestionDateValidationTableauBord = param.EstGestionDateValidationTableauBord;
            resultat.EstSSOActive = param.EstSSOActive;
            
            return resultat;
        }

        #endregion

        /// <inherited/>
        public SimpleBusinessResultV2<bool> EstBaseCollab(ExternalContextV1 context)
        {
            var resultat = new SimpleBusinessResultV2<bool>();
            ServiceContext.Current.CopyFromExternalContext(context);
            
            // Reads the domain id from the current service context, once the context argument has been copied.
            var br = new ParametreService().DonnerParametreBaseCollaborative(ServiceContext.Current.DomainId);
            // Errors are merged whatever the outcome. Value is only set on success, so a failed
            // read reports false alongside the errors.
            resultat.Merge(br, COSimpleBusinessResultV2.Erreur);
            if (br.IsSuccess)
            {
                resultat.Value = br.Value;
            }

            return resultat;
        }
    }
}
