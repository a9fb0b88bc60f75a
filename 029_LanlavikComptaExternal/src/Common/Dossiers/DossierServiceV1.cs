using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Compta.External.Administrations.Dossiers;
using Lanlavik.Compta.External.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Progiciel.ServiceModel;
using System;

namespace Lanlavik.Compta.External.Common.Dossiers
{
	/// <summary>
	/// External entry point over the accounting file services. Each public method copies the
	/// caller's ExternalContextV1 into the current ServiceContext; ObtenirLibelleDossier does so only for non-company files.
	/// Each one merges the inner BusinessResult into a SimpleBusinessResultV2 and maps its errors
	/// with COSimpleBusinessResultV2.Erreur.
	/// </summary>
	public class DossierServiceV1 : Lanlavik.ServiceModel.ServiceBase, IDossierServiceV1
	{
        #region Dossier

        #region ObtenirLibelleDossier

        /// <summary>
        /// Méthode qui renvoie un service result avec le Libellé du Dossier (nom adhérent)
        /// <p> Règles d'utilisation : </p>
        /// <list type="number">
        /// <item>Si c'est un dossier créé depuis une entreprise Tortalia le <b>Nom aministratif</b> est renvoyé</item>
        /// <item>Sinon le <b>Libellé</b> du dossier est renvoyé</item>
        /// </list>
        /// </summary>
        /// <param name="context"></param>
        /// <param name="dossier"></param>
        /// <returns></returns>
        public Lanlavik.Data.SimpleBusinessResultV2<String> ObtenirLibelleDossier(ExternalContextV1 context, DossierV1 dossier)
        {
            Data.SimpleBusinessResultV2<string> retour = new Lanlavik.Data.SimpleBusinessResultV2<string>();

            // The caller's context is copied into ServiceContext only in the Etalon branch, which
            // reads DomainId from it.
            if (dossier.EstEntreprise == true)
            {
                //Pas de contexte à positionner => On est dans le Front

                var dossierService = new Lanlavik.CFGIP.General.Tiers.DossierService();

                Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Tiers.Dossier> brDossier = dossierService.LireDossier(dossier.Id);
                retour.Merge(brDossier, COSimpleBusinessResultV2.Erreur);

                if (retour.IsSuccess == true && brDossier.Value != null)
                {
                    // The value is set only when the merged result is successful and the file was
                    // found. Otherwise Value keeps its default and only the merged messages
                    // describe the outcome.
                    retour.Value = brDossier.Value.Entreprise.Description.InformationsComptables.LibelleDossierTortalia;
                }
            }
            else
            {
                // Files that are not built from a company are read as Etalon files, and the label
                // comes from that record instead.
                Lanlavik.Progiciel.ServiceModel.ServiceContext.Current.CopyFromExternalContext(context);
                var dossierEtalonService = new Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.DossierEtalonService();
                Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.DossierEtalon> brDossierEtalon =
                    dossierEtalonService.ChargerDossierEtalon(dossier.Id, ServiceContext.Current.DomainId);
                retour.Merge(brDossierEtalon, COSimpleBusinessResultV2.Erreur);

                if (retour.IsSuccess == true && brDossierEtalon.Value != null)
                {
                    retour.Value = brDossierEtalon.Value.Libelle;
                }
            }

            return retour;
        }

        #endregion ObtenirLibelleDossier


        #region ChargerDossierParCode

        /// <summary>
        /// Méthode qui retourne le dossier correspondant au Code dossier.
        /// Cette méthode renvoie un SimpleBusinessResult
        /// </summary>
        /// <param name="codeDossier">Code du Dossier à charger</param>
        /// <returns>Dossier</returns>
        public Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.Compta.External.Administrations.Dossiers.DossierV1> ChargerDossierParCode(ExternalContextV1 context, string codeDossier)
        {
            Lanlavik.Progiciel.ServiceModel.ServiceContext.Current.CopyFromExternalContext(context);
            Data.SimpleBusinessResultV2<DossierV1> retour = new Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.Compta.External.Administrations.Dossiers.DossierV1>();

            // This overload skips only null or empty codes, so a whitespace-only code still
            // reaches the service. The three-argument overload also skips whitespace-only codes. A
            // skipped code returns a result with no value and nothing merged into it.
            if (!String.IsNullOrEmpty(codeDossier))
            {

                var dossierService = new Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.DossierService();
                // NiveauContenuMaximum loads the full file content, because the DossierV1 mapping
                // may read any part of it.
                Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier> brDossier = dossierService.ChargerDossierParCode(codeDossier, 
					Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.DossierRules.NiveauContenuMaximum);
				retour.Merge(brDossier, COSimpleBusinessResultV2.Erreur);

                if (brDossier.IsSuccess == true && brDossier.Value != null)
                {
                    // This overload never computes LiensDossiersEtalon, because that property can
                    // be slow to compute.
                    retour.Value = TransformerDossierVersDossierV1(brDossier.Value, false);
                }
            }

            return retour;
        }


