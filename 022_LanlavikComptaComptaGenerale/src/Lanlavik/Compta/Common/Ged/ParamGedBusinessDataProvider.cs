using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Data;
using System.Globalization;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common.Ged.DataProviders;
using Lanlavik.Compta.Common.Ged;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.Common.Ged.Interop;
using Lanlavik.Compta.ComptaGenerale.Transverses.GEDs;

namespace Lanlavik.Compta.Common.Ged
{
    /// <summary>
    /// Client-side provider for the archiving settings of reports and report bundles; persistence
    /// goes through IParamGedService, while the reference catalogue comes from the interop data
    /// providers.
    /// </summary>
    public class ParamGedBusinessDataProvider : BusinessDataProviderBase
    {
        /// <summary>
        /// One shared description at TopApplication scope, so InstanceFor resolves this provider
        /// from that scope.
        /// </summary>
        private static BusinessDataProviderDescription<ParamGedBusinessDataProvider> _description = new BusinessDataProviderDescription<ParamGedBusinessDataProvider>(ObjectScope.Application);
        public static BusinessDataProviderDescription<ParamGedBusinessDataProvider> Description
        {
            get { return _description; }
        }

        /// <summary>
        /// Charger la configuration utilisateur des états
        /// </summary>
        /// <param name="br"></param>
        /// <returns></returns>
        public ParamGedEtat ChargerParamGedEtat(out BusinessResult br)
        {
            br = new BusinessResult();

            //Récupérer les paramétrages utilisateur existants en base pour chacun des états peuplés
            BusinessResult brService;
            // The true argument is passed on to the service unchanged; its meaning lies in the
            // service contract.
            var paramGedEtat = ServiceProviderHelper<IParamGedService>.Instance.ChargerParamGedEtat(true, out brService);
            br.Merge(brService);

            return paramGedEtat;
        }

        /// <summary>
        /// Contrôler les états du paramétrage par rapport au informations fichier csv interop et fonction
        /// </summary>
        /// <param name="paramGedEtat"></param>
        /// <param name="dicEtatDetailSupprime"></param>
        /// <param name="br"></param>
        /// <returns></returns>
        public ParamGedEtat ControlerParamGedEtat(ParamGedEtat paramGedEtat, out Dictionary<ParamGedEtatDetail, ParamGedTypeEtatDetail> dicEtatDetailSupprime, out BusinessResult br)
        {
            br = new BusinessResult();
            dicEtatDetailSupprime = new Dictionary<ParamGedEtatDetail, ParamGedTypeEtatDetail>();
            if (paramGedEtat == null)
            {
                return null;
            }

            //Récupérer données du fichier csv
            var listeTypeEtatInterop = this.InstanceFor<TypeEtatInteropDataProvider>().GetEntities(out br);
            if (br.IsSuccess)
            {
                // An empty catalogue is a blocking violation rather than a reason to delete every
                // entry, which the comparison below would otherwise do.
                if (listeTypeEtatInterop == null || listeTypeEtatInterop.Count() == 0)
                {
                    br.Violations.Add(BusinessErrorKindsCompta.Ged.ParamGedAucunTypeEtatTrouve, BusinessViolationLevel.Error, BusinessErrorResCompta.Ged.ParamGedAucunTypeEtatTrouve);
                }
                else
                {
                    this.ControlerParamGedEtatInternal(paramGedEtat, listeTypeEtatInterop, dicEtatDetailSupprime, br);
                }
            }
            return paramGedEtat;
        }

        /// <summary>
        /// Basculer le paramétrage des états du standard vers le personnalisé
        /// </summary>
        /// <param name="br"></param>
        /// <returns></returns>
        public ParamGedEtat BasculerParamGedEtatStdVersParamPerso(out BusinessResult br)
        {
            //Appel du service pour dupliquer les états dans la base
            var paramGedEtat = ServiceProviderHelper<IParamGedService>.Instance.BasculerParamGedEtatStandardVersParamPerso(out br);

            if (br.IsSuccess)
            {
                return paramGedEtat;
            }

            return null;
        }

