using System;
using System.Globalization;
using System.Reflection;
using System.Collections.Generic;
using Lanlavik.Compta.Common.Interop;
using Lanlavik.Runtime.InteropServices;
using Lanlavik.Runtime.InteropServices.Serialization;
using Lanlavik.Compta.ComptaGenerale.Editions.Interop;
using Lanlavik.Data;
using Lanlavik.Progiciel.Treatment;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.Progiciel.Windows.Controls.Treatment;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Interop;
using Lanlavik.ComponentModel;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.ComptaGenerale;

namespace Lanlavik.Compta.ComptaGenerale.Common.Interop
{
    /// <summary>
    /// Each public method serializes its arguments, sends a named command through
    /// ExecuteToNativeWorld, and converts the returned string back.
    /// </summary>
    public class CommonInteropServiceSender : CONativeObjectBase
    {

        #region Constructeurs

        /// <summary>
        /// The name passed to the base constructor identifies the native receiver that handles
        /// every command sent by this class.
        /// </summary>
        public CommonInteropServiceSender()
            : base("TCommonInteropServiceReceiver")
        { }

        #endregion

        #region Propriétés

        /// <summary>
        /// Contexte du service
        /// </summary>
        private ObjectContext ContexteInstance
        {
            get
            {
                // The context is created lazily once per sender instance and reused by every later
                // call.
                if (_contexte == null)
                    _contexte = new ObjectContext(null);

                return _contexte;
            }
        }

        /// <summary>
        /// Le contexte du dossier courant
        /// </summary>
        private ContextDossierCourant DossierCourant
        {
            get
            {
                return ContexteInstance.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description);
            }
        }

        #endregion

        /// <summary>
        /// Nom de la section dans le fichier COMPTA.INI
        /// </summary>
        public static readonly string SECTIONCOMPTA = "COMPTA";
        /// <summary>
        /// These command names are matched by the native receiver; renaming one breaks that
        /// command.
        /// </summary>
        private const string CST_COMMAND_SELECTIONNER_CRITERES_EDITION = "SELECTIONNER_CRITERES_EDITION";
        private const string CST_COMMAND_SUPPRIMER_DOSSIER = "SUPPRIMER_DOSSIER";
		private const string CST_COMMAND_SUPPRIMER_DOSSIER_DEPANNAGE = "SUPPRIMER_DOSSIER_DEPANNAGE";
        private const string CST_COMMAND_MODIFIER_ENTREE_USER_INI = "ModifierEntreeUserIni";
        private const string CST_COMMAND_LIRE_ENTREE_USER_INI = "LireEntreeUserIni";
        private const string CST_COMMAND_SVGDOSSMODIFIESENCOURS = "SVGDossModifiesEnCours";
        private const string COMMAND_ENREGISTRER_PARAM_SCANFACT = "EnregistrerParamScanFact";
        private const string COMMAND_CHARGER_PARAM_SCANFACT = "ChargerParamScanFact";
        private const string COMMAND_DONNER_ACTIVATION_SCANFACT = "DonnerActivationScanFact";
        private const string COMMAND_DONNER_LOCALISATION_SCANFACT = "DonnerLocalisationScanFact";
        private const string COMMAND_MIGRERPARAMISABANQ = "MigrerParametrageIsabanq";

        private ObjectContext _contexte;

        /// <summary>
        /// Enregistre le paramètrage du module scanfact en ligne
        /// </summary>
        /// <param name="param">paramètrage </param>
        public void EnregistrerParametreScanFact(ParamScanFactInterop param)
        {
            // The folder code is always overwritten with the current folder's code, so any value
            // the caller set is ignored.
            param.CodeDossier = this.DossierCourant.DossierCourant.Code;

            string data = SoapFormater.Serialize(param);

            this.ExecuteToNativeWorld(COMMAND_ENREGISTRER_PARAM_SCANFACT, data);
        }

        /// <summary>
        /// Charge le paramètrage du module scanfact en ligne
        /// </summary>    
        public ParamScanFactInterop ChargerParametreScanFact()
        {
            ParamScanFactInterop param = null;

            string data = this.ExecuteToNativeWorld(COMMAND_CHARGER_PARAM_SCANFACT, this.DossierCourant.DossierCourant.Code) as string;

            // An empty reply means no settings are stored, and the method then returns null rather
            // than a default object.
            if (!StringHelper.IsNullOrEmpty(data))
                SoapFormater.DeserializeString<ParamScanFactInterop>(data, out param);

            return param;
        }

        /// <summary>
        /// Donner la localisation du serveur ScanFact
        /// </summary>
        public string DonnerLocalisationScanFact()
        {
            return this.ExecuteToNativeWorld(COMMAND_DONNER_LOCALISATION_SCANFACT, "") as string;
        }

