/*
 * Turns the managed file parameters into ParamInitialisationDossierInterop objects, serialises
 * them with SoapFormater and sends them as named commands to the native side through
 * ExecuteToNativeWorld of CONativeObjectBase. Each method returns the BusinessResult the native
 * side produces. The object is bound to the native class name given in its constructor, and
 * InitialisationDossierManager creates it in a using block for each call.
 * InitialiserDossierInterop serves both creation and deletion, CreerClientGI creates the file on
 * local GI clients, and InitialiserDossierAMinima sends only the company code, the first exercise
 * dates and the country.
 */
using Lanlavik.Data;
using Lanlavik.Compta.Common.Interop;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Runtime.InteropServices.Serialization;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.InitialisationDossiers;
namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.Interop
{
    /// <summary>
    /// Service d'échange Interop de l'initialisation des dossiers
    /// </summary>
    public class InitialisationDossierInteropServiceSender : CONativeObjectBase
    {
        #region Contantes de commande
            /// <summary>
            /// Commande d'initialisation d'un dossier
            /// </summary>
        private const string CmdInitialiserDossier = "InitialiserDossier";
            /// <summary>
            /// Commande d'initialisation d'un dossier à minima
            /// </summary>
        private const string CmdInitialiserDossierAMinima = "InitialiserDossierAMinima";
            /// <summary>
            /// Commande de création d'un dossier sur les clients GI locaux sur la machine
            /// </summary>
        private const string CmdCreerClientGI = "CreerClientGI";
        #endregion

        #region Constructeurs
            /// <summary>
            /// Constructeur.
            /// </summary>
        public InitialisationDossierInteropServiceSender():base("TInitialisationDossierInteropServiceSender")
        {
            
        }
        #endregion

        #region Methodes
        #region InitialiserDossierInterop
        /// <summary>
        /// Initialiser le contexte du dossier (dont le ClientContext)
        /// </summary>
        /// <param name="param">Paramètres d'initialisation</param>
        /// <param name="pathBaseCommune">Chemin des bases communes</param>
        /// <param name="codeColla">Code de l'utilisateur connecté</param>
        /// <param name="suppressionDossier">Supprimer le dossier</param>
        /// <returns>Un BR</returns>
        public BusinessResult InitialiserDossierInterop(ParamInitialisationDossier param, string pathBaseCommune, string codeColla, bool suppressionDossier)
        {
            // This initial result is replaced by the out argument of ExecuteToNativeWorld before
            // it is returned.
            BusinessResult brInitalisationDossierInterop = new BusinessResult();
            ParamInitialisationDossierInterop paramInitialisationDossierInterop = new ParamInitialisationDossierInterop();

            //Code du pays de l'entreprise
            paramInitialisationDossierInterop.CodePays = "FRA";

            // Dates are read only when creating. DateDebutExo1 and DateFinExo1 must then hold
            // values, or .Value throws InvalidOperationException; a deletion param holding only
            // Code passes this point.
            if(!suppressionDossier)
            {
                paramInitialisationDossierInterop.DtDebExo1 = param.DateDebutExo1.Value;
                paramInitialisationDossierInterop.DtFinExo1 = param.DateFinExo1.Value;
                // The second exercise is sent only when it is requested and both of its dates are
                // set. For example, EstACreerExo2 true with DateFinExo2 null gives Exo2Renseigne
                // false and leaves the second-exercise dates unset.
                paramInitialisationDossierInterop.Exo2Renseigne = param.EstACreerExo2 && param.DateDebutExo2.HasValue && param.DateFinExo2.HasValue;
                if (paramInitialisationDossierInterop.Exo2Renseigne)
                {
                    paramInitialisationDossierInterop.DtDebExo2 = param.DateDebutExo2.Value;
                    paramInitialisationDossierInterop.DtFinExo2 = param.DateFinExo2.Value;
                }
            }


            // The remaining fields are copied for creation and deletion alike, including the
            // password and the base file code.
            paramInitialisationDossierInterop.InitialisationComptaSeule = true;
            paramInitialisationDossierInterop.Libelle = param.Libelle;
            paramInitialisationDossierInterop.Mdp = param.Mdp;
            paramInitialisationDossierInterop.Societe = param.Code;
            paramInitialisationDossierInterop.SocieteBase = param.CodeDossierBase;
            paramInitialisationDossierInterop.PathBaseCommune = pathBaseCommune;
            paramInitialisationDossierInterop.CodeColla = codeColla;
            paramInitialisationDossierInterop.DomaineId = ClientContext.Current.DomainId;
            paramInitialisationDossierInterop.SuppressionDossier = suppressionDossier;

            paramInitialisationDossierInterop.EstDossierEtalon = param.EstDossierEtalon;

            // The native side receives the parameters as a SOAP-serialised string, so the property
            // names of ParamInitialisationDossierInterop are part of what both sides exchange.
            string paramIETtoString = SoapFormater.Serialize(paramInitialisationDossierInterop);

            this.ExecuteToNativeWorld(InitialisationDossierInteropServiceSender.CmdInitialiserDossier, paramIETtoString, out brInitalisationDossierInterop);
            return brInitalisationDossierInterop;
        }
        #endregion
        #region InitialiserDossierAMinimaInterop
        /// <summary>
        /// Initialiser un dossier à l'aide de données préconfigurées
        /// </summary>
        /// <param name="param">Paramètres d'initialisation du dossier</param>
        /// <returns>Un BR</returns>
        public BusinessResult InitialiserDossierAMinima(ParametreInitialisationDossierAMinima param)
        {
            BusinessResult brInitalisationDossierInterop;
            // Only the code, the first exercise dates and the country are set; every other
            // property keeps its default value.
            string paramIETtoString = SoapFormater.Serialize(new ParamInitialisationDossierInterop { Societe = param.CodeEntreprise, DtDebExo1 = param.DtDebutExo, DtFinExo1 = param.DtFinExo, CodePays = "FRA" });

            this.ExecuteToNativeWorld(InitialisationDossierInteropServiceSender.CmdInitialiserDossierAMinima, paramIETtoString, out brInitalisationDossierInterop);
            return brInitalisationDossierInterop;
        }
        #endregion
        #region CreerClientGIInterop
        /// <summary>
        /// Créer le dossier sur les clients GI locaux
        /// </summary>
        /// <param name="param">Paramètres d'initialisation du dossier</param>
        /// <param name="pathBaseCommune">Chemin des bases communes</param>
        /// <param name="codeColla">Code de l'utilisateur connecté</param>
        /// <returns>Un BR</returns>
        internal BusinessResult CreerClientGI(ParamInitialisationDossier param, string pathBaseCommune, string codeColla)
        {
            BusinessResult brInitalisationDossierInterop = new BusinessResult();
            ParamInitialisationDossierInterop paramInitialisationDossierInterop = new ParamInitialisationDossierInterop();

            //Code du pays de l'entreprise
            paramInitialisationDossierInterop.CodePays = "FRA";

            // Both first-exercise dates must hold values here, or .Value throws
            // InvalidOperationException.
            paramInitialisationDossierInterop.DtDebExo1 = param.DateDebutExo1.Value;
            paramInitialisationDossierInterop.DtFinExo1 = param.DateFinExo1.Value;
            // Unlike InitialiserDossierInterop, EstACreerExo2 is not checked: having both
            // second-exercise dates is enough for them to be sent.
            paramInitialisationDossierInterop.Exo2Renseigne = param.DateDebutExo2.HasValue && param.DateFinExo2.HasValue;
            if (paramInitialisationDossierInterop.Exo2Renseigne)
            {
                paramInitialisationDossierInterop.DtDebExo2 = param.DateDebutExo2.Value;
                paramInitialisationDossierInterop.DtFinExo2 = param.DateFinExo2.Value;
            }

            paramInitialisationDossierInterop.InitialisationComptaSeule = true;
            paramInitialisationDossierInterop.Libelle = param.Libelle;
            paramInitialisationDossierInterop.Mdp = param.Mdp;
            paramInitialisationDossierInterop.Societe = param.Code;
            paramInitialisationDossierInterop.SocieteBase = param.CodeDossierBase;
            paramInitialisationDossierInterop.PathBaseCommune = pathBaseCommune;
            paramInitialisationDossierInterop.CodeColla = codeColla;
            paramInitialisationDossierInterop.DomaineId = ClientContext.Current.DomainId; 
            // The deletion flag is fixed to false, and EstDossierEtalon is not copied by this
            // command.
            paramInitialisationDossierInterop.SuppressionDossier = false;

            string paramIETtoString = SoapFormater.Serialize(paramInitialisationDossierInterop);

            // Uses the CreerClientGI command name, so the native side handles it apart from the
            // full initialisation even though it receives the same parameter type.
            this.ExecuteToNativeWorld(InitialisationDossierInteropServiceSender.CmdCreerClientGI, paramIETtoString, out brInitalisationDossierInterop);
            return brInitalisationDossierInterop;
        }
        #endregion
        #endregion
    }
}
