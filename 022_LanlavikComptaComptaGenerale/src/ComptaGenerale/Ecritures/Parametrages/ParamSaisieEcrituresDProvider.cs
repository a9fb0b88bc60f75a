/*
 * Builds and keeps, for one context, the journal-entry settings made from two preference layers:
 * dossier preferences, then user preferences for a given entry mask. ChargerParamSaisieEcritures
 * loads the dossier preferences and stops if that fails. It then loads the user preferences and
 * lets EcritureRules apply the dossier values and then the user values onto one
 * ParamSaisieEcritures. The loaded preferences are also kept in fields exposed by read-only
 * properties. DonnerParamSaisieEcritures returns the last built settings.
 */
using System;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Preferences;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages
{
    public class ParamSaisieEcrituresDProvider : BusinessDataProviderBase
    {
        /// <summary>
        /// Context scope means the settings and preferences held in the fields below live as long
        /// as the provider resolved for that context.
        /// </summary>
        public static readonly BusinessDataProviderDescription<ParamSaisieEcrituresDProvider> Description = new BusinessDataProviderDescription<ParamSaisieEcrituresDProvider>(ObjectScope.Context);

        private BusinessResult<ParamSaisieEcritures> _param;
        private CO_PrefEcritureDossier _prefSaisieDossier;
        private CO_PrefEcritureUtilisateur _prefSaisieUtilisateur;

        /// <summary>
        /// Before any successful build this returns a fresh empty result each time, whose Value is
        /// not set by this getter.
        /// </summary>
        protected virtual BusinessResult<ParamSaisieEcritures> Param
        {
            get
            {
                if (_param == null)
                {
                    return new BusinessResult<ParamSaisieEcritures>();
                }
                return _param;
            }
        }

        public CO_PrefEcritureDossier PrefSaisieDossier
        {
            get { return _prefSaisieDossier; }
        }

        public CO_PrefEcritureUtilisateur PrefSaisieUtilisateur
        {
            get { return _prefSaisieUtilisateur; }
        }

        public BusinessResult<ParamSaisieEcritures> DonnerParamSaisieEcritures()
        {
            return Param;
        }

        public BusinessResult<ParamSaisieEcritures> ChargerParamSaisieEcritures(Guid idDossier, Guid idUtilisateur, MasqueSaisieEcriture masqueSaisie, EcritureRules ecriRules)
        {
            BusinessResult<ParamSaisieEcritures> resultat = new BusinessResult<ParamSaisieEcritures>();
            BusinessResult<CO_PrefEcritureDossier> resultatPrefDossier = ChargerPrefSaisieEcritures(idDossier);
            resultat.Merge(resultatPrefDossier);
            if (resultat.IsSuccess)
            {
                BusinessResult<CO_PrefEcritureUtilisateur> resultatPrefUtilisateur = ChargerPrefUtilisateurSaisieEcritures(idDossier, idUtilisateur, masqueSaisie);
                resultat.Merge(resultatPrefUtilisateur);
                if (resultat.IsSuccess)
                {
                    // The settings object is created once and reused. Later loads write into the
                    // same instance, so fields that the transforms do not set keep earlier values.
                    if (_param == null)
                    {
                        _param = new BusinessResult<ParamSaisieEcritures>();
                        _param.Value = new ParamSaisieEcritures();
                    }
                    // Dossier preferences are applied first and user preferences second, so any
                    // setting written by both ends with the user value.
                    ecriRules.TransformerPrefEcritureVersParamSaisie(resultatPrefDossier.Value, _param.Value);
                    ecriRules.TransformerPrefEcritureUtilisateurVersParamSaisie(resultatPrefUtilisateur.Value, _param.Value);
                }
                return Param;
            }
            return resultat;
        }

        public BusinessResult<CO_PrefEcritureDossier> ChargerPrefSaisieEcritures(Guid idDossier)
        {
            BusinessResult<CO_PrefEcritureDossier> resultat = base.InstanceFor<SaisieEcrituresPrefDossierDataProvider>(SaisieEcrituresPrefDossierDataProvider.Description).ChargerSynthese(idDossier);
            if (resultat.IsSuccess)
            {
                // The field is updated only on success; a failed load keeps the previous
                // preferences.
                _prefSaisieDossier = resultat.Value;
            }
            return resultat;
        }

        public BusinessResult<CO_PrefEcritureUtilisateur> ChargerPrefUtilisateurSaisieEcritures(Guid idDossierCourant, Guid idUtilisateur, MasqueSaisieEcriture masqueSaisieEcriture)
        {
            // The entry mask is passed to the preference service as its numeric enum value,
            // wrapped in a nullable int.
            BusinessResult<CO_PrefEcritureUtilisateur> resultat = base.InstanceFor<SaisieEcrituresPrefUtilisateurDataProvider>(SaisieEcrituresPrefUtilisateurDataProvider.Description).ChargerSynthese(idDossierCourant, idUtilisateur, new int?(EnumHelper.GetNumericValue<MasqueSaisieEcriture>(masqueSaisieEcriture)));
            if (resultat.IsSuccess)
            {
                _prefSaisieUtilisateur = resultat.Value;
            }
            return resultat;
        }

        public ParamSaisieEcrituresDProvider()
        {
        }
    }
}
