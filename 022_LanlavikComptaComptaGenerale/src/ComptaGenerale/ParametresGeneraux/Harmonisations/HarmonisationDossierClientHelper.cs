/*
 * Keeps one shared instance that forwards two requests to delegates supplied by the caller:
 * entering a dossier by id and entry type, or entering outside any dossier. Initialize must run
 * first to register both delegates. LancerEntreeDossier and LancerEntreeHorsDossier then pass
 * their arguments straight through and return the delegate's BusinessResult unchanged.
 */
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations
{
    public class HarmonisationDossierClientHelper
    {
        private static HarmonisationDossierClientHelper _instance;
        DelegateEntreeDossier _entreeDossierCallback;
        DelegateEntreeHorsDossier _entreeHorsDossierCallback;

        public static HarmonisationDossierClientHelper Instance
        {
            get
            {
                // Built on first access; later reads return the same object, so delegates
                // registered once serve every caller.
                if(_instance == null)
                {
                    _instance = new HarmonisationDossierClientHelper();
                }

                return _instance;
            }
        }

        private HarmonisationDossierClientHelper()
        {

        }

        public void Initialize(DelegateEntreeDossier methodeEntreeDossier, DelegateEntreeHorsDossier methodeEntreeHorsDossier)
        {
            // A second call replaces both delegates.
            _entreeDossierCallback = methodeEntreeDossier;
            _entreeHorsDossierCallback = methodeEntreeHorsDossier;
        }

        public BusinessResult LancerEntreeDossier(Guid dossierId, TypeEntreeDossier typeEntreeDossier)
        {
            // Before Initialize the field is null, and invoking it throws NullReferenceException.
            return _entreeDossierCallback(dossierId, typeEntreeDossier);
        }

        public BusinessResult LancerEntreeHorsDossier()
        {
            return _entreeHorsDossierCallback();
        }
    }
}