        /// <summary>
        /// Méthode qui retourne le dossier correspondant au Code dossier.
        /// Permet de calculer ou non la propriété DossierV1.LiensDossiersEtalon qui peut potentiellement être lente à calculer.
        /// Cette méthode renvoie un SimpleBusinessResult
        /// </summary>
        /// <param name="codeDossier">Code du Dossier à charger</param>
        /// <param name="avecLiensDossierEtalon">Calcul la propriété DossierV1.LiensDossiersEtalon</param>
        /// <returns>Dossier</returns>
        public Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.Compta.External.Administrations.Dossiers.DossierV1> ChargerDossierParCode(ExternalContextV1 context, string codeDossier, bool avecLiensDossierEtalon)
        {
            Lanlavik.Progiciel.ServiceModel.ServiceContext.Current.CopyFromExternalContext(context);
            Data.SimpleBusinessResultV2<DossierV1> retour = new Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.Compta.External.Administrations.Dossiers.DossierV1>();

            // A blank or whitespace-only code returns an empty result without calling the service.
            if (!String.IsNullOrWhiteSpace(codeDossier))
            {

                var dossierService = new Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.DossierService();
                Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier> brDossier = 
					dossierService.ChargerDossierParCode(codeDossier, Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.DossierRules.NiveauContenuMaximum);
				retour.Merge(brDossier, COSimpleBusinessResultV2.Erreur);

                if (brDossier.IsSuccess == true && brDossier.Value != null)
                {
                    retour.Value = TransformerDossierVersDossierV1(brDossier.Value, avecLiensDossierEtalon);
                }
            }

            return retour;
        }

        #endregion

        #region ChargerDossierParEntrepriseId

        /// <summary>
        /// Méthode qui retourne le dossier correspondant au EntrepriseId
        /// Cette méthode renvoie un SimpleBusinessResult
        /// </summary>
        /// <param name="context"></param>
        /// <param name="entrepriseId">Id de l'entreprise à charger</param>
        /// <param name="avecLiensDossierEtalon">si  faux la propriété DossierV1.LiensDossiersEtalon n'est pas chargée</param>
        /// <returns>Dossier</returns>
        public Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.Compta.External.Administrations.Dossiers.DossierV1> ChargerDossierParEntrepriseId(ExternalContextV1 context, System.Guid entrepriseId, bool avecLiensDossierEtalon)
        {
            Lanlavik.Progiciel.ServiceModel.ServiceContext.Current.CopyFromExternalContext(context);
            Data.SimpleBusinessResultV2<DossierV1> retour = new Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.Compta.External.Administrations.Dossiers.DossierV1>();

            // Guid.Empty is treated like a missing identifier. The result then carries no value
            // and no error.
            if (!Lanlavik.GuidHelper.IsNullOrEmpty(entrepriseId))
            {
                var dossierService = new Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.DossierService();
                Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier> brDossier = dossierService.ChargerDossierParEntrepriseId(entrepriseId, 
					Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.DossierRules.NiveauContenuMaximum);
				retour.Merge(brDossier, COSimpleBusinessResultV2.Erreur);

                if (brDossier.IsSuccess == true && brDossier.Value != null)
                {
                    retour.Value = TransformerDossierVersDossierV1(brDossier.Value, avecLiensDossierEtalon);
                }
            }

            return retour;
        }

        #endregion

        #region ChargerDossierParId

