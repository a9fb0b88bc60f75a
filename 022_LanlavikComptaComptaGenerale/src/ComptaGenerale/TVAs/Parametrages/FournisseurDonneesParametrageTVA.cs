/*
 * Gives the TVA settings module one entry point for data, by resolving the dossier, TVA, account
 * and fiscal-year providers and forwarding calls to them or to services from
 * ServiceProviderHelper. Most members are single delegations. EstSupprimableCodeTVAGCGI combines
 * several sources: it loads the current dossier, and for a GCGI dossier it asks the native interop
 * command or falls back on the application mode. If deletion is still allowed and the dossier is
 * also GC, it then asks the ITVAServiceV1 service, whose answer decides the result.
 */
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Interop;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;
using Lanlavik.Data;
using Lanlavik.Compta.Common;
using System;
using Lanlavik.GC.External.GestionCom;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages
{
    /// <summary>
    /// Objet fournissant les données provenant du cache pour le module des TVAs.
    /// </summary>
    public class FournisseurDonneesParametrageTVA : BusinessDataProviderBase, IFournisseurDonneesParametrageTVA
    {
        #region Propriétés
        /// <summary>
        /// Description de cet objet pour l'inscription au ServiceProvider.
        /// </summary>
        public static BusinessDataProviderDescription<FournisseurDonneesParametrageTVA> DefaultDescription
        {
            get
            {
                return _defaultDescription;
            }
        }

        /// <summary>
        /// Get l'instance du DossierDataProvider attaché à ce fournisseur de données.
        /// </summary>
        private DossierDataProvider DossierDataProvider
        {
            get
            {
                // Nothing is stored in a field: each access resolves the instance through
                // InstanceFor with the target's own static description, and the three properties
                // below follow the same pattern.
                return InstanceFor<DossierDataProvider>(DossierDataProvider.Description);
            }
        }

        /// <summary>
        /// Get l'instance du TVADataProvider attaché à ce fournisseur de données.
        /// </summary>
        private TVADataProvider TVADataProvider
        {
            get
            {
                return InstanceFor<TVADataProvider>(TVADataProvider.Description);
            }
        }

        /// <summary>
        /// Get l'instance de <see cref="CompteDataProvider"/> attachée à cette classe.
        /// </summary>
        private CompteDataProvider CompteDataProvider
        {
            get
            {
                return InstanceFor<CompteDataProvider>(CompteDataProvider.Description);
            }
        }

        /// <summary>
        /// Récupère l'instance du <see cref="ExerciceDataProvider"/> attachée à cette classe.
        /// </summary>
        private ExerciceDataProvider ExerciceDataProvider
        {
            get
            {
                return InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description);
            }
        }
        #endregion
        #region FournisseurDonneesParametrageTVA
        /// <summary>
        /// Application scope means one shared description, and hence one registration, for the
        /// whole application.
        /// </summary>
        private static BusinessDataProviderDescription<FournisseurDonneesParametrageTVA> _defaultDescription = new BusinessDataProviderDescription<FournisseurDonneesParametrageTVA>(ComponentModel.ObjectScope.Application);
        #endregion
        #region IFournisseurDonneesParametrageTVA Members
        /// <summary>
        /// EstSupprimableCodeTVAGCGI relies on this to read the GCGI and GC flags of the dossier.
        /// </summary>
        public BusinessResult<Dossier> ChargerDossierCourant(Guid dossierId)
        {
            return DossierDataProvider.ChargerDossierCourant(dossierId);
        }

        /// <summary>
        /// Goes through the TVA provider's cached list of reference TVAs and matches the code
        /// exactly, case included, so the value is null when nothing matches.
        /// </summary>
        public BusinessResult<TVAEtalon> ObtenirTVAEtalon(Guid dossierEtalonId, string CodeTVA)
        {
            return TVADataProvider.ObtenirTVAEtalon(dossierEtalonId, CodeTVA);
        }

        /// <summary>
        /// Unlike the GCGI variant below, this never looks at the dossier type or the interop
        /// command.
        /// </summary>
        public BusinessResult<bool> EstSupprimableCodeTVA(TVA tva)
        {
            //Appel du service ITVAServices.EstSupprimableCodeTVA.
            return Lanlavik.ServiceModel.ServiceProviderHelper<ITVAService>.Instance.EstSupprimableCodeTVA(tva);
        }

        public BusinessResult<bool> EstModifiableCodeTVA(TVA tva, Guid exoDefautId)
        {
            //Appel du service ITVAServices.EstModifiableCodeTVA.
            return Lanlavik.ServiceModel.ServiceProviderHelper<ITVAService>.Instance.EstModifiableCodeTVA(tva, exoDefautId);
        }

        public BusinessResult<bool> EstSupprimableCodeTVAGCGI(TVA tva)
        {
            // Value starts at false, so a failure before any decision leaves the code reported as
            // not deletable.
            BusinessResult<bool> resultat = new BusinessResult<bool>();
            BusinessResult<Dossier> dossierResult = ChargerDossierCourant(tva.DossierId);
            resultat.Merge(dossierResult);
            // A successful load that returns no dossier skips every check and keeps Value at
            // false.
            if (resultat.IsSuccess && dossierResult.Value != null)
            {
                if (DossierRules.EstDossierGCGI(dossierResult.Value))
                {
                    BusinessResult<bool> resultatGCGI = null;
                    // When interop is allowed, the native reply decides. A failed exchange is
                    // merged as errors, and its false value is copied.
                    if (ApplicationHelper.EstInteropAutorise)
                    {
                        // The sender is disposed as soon as its single call returns.
                        using (TVAInteropServiceSender interop = new TVAInteropServiceSender())
                        {
                            resultatGCGI = interop.GCGIAutoriserSuppressionTVA(tva.Code);
                        }
                        resultat.Merge(resultatGCGI);
                        resultat.Value = resultatGCGI.Value;
                    }
                    else
                    {
                        //Si compta est en mode autonome on peut supprimer la tva, sinon c'est le cas en mode DLL.
                        resultat.Value = ApplicationHelper.ModeFonctionnement != Compta.Common.Enumerations.ModeFonctionnementApplication.DLL;
                    }

                    // The GC check runs only when the GCGI step allowed deletion, and its answer
                    // then replaces Value, so both must agree. For example, a native reply of "1"
                    // gives true, but a later GC answer of false ends with false.
                    if (resultat.IsSuccess && resultat.Value && DossierRules.EstDossierGC(dossierResult.Value))
                    {
                        // Only the id and the code of the TVA are passed to the external contract.
                        TVAV1 param = new TVAV1();
                        param.Id = tva.Id;
                        param.Code = tva.Code;
                        // DossierEntreprise is dereferenced here, so a dossier flagged GC must
                        // carry its company link.
                        var resultatWSGC = Lanlavik.ServiceModel.ServiceProvider.Instance.GetService<ITVAServiceV1>().AutoriserSuppressionTVA(ExternalServicesHelper.ExternalContextV1, dossierResult.Value.DossierEntreprise.EntrepriseId, param, null);
                        // Errors from the external result are converted into this module's
                        // business errors, under the company error kind, before they are merged.
                        resultat.Merge(Data.BusinessResultHelper.CreateFrom(resultatWSGC, Lanlavik.Compta.Common.BusinessErrorKindsCompta.Entreprise.EntrepriseErrorsBase));
                        resultat.Value = resultatWSGC.Value;
                    }
                }
                else
                {
                    // A dossier that is not GCGI needs no outside check and is deletable as far as
                    // this method goes.
                    resultat.Value = true;
                }
            }
            return resultat;
        }

        public BusinessResult<ComptaGenerale.ParametresGeneraux.Comptes.Compte> ChargerCompteParId(Guid dossierId, Guid exerciceId, Guid compteId)
        {
            return CompteDataProvider.ChargerCompteParId(dossierId, exerciceId, compteId);
        }

        /// <summary>
        /// The interval lookup goes straight to IIntervalleService, without any provider held by
        /// this class.
        /// </summary>
        public BusinessResult<IntervalleCompte> ChargerIntervalleCompteParCode(Guid dossierId, short code)
        {
            return Lanlavik.ServiceModel.ServiceProviderHelper<IIntervalleService>.Instance.ChargerIntervalleCompteParCode(dossierId, code);
        }

        /// <summary>
        /// Récupère le <see cref="Exercice"/>.
        /// </summary>
        /// <returns></returns>
        public BusinessResult<Exercice> ChargerExercice(Guid dossierId, Guid exerciceId)
        {
            return ExerciceDataProvider.ChargerExercice(dossierId, exerciceId);
        }
        #endregion
    }
}
