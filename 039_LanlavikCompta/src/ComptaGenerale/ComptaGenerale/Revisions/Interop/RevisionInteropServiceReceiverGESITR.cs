using Lanlavik;
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Interop;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Interop;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Listes;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.UIRules;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Periodes.Listes;
using Lanlavik.Data;
using Lanlavik.Runtime.InteropServices.Serialization;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Lookups;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Interop
{
    /// <summary>
    /// Classe Receiver qui expose des méthodes pour les appels ZSEG
    /// </summary>
    public partial class RevisionInteropServiceReceiver : CONativeObjectBase, IFournisseurUtilisateur
    {
        #region Outils Revisions
        /// <summary>
        ///Déclanche l’action : Rechercher les branches avec précédent identique
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private string DetecterBranchePrecedentIdentique(CallBackEventArgs e)
        {
            BusinessResult br = new BusinessResult();
            #region Récupérer Périmètre courant
            BusinessResult<Perimetre> brPerimetre = FournisseurPerimetre.DonnerPerimetreParDomaineId(UIContextBase<EntreeComptaUIContext>.GetContext(ContexteInstance).IdDomaine);
            br.Merge(brPerimetre);
            #endregion
            if (br.IsSuccess && brPerimetre.Value != null)
            {
                #region Chargement des branches retournees par service

                BusinessResult<List<ParamBrancheLeger>> bResult = ServiceProviderHelper<IParamProgTravailService>
                    .Instance.ChargerListeBrancheAvecPrecedentIdentique(brPerimetre.Value.Id);
                br.Merge(bResult);
                if (br.IsSuccess && bResult.Value != null)
                {
                    // With no duplicate branch the method falls through to the empty string, and
                    // e.BusinessResult is left unset on that path and on every failure path.
                    if (bResult.Value.HasElement())
                    {
                        #region Gestion du résultat pour retour interop
                        // Groups branches by parent plus predecessor. Each group becomes one
                        // duplicate entry, and the order in which keys are first met in the
                        // service list sets the output order.
                        Dictionary<string, List<ParamBrancheLeger>> listeDoublon = new Dictionary<string, List<ParamBrancheLeger>>();
                        string identifiantFParentPrecedent = string.Empty;
                        foreach (var itemBranche in bResult.Value)
                        {
                            // The grouping key concatenates the two ids' text with no separator. A
                            // branch with an empty parent id and another with an empty predecessor
                            // id can therefore land in the same group if the remaining text
                            // matches.
                            identifiantFParentPrecedent = itemBranche.IdFonctionnelParent.ToString() + itemBranche.IdFonctionnelPrecedent.ToString();
                            if (!listeDoublon.ContainsKey(identifiantFParentPrecedent))
                            {
                                listeDoublon.Add(identifiantFParentPrecedent, new List<ParamBrancheLeger>() { 
								itemBranche
							});
                            }
                            else
                            {
                                listeDoublon[identifiantFParentPrecedent].Add(itemBranche);
                            }
                        }

                        #region Construction de l'objet interop de retour
                        ParamBrancheInteropConteneur conteneurResult = new ParamBrancheInteropConteneur();
                        conteneurResult.Items = new List<ParamBrancheInfosDoublonInterop>();
                        foreach (var itemValue in listeDoublon.Values)
                        {
                            ParamBrancheInfosDoublonInterop branche = new ParamBrancheInfosDoublonInterop();
                            // Parent and predecessor are read from the first branch of the group,
                            // since every member shares them. An empty id is sent as an empty
                            // string rather than failing on Value.
                            branche.IdFonctionnelParent = itemValue[0].IdFonctionnelParent.IsNullOrEmpty() ? string.Empty : itemValue[0].IdFonctionnelParent.Value.ToString();
                            branche.IdFonctionnelPrecedent = itemValue[0].IdFonctionnelPrecedent.IsNullOrEmpty() ? string.Empty : itemValue[0].IdFonctionnelPrecedent.Value.ToString();
                            branche.Items = new List<ParamBrancheInterop>();
                            foreach (var itemBranche in itemValue)
                            {
                                ParamBrancheInterop brancheInterop = new ParamBrancheInterop()
                                {
                                    DomaineId = itemBranche.DomaineId,
                                    CodeBranche = itemBranche.CodeBranche,
                                    LibelleBranche = itemBranche.LibelleBranche,
                                    CodeProgTrv = itemBranche.CodeProgTrv,
                                    NumeroVersionProgTrv = itemBranche.NumeroVersionProgTrv,
                                    Id = itemBranche.Id.ToString()
                                };
                                branche.Items.Add(brancheInterop);
                            }
                            conteneurResult.Items.Add(branche);
                        }

                        //serialisation et envoie du résultat en SOAP
                        e.BusinessResult = br;
                        return SoapFormater.Serialize(conteneurResult);
                        #endregion

                        #endregion
                    }
                }
                #endregion
            }
            // Reached on a failed perimeter or service call, or on an empty list. The caller gets
            // an empty string and no BusinessResult is attached to e.
            return string.Empty;
        }

        #region Obtenir Feuilles de travail non unique

        /// <summary>
        /// Rechercher les feuilles de travail avec un code non unique du même type sans les personnalisations
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private string ObtenirFeuilTrvCodeNonUnique(CallBackEventArgs e)
        {
            BusinessResult br = new BusinessResult();

            BusinessResult<List<FeuilleTravail>> bResult = ServiceProviderHelper<IParamFeuilTrvService>.Instance.ChargerParamFTAvecCodeEnDoublon();
            br.Merge(bResult);
            if (br.IsSuccess && bResult.Value != null)
            {
                #region Gestion du résultat pour retour interop

                DicoFeuilTrvInteropConteneur conteneurResult = new DicoFeuilTrvInteropConteneur();
                
                // A failure of the current perimeter is merged into the result, but the worksheets
                // are still serialized. Only PerimetreId is left unset in that case.
                br.Merge(BrPerimetreCourant);

                if (br.IsSuccess && BrPerimetreCourant.Value != null)
                {
                    conteneurResult.PerimetreId = BrPerimetreCourant.Value.Id;
                }


                conteneurResult.Items = new List<FeuilTrvInteropConteneur>();
                List<string> listeCodeUnique = new List<string>();
                foreach (var item in bResult.Value)
                {
                    listeCodeUnique.Add(item.Code);
                }

                // Distinct here is case-sensitive, while the filter below ignores case. Codes
                // differing only by case therefore yield several groups holding the same
                // worksheets.
                listeCodeUnique = listeCodeUnique.Distinct().ToList();

                foreach (var codeFeuil in listeCodeUnique)
                {

                    List<FeuilleTravail> listeFTTemp = bResult.Value.Where(FT => string.Equals(codeFeuil, FT.Code, StringComparison.CurrentCultureIgnoreCase)).ToList();
                    if (listeFTTemp != null && listeFTTemp.HasElement())
                    {

                        FeuilTrvInteropConteneur conteneurTemp = new FeuilTrvInteropConteneur();
                        conteneurTemp.Code = listeFTTemp[0].Code;
                        conteneurTemp.Items = new List<FeuilTrvInterop>();
                        foreach (var item in listeFTTemp)
                        {
                            FeuilTrvInterop ftInterop = ParamFeuilTrvUIRules.FeuilleTravailVersFeuilTrvInterop(item);
                            var brAux = ContexteInstance.InstanceFor<PerimetreDataProvider>(PerimetreDataProvider.DefaultDescription)
                            .DonnerLibellePerimetre(ftInterop.PerimetreId);

                            // A failed perimeter label lookup marks the whole result as failed.
                            // Every later worksheet then skips its label too, since br.IsSuccess
                            // stays false.
                            br.Merge(brAux);

                            if (br.IsSuccess && brAux.Value != null)
                            {
                                ftInterop.LibellePerimetre = brAux.Value;
                            }

                            conteneurTemp.Items.Add(ftInterop);



                        }
                        conteneurResult.Items.Add(conteneurTemp);
                    }
                }

                //serialisation et envoie du résultat en SOAP
                e.BusinessResult = br;
                return SoapFormater.Serialize(conteneurResult);
                #endregion

            }

            return string.Empty;
        }

        /// <summary>
        /// Rechercher les feuilles de travail avec un idFonctionnel non unique du même type sans les personnalisations
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private string ObtenirFeuilTrvIdFonctNonUnique(CallBackEventArgs e)
        {
            BusinessResult br = new BusinessResult();

            BusinessResult<List<FeuilleTravail>> bResult = ServiceProviderHelper<IParamFeuilTrvService>.Instance.ChargerParamFTAvecIdFoncEnDoublon();
            br.Merge(bResult);
            if (br.IsSuccess && bResult.Value != null)
            {
                #region Gestion du résultat pour retour interop

                DicoFeuilTrvInteropConteneur conteneurResult = new DicoFeuilTrvInteropConteneur();
                br.Merge(BrPerimetreCourant);
                if (br.IsSuccess && BrPerimetreCourant.Value != null)
                {
                    conteneurResult.PerimetreId = BrPerimetreCourant.Value.Id;
                }
                conteneurResult.Items = new List<FeuilTrvInteropConteneur>();
                List<Guid> listeIdFonctExistant = new List<Guid>();
                foreach (var item in bResult.Value)
                {
                    listeIdFonctExistant.Add(item.IdFonctionnel);
                }

                // Distinct functional ids, in order of first appearance. Each one becomes a group
                // of the worksheets that share it.
                listeIdFonctExistant = listeIdFonctExistant.Distinct().ToList();

                foreach (var identifiant in listeIdFonctExistant)
                {

                    List<FeuilleTravail> listeFTTemp = bResult.Value.Where(FT => GuidHelper.IsEqual(identifiant, FT.IdFonctionnel)).ToList();
                    if (listeFTTemp != null && listeFTTemp.HasElement())
                    {

                        FeuilTrvInteropConteneur conteneurTemp = new FeuilTrvInteropConteneur();
                        conteneurTemp.IdFonctionnel = listeFTTemp[0].IdFonctionnel.ToString();
                        conteneurTemp.Items = new List<FeuilTrvInterop>();
                        foreach (var item in listeFTTemp)
                        {
                            FeuilTrvInterop ftInterop = ParamFeuilTrvUIRules.FeuilleTravailVersFeuilTrvInterop(item);
                            var brAux = ContexteInstance.InstanceFor<PerimetreDataProvider>(PerimetreDataProvider.DefaultDescription)
                            .DonnerLibellePerimetre(ftInterop.PerimetreId);

                            br.Merge(brAux);

                            if (br.IsSuccess && brAux.Value != null)
                            {
                                ftInterop.LibellePerimetre = brAux.Value;
                            }

                            conteneurTemp.Items.Add(ftInterop);



                        }
                        conteneurResult.Items.Add(conteneurTemp);
                    }
                }


                //serialisation et envoie du résultat en SOAP
                e.BusinessResult = br;
                return SoapFormater.Serialize(conteneurResult);
                #endregion

            }
            return string.Empty;
        }
        #endregion

        #region actualaliser condition

        /// <summary>
        /// Actualisation des conditions de branche
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        public string ActualiserConditionBranche(CallBackEventArgs e)
        {
            BusinessResult br = new BusinessResult();

            ActuCondiBrancheInterop inParam;
            if (string.IsNullOrEmpty(e.Arguments))
            {
                e.BusinessResult = br;
                return string.Empty;
            }
            // Arguments must be a serialized ActuCondiBrancheInterop. An empty argument returns
            // early with a successful empty result.
            SoapFormater.DeserializeString<ActuCondiBrancheInterop>(e.Arguments, out inParam);

            //Récupération des branches à actualiser
            List<Guid> listeBranche = new List<Guid>();
            if (!string.IsNullOrEmpty(inParam.CodesCycle))
            {
                // CodesCycle is a ';'-separated list of display codes, for example "C1;C2".
                // Matching below is exact and case-sensitive, and only items of type Branche are
                // kept.
                List<string> listeCode = inParam.CodesCycle.Split(new char[] { ';' }).ToList();
                BusinessResult<ProgTrvPerio> brProgTrv = ChargerProgTrvPerio(inParam.DossierId, inParam.PeriodeId, NiveauContenuFeuilTrvDossier.AvecLigneEtColonne);
                br.Merge(brProgTrv);
                if (br.IsSuccess && brProgTrv.Value != null)
                {
                    if (brProgTrv.Value != null)
                    {
                        foreach (ProgTrvPerioBranche itemBranche in brProgTrv.Value.ListeBranche)
                        {
                            if (itemBranche.TypeBranche == ProgTrvBrancheType.Branche)
                            {
                                if (listeCode.IndexOf(itemBranche.CodeAffichage) != -1)
                                {
                                    listeBranche.Add(itemBranche.Id);
                                }
                            }
                        }
                    }
                }
            }


            // Runs even when no code matched or the work programme failed to load. In that case
            // the branch list passed is empty, and the input is echoed back whatever the outcome.
            BusinessResult brService = ServiceProviderHelper<IRevisionActuConditionService>.Instance.ActualiserConditionsRevision
                    (inParam.DossierId, inParam.PeriodeId, listeBranche, UIContextBase<EntreeComptaUIContext>.GetContext(ContexteInstance).CodeCollaborateur, ApplicationHelper.ModeFonctionnement);

            br.Merge(brService);

            e.BusinessResult = br;
            return SoapFormater.Serialize(inParam);
        }
        #endregion

        #region Feuille de travail tableur
        /// <summary>
        /// Action permettant de selectionner un classeur de version comptable
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        public string SelectionnerClasseurVersion(CallBackEventArgs e)
        {
            // Création des données de sortie
            BusinessResult br = new BusinessResult();
            InfosClasseurInterop outParam = new InfosClasseurInterop();
            string outParamRetour = string.Empty;

            // Appel de la lookup des versions
            LookupHelper helper = LookupHelper.CreateHelper();
            helper.KindId = "CO.Revisions.FeuilTrvToutesVersionsLookupKind";
            helper.IsMultiSelection = false;

            //Alimentation du périmètre pour la lookup
            BusinessResult<Perimetre> brPerimetre = BrPerimetreCourant;
            br.Merge(brPerimetre);
            if (br.IsSuccess)
            {
                // The lookup is filtered on the current perimeter only when that perimeter loaded.
                // Otherwise it opens without the handler and its params are not set here.
                FeuilTrvToutesVersionsLookupModule.LookupEvents[helper].Initialize += LookupEventsManager_Initialize;
            }

            if (helper.ShowDialog() == DialogResult.OK)
            {
                // Single selection, so only the first key is read. The version key holds
                // domaineId, feuilleId and versionId, and the casts assume those types.
                FeuilTrvVersionLookupEntite ftVersion = FournisseurFeuille.DonnerFeuilTrvVersionLookupEntite((EntityKey)helper.SelectedKeys[0]);

                int domaineId = (int)ftVersion.FeuilTrvVersionKey["domaineId"];
                Guid feuilleId = (Guid)ftVersion.FeuilTrvVersionKey["feuilleId"];
                Guid versionId = (Guid)ftVersion.FeuilTrvVersionKey["versionId"];

                // On récupère le contenu de la feuille du dossier?
                IParamFeuilTrvStreamingService feuilTrvServBF = ServiceProviderHelper<IParamFeuilTrvStreamingService>.Instance;
                try
                {
                    Wait.EnableWaitStatus();

                    BusinessResult<InfoVersionFeuilTrvTableur> brInfoFTClasseur = new BusinessResult<InfoVersionFeuilTrvTableur>();
                    // The streamed body is read back with a DataContractSerializer of the same
                    // type that is returned. An empty stream yields a blank object instead of a
                    // read error.
                    System.Runtime.Serialization.DataContractSerializer ser = new System.Runtime.Serialization.DataContractSerializer(typeof(InfoVersionFeuilTrvTableur));

                    ParamFeuilTrvStreamingParametre feuilParam =
                    new ParamFeuilTrvStreamingParametre()
                    {
                        Id = feuilleId,
                        VersionSourceId = versionId
                    };

                    // Appel streaming
                    using (var response = feuilTrvServBF.ChargerFeuilTrvVersionTableur(feuilParam))
                    {
                        brInfoFTClasseur.Merge(response.Br);
                        if (brInfoFTClasseur.IsSuccess)
                        {
                            // A zero-length response means no stored workbook. A blank info object
                            // keeps the Tableur check below free of null.
                            if (response.Length > 0)
                            {
                                brInfoFTClasseur.Value = (InfoVersionFeuilTrvTableur)ser.ReadObject(response.Stream);
                            }
                            else
                            {
                                brInfoFTClasseur.Value = new InfoVersionFeuilTrvTableur();
                            }
                        }
                    }

                    br.Merge(brInfoFTClasseur);
                    if (br.IsSuccess)
                    {
                        // Classeur stays null when the version has no workbook bytes. The other
                        // fields are still returned.
                        if (!brInfoFTClasseur.Value.Tableur.IsNullOrEmpty<byte>())
                        {
                            outParam.Classeur = Convert.ToBase64String(brInfoFTClasseur.Value.Tableur);
                        }
                        outParam.DomaineId = domaineId;
                        outParam.FeuilleId = feuilleId;
                        outParam.VersionId = versionId;
                        outParam.FeuilleCode = ftVersion.Code;
                        outParam.FeuilleLibelle = ftVersion.Libelle;

                        outParamRetour = SoapFormater.Serialize(outParam);
                    }
                }
                finally
                {
                    // The wait cursor and the streaming service are always released here, even
                    // when the call or the deserialization throws.
                    Wait.DisableWaitStatus();

                    // Libération du service streaming
                    ServiceStreamingHelper.LibererServiceStreaming(feuilTrvServBF);
                }
            }
            e.BusinessResult = br;
            return outParamRetour;
        }

        /// <summary>
        /// Action permettant de selectionner un classeur du dossier
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        public string SelectionnerClasseurDossier(CallBackEventArgs e)
        {
            // Création des données de sortie
            BusinessResult br = new BusinessResult();
            InfosClasseurDossierInterop outParam = new InfosClasseurDossierInterop();
            string outParamRetour = string.Empty;

            // Appel de la lookup des périodes
            LookupHelper helperPeriode = LookupHelper.CreateHelper();
            helperPeriode.KindId = "CO.Periodes.PeriodeLookupKind";
            helperPeriode.IsMultiSelection = false;

            PeriodeLookupModule.LookupEvents[helperPeriode].Initialize += LookupEventsManager_InitializeLookupPeriode;

            if (helperPeriode.ShowDialog() == DialogResult.OK)
            {
                // The chosen period is kept in a field, because the worksheet lookup initializer
                // reads it when the second dialog opens.
                _periodeId = (Guid)helperPeriode.SelectedKeys[0];
                
                //Appel de la lookup des branches
                LookupHelper helper = LookupHelper.CreateHelper();
                helper.KindId = "CO.Revisions.FeuilTrvDossierLookupModule";
                helper.IsMultiSelection = false;
                BusinessResult<Periode> brPeriode = helper.InstanceFor<PeriodeDataProvider>(PeriodeDataProvider.Description)
                                                    .ChargerPeriodeParId(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, _periodeId);
                br.Merge(brPeriode);
                // The worksheet lookup opens only when the period reloads for the current client
                // file. Cancelling either dialog returns an empty string.
                if (brPeriode.IsSuccess && brPeriode.Value != null)
                {
                    FeuilTrvDossierLookupModule.LookupEvents[helper].Initialize += LookupEventsManager_InitializeLookupFeuilTrvDossier;

                    if (helper.ShowDialog() == DialogResult.OK)
                    {
                        Guid feuilleId = (Guid)((EntityKey)helper.SelectedKeys[0])["feuilleId"];
                        // periodeId comes from the selected worksheet key and goes into the
                        // output. The entity key is rebuilt from the field _periodeId chosen
                        // earlier.
                        Guid periodeId = (Guid)((EntityKey)helper.SelectedKeys[0])["periodeId"];

                        EntityKey feuilTrvDossierKey = FeuilTrvDossierDataProvider.ConstruireEntityKey(feuilleId, _periodeId);

                        FeuilTrvDossierLookupEntite feuilTrvDossier = helper.InstanceFor<FeuilTrvDossierDataProvider>(FeuilTrvDossierDataProvider.Description).DonnerFeuilTrvDossier(feuilTrvDossierKey);
                        if (feuilTrvDossier != null)
                        {
                            outParam.BrancheId = feuilleId;
                            outParam.DomaineId = feuilTrvDossier.DomaineId;
                            outParam.DossierId = feuilTrvDossier.DossierId;

                            outParam.InfoPeriode = new InfoPeriodeClasseurInterop();
                            outParam.InfoPeriode.PeriodePId = periodeId;
                            outParam.InfoPeriode.DateFinP = ConsultationDossierControlUIRules.FormaterDatePourInfoClasseurInterop(brPeriode.Value.DtFin);
                            outParam.InfoPeriode.EstSituationP = brPeriode.Value.EstSituation;

                            outParam.CodeFeuilTrv = feuilTrvDossier.Code;
                            outParam.LibelleBranche = feuilTrvDossier.Libelle;

                            // On récupère le contenu de la feuille du dossier?
                            try
                            {
                                Wait.EnableWaitStatus();

                                BusinessResult<ProgTrvPerioBrancheFeuilTrv> brFeuilTrv = ChargerFeuilTrv(outParam.DossierId, periodeId, outParam.BrancheId, NiveauContenuFeuilTrvDossier.AvecLigneColonneCellule);
                                br.Merge(brFeuilTrv);
                                // Classeur is left null when the worksheet or its workbook bytes
                                // are missing. The message is still serialized with the remaining
                                // info.
                                if (br.IsSuccess && brFeuilTrv.Value != null && brFeuilTrv.Value.Tableur != null && brFeuilTrv.Value.Tableur.Tableur != null)
                                {
                                    outParam.Classeur = Convert.ToBase64String(brFeuilTrv.Value.Tableur.Tableur);
                                }
                                outParamRetour = SoapFormater.Serialize(outParam);
                            }
                            finally
                            {
                                Wait.DisableWaitStatus();
                            }
                        }
                    }
                }
            }
            e.BusinessResult = br;
            return outParamRetour;
        }

        /// <summary>
        /// Restricts the client-file worksheet lookup to the current file, the period picked just
        /// before, and plain worksheets.
        /// </summary>
        private void LookupEventsManager_InitializeLookupFeuilTrvDossier(object sender, InitializeLookupModuleEventArgs<FeuilleTravailLookupParam> e)
        {
            e.Params.DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId;
            e.Params.PeriodeId = _periodeId;
            e.Params.TypeFeuilleTravail = TypeFeuilTrv.Feuille;
        }

        private void RevisionInteropServiceReceiver_Initialize(object sender, InitializeLookupModuleEventArgs<FiltreExercice> e)
        {
            e.Params.DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId;
            e.Params.EtatExercice = FiltreEtatExercice.Ouvert;
        }
        /// <summary>
        /// The period lookup lists both situations and periods of the current client file.
        /// </summary>
        private void LookupEventsManager_InitializeLookupPeriode(object sender, InitializeLookupModuleEventArgs<FiltrePeriodeLookupUI> e)
        {
            e.Params.DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId;
            e.Params.EstSituation = true;
            e.Params.EstPeriode = true;
        }

        /// <summary>
        /// Sets the current perimeter and the plain-worksheet type on the version lookup. If the
        /// perimeter failed, the params stay untouched.
        /// </summary>
        private void LookupEventsManager_Initialize(object sender, InitializeLookupModuleEventArgs<FeuilleTravailLookupParam> e)
        {
            BusinessResult<Perimetre> brPerimetre = BrPerimetreCourant;
            if (brPerimetre.IsSuccess)
            {
                e.Params.PerimetreId = brPerimetre.Value.Id;
                e.Params.TypeFeuilleTravail = TypeFeuilTrv.Feuille;

            }
        }
        #endregion

        #endregion


        #region FiltreEvolueContenuFT

        /// <summary>
        /// Returns every service category as a flat "Code;Id" list joined by ';', so pairs are not
        /// delimited from each other: two categories A and B give "A;idA;B;idB". A reader must take
        /// items two at a time. Returns an empty string when the service fails or has no rows.
        /// </summary>
        private static string ObtenirCategorieServiceMoulinette()
        {
            string categorieServiceEnChaine = string.Empty;

            BusinessResult<List<CategorieService>> bResultCategorieService = ServiceProviderHelper<IParametresTiersService>.Instance.LireListeCategorieService();
            if (bResultCategorieService.IsSuccess && bResultCategorieService.Value != null)
            {
                for (int i = 0; i < bResultCategorieService.Value.Count; i++)
                {
                    if (i != 0)
                    {
                        categorieServiceEnChaine += ";";
                    }  
                    categorieServiceEnChaine += bResultCategorieService.Value[i].Code + ";" + bResultCategorieService.Value[i].Id.ToString();
                }
            }
            return categorieServiceEnChaine;
        }

        /// <summary>
        /// Same flat "Code;Id;Code;Id" layout as the service categories, built from the activity
        /// list. An empty string means a failed call or no activity.
        /// </summary>
        private static string ObtenirActiviteMoulinette()
        {
            string activiteEnChaine = string.Empty;

            BusinessResult<List<Activite>> bResultActivite = ServiceProviderHelper<IParametresTiersService>.Instance.LireListeActivite();
            if (bResultActivite.IsSuccess && bResultActivite.Value != null)
            {
                for (int i = 0; i < bResultActivite.Value.Count; i++)
                {
                    if (i != 0)
                    {
                        activiteEnChaine += ";";
                    }
                    activiteEnChaine += bResultActivite.Value[i].Code + ";" + bResultActivite.Value[i].Id.ToString();
                }
            }
            return activiteEnChaine;
        }
        #endregion
    }
}