        /// <summary>
        /// Basculer le paramétrage des états du personnalisé vers le standard
        /// </summary>
        /// <param name="idParamGedEtatPerso"></param>
        /// <param name="br"></param>
        /// <returns></returns>
        public ParamGedEtat BasculerVersParamGedEtatStd(Guid idParamGedEtatPerso, out BusinessResult br)
        {
            //Supprimer les états du paramétrage personnalisé
            ServiceProviderHelper<IParamGedService>.Instance.SupprimerParamGedEtat(idParamGedEtatPerso, EnumOrigineParametrage.Personnalise, out br);

            if (br.IsSuccess)
            {
                return this.ChargerParamGedEtat(out br);
            }
            return null;
        }

        /// <summary>
        /// Obtenir les données paramétrages de l'état
        /// </summary>
        /// <param name="codeEtat"></param>
        /// <param name="origineEtat"></param>
        /// <param name="codeTypeEtat"></param>
        /// <param name="br"></param>
        /// <returns></returns>
        public ParamGedDonneesEtat ObtenirDonneesParametrageEtat(string codeEtat, EnumOrigineParametrage origineEtat, string codeTypeEtat, out  BusinessResult br)
        {
            //Appel au service
            return ServiceProviderHelper<IParamGedService>.Instance.ObtenirDonneesParametrageEtat(codeEtat, origineEtat, codeTypeEtat, out br);
        }

        #region internal

        /// <summary>
        /// Contrôler les états du paramétrage par rapport au informations fichier csv interop
        /// </summary>
        /// <param name="paramGedEtat"></param>
        /// <param name="listeTypeEtatInterop"></param>
        /// <param name="dicEtatDetailSupprime"></param>
        /// <param name="br"></param>
        private void ControlerParamGedEtatInternal(ParamGedEtat paramGedEtat, IEnumerable<TypeEtatInterop> listeTypeEtatInterop, Dictionary<ParamGedEtatDetail, ParamGedTypeEtatDetail> dicEtatDetailSupprime, BusinessResult br)
        {
            var listeTypeEtatASupprime = new List<ParamGedTypeEtatDetail>();
            var listeTypeEtatAjout = new List<ParamGedTypeEtatDetail>();
            var dicEtatDetailAjout = new Dictionary<ParamGedEtatDetail, Guid>();

            // Each report type is matched by exact, case-sensitive code; report types with no
            // catalogue match are only collected here, because removing from TypeEtatDetails
            // inside this foreach would invalidate the enumerator.
            foreach (ParamGedTypeEtatDetail paramTypeEtatCourant in paramGedEtat.TypeEtatDetails)
            {
                //Si le fichier d'état csv ne contient plus le type d'état en paramétrage
                TypeEtatInterop typeEtatInteropCorresp = listeTypeEtatInterop.FirstOrDefault(t => string.Equals(t.Code, paramTypeEtatCourant.CodeTypeEtat));
                if (typeEtatInteropCorresp == null)
                {
                    listeTypeEtatASupprime.Add(paramTypeEtatCourant);
                }
                else
                {
                    paramTypeEtatCourant.LibelleTypeEtat = typeEtatInteropCorresp.Libelle;
                    this.ControlerParamGedEtatDetailInternal(paramTypeEtatCourant, typeEtatInteropCorresp, dicEtatDetailSupprime, dicEtatDetailAjout);
                }
                // Reports inside each type are sorted by code, ignoring case, using the UI
                // culture, after any catalogue additions so the new entries are ordered as well.
                paramTypeEtatCourant.EtatDetails.Sort((a, b) =>
                {
                    return string.Compare(a.CodeEtat, b.CodeEtat, true, CultureInfo.CurrentUICulture);
                });
            }

            //Si le fichier d'état csv contient plus de type d'état que le paramétrage utilisateur
            if (paramGedEtat.TypeEtatDetails.Count < listeTypeEtatInterop.Count())
            {
                // ToList takes a snapshot, because the loop body adds to TypeEtatDetails, which
                // the Where predicate reads.
                foreach (TypeEtatInterop t in listeTypeEtatInterop.Where(t => paramGedEtat.TypeEtatDetails.FirstOrDefault(ted => string.Equals(ted.CodeTypeEtat, t.Code)) == null).ToList())
                {
                    ParamGedTypeEtatDetail ajout = ParamGedTransformation.TypeEtatInteropVersParamGedTypeEtatDetail(t);
                    paramGedEtat.TypeEtatDetails.Add(ajout);
                    listeTypeEtatAjout.Add(ajout);
                }
            }
            // Types are sorted by label; labels were refreshed from the catalogue above, so the
            // order follows the current catalogue wording.
            paramGedEtat.TypeEtatDetails.Sort((a, b) =>
            {
                return string.Compare(a.LibelleTypeEtat, b.LibelleTypeEtat, true, CultureInfo.CurrentUICulture);
            });

            if (br.IsSuccess)
            {
                // Additions are saved before removals; if saving fails, the removals and the local
                // cleanup below are skipped, and the in-memory object keeps both the added and the
                // obsolete entries.
                EnregistrerAjoutParamGedEtat(paramGedEtat, listeTypeEtatAjout, dicEtatDetailAjout, br);
            }
            if (br.IsSuccess && listeTypeEtatASupprime.Count > 0)
            {
                SupprimerParamGedTypeEtatDetail(paramGedEtat, listeTypeEtatASupprime, br);
            }
            // Suppression des états d'origine standard
            if (br.IsSuccess && dicEtatDetailSupprime.Count > 0 && paramGedEtat.OrigineParametrage == EnumOrigineParametrage.Standard)
            {
                foreach (KeyValuePair<ParamGedEtatDetail, ParamGedTypeEtatDetail> kvp in dicEtatDetailSupprime)
                {
                    kvp.Value.EtatDetails.Remove(kvp.Key);
                }

                dicEtatDetailSupprime.Clear();
            }
        }

