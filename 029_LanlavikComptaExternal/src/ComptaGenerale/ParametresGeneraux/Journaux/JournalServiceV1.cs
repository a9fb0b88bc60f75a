using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
// Utilisé pour la classe COSimpleBusinessResultV2
using Lanlavik.Compta.External.Common;

using Lanlavik.ServiceModel;
using Lanlavik.Compta.External.ComptaGenerale.ComptaGenerale.Ecritures;

using B3ComptaGenerale = Lanlavik.Compta.ComptaGenerale;
using B3CG_Adm = Lanlavik.Compta.ComptaGenerale.Administrations;
using B3Etalon = Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
using B3CG_PG = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux;
using B3CO_Cpte = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using B3CO_Jnx = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using B3JournalEtalon = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.JournalEtalon;
using B3CO_PrefGenerale = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
using B3CO_ClassesEcritures = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using B3CG_Per = Lanlavik.Compta.ComptaGenerale.Periodes;
using B3Dossier = Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier;
using B3DossierEtalon = Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.DossierEtalon;
using B3DossierService = Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.DossierService;
using B3Exercice = Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice;
using B3ExerciceService = Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ExerciceService;
using B3Journal = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Journal;
using B3JournalService = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.JournalService;

using B3CO_Lettr = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using B3CO_PrefGen = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
using B3CO_Ecr = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using B3CO_JnsIl = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Journaux;

namespace Lanlavik.Compta.External.ComptaGenerale.ParametresGeneraux.Journaux
{
    /// <summary>
    /// Service externe permettant de charger la liste des journaux appartenant à une entreprise.
    /// </summary>
    public class JournalServiceV1 : ServiceBase, IJournalServiceV1
    {
        /// <summary>
        /// Charge la liste de journaux appartenant à une entreprise.
        /// </summary>
        /// <param name="context">Contexte de service externe pour les appels de service.</param>
        /// <param name="entrepriseId">Id de l'entreprise.</param>
        /// <param name="exerciceId">Id de l'exercice en cours. Lorsqu'il n'est pas défini par les clients externes, on récupère le premier exercice du dossier.</param>
        /// <returns>Liste de journaux appartenant à une entreprise.</returns>
        public SimpleBusinessResultV2<List<JournalV1>> ChargerListeJournal(ExternalContextV1 context, Guid entrepriseId, Guid? exerciceId)
        {
            // The V1 signature is kept and forwards to the V2 service, which decides the exercise
            // when exerciceId is null.
            JournalParamV1 jnlParamV1 = new JournalParamV1 { EntrepriseId = entrepriseId, ExerciceId = exerciceId };

            return (new JournalServiceV2()).ChargerListeJournal(context, jnlParamV1);
        }

        /// <summary>
        /// Charge la liste de journaux appartenant à une entreprise.
        /// </summary>
        /// <param name="context">Contexte de service externe pour les appels de service.</param>
        /// <param name="entrepriseId">Id de l'entreprise.</param>
        /// <returns>Liste de journaux appartenant à une entreprise.</returns>
        public SimpleBusinessResultV2<List<JournalV1>> ChargerListeJournalEtalon(ExternalContextV1 context, Guid entrepriseId)
        {
            // Only the company id is set, so the V2 service works out the template from the
            // company.
            JournalParamV1 jnlParamV1 = new JournalParamV1 { EntrepriseId = entrepriseId };

            return (new JournalServiceV2()).ChargerListeJournalEtalon(context, jnlParamV1);
        }

