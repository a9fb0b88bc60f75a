/*
 * Exposes company-file initialisation to external callers. Each public method first copies the
 * external context into ServiceContext.Current, then maps the V1 parameters to domain parameters
 * and calls the domain rules or service. InitialiserDossier controls the mapped parameters with
 * InitialisationDossierRules and initialises only when that control succeeds;
 * ControleDossierInitialisable runs the same control on its own.
 * InitialiserDossierSansDossierBasePourFAH skips that control and calls the minimal initialisation
 * directly. Both mapping paths rely on ConvertirTypeDossierV1EnTypeDossier for the file type.
 */
using Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.InitialisationDossiers;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.InitialisationDossiers;
using Lanlavik.Compta.External.Common;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.External.ComptaGenerale.GestionEntreprises.InitialisationDossiers
{
    public class InitialisationDossierServiceV1 : ServiceBase, IInitialisationDossierServiceV1
    {
        public SimpleBusinessResultV2<System.Guid> InitialiserDossier(ExternalContextV1 context, InitialisationDossierV1 initParametre)
        {
            SimpleBusinessResultV2<System.Guid> result = new SimpleBusinessResultV2<System.Guid>();

            // On initialise l'environnement de programmation à partir du contexte passé en paramètre
            ServiceContext.Current.CopyFromExternalContext(context);

            // The mapping is done once, and the same object is both controlled and passed to the
            // initialisation.
            ParamInitialisationDossier paramInit = TransformerVersParamInitDossier(initParametre);

            BusinessResult resultatControle =InitialisationDossierRules.ControlerInitialisationDossier(paramInit, true, new FournisseurDonneesInitDossierClient());
            // Control errors are merged as errors; when the control fails, Value is left unset.
            result.Merge(resultatControle, COSimpleBusinessResultV2.Erreur);

            if (resultatControle.IsSuccess)
            {
                InitialisationDossierService parametresInitialisation = new InitialisationDossierService();

                // Reached only after a successful control, and uses the same mapped parameters.
                BusinessResult<System.Guid> resultInit = parametresInitialisation.InitialiserDossier("", paramInit, true);
                result.Merge(resultInit, COSimpleBusinessResultV2.Erreur);

                // Value is copied from resultInit whatever its outcome, so on failure it holds
                // whatever the service left there.
                result.Value = resultInit.Value;
            }

            return result;
        }

        /// <summary>
        /// Minimal initialisation without a base file; unlike InitialiserDossier, it runs no
        /// InitialisationDossierRules control before calling the service.
        /// </summary>
        public SimpleBusinessResultV2 InitialiserDossierSansDossierBasePourFAH(ExternalContextV1 context, InitialisationDossierV1 initParametre)
        {
            SimpleBusinessResultV2 result = new SimpleBusinessResultV2();

            // On initialise l'environnement de programmation à partir du contexte passé en paramètre
            ServiceContext.Current.CopyFromExternalContext(context);

            InitialisationDossierService initService = new InitialisationDossierService();
            // Only the first fiscal year is passed, and its start and end dates are read with
            // .Value, so both must be set. The Exo2 fields, CodeDossierBase and Mdp are not used
            // on this path, while Pays, Application, Siren and CodeFormeJuridique are used only
            // here.
            BusinessResult resultInit = initService.InitialiserDossierAMinima(new ParametreInitialisationDossierAMinima
            {
                CategorieRevenu = initParametre.CategorieRevenuId,
                CodeEntreprise = initParametre.Code,
                EntrepriseSiren = new Lanlavik.CFGIP.General.Tiers.EntrepriseSiren()
                {
                    FormeJuridique = initParametre.CodeFormeJuridique,
                    Libelle = initParametre.Libelle,
                    Siren = initParametre.Siren
                },
                DtDebutExo = initParametre.DateDebutExo1.Value,
                DtFinExo = initParametre.DateFinExo1.Value,
                TypeInitialisationDossier = TypeInitialisationDossier.InitialisationAMinima,
                Pays = initParametre.Pays,
                Application = initParametre.Application,
                TypeDossier = ConvertirTypeDossierV1EnTypeDossier(initParametre.TypeDossierId)
            });

            // The returned result holds only what the minimal initialisation reports, since no
            // control runs first.
            result.Merge(resultInit, COSimpleBusinessResultV2.Erreur);

            return result;
        }

        private static Lanlavik.CFGIP.General.Parametres.Tiers.TypeDossier ConvertirTypeDossierV1EnTypeDossier(TypeDossierV1 typeDossierV1)
        {
            // A two-way choice: ComptableClient maps to ComptableClient, and every other
            // TypeDossierV1 value falls back to Quidam.
            return typeDossierV1 == TypeDossierV1.ComptableClient ? 
                Lanlavik.CFGIP.General.Parametres.Tiers.TypeDossier.ComptableClient :
                Lanlavik.CFGIP.General.Parametres.Tiers.TypeDossier.Quidam;
        }

        private static ParamInitialisationDossier TransformerVersParamInitDossier(InitialisationDossierV1 initParametre)
        {
            // A straight field copy used by the control and by the full initialisation. The dates
            // of both fiscal years are passed as given, but only CodeExercice1 is copied, and
            // Pays, Application, Siren and CodeFormeJuridique are not carried over.
            return new ParamInitialisationDossier
            {
                CategorieRevenuId = initParametre.CategorieRevenuId,
                Code = initParametre.Code,
                CodeDossierBase = initParametre.CodeDossierBase,
                DateDebutExo1 = initParametre.DateDebutExo1,
                DateDebutExo2 = initParametre.DateDebutExo2,
                DateFinExo1 = initParametre.DateFinExo1,
                DateFinExo2 = initParametre.DateFinExo2,
                DateInitialisation = initParametre.DateInitialisation,
                EstACreerExo2 = initParametre.EstACreerExo2,
                Libelle = initParametre.Libelle,
                Mdp = initParametre.Mdp,
                CodeExercice1 = initParametre.CodeExercice1,
                TypeDossierId = ConvertirTypeDossierV1EnTypeDossier(initParametre.TypeDossierId)
            };
        }

        public SimpleBusinessResultV2<System.Guid> ControleDossierInitialisable(ExternalContextV1 context, InitialisationDossierV1 initParametre)
        {
            SimpleBusinessResultV2<System.Guid> result = new SimpleBusinessResultV2<System.Guid>();

            // On initialise l'environnement de programmation à partir du contexte passé en paramètre
            // A lancer pour toutes les méthodes exposées dans <FONCTIONNALITE>ServiceV1
            ServiceContext.Current.CopyFromExternalContext(context);

            // Same mapping and control call as the first step of InitialiserDossier, but the
            // initialisation service is never called.
            BusinessResult resultatControle = InitialisationDossierRules.ControlerInitialisationDossier(TransformerVersParamInitDossier(initParametre), true, new FournisseurDonneesInitDossierClient());
            result.Merge(resultatControle, COSimpleBusinessResultV2.Erreur);

            // Value is never assigned here; only the control messages and status are returned.
            return result;
        }
    }
}
