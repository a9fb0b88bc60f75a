using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using System.Globalization;

using Lanlavik.ServiceModel;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.External.Common;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Parametrages = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;
using Lanlavik.Compta.External.ComptaGenerale.TVAs.Enumerations;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations;


namespace Lanlavik.Compta.External.ComptaGenerale.TVAs
{
    /// <summary>
    /// Service pour le module tva
    /// </summary>
    public class TvaServiceV2 : ServiceBase, ITvaServiceV2
    {
        /// <summary>
        /// Retourne la liste des types d'assujetissement de TVA connus dans l'application
        /// </summary>
        /// <param name="context">Conrexte d'appel au service</param>
        /// <returns>Liste des types d'assujetissement</returns>
        public SimpleBusinessResultV2 <List<TypeAssujetissementTvaV1>> ChargerListeTypeAssujetissementTva( ExternalContextV1 context)
        {
            // The external context is copied into the ambient service context before any call, so
            // the loads below see the caller's domain.
            ServiceContext.Current.CopyFromExternalContext(context);

            SimpleBusinessResultV2<List<TypeAssujetissementTvaV1>> result = new SimpleBusinessResultV2<List<TypeAssujetissementTvaV1>>
                                                                                {
                                                                                    Value = new List<TypeAssujetissementTvaV1>()
                                                                                };

            // Parcours de toutes les valeurs de l'enum InformationAssujetissement
            foreach (InformationAssujetissement assujetissement in Enum.GetValues(typeof(InformationAssujetissement)))
            {
                // Code is the invariant-culture numeric enum value, so it stays the same whatever
                // the server culture.
                TypeAssujetissementTvaV1 typeAssujetissementTva = new TypeAssujetissementTvaV1()
                                                                            {
                                                                                Code = EnumHelper.GetNumericValue(assujetissement).ToString(CultureInfo.InvariantCulture),
                                                                                Libelle = ApplicationResources.Instance.GetString(EnumHelper.GetResourceString(assujetissement)),
                                                                            };
                result.Value.Add(typeAssujetissementTva);
            }

            return result;
        }

        /// <summary>
        /// Retourne la liste des TVA d'un dossier
        /// </summary>
        /// <param name="contexte">Conrexte d'appel au service</param>
        /// <param name="param">Paramètre d'appel</param>
        /// <returns>Liste des TVA à plat</returns>
        public SimpleBusinessResultV2<List<TVAV1>> ChargerListeTVA(ExternalContextV1 contexte, TVAParamV1 param)
        {
            ServiceContext.Current.CopyFromExternalContext(contexte);

            SimpleBusinessResultV2<List<TVAV1>> result = new SimpleBusinessResultV2<List<TVAV1>>();

            // Récupération du dossier
            var brDossier = COServiceExterneHelper.ChargerDossier(param, NiveauContenuDossier.DonneesDossierEtDossierEntreprise);
            result.Merge(brDossier, COSimpleBusinessResultV2.Erreur);
            
            if (result.IsSuccess && brDossier.Value != null)
            {
                // Récupération de l'exercice de travail 
                var brExoTravail = COServiceExterneHelper.DonnerExerciceTravail(brDossier.Value.Id, param.ExerciceId);
                result.Merge(brExoTravail, COSimpleBusinessResultV2.Erreur);
                
                if (result.IsSuccess)
                {
                    // Récupération des TVA
                    BusinessResult<List<TVA>> brTva = null;
                    TVAService service = new TVAService();

                    // With InclureInexistantSurExercice every non-deleted code of the file is
                    // returned; otherwise the list is filtered by state and by dates against the
                    // working year.
                    if (param.InclureInexistantSurExercice)
                    {
                        // Recup listes des TVA qui ne sont pas supprimées dans le dossier
                        brTva = service.ChargerListeTVA(null, brDossier.Value.Id);
                    }
                    else
                    {
                        // Récupération de la liste des TVA selon leur état (actif, inactif, fermé ou ouvert) et selon leur date de début/fin (inexistant sur exercice, inexistant sur période ou supprimé)
                        brTva = service.ChargerListeTVASelonEtatExo(null, brDossier.Value.Id, brExoTravail.Value);
                    }

                    result.Merge(brTva, COSimpleBusinessResultV2.Erreur);


                    if (result.IsSuccess)
                    {
                        List<Exercice> listeExerciceTravail = null;

                        // Years are loaded only when the rate history is asked for; otherwise the
                        // list stays null and the history is not built.
                        if (param.ChargerHistoValeurTaux)
                        {
                            // Récupération des exercices de travail si besoin
                            var resultListExo = new ExerciceService().ChargerListeExercice(brDossier.Value.Id);
                            listeExerciceTravail = resultListExo.Value;

                            result.Merge(resultListExo, COSimpleBusinessResultV2.Erreur);
                        }

                        if (result.IsSuccess)
                        {
                            // Alimentation d'un dictionnaire id / code pour les TVAs auto liquidation
                            var dicoTVAIdCode = new Dictionary<Guid, string>();
                            // The id-to-code map must be filled before conversion, since
                            // conversion only reads it and does no loads of its own.
                            result.Merge(AlimenterDictionnaireTVAAutoliquidation(brDossier.Value.Id, dicoTVAIdCode, brTva.Value), COSimpleBusinessResultV2.Erreur);

                            if (result.IsSuccess)
                            {
                                // Convertion des TVA en TVAV1
                                var entrepriseId = COServiceExterneHelper.ObtenirEntrepriseId(brDossier.Value);
                                result.Value = ConvertirListeTVAEnListeTVAV1(brTva.Value, dicoTVAIdCode, entrepriseId, brExoTravail.Value, param.DateReference, param.ChargerHistoValeurTaux, listeExerciceTravail);
                            }
                        }
                    }                    
                }
            }

            return result;
        }
        