        /// <summary>
        /// Contrôler les états du paramétrage par rapport au informations fichier csv interop
        /// </summary>
        /// <param name="paramTypeEtatCourant"></param>
        /// <param name="typeEtatInteropCorresp"></param>
        /// <param name="dicEtatDetailSupprime"></param>
        /// <param name="dicEtatDetailAjout"></param>
        private void ControlerParamGedEtatDetailInternal(ParamGedTypeEtatDetail paramTypeEtatCourant, TypeEtatInterop typeEtatInteropCorresp, Dictionary<ParamGedEtatDetail, ParamGedTypeEtatDetail> dicEtatDetailSupprime, Dictionary<ParamGedEtatDetail, Guid> dicEtatDetailAjout)
        {
            // Reports are matched on both code and origin, so the same code with another origin
            // counts as a different report.
            foreach (ParamGedEtatDetail etatDetailCourant in paramTypeEtatCourant.EtatDetails)
            {
                //Si le fichier d'état csv ne contient plus l'état en paramétrage
                EtatInterop etatInteropCorresp = typeEtatInteropCorresp.Items.FirstOrDefault(t => string.Equals(t.Code, etatDetailCourant.CodeEtat) && t.Origine == etatDetailCourant.OrigineEtat);
                if (etatInteropCorresp == null)
                {
                    // Dictionary.Add throws on a duplicate key; each detail appears once per type,
                    // so this holds as long as a detail object is not shared between types.
                    dicEtatDetailSupprime.Add(etatDetailCourant, paramTypeEtatCourant);
                }
                else
                {
                    etatDetailCourant.LibelleEtat = etatInteropCorresp.Libelle;
                }
            }

            //Si le fichier d'état csv contient plus d'état que le paramétrage utilisateur
            if (paramTypeEtatCourant.EtatDetails.Count < typeEtatInteropCorresp.Items.Count)
            {
                foreach (EtatInterop t in typeEtatInteropCorresp.Items.Where(t => paramTypeEtatCourant.EtatDetails.FirstOrDefault(ted => string.Equals(ted.CodeEtat, t.Code) && ted.OrigineEtat == t.Origine) == null).ToList())
                {
                    ParamGedEtatDetail ajout = ParamGedTransformation.EtatInteropVersParamGedEtatDetail(t);
                    paramTypeEtatCourant.EtatDetails.Add(ajout);
                    // The new report is keyed to its parent type's Id; for a type created in this
                    // same pass, that is the Id of the freshly built object.
                    dicEtatDetailAjout.Add(ajout, paramTypeEtatCourant.Id);
                }
            }
        }