        /// <summary>
        /// Méthode qui retourne le dossier correspondant au DossierId
        /// Cette méthode renvoie un SimpleBusinessResult
        /// </summary>
        /// <param name="context"></param>
        /// <param name="dossierId">Id du dossier à charger</param>
        /// <param name="avecLiensDossierEtalon">si  faux la propriété DossierV1.LiensDossiersEtalon n'est pas chargée </param>
        /// <returns>Dossier</returns>
        public Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.Compta.External.Administrations.Dossiers.DossierV1> ChargerDossierParId(ExternalContextV1 context,
            System.Guid dossierId, bool avecLiensDossierEtalon)
        {
            Lanlavik.Progiciel.ServiceModel.ServiceContext.Current.CopyFromExternalContext(context);
            Data.SimpleBusinessResultV2<DossierV1> retour = new Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.Compta.External.Administrations.Dossiers.DossierV1>();

            // Guid.Empty is treated like a missing identifier. The result then carries no value
            // and no error.
            if (!Lanlavik.GuidHelper.IsNullOrEmpty(dossierId))
            {
                var dossierService = new Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.DossierService();
                Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier> brDossier = dossierService.ChargerDossierParId(dossierId, 
					Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.DossierRules.NiveauContenuMaximum);
				retour.Merge(brDossier, COSimpleBusinessResultV2.Erreur);

                if (brDossier.IsSuccess == true && brDossier.Value != null)
                {
                    retour.Value = TransformerDossierVersDossierV1(brDossier.Value, avecLiensDossierEtalon);
                }
            }

            return retour;
        }

        #endregion

        #region ChargerDossierParam

        /// <summary>
        /// Charge le DossierParam en fonction de l'entrepriseId du dossier.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="entrepriseId">EntrepriseId du dossier associé au DossierParam à charger.</param>
        /// <returns></returns>
        public Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.Compta.External.Administrations.Dossiers.DossierParamV1> ChargerDossierParam(ExternalContextV1 context,
            Guid entrepriseId)
        {
            // Only EntrepriseId is filled in, which the parameter-based overload requires. All
            // other lookup keys of ParamBaseV1 keep their defaults.
            ParamBaseV1 param = new Common.ParamBaseV1()
            {
                EntrepriseId = entrepriseId
            };

            return ChargerDossierParam(context, param);
        }


		/// <summary>
        /// Charge le DossierParam en fonction du paramètre param.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="param">Paramètre permettant de récupérer le dossier qui nous interesse.
		/// Le paramètre EntrepriseId est obligatoire.</param>
        /// <returns></returns>
        public Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.Compta.External.Administrations.Dossiers.DossierParamV1> ChargerDossierParam(ExternalContextV1 context,
            ParamBaseV1 param)
        {
            Lanlavik.Progiciel.ServiceModel.ServiceContext.Current.CopyFromExternalContext(context);
            Data.SimpleBusinessResultV2<DossierParamV1> retour = new Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.Compta.External.Administrations.Dossiers.DossierParamV1>();

            // Only the DossierParam content level is requested, since only the account-numbering
            // settings are returned. This level is lighter than NiveauContenuMaximum.
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier> brDossier = COServiceExterneHelper.ChargerDossier(param, Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuDossier.DossierParam);
            retour.Merge(brDossier, COSimpleBusinessResultV2.Erreur);

            // A file that exists but has no DossierParam gives a result with a null value and
            // whatever status the load produced.
            if (brDossier.IsSuccess == true && brDossier.Value != null && brDossier.Value.DossierParam != null)
            {
                retour.Value = TransformerDossierParamV1DepuisDossier(brDossier.Value.DossierParam);
            }

            return retour;
        }

        /// <summary>
        /// Copies only the four numbering settings: the account length, the number of characters in
        /// the third-party root, and the customer and supplier root codes. Any other DossierParam
        /// field is not exposed to outside callers.
        /// </summary>
        private static DossierParamV1 TransformerDossierParamV1DepuisDossier(Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.DossierParam dossierParam)
        {
            return new Lanlavik.Compta.External.Administrations.Dossiers.DossierParamV1()
            {
                LongueurCompte = dossierParam.LongueurCompte,
                NbCaracRadicalTiers = dossierParam.NbCaracRadicalTiers,
                CodeRadicalClient = dossierParam.CodeRadicalClient,
                CodeRadicalFournisseur = dossierParam.CodeRadicalFournisseur,
            };
        }

        #endregion

        #region TransformerDossierVersDossierV1

        /// <summary>
        /// Thin wrapper, so that all three loaders share one mapping to the external V1 contract,
        /// held by DossierRules.
        /// </summary>
        private static DossierV1 TransformerDossierVersDossierV1(Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier dossier, bool avecLiensDossierEtalon)
        {
			return Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.DossierRules.TransformerDossierVersDossierV1(dossier, avecLiensDossierEtalon);
        }

        #endregion