        /// <summary>
        /// Indique si ScanFact est activé
        /// </summary>
        public bool DonnerActivationScanFact()
        {
            // Only the exact reply "1" counts as enabled; null, empty or any other text gives
            // false.
            return string.Equals(this.ExecuteToNativeWorld(COMMAND_DONNER_ACTIVATION_SCANFACT, "") as string, "1", StringComparison.Ordinal);
        }

        /// <summary>
        /// Effectue la sélection des critères à l'edition en passant par la VersionIGE.
        /// Si la VIGE est à jour, alors l'utilisateur saisit ses critères sur l'édition.
        /// </summary>
        /// <param name="infoCriteres">Les informations nécessaires à la sélection.</param>
        /// <param name="br">Résultat d'exécution.</param>
        public String SelectionnerCriteresEdition(CriteresEditionInterop infoCriteres, out BusinessResult br)
        {
            // The returned result is the one produced by the native call, carrying its failures.
            br = new BusinessResult();

            var lParametresSerialises = (string)SoapFormater.Serialize(infoCriteres);

            return (string)this.ExecuteToNativeWorld(CST_COMMAND_SELECTIONNER_CRITERES_EDITION, lParametresSerialises, out br);
        }

        /// <summary>
        /// Supprimer un dossier
        /// </summary>
        /// <param name="codeDossier">Code du dossier</param>
        /// <param name="supprimerDocumentsGED"> Indique si les documents du dossier dans la gestion documentaire sont supprimés </param>
        /// <returns>Retourne un BusinessResult.</returns>
        public BusinessResult SupprimerDossier(string codeDossier, bool supprimerDocumentsGED)
        {
            BusinessResult businessResult;
            // Payload is "code;flag", with the flag as 1 or 0 under the invariant culture, e.g.
            // "ABC;1" to also delete documents.
            this.ExecuteToNativeWorld(CST_COMMAND_SUPPRIMER_DOSSIER,
                 String.Concat(codeDossier, ";", (supprimerDocumentsGED ? 1 : 0).ToString(CultureInfo.InvariantCulture)), out businessResult);
            return businessResult;
        }

		/// <summary>
		/// Supprimer un dossier silencieusement sans passer par la confirmation ni par la gestion documentaire
		/// </summary>
		/// <param name="codeDossier">Code du dossier</param>
		/// <param name="estEtalon">Dossier est à l'étalon</param>
		/// <param name="repCpta">Répertoire du dossier à supprimer</param>
		/// <returns>Retourne un BusinessResult.</returns>
		public BusinessResult SupprimerDossierPourDepannage(string codeDossier, bool estEtalon, string repCpta)
		{
			BusinessResult businessResult;
			// Payload is "code;flag;directory", e.g. "ABC;0;C:\\Compta"; a semicolon inside the
			// code or directory would shift the fields.
			this.ExecuteToNativeWorld(CST_COMMAND_SUPPRIMER_DOSSIER_DEPANNAGE,
				 String.Concat(codeDossier, ";", (estEtalon ? 1 : 0).ToString(CultureInfo.InvariantCulture), ";", repCpta), out businessResult);
			return businessResult;
		}

        /// <summary>
        /// Methode basée sur l'appel interop pour modifier la valeur d'une entree
        /// </summary>
        /// <param name="section">Section dans lequel ce trouve l'entrée</param>
        /// <param name="entree">Nom de l'entrée</param>
        /// <param name="valeur">Nouvelle valeur de l'entrée</param>
        public void ModifierEntreeFichierIniUtilisateur(string section, string entree, string valeur)
        {
            // Section, entry and value travel as one serialized object rather than as separate
            // arguments.
            EntreeUserIniInterop entreeUserIni = new EntreeUserIniInterop();
            entreeUserIni.Section = section;
            entreeUserIni.Entree = entree;
            entreeUserIni.Valeur = valeur;
            string parametresSerialises = (string)SoapFormater.Serialize(entreeUserIni);
            this.ExecuteToNativeWorld(CST_COMMAND_MODIFIER_ENTREE_USER_INI, parametresSerialises);
        }

        /// <summary>
        /// Lecture de la valeur d'une entree du fichier ini
        /// </summary>
        /// <param name="section">Section dans lequel ce trouve l'entrée</param>
        /// <param name="entree">Nom de l'entrée</param>
        /// <returns>Valeur de l'entrée</returns>
        public string LireEntreeFichierIniUtilisateur(string section, string entree)
        {
            // No value is set, so only section and entry are sent for a read.
            EntreeUserIniInterop entreeUserIni = new EntreeUserIniInterop();
            entreeUserIni.Section = section;
            entreeUserIni.Entree = entree;
            string parametresSerialises = (string)SoapFormater.Serialize(entreeUserIni);
            return (string)this.ExecuteToNativeWorld(CST_COMMAND_LIRE_ENTREE_USER_INI, parametresSerialises);
        }