        /// <summary>
        /// Enregistrer les ajouts du paramétrage
        /// </summary>
        /// <param name="paramGedEtat"></param>
        /// <param name="listeTypeEtatAjout"></param>
        /// <param name="dicEtatDetailAjout"></param>
        /// <param name="br"></param>
        private static void EnregistrerAjoutParamGedEtat(ParamGedEtat paramGedEtat, List<ParamGedTypeEtatDetail> listeTypeEtatAjout, Dictionary<ParamGedEtatDetail, Guid> dicEtatDetailAjout, BusinessResult br)
        {
            //Enregistrer les ajouts dans le cas personnalisé
            if (paramGedEtat.OrigineParametrage == EnumOrigineParametrage.Personnalise)
            {
                // Ajout des nouveaux types d'états
                if (listeTypeEtatAjout.Count > 0)
                {
                    BusinessResult brService;
                    ServiceProviderHelper<IParamGedService>.Instance.EnregistrerListeParamGedTypeEtatDetail(listeTypeEtatAjout, paramGedEtat.Id, paramGedEtat.OrigineParametrage, out brService);

                    br.Merge(brService);
                }
                // Ajout des nouveaux états
                if (br.IsSuccess && dicEtatDetailAjout.Count > 0)
                {
                    BusinessResult brService;
                    ServiceProviderHelper<IParamGedService>.Instance.EnregistrerListeParamGedEtatDetail(dicEtatDetailAjout, paramGedEtat.OrigineParametrage, out brService);

                    br.Merge(brService);
                }
            }
        }

        /// <summary>
        /// Supprimer les types d'états dans le cas où le type d'état standard n'existe plus dans le CSV des types d'états
        /// </summary>
        /// <param name="paramGedEtat"></param>
        /// <param name="listeTypeEtatASupprime"></param>
        /// <param name="br"></param>
        private static void SupprimerParamGedTypeEtatDetail(ParamGedEtat paramGedEtat, List<ParamGedTypeEtatDetail> listeTypeEtatASupprime, BusinessResult br)
        {
            if (listeTypeEtatASupprime.Count > 0)
            {
                // Suppression locale
                foreach (ParamGedTypeEtatDetail etatDetail in listeTypeEtatASupprime)
                {
                    // Entries are removed locally before the server call, so a server failure
                    // leaves memory without them while the database still holds them.
                    paramGedEtat.TypeEtatDetails.Remove(etatDetail);
                }
                //Suppression côté serveur
                BusinessResult brService;
                ServiceProviderHelper<IParamGedService>.Instance.SupprimerListeParamGedTypeEtatDetail(listeTypeEtatASupprime.Select(t => t.Id).ToList(), paramGedEtat.OrigineParametrage, out brService);

                br.Merge(brService);
            }
        }
        #endregion

        #region ParamGedPlaquette
        /// <summary>
        /// Charger la configuration des plaquettes standards et personnalisées
        /// </summary>
        /// <param name="br"></param>
        /// <returns></returns>
        public ParamGedPlaquette ChargerParamGedPlaquette(out BusinessResult br)
        {
            br = new BusinessResult();

            //Récupérer les paramétrages utilisateur existants en base pour le porfil utilisateur courant
            BusinessResult brService;
            var paramGedPlaquette = ServiceProviderHelper<IParamGedService>.Instance.ChargerParamGedPlaquette(out brService);
            br.Merge(brService);

            return paramGedPlaquette;
        }