        /// <summary>
        /// Contrôle la validité d'un journal.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="codeDossier">Code du dossier.</param>
        /// <param name="codeExercice">Code de l'exercice.</param>
        /// <param name="codeJournal">Code du journal</param>
        /// <param name="ctrleAutoModif">Retourne si la modification est autorisée (1) ou non (0) </param>
        /// <returns></returns>
        public SimpleBusinessResultV2<int> ControlerJournal(ExternalContextV1 context, string codeDossier, int codeExercice, string codeJournal, int ctrleAutoModif)
        {
            //Résultats du contrôle
            int resultatCtrl = 0;
            SimpleBusinessResultV2<int> RechercheResultat = new SimpleBusinessResultV2<int>();

            // The context must be copied before any internal service call, because those services
            // read the domain and the user from ServiceContext.Current.
            ServiceContext.Current.CopyFromExternalContext(context);


            BusinessResult<B3Dossier> DossierResultat = (new B3DossierService()).ChargerDossierParCode(codeDossier, B3CG_Adm.Dossiers.DossierRules.NiveauContenuMaximum);
            RechercheResultat.Merge(DossierResultat, COSimpleBusinessResultV2.Erreur);

            if (DossierResultat.IsSuccess && DossierResultat.Value != null)
            {
                B3ExerciceService exerciceServ = new B3ExerciceService();
                BusinessResult<B3Exercice> exoResultat;
                // An exercise code of 0 means the last open exercise of the file.
                if (codeExercice == 0)
                {
                    exoResultat = exerciceServ.DonnerDernierExerciceOuvert(DossierResultat.Value.Id);
                }
                else
                {
                    exoResultat = exerciceServ.DonnerExerciceParCode(DossierResultat.Value.Id, codeExercice);
                }
                RechercheResultat.Merge(exoResultat, COSimpleBusinessResultV2.Erreur);

                if (exoResultat.IsSuccess && exoResultat.Value != null)
                {
                    B3JournalService jnlServ = new B3JournalService();
                    BusinessResult<B3Journal> jnlDossierResultat = jnlServ.ChargerJournalParCode(DossierResultat.Value.Id, codeJournal, exoResultat.Value.Id);

                    RechercheResultat.Merge(jnlDossierResultat, COSimpleBusinessResultV2.Erreur);

                    // A null journal is a valid result here and means the code does not exist in
                    // this file and exercise. This is why only IsSuccess is tested.
                    if (jnlDossierResultat.IsSuccess)
                    {
                        BusinessResult<B3DossierEtalon> dossierEtalonResultat = ObtenirDossierEtalonRoleJournal(DossierResultat.Value);
                        RechercheResultat.Merge(dossierEtalonResultat, COSimpleBusinessResultV2.Erreur);

                        if (dossierEtalonResultat.IsSuccess)
                        {
                            resultatCtrl = CtrlJnxBase(DossierResultat.Value, jnlDossierResultat.Value, dossierEtalonResultat.Value, ctrleAutoModif, codeJournal);
                        }
                    }
                }
            }

            // The control code is published only when no merged result carried an error. Otherwise
            // the caller gets the errors and a Value of 0.
            if (RechercheResultat.IsSuccess)
            {
                RechercheResultat.Value = resultatCtrl;
            }

            return RechercheResultat;
        }

        /// <summary>
        /// Looks through the file's template links for one carrying the Journalisation role. The
        /// result has no value when there are no links, no such role, or the template load fails,
        /// and CtrlJnxBase then treats the file as having no template.
        /// </summary>
        private static BusinessResult<B3DossierEtalon> ObtenirDossierEtalonRoleJournal(B3Dossier dossier)
        {
            BusinessResult<B3DossierEtalon> RechercheDossier = new BusinessResult<B3DossierEtalon>();

            // cas d'usage: rechercher le dossier avec le role associé 4 (journalisation)
            if (dossier.ListeLienDossierEtalon != null && dossier.ListeLienDossierEtalon.Count > 0)
            {
                Guid? dossierEtalonId = null;
                int domEtalonId = ServiceContext.Current.DomainId;

                foreach (B3Etalon.LienDossierEtalon lienEtalon in dossier.ListeLienDossierEtalon)
                {
                    // When several links carry the role, each match overwrites the previous one,
                    // so the last matching link wins for both the template id and its domain.
                    if (lienEtalon.ListeRoleAssocies.Contains(B3CG_Adm.Enumerations.RoleEtalon.Journalisation))
                    {
                        dossierEtalonId = lienEtalon.DossierEtalonId;

                        // A domain id of null or 0 on the link keeps the current context domain,
                        // so the template is looked up in the caller's own domain.
                        if (lienEtalon.DomaineEtalonId != null && lienEtalon.DomaineEtalonId != 0)
                        {
                            domEtalonId = (int)lienEtalon.DomaineEtalonId;
                        }
                    }
                }

                if (dossierEtalonId != null)
                {
                    BusinessResult<B3DossierEtalon> RechercheDossierEtalon = (new B3CG_Adm.Etalons.DossierEtalonService()).ChargerDossierEtalon((Guid)dossierEtalonId, domEtalonId);
                    RechercheDossier.Merge(RechercheDossierEtalon);
                    if (RechercheDossierEtalon.IsSuccess && RechercheDossierEtalon.Value != null)
                    {
                        RechercheDossier.Value = RechercheDossierEtalon.Value;
                    }
                }

            }

            return RechercheDossier;
        }

