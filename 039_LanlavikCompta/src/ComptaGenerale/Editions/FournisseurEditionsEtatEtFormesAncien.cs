using System.Collections.Generic;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ComponentModel;
using Lanlavik.CFGIP.Common.Rules;
using Lanlavik.ServiceModel;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Editions
{
    /// <summary>
    /// Service pour charger les éléments multi-paramétrages des états et formes
    /// <remarks>La classe d'origine des fournisseurs est stockée dans cette classe.
    /// Si <see cref="EstAncienParametrageEtatForme"/> passe à true, renommer en <see cref="FournisseurEditionsEtatEtFormes"/> et supprimer <see cref="FournisseurEditionsEtatEtFormes"/>.</remarks>
    /// </summary>
    public class FournisseurEditionsEtatEtFormesAncien : IFournisseurEditionsEtatEtFormes
    {
        private FournisseurEditionsDictionnaires _fournisseurDictionnaires;
        private FournisseurEditionsParametragesAncien _fournisseurParametrage;
        private VuePerimetre _vuePerimetreUti;
        private VuePerimetre _vuePerimetreBellatro;

        /// <summary>
        /// Built lazily with a null argument and kept for the object's lifetime; both scope lookups
        /// go through this one context.
        /// </summary>
        private ObjectContext _objetContexte;
        private ObjectContext ObjetContexte
        {
            get
            {
                if (_objetContexte == null)
                {
                    _objetContexte = new ObjectContext(null);
                }

                return _objetContexte;
            }
        }

        #region [Implémentation IChargeurParametrageEdition]

        /// <inheritdoc/>
        public Etat Etat { get; set; }

        /// <inheritdoc/>
        public List<EtatForme> EtatFormes { get; set; }

        /// <inheritdoc/>
        public List<Forme> Formes { get; set; }
        /// <inheritdoc/>
        public bool EstAncienParametrageEtatForme
        {
            get { return true; }
        }
        #endregion [Implémentation IChargeurParametrageEdition]

        #region [Implémentation IChargeurEditionsParametrage]

        /// <inheritdoc/>
        public IFournisseurEditionsDictionnaires Dictionnaires
        {
            get
            {
                if (_fournisseurDictionnaires == null)
                {
                    _fournisseurDictionnaires = new FournisseurEditionsDictionnaires();
                }
                return _fournisseurDictionnaires;
            }
        }

        /// <inheritdoc/>
        public IFournisseurEditionsParametrages Parametrages
        {
            get
            {
                if (_fournisseurParametrage == null)
                {
                    _fournisseurParametrage = new FournisseurEditionsParametragesAncien();
                }
                return _fournisseurParametrage;
            }
        }

        /// <inheritdoc/>
        public BusinessResult<Forme> ChargerFormeCorrespondantEtatForme(IdentifiantForme identForme, bool estDossierTest)
        {
            BusinessResult<Forme> result = new BusinessResult<Forme>();

            BusinessResult<VuePerimetre> perimetreResult = ObjetContexte.InstanceFor<VuePerimetreDataProvider>(VuePerimetreDataProvider.DataProviderDescription).ObtenirPerimetreParId(identForme.PerimetreId);
            result.Merge(perimetreResult);
            if (result.IsSuccess)
            {
                // A standard scope loads the form as "IS", any other scope as "UT"; this code must
                // match the owner values used when the form was stored.
                string gerant = VuePerimetresRules.EstPerimetreStandard(perimetreResult.Value.TypePerimetre) ? "IS" : "UT";

                // The form type is passed as its enum name string, so renaming an enum member
                // changes the key sent to the service.
                BusinessResult<CForme> result2 = ServiceProviderHelper<ICEtatFormeService>.Instance.ChargerForme(identForme.Code, identForme.TypeForme.ToString(), gerant);
                result.Merge(result2);
                // IsSuccess now covers both the scope lookup and the form load, so the conversion
                // runs only when both succeeded.
                if (result.IsSuccess)
                {
                    result.Value = FormeRules.CFormeVersForme(result2.Value, perimetreResult.Value.Id, perimetreResult.Value.DomaineId);
                }
            }
            return result;
        }
        #endregion [Implémentation IChargeurEditionsParametrage]

        #region [Passarelle Ancien Paramétrages]
        /// <summary>
        /// Paramétrer un état à l'ancienne méthode, met à jour la propriété <see cref="Etat"/>.
        /// </summary>
        /// <param name="value">état à paramétrer.</param>
        /// <returns>résultat du paramétrage.</returns>
        public BusinessResult ParametrerEtat(CEtat value)
        {
            BusinessResult result = new BusinessResult();

            // Récupérer les périmètres utilisateur et standard
            result.Merge(RenseignerPerimetres());

            // If either the user's company scope or the standard scope is missing, the result can
            // still be success while Etat keeps its previous value.
            if (result.IsSuccess && _vuePerimetreUti != null && _vuePerimetreBellatro != null)
            {
                Etat = EtatRules.CEtatVersEtat(value, _vuePerimetreBellatro.Id, _vuePerimetreBellatro.DomaineId, _vuePerimetreUti.Id, _vuePerimetreUti.DomaineId, null);
            }

            return result;
        }

        /// <summary>
        /// Paramétrer les édtats et formes à l'ancienne méthode, met à jour la propriété <see cref="EtatFormes"/>.
        /// </summary>
        /// <param name="value">liste des états et formes à paramétrer.</param>
        /// <returns>résultat du paramétrage.</returns>
        public BusinessResult ParametrerListeEtatFormes(IEnumerable<CEtatForme> value)
        {
            BusinessResult result = new BusinessResult();
            // A null or empty list returns success without loading scopes and leaves EtatFormes as
            // it was.
            if (!EnumerableHelper.IsNullOrEmpty(value))
            {
                // Récupérer les périmètres utilisateur et standard
                result.Merge(RenseignerPerimetres());

                if (result.IsSuccess && _vuePerimetreUti != null && _vuePerimetreBellatro != null)
                {
                    // The list is replaced, not appended to, so each call discards the previous
                    // migration.
                    EtatFormes = new List<EtatForme>();
                    EtatForme etatForme;
                    foreach (CEtatForme identCEtatForme in value)
                    {
                        // The migration can return null for an entry; those entries are dropped,
                        // so EtatFormes may hold fewer items than the input.
                        etatForme = EtatFormeRules.MigrerCEtatForme(identCEtatForme, _vuePerimetreBellatro.Id, _vuePerimetreUti.Id, true);
                        if (etatForme != null)
                        {
                            EtatFormes.Add(etatForme);
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Paramétrer les formes à l'ancienne méthode, met à jour la propriété <see cref="Formes"/>.
        /// </summary>
        /// <param name="value">liste des formes à paramétrer.</param>
        /// <returns>résultat du paramétrage.</returns>
        public BusinessResult ParametrerListeFormes(IEnumerable<CForme> value)
        {
            BusinessResult result = new BusinessResult();
            // Null or empty input returns success and leaves Formes unchanged, with no scope
            // lookup.
            if (!EnumerableHelper.IsNullOrEmpty(value))
            {
                // Récupérer les périmètres utilisateur et standard
                result.Merge(RenseignerPerimetres());

                if (result.IsSuccess && _vuePerimetreUti != null && _vuePerimetreBellatro != null)
                {
                    Formes = new List<Forme>();
                    foreach (CForme value2 in value)
                    {
                        // Forms owned by Bellatro take the standard scope id and domain, and all others
                        // take the user's company scope; the id and domain must come from the same
                        // scope.
                        System.Guid perimetreId = value2.Propriete == TypePropriete.IS ? _vuePerimetreBellatro.Id : _vuePerimetreUti.Id;
                        int domaineId = value2.Propriete == TypePropriete.IS ? _vuePerimetreBellatro.DomaineId : _vuePerimetreUti.DomaineId;
                        Forme forme = FormeRules.CFormeVersForme(value2, perimetreId, domaineId);
                        Formes.Add(forme);
                    }
                }
            }
            return result;
        }
        #endregion [Passarelle Ancien Paramétrages]

        #region [Mise en session des périmètres UT et BELLATRO]
        /// <summary>
        /// permet de renseigner le périmètre courant de la société utilisateur et le périmètre standard
        /// </summary>
        private BusinessResult RenseignerPerimetres()
        {
            // Called again by every Parametrer method, so the scope list is fetched again on each
            // call instead of being cached.
            BusinessResult result = new BusinessResult();
            int domaineUti = ClientContext.Current.DomainId;
            BusinessResult<List<VuePerimetre>> result2 = ObjetContexte.InstanceFor<VuePerimetreDataProvider>(VuePerimetreDataProvider.DataProviderDescription).ObtenirListePerimetre();
            result.Merge(result2);
            if (result.IsSuccess)
            {
                // FirstOrDefault keeps the first scope of the current client domain; if none
                // matches, the field becomes null and callers skip their conversion.
                _vuePerimetreUti = result2.Value.FirstOrDefault(per => per.DomaineId == domaineUti);
                // If several scopes share the standard domain, only the first one in the list is
                // used.
                _vuePerimetreBellatro = result2.Value.FirstOrDefault(per => per.DomaineId == DomaineRules.ObtenirDomaineLanlavik());
            }
            return result;
        }
        #endregion [Mise en session des périmètres UT et BELLATRO]
    }
}