        /// <summary>
        /// Contrôler les plaquettes du paramétrage par rapport au informations fichier csv interop et fonctions
        /// </summary>
        /// <param name="paramGedPlaquette"></param>
        /// <param name="listePlaquetteSupprime"></param>
        /// <param name="br"></param>
        /// <returns></returns>
        public ParamGedPlaquette ControlerParamGedPlaquette(ParamGedPlaquette paramGedPlaquette, out List<ParamGedPlaquetteDetail> listePlaquetteSupprime, out BusinessResult br)
        {
            br = new BusinessResult();
            listePlaquetteSupprime = new List<ParamGedPlaquetteDetail>();
            if (paramGedPlaquette == null)
            {
                return null;
            }

            //Récupérer données du fichier csv
            var listePlaquetteInterop = this.InstanceFor<PlaquetteInteropDataProvider>().GetEntities(out br);
            if (br.IsSuccess)
            {
                if (listePlaquetteInterop == null || listePlaquetteInterop.Count() == 0)
                {
                    br.Violations.Add(BusinessErrorKindsCompta.Ged.ParamGedAucunePlaquetteEtatTrouve, BusinessViolationLevel.Error, BusinessErrorResCompta.Ged.ParamGedAucunePlaquetteEtatTrouve);
                }
                else
                {
                    ControlerParamGedPlaquetteInternal(paramGedPlaquette, listePlaquetteInterop, listePlaquetteSupprime, br);
                }
            }
            return paramGedPlaquette;
        }

        /// <summary>
        /// Basculer les plaquettes du standard vers le personnalisé
        /// </summary>
        /// <param name="br"></param>
        /// <returns></returns>
        public ParamGedPlaquette BasculerParamGedPlaquetteStdVersParamPerso(out BusinessResult br)
        {
            //Appel du service pour dupliquer les plaquettes dans la base
            var paramGedPlaquette = ServiceProviderHelper<IParamGedService>.Instance.BasculerParamGedPlaquetteStandardVersParamPerso(out br);

            if (br.IsSuccess)
            {
                return paramGedPlaquette;
            }

            return null;
        }

        /// <summary>
        /// Basculer les plaquettes du personnalisé vers le standard
        /// </summary>
        /// <param name="idParamGedPlaquettePerso"></param>
        /// <param name="br"></param>
        /// <returns></returns>
        public ParamGedPlaquette BasculerVersParamGedPlaquetteStd(Guid idParamGedPlaquettePerso, out BusinessResult br)
        {
            //Supprimer les plaquettes du paramétrage personnalisé
            ServiceProviderHelper<IParamGedService>.Instance.SupprimerParamGedPlaquette(idParamGedPlaquettePerso, EnumOrigineParametrage.Personnalise, out br);

            if (br.IsSuccess)
            {
                return this.ChargerParamGedPlaquette(out br);
            }
            return null;
        }

        /// <summary>
        /// Obtenir les données paramétrages de la plaquette
        /// </summary>
        /// <param name="codePlaquette"></param>
        /// <param name="originePlaquette"></param>
        /// <param name="br"></param>
        /// <returns></returns>
        public ParamGedDonneesPlaquette ObtenirDonneesParametragePlaquette(string codePlaquette, EnumOrigineParametrage originePlaquette, out  BusinessResult br)
        {
            //Appel au service
            return ServiceProviderHelper<IParamGedService>.Instance.ObtenirDonneesParametragePlaquette(codePlaquette, originePlaquette, out br);
        }

        #region internal

