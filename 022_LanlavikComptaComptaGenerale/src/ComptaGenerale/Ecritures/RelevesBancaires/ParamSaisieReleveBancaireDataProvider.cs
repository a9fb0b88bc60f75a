using System;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Preferences;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
    /// <summary>
    /// Construit le paramétrage de la saisie des relevés bancaires à partir des préférences du dossier
    /// et des préférences utilisateur des relevés bancaires, et garde le dernier chargé.
    /// </summary>
    public class ParamSaisieReleveBancaireDataProvider : ParamSaisieEcrituresDProvider
    {
        /// <summary>
        /// Description du fournisseur des données
        /// </summary>
        public static readonly BusinessDataProviderDescription<ParamSaisieReleveBancaireDataProvider> DescriptionReleveBancaire = new BusinessDataProviderDescription<ParamSaisieReleveBancaireDataProvider>(ObjectScope.Context);

        private BusinessResult<ParamSaisieReleveBancaire> _paramReleveBancaire;
        private CO_PrefReleveBancaire _prefUtilisateurReleveBancaire;

        /// <summary>
        /// Préférences utilisateur des relevés bancaires du dernier chargement réussi
        /// </summary>
        public CO_PrefReleveBancaire PrefUtilisateurReleveBancaire
        {
            get { return _prefUtilisateurReleveBancaire; }
        }

        /// <summary>
        /// Paramétrage de saisie : celui du relevé bancaire une fois chargé
        /// </summary>
        protected override BusinessResult<ParamSaisieEcritures> Param
        {
            get
            {
                if (_paramReleveBancaire == null)
                {
                    return base.Param;
                }
                BusinessResult<ParamSaisieEcritures> resultat = new BusinessResult<ParamSaisieEcritures>();
                resultat.Merge(_paramReleveBancaire);
                resultat.Value = _paramReleveBancaire.Value;
                return resultat;
            }
        }

        /// <summary>
        /// Donne le paramétrage de saisie du relevé bancaire (vide avant tout chargement)
        /// </summary>
        public BusinessResult<ParamSaisieReleveBancaire> DonnerParamSaisieReleveBancaire()
        {
            if (_paramReleveBancaire == null)
            {
                return new BusinessResult<ParamSaisieReleveBancaire>();
            }
            return _paramReleveBancaire;
        }

        /// <summary>
        /// Charge les préférences du dossier puis celles de l'utilisateur pour les relevés bancaires,
        /// et les transforme en paramétrage de saisie avec les règles données.
        /// </summary>
        public BusinessResult<ParamSaisieReleveBancaire> ChargerParamSaisieReleveBancaire(Guid idDossier, Guid idUtilisateur, ReleveBancaireEcritureRules ecriRules)
        {
            BusinessResult<ParamSaisieReleveBancaire> resultat = new BusinessResult<ParamSaisieReleveBancaire>();
            BusinessResult<CO_PrefEcritureDossier> resultatPrefDossier = ChargerPrefSaisieEcritures(idDossier);
            resultat.Merge(resultatPrefDossier);
            if (resultat.IsSuccess)
            {
                BusinessResult<CO_PrefReleveBancaire> resultatPrefReleve = InstanceFor<SaisiePrefReleveBancaireDataProvider>(PreferenceDataProviderBase<SaisiePrefReleveBancaireDataProvider, CO_PrefReleveBancaire, SaisiePrefReleveBancaireAttribute, TypeSaisiePrefReleveBancaire, Guid>.Description).ChargerSynthese(idDossier, idUtilisateur);
                resultat.Merge(resultatPrefReleve);
                if (resultat.IsSuccess)
                {
                    _prefUtilisateurReleveBancaire = resultatPrefReleve.Value;
                    if (_paramReleveBancaire == null)
                    {
                        _paramReleveBancaire = new BusinessResult<ParamSaisieReleveBancaire>();
                        _paramReleveBancaire.Value = new ParamSaisieReleveBancaire();
                    }
                    ecriRules.TransformerPrefReleveBancaireVersParamSaisie(resultatPrefReleve.Value, resultatPrefDossier.Value, _paramReleveBancaire.Value);
                    return _paramReleveBancaire;
                }
            }
            return resultat;
        }
    }
}