        /// <summary>
        /// Converts the external V1 parameters into the internal ParametresSynchroDossier and saves
        /// them through EnregistrerDossierCompta. Only a status is returned, with no value.
        /// </summary>
        public Lanlavik.Data.SimpleBusinessResultV2 SynchroniserDossier(ExternalContextV1 context, ParametresSynchroDossierV1 paramSynchroDossier)
        {
            Lanlavik.Progiciel.ServiceModel.ServiceContext.Current.CopyFromExternalContext(context);

            // The copy is done field by field. A field added to ParametresSynchroDossierV1 is
            // ignored until it is also copied here.
            Lanlavik.Compta.Common.ParametresSynchroDossier paramConvertis = new Lanlavik.Compta.Common.ParametresSynchroDossier();
            paramConvertis.Carev = paramSynchroDossier.Carev;
            paramConvertis.CessationDate = paramSynchroDossier.CessationDate;
            paramConvertis.CodeAPE2 = paramSynchroDossier.CodeAPE2;
            paramConvertis.CodeTiers = paramSynchroDossier.CodeTiers;
            paramConvertis.ComptaCentr = paramSynchroDossier.ComptaCentr;
            paramConvertis.ComptaGC = paramSynchroDossier.ComptaGC;
            paramConvertis.CreationCO = paramSynchroDossier.CreationCO;
            paramConvertis.CreationDate = paramSynchroDossier.CreationDate;
            paramConvertis.DateInscriptionRCS = paramSynchroDossier.DateInscriptionRCS;
            paramConvertis.DateInscriptionRM = paramSynchroDossier.DateInscriptionRM;
            paramConvertis.DossierId = paramSynchroDossier.DossierId;
            paramConvertis.Etalon = paramSynchroDossier.Etalon;
            paramConvertis.IdDomaine = paramSynchroDossier.IdDomaine;
            paramConvertis.IdTitre = paramSynchroDossier.IdTitre;
            paramConvertis.LibelleActivite = paramSynchroDossier.LibelleActivite;
            paramConvertis.LieuInscriptionRCS = paramSynchroDossier.LieuInscriptionRCS;
            paramConvertis.LieuInscriptionRM = paramSynchroDossier.LieuInscriptionRM;
            paramConvertis.NrFiscal = paramSynchroDossier.NrFiscal;
            paramConvertis.NrNationalEmetteur = paramSynchroDossier.NrNationalEmetteur;
            paramConvertis.NrRCS = paramSynchroDossier.NrRCS;
            paramConvertis.NrRM = paramSynchroDossier.NrRM;
            paramConvertis.NrTvaIntracommunautaire = paramSynchroDossier.NrTvaIntracommunautaire;
            paramConvertis.NrVersCpta = paramSynchroDossier.NrVersCpta;
            paramConvertis.Refis = paramSynchroDossier.Refis;
            paramConvertis.Siren = paramSynchroDossier.Siren;
            paramConvertis.TypeDossierCode = paramSynchroDossier.TypeDossierCode;
            paramConvertis.Fojur = paramSynchroDossier.Fojur;

            Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.DossierService services = new Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.DossierService();

            Data.BusinessResult result;
            // The outcome comes back through the out parameter rather than as a return value. Its
            // messages are what the caller receives.
            services.EnregistrerDossierCompta(paramConvertis, out result);

            return Data.BusinessResultHelper.CreateFrom(result, COSimpleBusinessResultV2.Erreur);
        }

        #region EnregistrerExerciceTravail

        /// <summary>
        /// Enregistre un exercice de travail dans le dossier suivant son identifiant
        /// </summary>
        /// <param name="context"></param>
        /// <param name="dossierId"></param>
        /// <param name="exerciceTravailId"></param>
        /// <returns></returns>
        public Data.SimpleBusinessResultV2 EnregistrerExerciceTravail(ExternalContextV1 context, int domaineId, Guid dossierId, Guid? exerciceTravailId)
        {
            // The domain is passed explicitly as domaineId rather than read from the copied
            // context. Both values therefore reach the service and can differ.
            Lanlavik.Progiciel.ServiceModel.ServiceContext.Current.CopyFromExternalContext(context);

            Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.DossierService dossierServices = new Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.DossierService();
            // exerciceTravailId is forwarded unchanged, including null. What a null value means is
            // decided by the service.
            Data.BusinessResult resultat = dossierServices.EnregistrerExerciceTravail(domaineId, dossierId, exerciceTravailId);

            return Data.BusinessResultHelper.CreateFrom(resultat, COSimpleBusinessResultV2.Erreur);
        }

        #endregion EnregistrerExerciceTravail

        #endregion Dossier
    }
}