        /// <summary>
        /// Contrôler les plaquettes du paramétrage par rapport au informations fichier csv interop
        /// </summary>
        /// <param name="paramGedPlaquette"></param>
        /// <param name="listePlaquetteInterop"></param>
        /// <param name="listePlaquetteSupprime"></param>
        /// <param name="br"></param>
        private static void ControlerParamGedPlaquetteInternal(ParamGedPlaquette paramGedPlaquette, IEnumerable<PlaquetteInterop> listePlaquetteInterop, List<ParamGedPlaquetteDetail> listePlaquetteSupprime, BusinessResult br)
        {
            var listePlaquetteAjout = new List<ParamGedPlaquetteDetail>();

            foreach (ParamGedPlaquetteDetail paramPlaquetteCourant in paramGedPlaquette.Details)
            {
                //Si le fichier csv ne contient plus la plaquette en paramétrage
                PlaquetteInterop plaquetteInteropCorresp = listePlaquetteInterop.FirstOrDefault(t => string.Equals(t.Code, paramPlaquetteCourant.CodePlaquette) && t.Origine == paramPlaquetteCourant.OriginePlaquette);
                if (plaquetteInteropCorresp == null)
                {
                    listePlaquetteSupprime.Add(paramPlaquetteCourant);
                }
                else
                {
                    paramPlaquetteCourant.LibellePlaquette = plaquetteInteropCorresp.Libelle;
                }
            }

            //Si le fichier csv contient plus de plaquettes que le paramétrage utilisateur
            if (paramGedPlaquette.Details.Count < listePlaquetteInterop.Count())
            {
                // ToList snapshots the missing bundles, because Details grows inside the loop.
                foreach (PlaquetteInterop t in listePlaquetteInterop.Where(t => paramGedPlaquette.Details.FirstOrDefault(ted => string.Equals(ted.CodePlaquette, t.Code) && ted.OriginePlaquette == t.Origine) == null).ToList())
                {
                    ParamGedPlaquetteDetail ajout = ParamGedTransformation.PlaquetteInteropVersParamGedPlaquetteDetail(t);
                    paramGedPlaquette.Details.Add(ajout);
                    listePlaquetteAjout.Add(ajout);
                }
            }
            paramGedPlaquette.Details.Sort((a, b) =>
            {
                return string.Compare(a.LibellePlaquette, b.LibellePlaquette, true, CultureInfo.CurrentUICulture);
            });

            if (br.IsSuccess)
            {
                EnregistrerAjoutParamGedPlaquette(paramGedPlaquette, listePlaquetteAjout, br);
            }
            // Suppression des plaquettes d'origine standard
            if (br.IsSuccess && listePlaquetteSupprime.Count > 0 && paramGedPlaquette.OrigineParametrage == EnumOrigineParametrage.Standard)
            {
                foreach (ParamGedPlaquetteDetail plaquetteDetail in listePlaquetteSupprime)
                {
                    paramGedPlaquette.Details.Remove(plaquetteDetail);
                }

                listePlaquetteSupprime.Clear();
            }
        }

        /// <summary>
        /// Enregistrer les ajouts du paramétrage
        /// </summary>
        /// <param name="paramGedPlaquette"></param>
        /// <param name="listePlaquetteAjout"></param>
        /// <param name="br"></param>
        private static void EnregistrerAjoutParamGedPlaquette(ParamGedPlaquette paramGedPlaquette, List<ParamGedPlaquetteDetail> listePlaquetteAjout, BusinessResult br)
        {
            //Enregistrer les ajouts dans le cas personnalisé
            if (paramGedPlaquette.OrigineParametrage == EnumOrigineParametrage.Personnalise)
            {
                // Ajout des nouvelles plaquettes
                if (listePlaquetteAjout.Count > 0)
                {
                    BusinessResult brService;
                    ServiceProviderHelper<IParamGedService>.Instance.EnregistrerListeParamGedPlaquetteDetail(listePlaquetteAjout, paramGedPlaquette.Id, paramGedPlaquette.OrigineParametrage, out brService);

                    br.Merge(brService);
                }
            }
        }

        #endregion
        #endregion
    }
}