        /// <summary>
        /// Maps the journal and template state to a control code: 1 = the journal may be created, 2
        /// = it exists and may be changed, 3 = the template forbids changing it, 5 = the template
        /// forbids creating it, 4 = it exists in both the file and the template, 6 or 7 otherwise.
        /// The order of the branches matters because the first matching condition decides the code.
        /// </summary>
        private static int CtrlJnxBase(B3Dossier dossier, B3Journal journalDossier, B3DossierEtalon dossierEtalon, int ctrleAutoModif, string codeJournal)
        {
            int retourCtrl = 0;

            // Le journal n'existe pas
            if (journalDossier == null && dossierEtalon == null)
            {
                retourCtrl = 1;
            }
            // Le journal existe, dossier non etalon
            else if (journalDossier != null && dossierEtalon == null)
            {
                retourCtrl = 2;
            }
            // Le journal existe: il peut être en etalon ou en dossier standard
            else
            {
                // Looks for the same journal code in the template, using the template's own domain
                // rather than the context domain.
                BusinessResult<B3JournalEtalon> jnlEtalonResultat = (new B3CO_Jnx.JournalService()).ChargerJournalEtalonParCode(dossierEtalon.Id, dossierEtalon.DomaineId, codeJournal);
                if (jnlEtalonResultat.IsSuccess)
                {
                    // Le journal existe dans le dossier standard
                    if (jnlEtalonResultat.Value == null && journalDossier != null)
                    {
                        // A journal found only in the file is refused (3) just when a change is
                        // asked for (ctrleAutoModif = 1) and the template does not allow journal
                        // changes.
                        if (ctrleAutoModif == 1 && dossierEtalon.Proprietes.AutoriseModifJnl == false)
                        {
                            retourCtrl = 3;
                        }
                        else
                        {
                            retourCtrl = 2;
                        }
                    }
                    // Le journal n'existe ni dans l'etalon ni dans le dossier standard
                    else if (jnlEtalonResultat.Value == null && journalDossier == null)
                    {
                        // A code missing from both the template and the file can be created only
                        // if the template allows journal creation.
                        if (dossierEtalon.Proprietes.AutoriseCreationJnl == false)
                        {
                            retourCtrl = 5;
                        }
                        else
                        {
                            retourCtrl = 1;
                        }
                    }
                    else if (journalDossier != null && dossierEtalon == null)
                    {
                        if (ctrleAutoModif == 1 && dossierEtalon.Proprietes.AutoriseModifJnl == false)
                        {
                            retourCtrl = 3;
                        }
                        else
                        {
                            retourCtrl = 2;
                        }
                    }
                    else if (journalDossier != null && dossierEtalon != null)
                    {
                        retourCtrl = 4;
                    }
                    else  // fallback
                    {
                        //Le journal n'est pas géré selon les ECG
                        BusinessResult<B3CO_PrefGenerale.CO_PrefGenerale> prefResultat = (new B3CO_PrefGen.PrefGeneraleService()).ChargerSynthesePreferenceValeur(dossier.Id);
                        // Because && binds tighter than ||, code 7 is returned either when the
                        // template's journal is analytic and journal management is off, or when
                        // the journal management preference has no value at all.
                        bool? jnlGestion = (prefResultat.IsSuccess && prefResultat.Value != null) ? prefResultat.Value.JnlGestion : null;
                        if (dossierEtalon != null && jnlEtalonResultat.Value.ClasseEcriture == B3CO_ClassesEcritures.ClasseEcriture.Analytique && jnlGestion == false || jnlGestion.HasValue == false)
                        {
                            retourCtrl = 7;
                        }
                        else
                        {
                            retourCtrl = 6;
                        }
                    }
                }
            }
            return retourCtrl;
        }

