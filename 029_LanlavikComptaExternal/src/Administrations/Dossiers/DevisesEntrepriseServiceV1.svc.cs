/*
 * Returns a company's currencies and the working currency as V1 contract objects.
 * ChargerListeDevisesEntreprise resolves the company id, either from param.EntrepriseId or from
 * the dossier that COServiceExterneHelper loads at Entreprise level. It then hands the shared
 * result to ChargerListeDevisesEntrepriseInterne, which reads every company currency and maps each
 * one through TransformerDeviseEntreprise. ChargerDeviseDeTravail reads the default currency code
 * and then the matching currency. Both public methods copy the external context first and merge
 * internal failures as errors.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Compta.External.Administrations.Security;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.CFGIP.General.Production.Devises;
using Lanlavik.Compta.ComptaGenerale.Administrations.Domaine;
using Lanlavik.Compta.External.Common;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Utilisateurs;
using Lanlavik.Compta.External.Administrations.Dossiers;

namespace Lanlavik.Compta.External.Administrations.Dossiers
{
    /// <summary>
    /// Service d'accés aux Devises entreprise - V1.0
    /// </summary>
    /// <remarks>Les services externes ne doivent PAS être marqués en obsolète.</remarks>  
    [ServiceSecurityBehavior(typeof(ServiceAccessDecisionMaker))]
    public class DevisesEntrepriseServiceV1 : ServiceBase, IDevisesEntrepriseServiceV1
    {
        #region Methods

        /// <inherited/>
        public SimpleBusinessResultV2<List<DeviseEntrepriseV1>> ChargerListeDevisesEntreprise(ExternalContextV1 context, DeviseParamV1 param)
        {
            ServiceContext.Current.CopyFromExternalContext(context);
            var br = new SimpleBusinessResultV2<List<DeviseEntrepriseV1>>();
            // The list starts empty, so when no company id can be resolved the caller receives an
            // empty list rather than null.
            br.Value = new List<DeviseEntrepriseV1>();

            // On récupére l'id de l'entreprise
            Guid entrepriseId = Guid.Empty;
            // An explicit, non-empty EntrepriseId takes precedence; the dossier lookup only runs
            // when it is missing or empty.
            if (!GuidHelper.IsNullOrEmpty(param.EntrepriseId))
            {
                entrepriseId = param.EntrepriseId.Value;
            }
            else
            {
                // récupération de l'identifiant de l'entreprise pour le dossier principal du domain actif
                var brDossier = COServiceExterneHelper.ChargerDossier(param, NiveauContenuDossier.Entreprise);
                // A failed dossier load is merged as errors, which makes br.IsSuccess false and
                // skips the currency read below.
                if (!brDossier.IsSuccess)
                {
                    br.Merge(brDossier, COSimpleBusinessResultV2.Erreur);
                }
                else
                {
                    // A missing dossier or company part leaves entrepriseId empty without adding
                    // any error, so the call succeeds with an empty list.
                    if (brDossier.Value != null && brDossier.Value.DossierEntreprise != null)
                    {
                        entrepriseId = brDossier.Value.DossierEntreprise.EntrepriseId;
                    }
                }
            }

            // Both guards must hold: no earlier error and a resolved company id.
            if (br.IsSuccess && !GuidHelper.IsNullOrEmpty(entrepriseId))
            {
                ChargerListeDevisesEntrepriseInterne(br, entrepriseId);
            }

            return br;
        }

        /// <inherited/>
        public SimpleBusinessResultV2<DeviseV1> ChargerDeviseDeTravail(ExternalContextV1 context)
        {
            ServiceContext.Current.CopyFromExternalContext(context);

            //Récupération de la devise de travail pour le dossier choisi.
            SimpleBusinessResultV2<DeviseV1> resultat = new SimpleBusinessResultV2<DeviseV1>();
            Lanlavik.CFGIP.General.Production.Devises.DevisesService devisesService = new Lanlavik.CFGIP.General.Production.Devises.DevisesService();
            BusinessResult<string> brDeviseParDefaut = devisesService.LireDeviseParDefaut();
            // The default-code result is merged whatever its outcome.
            resultat.Merge(brDeviseParDefaut, COSimpleBusinessResultV2.Erreur);

            // An empty default code ends the method with Value null, and with no error unless the
            // read itself failed.
            if (brDeviseParDefaut.IsSuccess && !string.IsNullOrEmpty(brDeviseParDefaut.Value))
            {
                BusinessResult<Devise> brDevise = devisesService.LireDevise(brDeviseParDefaut.Value);
                resultat.Merge(brDevise, COSimpleBusinessResultV2.Erreur);
                if (brDevise.IsSuccess && brDevise.Value != null)
                {
                    // Only Id, Libelle, PrecisionPu and Symbole are carried into the V1 object.
                    var devise = new DeviseV1()
                    {
                        Id = brDevise.Value.Id,
                        Libelle = brDevise.Value.Libelle,
                        PrecisionPu = brDevise.Value.PrecisionPu,
                        Symbole = brDevise.Value.Symbole
                    };

                    resultat.Value = devise;
                }
            }

            return resultat;
        }

        #endregion

        #region Methodes privées

        /// <summary>
        /// Appends the company's currencies to the list already held by br, creating that list if
        /// it is null. On a failed read the errors are merged and the list is left as it was. A
        /// null collection adds nothing, and null entries are skipped, so a read returning three
        /// entries of which one is null adds two V1 currencies.
        /// </summary>
        private static void ChargerListeDevisesEntrepriseInterne(SimpleBusinessResultV2<List<DeviseEntrepriseV1>> br, Guid entrepriseId)
        {
            if (br.Value == null)
            {
                br.Value = new List<DeviseEntrepriseV1>();
            }

            // On charge les devises entreprises associées à cette entreprise
            var brDeviseParam = new Lanlavik.CFGIP.General.Production.Devises.DevisesService().LireToutesDeviseEntreprise(entrepriseId);
            if (!brDeviseParam.IsSuccess)
            {
                br.Merge(brDeviseParam, COSimpleBusinessResultV2.Erreur);
                return;
            }

            if (brDeviseParam.Value != null)
            {
                foreach (var devise in brDeviseParam.Value)
                {
                    if(devise != null)
                    {
                        br.Value.Add(TransformerDeviseEntreprise(devise));
                    }
                }
            }
        }

        /// <summary>
        /// Trasormer une Devise Entreprise classique en Devise Entreprise Externe
        /// </summary>
        /// <param name="devise"></param>
        /// <returns></returns>
        private static DeviseEntrepriseV1 TransformerDeviseEntreprise(DeviseEntreprise devise)
        {
            // Only these five fields are copied; any other DeviseEntreprise data does not reach
            // the external contract.
            return new DeviseEntrepriseV1()
            {
                ArrondiPU = devise.ArrondiPU,
                EntrepriseTiersId = devise.EntrepriseTiersId,
                Id = devise.Id,
                PrecisionPu = devise.PrecisionPu,
                Symbole = devise.Symbole,
            };
        }

        #endregion
    }
}