        /// <summary>
        /// Charger la liste des TVA par leur id pour un exercice donné. Si l'id n'existe pas ou si les tva sont supprimées elles ne ne seront pas résultats.
        /// </summary>
        /// <param name="contexte">Contexte externe service</param>
        /// <param name="param">Param</param>
        /// <returns>Résultat de min</returns>
        public SimpleBusinessResultV2<List<TVAV1>> ChargerListeTVAParId(ExternalContextV1 contexte, ListeTVAIdParamV1 param)
        {
            ServiceContext.Current.CopyFromExternalContext(contexte);

            SimpleBusinessResultV2<List<TVAV1>> result = new SimpleBusinessResultV2<List<TVAV1>> { Value = new List<TVAV1>() };
          
            // Récupération du dossier
            var brDossier = COServiceExterneHelper.ChargerDossier(param, NiveauContenuDossier.DonneesDossierEtDossierEntreprise);
            result.Merge(brDossier, COSimpleBusinessResultV2.Erreur);
            
            if (result.IsSuccess && brDossier.Value != null)
            {
                var tvaService = new TVAService();
                var brListTva = tvaService.ChargerListeTVAParIdSelonExo(brDossier.Value.Id, param.ExerciceId, param.ListeTVAId);
                result.Merge(brListTva, COSimpleBusinessResultV2.Erreur);

                // An empty or failed load leaves Value as the empty list set above, not null.
                if (brListTva.IsSuccess && !brListTva.Value.IsNullOrEmpty())
                {
                    List<Exercice> listeExerciceTravail = null;

                    if (param.ChargerHistoValeurTaux)
                    {
                        var brlistExo = new ExerciceService().ChargerListeExercice(brDossier.Value.Id);
                        result.Merge(brlistExo, COSimpleBusinessResultV2.Erreur);

                        // Récupération des exercices de travail si besoin
                        listeExerciceTravail = brlistExo.Value;
                    }

                    if (result.IsSuccess)
                    {
                        // Alimentation d'un dictionnaire id / code pour les TVAs auto liquidation
                        var dicoTVAIdCode = new Dictionary<Guid, string>();                            
                        result.Merge(AlimenterDictionnaireTVAAutoliquidation(brDossier.Value.Id, dicoTVAIdCode, brListTva.Value), COSimpleBusinessResultV2.Erreur);

                        if (result.IsSuccess)
                        {
                            // Convertion des TVA en TVAV1
                            var entrepriseId = COServiceExterneHelper.ObtenirEntrepriseId(brDossier.Value);
                            // The caller's ExerciceId is passed as is here; unlike
                            // ChargerListeTVA, it is not resolved to a working year first.
                            result.Value = ConvertirListeTVAEnListeTVAV1(brListTva.Value, dicoTVAIdCode, entrepriseId, param.ExerciceId, param.DateReference, param.ChargerHistoValeurTaux, listeExerciceTravail);
                        }
                    }
                }
            }

            return result;
        }
        