        /// <summary>
        /// Création et/ou d'un journal, le journal est créé avec toutes les valeurs par défaut.<br/>
        /// Le contrôle d'existance et l'appel à la méthode de création sont réalisés par l'appel à la méthode: JournalService.ChargerCreerJournalParCode - Chargement ou création d'un journal
        /// </summary>
        /// <param name="context">Contexte</param>
        /// <param name="codeDossier">Code dossier</param>
        /// <param name="codeExo">Code exercice</param>
        /// <param name="codeJournal">Code journal</param>
        /// <returns>SimpleBusinessResultV2</returns>
        public SimpleBusinessResultV2 CreerJournalEnAutomatique(ExternalContextV1 context, string codeDossier, int codeExo, string codeJournal)
        {
            ServiceContext.Current.CopyFromExternalContext(context);

            SimpleBusinessResultV2 resultat = new SimpleBusinessResultV2();

            //Chargement du dossier:
            BusinessResult<B3Dossier> dossierResultat = (new B3DossierService()).ChargerDossierParCode(codeDossier, B3CG_Adm.Dossiers.DossierRules.NiveauContenuMaximum);
            resultat.Merge(dossierResultat, COSimpleBusinessResultV2.Erreur);
            if (dossierResultat.IsSuccess && dossierResultat.Value != null)
            {
                // Unlike the other methods, code 0 is not turned into the last open exercise here,
                // so the code must name an existing exercise.
                BusinessResult<B3Exercice> rechExercice = (new B3ExerciceService()).DonnerExerciceParCode(dossierResultat.Value.Id, codeExo);
                resultat.Merge(rechExercice, COSimpleBusinessResultV2.Erreur);
                if (rechExercice.IsSuccess && rechExercice.Value != null)
                {
                    BusinessResult<B3Journal> brJournal = JournalServiceV2.ChargerCreerJournalParCode(dossierResultat.Value.Id, rechExercice.Value.Id, codeJournal, dossierResultat.Value.DossierParam.LongueurCompte);
                    resultat.Merge(brJournal, COSimpleBusinessResultV2.Erreur);
                }
            }

            return resultat;
        }

        /// <summary>
        /// Charge et retourne le journal à partir de son code
        /// </summary>
        /// <param name="context">ExternalContext</param>
        /// <param name="entrepriseId">Id de l'entreprise.</param>
        /// <param name="codeExo">Code exercice ouvert</param>
        /// <param name="codeJournal">Code journal</param>
        /// <returns>Journal</returns>
        public SimpleBusinessResultV2<JournalV1> ChargerJournal(ExternalContextV1 context, Guid entrepriseId, int codeExo, string codeJournal)
        {
            // Code 0 is passed as null so that the V2 service chooses the exercise itself.
            JournalParamV1 journalParam = new JournalParamV1 { EntrepriseId = entrepriseId, CodeExercice = (codeExo == 0) ? null : (int?)codeExo };
            // The journal is looked up by code, so no id is given.
            return (new JournalServiceV2()).ChargerJournal(context, journalParam, null, codeJournal);
        }