        /// <summary>
        /// Indique si le svg de dossier est en cours sur un autre poste
        /// </summary>
        /// <returns> Retourne un BusinessResult indiquant si la sauvegarde est en cours </returns>
        public BusinessResult<bool> EstSVGDossModifiesEnCours()
        {
            BusinessResult<bool> resultat = new BusinessResult<bool>();
            BusinessResult res;
            var data = (string)this.ExecuteToNativeWorld(CST_COMMAND_SVGDOSSMODIFIESENCOURS, "", out res);
            // Merging first carries the call's success or errors into the returned result even
            // when Value is left unset.
            resultat.Merge(res);
            // On failure Value stays false; on success any non-empty reply means a backup is
            // running on another workstation.
            if (res.IsSuccess)
                resultat.Value = !String.IsNullOrEmpty(data);
            return resultat;
        }

        /// <summary>
        /// Migration des paramètres de l'application ISABANQ
        /// </summary>
        /// <param name="cheminIsabanq">Chemin du répertoire des paramètres d'Isabanq</param>
        /// <param name="estMajCorrespondance">Lance la mise à jour des exclusions des opérations de correspondance commençant par URSSAF et DADS</param>
        /// <param name="estMajInfosOutilsCollab">Lance la mise à jour informations d'identification outils collaboratifs client sur fiche GI</param>
        public void MigrerParametrageIsabanq(string cheminIsabanq, bool estMajCorrespondance, bool estMajInfosOutilsCollab )
        {
            MigrationIsabanqInterop lParam = new MigrationIsabanqInterop();
            lParam.Repertoire = cheminIsabanq;
            lParam.EstMiseAJourCorrespondanceExclusion = estMajCorrespondance;
            lParam.EstMiseAJourInfosOutilsCollaboratifFicheGI = estMajInfosOutilsCollab;
            // The same new id is used as both Id and FunctionalId of the report.
            Guid lReportId = Guid.NewGuid();

            // StartDate is taken before the native call so the report covers the migration's full
            // duration.
            TreatmentReport lRapportTraitement = new TreatmentReport
            {
                ComputerName = Environment.MachineName,
                DomainId = ClientContext.Current.DomainId,
                Id = lReportId,
                FunctionalId = lReportId,
                StartDate = DateTime.Now,
                Title = Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.Ecritures.Parametrages.MigrationIsabanq.Titre"),
                UserCode = ClientContext.Current.AuthenticatedUser.Login,
                TreatmentType = new TreatmentType { Id = (short)EnumHelper.GetNumericValue<EnumTreatmentType>(Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations.EnumTreatmentType.MigrationIsabanq) },
                VersionApplication = Assembly.GetExecutingAssembly().GetName().Version.ToString()
            };
      
            // traitement
            string data = (string)this.ExecuteToNativeWorld(COMMAND_MIGRERPARAMISABANQ, SoapFormater.Serialize(lParam));

            // EndDate is set right after the call returns, whether or not a reply came back.
            lRapportTraitement.EndDate = DateTime.Now;

            // An empty reply means nothing is saved or shown, and the report built above is
            // dropped.
            if (!String.IsNullOrEmpty(data))
            {
                RapportMigrationIsabanqInterop lRapportMigration;
                SoapFormater.DeserializeString(data, out lRapportMigration);

                // Warnings mark the run WithWarning; otherwise it is recorded as a success, since
                // no failure state is set here.
                if (lRapportMigration.Avertissements)
                    lRapportTraitement.TreatmentState = TreatmentState.Warning;
                else
                    lRapportTraitement.TreatmentState = TreatmentState.Success;
               
                // The report text is stored as a character array because Comment takes that type.
                lRapportTraitement.Comment = lRapportMigration.ContenuRapport.ToCharArray();

                // sauvegarde du rapport
                TreatmentReportParameters lTreatmentReportParameters = new TreatmentReportParameters();
                // The report is saved before the dialog opens, so it persists even if the user
                // closes the dialog at once.
                lTreatmentReportParameters.TreatmentReports = new List<TreatmentReport> { lRapportTraitement };
                ServiceProviderHelper<ITreatmentReportService>.Instance.Save(lTreatmentReportParameters);

                // affichage
                TreatmentDetailForm.ShowDialog(new TreatmentDetailParameters { TreatmentReport = lRapportTraitement });
            }
        }
    }
}