        /// <summary>
        /// Retourne la liste des TVA d'un dossier
        /// </summary>
        /// <param name="contexte">Conrexte d'appel au service</param>
        /// <param name="param">Paramètre d'appel</param>
        /// <returns>Liste des TVA à plat</returns>
        public SimpleBusinessResultV2<List<TVAV1>> ChargerListeTVAEtalon(ExternalContextV1 context, TVAParamV1 param)
        {
            ServiceContext.Current.CopyFromExternalContext(context);

            SimpleBusinessResultV2<List<TVAV1>> result = new SimpleBusinessResultV2<List<TVAV1>>
                                                             {
                                                                 Value = new List<TVAV1>()
                                                             };

            // Récupération du dossier
            var brDossier = COServiceExterneHelper.ChargerDossier(param, NiveauContenuDossier.Base);
            result.Merge(brDossier, COSimpleBusinessResultV2.Erreur);
          
            // Checks the file load itself rather than result, so an earlier merged error would not
            // stop the template load.
            if (brDossier.IsSuccess && brDossier.Value != null)
            {
                // Récupération des TVA Etalon
                var BrTvaEtalon = new TVAService().ChargerListeTvaEtalon(brDossier.Value.Id);
                result.Merge(BrTvaEtalon, COSimpleBusinessResultV2.Erreur);

                if (BrTvaEtalon.IsSuccess)
                {
                    // Récupération des types taux TVA
                    var BrTypeTauxTVA = new ParametrageStdTVAService().ChargerListeTypeTauxTVA();
                    result.Merge(BrTypeTauxTVA, COSimpleBusinessResultV2.Erreur);

                    if (BrTypeTauxTVA.IsSuccess)
                    {
                        var entrepriseId = COServiceExterneHelper.ObtenirEntrepriseId(brDossier.Value);
                        // Template codes carry no year or account, so ExerciceId and CompteId are
                        // always null.
                        result.Value = ConvertirListeTVAEtalonEnListeTVAV1(BrTvaEtalon.Value, entrepriseId, param.DateReference, BrTypeTauxTVA.Value);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Retourne la TVA d'un dossier dont le code est spécifié
        /// </summary>
        /// <param name="contexte">Conrexte d'appel au service</param>
        /// <param name="param">Paramètre d'appel</param>
        /// <param name="codeTva">Code TVA à lire</param>
        /// <returns>Résultat de min</returns>
        public SimpleBusinessResultV2<TVAV1> ChargerTVAParCode(ExternalContextV1 contexte, TVAParamV1 param, string codeTva)
        {
            ServiceContext.Current.CopyFromExternalContext(contexte);

            SimpleBusinessResultV2<TVAV1> result = new SimpleBusinessResultV2<TVAV1>();

            // Récupération du dossier
            var brDossier = COServiceExterneHelper.ChargerDossier(param, NiveauContenuDossier.DonneesDossierEtDossierEntreprise);
            result.Merge(brDossier, COSimpleBusinessResultV2.Erreur);
          
            if (result.IsSuccess && brDossier.Value != null)
            {
                // Récupération de la TVA
                var tvaService = new TVAService();
                var brTva = tvaService.ChargerTvaParCode(brDossier.Value.Id, codeTva);
                result.Merge(brTva, COSimpleBusinessResultV2.Erreur);

                if (result.IsSuccess && brTva.Value != null)
                {
                    // Récupération de l'exercice de travail et vérification de l'existance de la TVA sur l'exercice de travail
                    var brExoTravail = COServiceExterneHelper.DonnerExerciceTravail(brDossier.Value.Id, param.ExerciceId);
                    result.Merge(brExoTravail, COSimpleBusinessResultV2.Erreur);

                    if (result.IsSuccess)
                    {
                        // Unless the caller asks for codes missing from the working year, a code
                        // with no entry for that year returns success with a null Value.
                        if (!param.InclureInexistantSurExercice && (brTva.Value.ListeTvaExo.Find(tvaExo => GuidHelper.IsEqual(tvaExo.ExerciceId, brExoTravail.Value)) == null))
                        {
                            return result;
                        }

                        // Convertion du résultat
                        var tvaV1Result = ConvertirTVAEnTVAV1(param, brTva.Value, brDossier.Value, brExoTravail.Value, tvaService);
                        result.Merge(tvaV1Result, COSimpleBusinessResultV2.Erreur);

                        if (tvaV1Result.IsSuccess && tvaV1Result.Value != null)
                        {
                            result.Value = tvaV1Result.Value;
                        }
                    }
                }
            }
            
            return result;
        }

        /// <summary>
        /// Charger une tva tva par son id
        /// </summary>
        /// <param name="contexte">Le contexte externe</param>
        /// <param name="param">paramètre du service</param>
        /// <param name="tvaId">id de la tva</param>
        /// <returns>résultat</returns>
        public SimpleBusinessResultV2<TVAV1> ChargerTVAParId(ExternalContextV1 contexte, TVAParamV1 param, Guid tvaId)
        {
            ServiceContext.Current.CopyFromExternalContext(contexte);

            SimpleBusinessResultV2<TVAV1> result = new SimpleBusinessResultV2<TVAV1>();

            // Récupération du dossier
            var brDossier = COServiceExterneHelper.ChargerDossier(param, NiveauContenuDossier.DonneesDossierEtDossierEntreprise);
            result.Merge(brDossier, COSimpleBusinessResultV2.Erreur);
          
            if (result.IsSuccess && brDossier.Value != null)
            {
                // Récupération de la TVA
                var tvaService = new TVAService();
                var brTva = tvaService.ChargerTvaParId(brDossier.Value.Id, tvaId);
                result.Merge(brTva, COSimpleBusinessResultV2.Erreur);

                if (result.IsSuccess && brTva.Value != null)
                {
                    // Récupération de l'exercice de travail et vérification de l'existance de la TVA sur l'exercice de travail
                    var brExoTravail = COServiceExterneHelper.DonnerExerciceTravail(brDossier.Value.Id, param.ExerciceId);
                    result.Merge(brExoTravail, COSimpleBusinessResultV2.Erreur);

                    if (result.IsSuccess)
                    {
                        // Same rule as by code: a code without an entry on the working year gives
                        // success with a null Value unless InclureInexistantSurExercice is set.
                        if (!param.InclureInexistantSurExercice && (brTva.Value.ListeTvaExo.Find(tvaExo => GuidHelper.IsEqual(tvaExo.ExerciceId, brExoTravail.Value)) == null))
                        {
                            return result;
                        }

                        // Convertion du résultat
                        var tvaV1Result = ConvertirTVAEnTVAV1(param, brTva.Value, brDossier.Value, brExoTravail.Value, tvaService);
                        result.Merge(tvaV1Result, COSimpleBusinessResultV2.Erreur);

                        if (tvaV1Result.IsSuccess && tvaV1Result.Value != null)
                        {
                            result.Value = tvaV1Result.Value;
                        }
                    }
                }
            }
            
            return result;
        }

        /// <summary>
        /// Crée une tva a partir d'un étalon et la base dans un environnement automatique
        /// </summary>
        /// <param name="contexte">Contexte</param>
        /// <param name="param">Param de creation de la tva</param>
        /// <returns>TVAV1</returns>
        public SimpleBusinessResultV2<TVAV1> CreerTvaEnAutomatique(ExternalContextV1 contexte, TVACreationParamV1 param)
        {
            ServiceContext.Current.CopyFromExternalContext(contexte);
            return ChargerCreerTVAParCode(param);
        }
        
        /// <summary>
        /// Crée des tvas a partir d'un étalon et la base dans un environnement automatique
        /// </summary>
        /// <param name="contexte">Contexte</param>
        /// <param name="param">Param de creation des tvas</param>
        /// <returns>TVAV1</returns>
        public SimpleBusinessResultV2<List<TVAV1>> CreerTvasEnAutomatique(ExternalContextV1 contexte, List<TVACreationParamV1> param)
        {
            var result = new SimpleBusinessResultV2<List<TVAV1>>();
            result.Value = new List<TVAV1>();
            // Codes are created one after another and the loop stops at the first failure; codes
            // already created stay created, and Value lists only those before the failure.
            foreach (TVACreationParamV1 tvaParam in param)
            {
                var newTvaResult = CreerTvaEnAutomatique(contexte, tvaParam);
                result.Merge(newTvaResult);
                if (!result.IsSuccess)
                {
                    break;
                }

                // Reached only on success, so a code that was neither found nor created adds a
                // null element.
                result.Value.Add(newTvaResult.Value);
            }


            return result;
        }

        public SimpleBusinessResultV2<RetourCtrlTvaV1> ControlerTva( ExternalContextV1 contexte, CtrlTVAInteropParamV1 parametres)
        {
            SimpleBusinessResultV2<RetourCtrlTvaV1> result = new SimpleBusinessResultV2<RetourCtrlTvaV1> { Value = new RetourCtrlTvaV1() { RetourCtrlTva = 0, NumeroMessage = 0 } };
            TVA tvaDossier = null, tvaEtalon = null;
            Dossier dossier = null;
            ServiceContext.Current.CopyFromExternalContext( contexte);

            // Acces a l'ensemble des informations de tva a controler
            var wCtrlTVABase = WCtrlTVABaseInterne(parametres.CodeTva, parametres.Socie, parametres.CtrleAutoModif, out tvaDossier, out tvaEtalon, out dossier);
            ExternalServicesHelper.MergeSimpleBusinessResultV2(result, wCtrlTVABase);

            // A zero base-check return stops the full check; only a non-zero value goes on to the
            // year and rule checks.
            if (wCtrlTVABase.IsSuccess && wCtrlTVABase.Value != 0)
            {
                ExerciceService exerciceService = new ExerciceService();
                BusinessResult<Exercice> brExercice;
                Exercice exerciceTravail = null;
                // Récupération de l'exercice courant ou de l'exercice spécifié en parametre
                if (parametres.Exo == 0)
                {
                    brExercice = exerciceService.DonnerDernierExerciceOuvert(dossier.Id);
                    result.Merge(brExercice, COSimpleBusinessResultV2.Erreur);

                }
                else
                {
                    brExercice = exerciceService.DonnerExerciceParCode(dossier.Id, parametres.Exo);
                    result.Merge(brExercice, COSimpleBusinessResultV2.Erreur);
                }

                // Si exercice n'est pas valide, on quitte le service
                if (!brExercice.IsSuccess || brExercice.Value == null)
                {
                    return result;
                }

                // The year's code and the base-check value are written back into the caller's
                // parameters before the rule reads them.
                parametres.Exo = brExercice.Value.Code;
                exerciceTravail = brExercice.Value;
                parametres.RetourCtrlTVABase = wCtrlTVABase.Value;

                BusinessResult<RetourWCtrlTva> brRetourCtrlTVA;
                brRetourCtrlTVA = TVARules.DonnerRetourControlerTva(dossier.Id, exerciceTravail.Id, parametres.CodeTva,
                                                                    parametres.Classe, parametres.CreationCodeTVA, parametres.RetourCtrlTVABase,
                                                                    parametres.TailleNumeroCompte, tvaDossier, tvaEtalon,
                                                                    new FournisseurDonneesEcritureEtalons());
                result.Merge(brRetourCtrlTVA, COSimpleBusinessResultV2.Erreur);

                // The rule's codes are copied even when its result holds errors; with a null value
                // RetourCtrlTva and NumeroMessage stay 0.
                if (brRetourCtrlTVA.Value != null)
                {
                    result.Value.RetourCtrlTva = brRetourCtrlTVA.Value.RetourCtrlTva;
                    result.Value.NumeroMessage = brRetourCtrlTVA.Value.NumeroMessage;
                }
            }

            return result;
        }

        public SimpleBusinessResultV2<short> ControlerTvaBase( ExternalContextV1 contexte, string code, string socie, short ctrlAutoModif)
        {
            ServiceContext.Current.CopyFromExternalContext(contexte);
            TVA tvaDossier, tvaEtalon;
            Dossier dossier;
            
            return WCtrlTVABaseInterne(code, socie, ctrlAutoModif, out tvaDossier, out tvaEtalon, out dossier);
        }

        private static  SimpleBusinessResultV2<short> WCtrlTVABaseInterne( string code, string socie, short ctrlAutoModif, out TVA tvaDossier, out TVA tvaEtalon, out Dossier dossier)
        {
            BusinessResult<short> brResult = new BusinessResult<short>();
            tvaDossier = null;
            tvaEtalon = null;
            dossier = null;

            // Acces aux informations d'un dossier ayant le code passé en paramètres
            var brDossier = new DossierService().ChargerDossierParCode(socie, NiveauContenuDossier.DossierEtExerciceTravail);
            brResult.Merge(brDossier);

            // The out parameters stay null unless the file and its template file both load and the
            // rule runs.
            if (brResult.IsSuccess && brDossier.Value != null)
            {
                dossier = brDossier.Value;
                // Acces au dossier etalon
                var brDossierEtalon = ObtenirDossierEtalonTVA(dossier);
                brResult.Merge(brDossierEtalon);

                if (brResult.IsSuccess)
                {
                    // Appel a la rule
                    brResult = TVARules.DonnerRetourControlerTvaBase(dossier.Id, code, ctrlAutoModif, brDossierEtalon.Value, new FournisseurDonneesParametresGeneraux(), out tvaDossier, out tvaEtalon);
                }
            }

            SimpleBusinessResultV2<short> result = new SimpleBusinessResultV2<short>();
            result.Merge(brResult, COSimpleBusinessResultV2.Erreur);
            result.Value = brResult.Value;

            return result;
        }

        private static BusinessResult<DossierEtalon> ObtenirDossierEtalonTVA(Dossier dossier)
        {
            BusinessResult<DossierEtalon> result = new BusinessResult<DossierEtalon>();
            // Charger le lien entre le dossier de travail et l'étalon TVA du dossier
            List<LienDossierEtalon> listeLien = DossierEtalonRules.DonnerListeLienDossierEtalonValide(dossier.ListeLienDossierEtalon, RoleEtalon.TVA);
            // Only the first valid TVA template link is used; with no link Value stays null and
            // the result is still a success.
            if (!listeLien.IsNullOrEmpty())
            {
                // Charger le dossier étalon
                var brObtenirDossierEtalon = new DossierEtalonService().ChargerDossierEtalon(listeLien[0].DossierEtalonId.Value, listeLien[0].DomaineEtalonId.Value);
                result.Merge(brObtenirDossierEtalon);
                // Alimenter le résultat du service

                if (brObtenirDossierEtalon.IsSuccess && brObtenirDossierEtalon.Value != null)
                {
                    result.Value = brObtenirDossierEtalon.Value;
                }
            }

            return result;
        }

        private static SimpleBusinessResultV2<TVAV1> ChargerCreerTVAParCode(TVACreationParamV1 param)
        {
            SimpleBusinessResultV2<TVAV1> result = new SimpleBusinessResultV2<TVAV1>();

            // Charger le dossier
            var brDossier = COServiceExterneHelper.ChargerDossier(param, NiveauContenuDossier.DonneesDossierEtDossierEntreprise);
            result.Merge(brDossier, COSimpleBusinessResultV2.Erreur);

            if (result.IsSuccess && brDossier.Value != null)
            {
                // Charger la TVA
                var tvaService = new TVAService();
                var brTva = tvaService.ChargerTvaParCode(brDossier.Value.Id, param.CodeTva);
                result.Merge(brTva, COSimpleBusinessResultV2.Erreur);

                // Si la TVA existe pas, on essaye de la créer depuis l'étalon
                if (brTva.IsSuccess && brTva.Value == null)
                {
                    var brCreationTVA = tvaService.CreerTvaDepuisEtalonParCode(brDossier.Value.Id, param.ExerciceId, param.CodeTva, param.DossierEtalonParDefaut, param.DomaineEtalonParDefaut, brDossier.Value.DossierParam.LongueurCompte);
                    result.Merge(brCreationTVA, COSimpleBusinessResultV2.Erreur);

                    // After creation the code is read back by the returned id so the reply carries
                    // the stored state, including per-year entries.
                    if (result.IsSuccess && brCreationTVA.Value != null && !brCreationTVA.Value.IdResultat.IsNullOrEmpty())
                    {
                        // Charger la TVA
                        brTva = tvaService.ChargerTvaParId(brDossier.Value.Id, brCreationTVA.Value.IdResultat.Value);
                        result.Merge(brTva, COSimpleBusinessResultV2.Erreur);
                    }
                }

                if (result.IsSuccess && brTva.Value != null)
                {
                    // Récupérer l'entreprise
                    Guid entrepriseId = brDossier.Value.DossierEntreprise != null ? brDossier.Value.DossierEntreprise.EntrepriseId : brDossier.Value.Id;

                    // Charger les exercices de travail
                    var brlistExo = new ExerciceService().ChargerListeExercice(brDossier.Value.Id);
                    result.Merge(brlistExo, COSimpleBusinessResultV2.Erreur);

                    if (result.IsSuccess)
                    {
                        // Convertir le résultat
                        var tvaV1Result = ConvertirTVAEnTVAV1(brTva.Value, entrepriseId, param.ExerciceId, DateTime.Today, true, brlistExo.Value, tvaService);
                        result.Merge(tvaV1Result, COSimpleBusinessResultV2.Erreur);

                        if (tvaV1Result.IsSuccess && tvaV1Result.Value != null)
                        {
                            result.Value = tvaV1Result.Value;
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Convertir une liste de TVA en une liste de TVAV1
        /// </summary>
        /// <param name="listeTVA">Liste de TVA</param>
        /// <param name="entrepriseId">Entreprise activé</param>
        /// <param name="dateTaux">Date de calcul du taux</param>
        /// <param name="chargerHistoValeurTaux">Charger les histo des valeurs Taux ?</param>
        /// <param name="listeExercices">Liste des exercices</param>
        /// <param name="dicoTVAIdCode">Dictionnaire des tvaId / code</param>
        /// <returns>Liste de TVAV1</returns>
        private static List<TVAV1> ConvertirListeTVAEnListeTVAV1(List<Parametrages.TVA> listeTVA, Dictionary<Guid, String> dicoTVAIdCode, Guid entrepriseId, Guid? exerciceId, DateTime? dateTaux, bool chargerHistoValeurTaux, List<Exercice> listeExercices)
        {
            List<TVAV1> result = new List<TVAV1>();
            TVAV1 tvaV1;
            foreach (var tva in listeTVA)
            {
                tvaV1 = ConvertirTVAEnTVAV1(tva, entrepriseId, exerciceId, dateTaux, chargerHistoValeurTaux, listeExercices, dicoTVAIdCode);
                if (tvaV1 != null)
                { 
                    result.Add(tvaV1);
                }
            }
            return result;
        }

        private static List<TVAV1> ConvertirListeTVAEtalonEnListeTVAV1(List<TVAEtalon> listeTVA, Guid entrepriseId, DateTime? dateTaux, List<TypeTauxTVA> listeTypeTauxTVA)
        {
            List<TVAV1> result = new List<TVAV1>();
            TVAV1 tvaV1;
            foreach (var tvaEtalon in listeTVA)
            {
                tvaV1 = new TVAV1
                {
                    // Attribut propre aux TVA Etalon
                    Id = tvaEtalon.TVAEtalonId,
                    Code = tvaEtalon.Code,
                    DomaineId = tvaEtalon.DomaineEtalonId,
                    EntrepriseId = entrepriseId,

                    // Attribut commun aux deux types de TVA
                    Libelle = tvaEtalon.Libelle,
                    DateDebut = tvaEtalon.DateDebut,
                    DateFin = tvaEtalon.DateFin,

                    // Attribut de la TVA normal non mappé pour les étalons
                    ExerciceId = null,
                    CompteId = null,
                };

                // Convertir le Type du code TVA
                tvaV1.TypeCode = ConvertirTypeCodeTvaEnTypeCodeTvaV1(tvaEtalon.TypeCodeTVA);

                // Convertir la classe de TVA
                tvaV1.ClasseTVA = ConvertirTypeClasseTVAEnClasseTVAV1(tvaEtalon.ClasseTVA);

                // A free rate on the template always wins over the standard rate type; the
                // standard lookup runs only when TauxLibre is null and a rate type code is set,
                // otherwise Taux stays null.
                if (tvaEtalon.TauxLibre.HasValue)
                {
                    // Si le taux libre est présent, on prend la valeur du taux libre
                    tvaV1.Taux = tvaEtalon.TauxLibre;
                }
                else if (!string.IsNullOrEmpty(tvaEtalon.TypeTauxTVACode))
                {
                    // Sinon on recherche le taux grâce aux taux standards
                    DateTime dateApplication = dateTaux ?? DateTime.Today;
                    // Same clamping as for a file code: the reference date (today when null) is
                    // moved to DateFin if it is later, or to DateDebut if it is earlier, so a
                    // template outside its window still gets a rate.
                    if (tvaEtalon.DateFin.HasValue && DateHelper.IsLessThan(tvaEtalon.DateFin, dateApplication))
                    {
                        dateApplication = tvaEtalon.DateFin.Value;
                    }
                    else if (tvaEtalon.DateDebut.HasValue && DateHelper.IsGreaterThan(tvaEtalon.DateDebut, dateApplication))
                    {
                        dateApplication = tvaEtalon.DateDebut.Value;
                    }

                    // Rate types are matched by ordinal, case-sensitive code; when no type
                    // matches, Taux stays null rather than failing the call.
                    TypeTauxTVA type = listeTypeTauxTVA.FirstOrDefault(type1 => string.Equals(type1.Code, tvaEtalon.TypeTauxTVACode));
                    if (type != null)
                    {
                        tvaV1.Taux = TVARules.DonneValeurTauxActifTVA(dateApplication, tvaEtalon.DateDebut, tvaEtalon.DateFin, type.ListeValeurTauxTVA);
                    }
                }

                result.Add(tvaV1);
            }
            return result;
        }

        /// <summary>
        /// Alimenter une TVA V1 complétement
        /// </summary>
        /// <param name="tva">TVA </param>
        /// <param name="entrepriseId">Entreprise ID</param>
        /// <param name="exerciceId">L'exercice</param>
        /// <param name="dateTaux">Date de référence calcul du taux</param>
        /// <param name="chargerHistoValeurTaux">Retourner l'historique des valeurs du taux ?</param>
        /// <param name="listeExercices">Liste des exercices</param>
        /// <returns>Le TVA V1</returns>
        private static TVAV1 AlimenterTVAV1(Parametrages.TVA tva, Guid entrepriseId, Guid? exerciceId, DateTime? dateTaux, bool chargerHistoValeurTaux, List<Exercice> listeExercices)
        {
            TVAV1 result = new TVAV1
            {
                Id = tva.Id,
                Code = tva.Code,
                EntrepriseId = entrepriseId,

                // Attribut commun aux deux types de TVA
                Libelle = tva.Libelle,
                DateDebut = tva.DateDebut,
                DateFin = tva.DateFin,

                // Domaine du contexte de service
                DomaineId = ServiceContext.Current.DomainId
            };

            // Convertir le Type du code TVA
            result.TypeCode = ConvertirTypeCodeTvaEnTypeCodeTvaV1(tva.TypeCodeTVA);

            // Convertir la classe de TVA

            result.ClasseTVA = ConvertirTypeClasseTVAEnClasseTVAV1(tva.ClasseTVA);

            // Convertir le monotype opération
            if (tva.TypeOperationTVA != null)
            {
                // Reverse-charge flags are set only when an operation type is present; otherwise
                // they keep their defaults.
                result.EstTvaAutoLiquidation = tva.TypeOperationTVA.EstTvaAutoLiquidation;
                result.NecessiteCodeAutoLiquidation = tva.TypeOperationTVA.NecessiteCodeAutoLiquidation;
            }

            // Alimentation Exo / Compte / Taux de l'exercice de travail
            if (exerciceId != null && !tva.ListeTvaExo.IsNullOrEmpty())
            {
                // ExerciceId and CompteId are filled only when the code exists on the requested
                // year, so a caller can tell a missing year from a present one.
                var tvaExoTravail = tva.ListeTvaExo.Find(t => GuidHelper.IsEqual(t.ExerciceId, exerciceId));
                if (tvaExoTravail != null)
                {
                    // Si il existe sur l'exercice de travail, on alimente :  compte id
                    result.ExerciceId = tvaExoTravail.ExerciceId;
                    result.CompteId = tvaExoTravail.CompteId;
                }
            }

            // Calcul du taux
            DateTime dateApplication = dateTaux ?? DateTime.Today;
            // The application date is clamped into the code's own validity window: past DateFin it
            // uses DateFin, before DateDebut it uses DateDebut. Example: a code ending on 31/12
            // asked for at 15/03 of the next year is rated as of 31/12, so a closed code still
            // returns its last rate instead of none.
            if (tva.DateFin.HasValue && DateHelper.IsLessThan(tva.DateFin, dateApplication))
            {
                dateApplication = tva.DateFin.Value;
            }
            else if (tva.DateDebut.HasValue && DateHelper.IsGreaterThan(tva.DateDebut, dateApplication))
            {
                dateApplication = tva.DateDebut.Value;
            }

            result.Taux = TVARules.ObtenirTauxTVA(tva, exerciceId, dateApplication);

            // Alimentation de l'historique des valeurs taux si demandé
            if (chargerHistoValeurTaux)
            {
                result.ListeValeurTaux = DonnerHistoValeurTaux(tva, listeExercices);
            }

            return result;
        }

        /// <summary>
        /// Convertir une TVA en TVAV1
        /// </summary>
        /// <param name="tva">TVA </param>
        /// <param name="entrepriseId">Entreprise ID</param>
        /// <param name="exerciceId">L'exercice</param>
        /// <param name="dateTaux">Date de référence calcul du taux</param>
        /// <param name="chargerHistoValeurTaux">Retourner l'historique des valeurs du taux ?</param>
        /// <param name="listeExercices">Liste des exercices</param>
        /// <param name="dicoTVAIdCode">Dictionnaire des TVAs id et code. Servira à connaître le code TVA d'auto liquidation</param>
        /// <returns>Le TVA V1</returns>
        private static TVAV1 ConvertirTVAEnTVAV1(Parametrages.TVA tva, Guid entrepriseId, Guid? exerciceId, DateTime? dateTaux, bool chargerHistoValeurTaux, List<Exercice> listeExercices, Dictionary<Guid, string> dicoTVAIdCode)
        {
            var result = AlimenterTVAV1(tva, entrepriseId, exerciceId, dateTaux, chargerHistoValeurTaux, listeExercices);

            // Id de la tva d'auto liquidation : code de la TVA d'autoliquidation 
            if (!tva.TVAAutoLiquidationId.IsNullOrEmpty())
            {
                string codeTVAAuto;
                // A reverse-charge id absent from the map leaves CodeTVAAutoLiquidation unset
                // rather than failing the conversion.
                if (dicoTVAIdCode.TryGetValue(tva.TVAAutoLiquidationId.Value, out codeTVAAuto))
                {
                    result.CodeTVAAutoLiquidation = codeTVAAuto;
                }
            }

            return result;
        }

        /// <summary>
        /// Convertir une TVA en TVAV1
        /// </summary>
        /// <param name="tva">TVA </param>
        /// <param name="entrepriseId">Entreprise ID</param>
        /// <param name="exerciceId">L'exercice</param>
        /// <param name="dateTaux">Date de référence calcul du taux</param>
        /// <param name="chargerHistoValeurTaux">Retourner l'historique des valeurs du taux ?</param>
        /// <param name="listeExercices">Liste des exercices</param>
        /// <param name="tvaService">Service TVA</param>
        /// <returns>Le TVA V1</returns>
        private static BusinessResult<TVAV1> ConvertirTVAEnTVAV1(Parametrages.TVA tva, Guid entrepriseId, Guid? exerciceId, DateTime? dateTaux, bool chargerHistoValeurTaux, List<Exercice> listeExercices, ITVAService tvaService)
        {
            BusinessResult<TVAV1> result = new BusinessResult<TVAV1>();
            TVAV1 tvaResult = AlimenterTVAV1(tva, entrepriseId, exerciceId, dateTaux, chargerHistoValeurTaux, listeExercices);

            // Id de la tva d'auto liquidation : code de la TVA d'autoliquidation 
            if (!tva.TVAAutoLiquidationId.IsNullOrEmpty())
            {
                // Single-code variant: the reverse-charge code is loaded one by one, and a failed
                // load is merged into the result while the converted code is still returned.
                var brTvaAutoliquidation = tvaService.ChargerTvaParId(tva.DossierId, tva.TVAAutoLiquidationId.Value);
                result.Merge(brTvaAutoliquidation);

                if (brTvaAutoliquidation.IsSuccess && brTvaAutoliquidation.Value != null)
                {
                    tvaResult.CodeTVAAutoLiquidation = brTvaAutoliquidation.Value.Code;
                }
            }

            result.Value = tvaResult;
            return result;
        }

        /// <summary>
        /// Convertir une valeur d'enum TypeCodeTVA vers l'enum TypeCodeTvaV1
        /// </summary>
        /// <param name="typeCodeTVA">Type codeTva</param>
        /// <returns>TypeCodeTvaV1</returns>
        private static TypeCodeTvaV1 ConvertirTypeCodeTvaEnTypeCodeTvaV1(TypeCodeTVA typeCodeTVA)
        {
            switch (typeCodeTVA)
            {
                    case TypeCodeTVA.TTC:
                    return TypeCodeTvaV1.TTC;
                    case TypeCodeTVA.HT:
                    return TypeCodeTvaV1.HT;
                    // Any type other than TTC or HT is reported as Autre.
                    default:
                    return TypeCodeTvaV1.Autre;
            }
        }

        /// <summary>
        /// Converti la classe de tva depuis compta générale
        /// </summary>
        /// <param name="classeTVA">Type classe TVA</param>
        /// <returns>classe de tva v1</returns>
        private static ClasseTVAV1 ConvertirTypeClasseTVAEnClasseTVAV1(ClasseTVA classeTVA)
        {
            switch (classeTVA)
            {
                case ClasseTVA.TVAImmobilisation:
                    return ClasseTVAV1.TVAImmobilisation;

                case ClasseTVA.PasCalcule:
                    return ClasseTVAV1.PasCalcule;

                // Every class other than fixed-asset and not-computed maps to TVAVisee.
                default: //TVA_visee_credit_et_debit
                    return ClasseTVAV1.TVAVisee;
            }
        }

        /// <summary>
        /// Retourner la valeur du taux de la TVA selon la période
        /// </summary>
        /// <param name="tva">TVA</param>
        /// <param name="listeExercices">Liste des exercices</param>
        /// <returns>La liste des valeurs de taux</returns>
        private static List<ValeurTauxTVAV1> DonnerHistoValeurTaux(Parametrages.TVA tva, List<Exercice> listeExercices)
        {
            List<ValeurTauxTVAV1> result = new List<ValeurTauxTVAV1>();
            if (tva.TypeTauxTVA != null)
            {
                // With a standard rate type the history is the official value list, ordered by
                // official start date; the per-year free rates are then ignored.
                foreach (var valeurTaux in tva.TypeTauxTVA.ListeValeurTauxTVA.OrderBy(v => v.DateDebutOfficielle))
                {
                    result.Add(new ValeurTauxTVAV1
                    {
                        DateDebut = valeurTaux.DateDebutOfficielle,
                        DateFin = valeurTaux.DateFinOfficielle,
                        Taux = valeurTaux.Taux
                    });
                }
            }
            else if (!listeExercices.IsNullOrEmpty() && !tva.ListeTvaExo.IsNullOrEmpty())
            {
                TVAExo tvaExo = null;
                decimal? taux = null;
                ValeurTauxTVAV1 valeurTauxTvaToAdd = null;
                // Years are walked in start-date order so consecutive years with the same rate
                // merge into one span; years where the code does not exist are skipped without
                // breaking the span.
                foreach (var exo in listeExercices.OrderBy(e => e.DtDeb))
                {
                    tvaExo = tva.ListeTvaExo.Find(t => GuidHelper.IsEqual(exo.Id, t.ExerciceId));
                    if (tvaExo == null)
                    {
                        continue;
                    }

                    // A new history entry starts only when the free rate changes to a non-null
                    // value. Example: years at 20, 20, 10 give two entries, 20 spanning the first
                    // two years and 10 for the third.
                    if (taux != tvaExo.TauxLibre && tvaExo.TauxLibre != null)
                    {
                        taux = tvaExo.TauxLibre;
                        valeurTauxTvaToAdd = new ValeurTauxTVAV1
                        {
                            DateDebut = exo.DtDeb,
                            DateFin = exo.DtFin,
                            Taux = tvaExo.TauxLibre
                        };
                        result.Add(valeurTauxTvaToAdd);
                    }
                    else
                    {
                        // An unchanged rate stretches the open entry's end to this year's end. A
                        // null free rate matches neither branch once a rate is set, so it neither
                        // closes nor extends the current entry.
                        if (valeurTauxTvaToAdd != null && taux == tvaExo.TauxLibre)
                        {
                            valeurTauxTvaToAdd.DateFin = exo.DtFin;
                        }
                    }
                }
            }
            
            return result;
        }

        /// <summary>
        /// Alimente un dictionnaire avec les TVA d'auto liquidation
        /// </summary>
        /// <param name="dossierId">Dossier Id</param>
        /// <param name="dicoTVAIdCode">Dictionnaire des id / codes des TVAs de Auto liquidation</param>
        /// <param name="listeTVA">Liste des tvas</param>
        /// <returns>Business result du chargement des TVAs d'auto liquidation</returns>
        private static BusinessResult AlimenterDictionnaireTVAAutoliquidation(Guid dossierId, Dictionary<Guid, string> dicoTVAIdCode, List<Parametrages.TVA> listeTVA)
        {
            BusinessResult result = new BusinessResult();

            // Récupérer la liste des Id des TVAs d'auto liquidation
            var listeTvaAutoliquidationId = new List<Guid>();
            // Only reverse-charge ids referenced by the listed codes are loaded, so the map holds
            // exactly the codes needed for CodeTVAAutoLiquidation.
            foreach (var tva in listeTVA)
            {
                if (!tva.TVAAutoLiquidationId.IsNullOrEmpty())
                {
                    listeTvaAutoliquidationId.Add(tva.TVAAutoLiquidationId.Value);
                }
            }

            if (listeTvaAutoliquidationId.HasElement())
            {
                // Distinct keeps one load per reverse-charge code even when many codes point to
                // the same one.
                var brTVAAutoliquiAuto = new TVAService().ChargerListeTVAParId(dossierId, listeTvaAutoliquidationId.Distinct());
                result.Merge(brTVAAutoliquiAuto);

                // Alimentation d'un dictionnaire Id / Code pour le code TVA d'auto liquidation
                if (brTVAAutoliquiAuto.IsSuccess && !brTVAAutoliquiAuto.Value.IsNullOrEmpty())
                {
                    foreach (var tvaAuto in brTVAAutoliquiAuto.Value)
                    {
                        // Dictionary.Add throws on a duplicate key; the ids were made distinct
                        // before loading, so each loaded code appears once unless the load returns
                        // the same id twice.
                        dicoTVAIdCode.Add(tvaAuto.Id, tvaAuto.Code);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Convertir une TVA en TVAV1
        /// </summary>
        /// <param name="param">Le paramètre du service</param>
        /// <param name="tva">TVA</param>
        /// <param name="dossier">dossier</param>
        /// <param name="exoTravailId">Exercice de travail ID</param>
        /// <param name="tvaService">Le service TVA</param>
        /// <returns>Le TVA V1</returns>
        private static BusinessResult<TVAV1> ConvertirTVAEnTVAV1(TVAParamV1 param, Parametrages.TVA tva, Dossier dossier, Guid exoTravailId, TVAService tvaService)
        {
            BusinessResult<TVAV1> result = new BusinessResult<TVAV1>();

            List<Exercice> listeExerciceTravail = null;

            if (param.ChargerHistoValeurTaux)
            {
                // Récupération des exercices de travail si besoin
                var resultListExo = new ExerciceService().ChargerListeExercice(dossier.Id);
                listeExerciceTravail = resultListExo.Value;

                result.Merge(resultListExo);
            }

            if (result.IsSuccess)
            {
                // Uses the company of the file when it is loaded, otherwise the file id.
                Guid entrepriseId = dossier.DossierEntreprise != null ? dossier.DossierEntreprise.EntrepriseId : dossier.Id;
                var tvaResult = ConvertirTVAEnTVAV1(tva, entrepriseId, exoTravailId, param.DateReference, param.ChargerHistoValeurTaux, listeExerciceTravail, tvaService);
                result.Merge(tvaResult);

                if (tvaResult.IsSuccess && tvaResult.Value != null)
                {
                    result.Value = tvaResult.Value;
                }
            }

            return result;
        }
    }
}