        /// <summary>
        /// Retourne le premier journal dont l'ECG correspond à 'codeCpte'
        /// </summary>
        /// <param name="entrepriseId">Id de l'entreprise.</param>
        /// <param name="codeExo">Code exercice actif.</param>
        /// <param name="codeCpte">ECG contrepartie.</param>
        /// <returns>Code journal.</returns>
        public SimpleBusinessResultV2<string> ObtenirPremierJnlCptContrepartie(ExternalContextV1 context, Guid entrepriseId, int codeExo, string codeCpte)
        {
            SimpleBusinessResultV2<string> resultValue = new SimpleBusinessResultV2<string>();
            // Starts as the empty string so that "not found" can be told apart from an error only
            // through the merged messages, never through a null Value.
            resultValue.Value = "";

            ServiceContext.Current.CopyFromExternalContext(context);

            B3DossierService dosSaServ = new B3DossierService();

            // Chargement de la liste des exercices du dossier.
            BusinessResult<B3Dossier> dossierBrRcptn = dosSaServ.ChargerDossierParEntrepriseId(entrepriseId, B3CG_Adm.Enumerations.NiveauContenuDossier.Simple);
            resultValue.Merge(dossierBrRcptn, COSimpleBusinessResultV2.Erreur);
            if (dossierBrRcptn.IsSuccess && dossierBrRcptn.Value != null)
            {
                // si code exercice = 0, récupération du dernier exercice ouvert
                B3ExerciceService exoSaServ = new B3ExerciceService();
                BusinessResult<B3Exercice> exoBrRcptn;
                if (codeExo == 0)
                {
                    exoBrRcptn = exoSaServ.DonnerDernierExerciceOuvert(dossierBrRcptn.Value.Id);

                }
                else
                {
                    exoBrRcptn = exoSaServ.DonnerExerciceParCode(dossierBrRcptn.Value.Id, codeExo);
                }
                resultValue.Merge(exoBrRcptn, COSimpleBusinessResultV2.Erreur);
                if (exoBrRcptn.IsSuccess && exoBrRcptn.Value != null)
                {
                    // Instanciation et appel du service de gestion des journaux.
                    B3JournalService jnlSaServ = new B3JournalService();
                    // Chargement de la liste des journaux, avec les propriétés associées.
                    BusinessResult<List<B3Journal>> jnlBrRcptn = jnlSaServ.ChargerListeJournal(null, dossierBrRcptn.Value.Id, exoBrRcptn.Value.Id);

                    resultValue.Merge(jnlBrRcptn, COSimpleBusinessResultV2.Erreur);
                    // With no journals there is nothing to match, so the account is not loaded.
                    if (jnlBrRcptn.IsSuccess && !EnumerableHelper.IsNullOrEmpty(jnlBrRcptn.Value))
                    {
                        // Charger le compte
                        var brCompte = (new B3CO_Cpte.CompteService().ChargerCompteParNumero(dossierBrRcptn.Value.Id, exoBrRcptn.Value.Id, codeCpte, B3CO_Cpte.Enumerations.NiveauContenuCompte.Simple));
                        resultValue.Merge(brCompte, COSimpleBusinessResultV2.Erreur);
                        if (brCompte.IsSuccess && brCompte.Value != null)
                        {
                            //Filtre sur CptContrepartieId = Compte recherché
                            var jnlRecherche = jnlBrRcptn.Value.FirstOrDefault(jnl => object.Equals(jnl.CptContrepartieId, brCompte.Value.Id) && jnl.TypeJournal != B3CO_Jnx.Enumerations.TypeJournal.Regularisation);
                            if (jnlRecherche != null)
                            {
                                resultValue.Value = jnlRecherche.Code;
                            }
                        }
                    }
                }
            }
            return resultValue;
        }

        /// <summary>
        /// Charge et retourne le journal à partir de son ID
        /// </summary>
        /// <param name="context">ExternalContext</param>
        /// <param name="dossierId">Id du dossier.</param>
        /// <param name="exerciceId">Id de l'exercide ouvert</param>
        /// <param name="journalId">Id journal</param>
        /// <returns>Journal</returns>
        public SimpleBusinessResultV2<JournalV1> ChargerJournalDossierParId(ExternalContextV1 context, Guid dossierId, Guid? exerciceId, Guid journalId)
        {
            // The lookup is by journal id, so the code is passed as null.
            JournalParamV1 journalParam = new JournalParamV1 { DossierId = dossierId, ExerciceId = exerciceId };
            return (new JournalServiceV2()).ChargerJournal(context, journalParam, journalId, null);
        }

    }

}
