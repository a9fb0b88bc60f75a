/*
 * Decides whether an advanced accounting filter's condition holds, in three steps that each run
 * only if the previous one succeeded. First it gets the fields the condition may use, then it
 * computes the reference values those fields resolve to, and finally it evaluates the condition
 * against both. All messages are merged into one result whose Value is true only when the last
 * step ran and returned true. FiltreEvolueComptaUIParam carries the read-only context (user
 * provider, flags, entry type, fiscal year, dossier) that the steps consume.
 */
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;
using Lanlavik.Data.AdvancedFilter;
using System;
using System.Collections.Generic;
using ApplicationParametreCommon = Lanlavik.Compta.Common.ApplicationParametree;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta
{
    public static class FiltreEvolueComptaUIHelper
    {
        public static BusinessResult<bool> EstFiltreVerifie(
            FiltreEvolueCompta filtre,
            Lanlavik.ComponentModel.IObjectProvider provider,
            FiltreEvolueComptaUIParam param,
            bool proposerDonneesParametrees,
            UtiliserValeursBase utiliserDonneesParametrees)
        {
            var retour = new BusinessResult<bool>();

            // Starts false, so any failed step leaves the answer false, with the reason in the
            // merged messages.
            retour.Value = false;

            // The dictionary manager and the filter manager are created once and shared by both
            // rule calls, so both steps see the same instances.
            var managerDico = new FournisseurDictionnaireManager(provider);
            var fournFiltreEvolueCptaManager = new FournFiltreEvolueCptaManager();

            var resultatChampsAutorises = FiltreEvolueComptaRules.DonnerListeChampsAutorises(
                filtreExistant: filtre.AssistantCondition,
                estPrestataire: param.EstPrestataire,
                estNiveauCollaInterdit: param.EstNiveauCollaInterdit,
                fournisseurFiltreEvolueCompta: fournFiltreEvolueCptaManager,
                fournisseurDictionnaire: managerDico,
                proposerDonneesParametrees: proposerDonneesParametrees);

            retour.Merge(resultatChampsAutorises);

            if (resultatChampsAutorises.IsSuccess)
            {
                // Filled by DonnerValeurReference with variables it could not resolve, then passed
                // to EstFiltreVerifie so the evaluation can take them into account.
                List<String> listeChampsEcheances;
                // proposerDonneesParametrees feeds utiliserDonneesParametrees here, and the
                // UtiliserValeursBase argument feeds utiliserValeursDonneesParametrees.
                // param.DossierCFGIP must be non-null, because its Entreprise is read at this
                // point.
                var resultatValeurReference = FiltreEvolueComptaRules.DonnerValeurReference(
                filtreExistant: filtre,
                typeEcriture: param.TypeEcriture,
                exerciceP: param.ExerciceP,
                fournisseurValDico: new FournisseurValDicoManager(provider, param.FournisseurUtilisateur),
                fournisseurFiltreEvolue: fournFiltreEvolueCptaManager,
                fournisseurDictionnaire: managerDico,
                estPrestataire: param.EstPrestataire,
                dossierId: param.DossierId,
                entreprise: param.DossierCFGIP.Entreprise,
                listeVariableInexistante: out listeChampsEcheances,
                utiliserDonneesParametrees: proposerDonneesParametrees,
                utiliserValeursDonneesParametrees: utiliserDonneesParametrees);

                retour.Merge(resultatValeurReference);

                if (resultatValeurReference.IsSuccess)
                {
                    // Runs only after both earlier steps succeeded; the three inputs are the
                    // condition, the allowed fields and the computed reference values.
                    retour.Value = FiltreEvolueComptaRules.EstFiltreVerifie(
                        filtre: filtre.AssistantCondition,
                        champsAutorises: resultatChampsAutorises.Value,
                        listeVariableInexistante: listeChampsEcheances,
                        valeursReference: resultatValeurReference.Value);
                }
            }

            return retour;
        }
    }

    /// <summary>
    /// Immutable bundle of context for EstFiltreVerifie: values are set once in the constructor and
    /// only exposed through getters.
    /// </summary>
    public class FiltreEvolueComptaUIParam
    {
        /// <summary>
        /// Stores each argument as given, with no null or consistency checks.
        /// </summary>
        public FiltreEvolueComptaUIParam(
            IFournisseurUtilisateur fournUtilisateur,
            bool estPrestataire,
            bool estNiveauCollaInterdit,
            TypeEcriture typeEcriture,
            Exercice exerciceP,
            CFGIP.General.Tiers.Dossier dossierCFGIP,
            Guid dossierId)
        {
            this._dossierCFGIP = dossierCFGIP;
            this._fournisseurUtilisateur = fournUtilisateur;
            this._estPrestataire = estPrestataire;
            this._estNiveauCollaInterdit = estNiveauCollaInterdit;
            this._typeEcriture = typeEcriture;
            this._exerciceP = exerciceP;
            this._dossierId = dossierId;
        }

        private CFGIP.General.Tiers.Dossier _dossierCFGIP;
        public CFGIP.General.Tiers.Dossier DossierCFGIP
        {
            get
            {
                return _dossierCFGIP;
            }
        }

        private IFournisseurUtilisateur _fournisseurUtilisateur;
        public IFournisseurUtilisateur FournisseurUtilisateur
        {
            get
            {
                return _fournisseurUtilisateur;
            }
        }

        private bool _estPrestataire;
        public bool EstPrestataire
        {
            get
            {
                return _estPrestataire;
            }
        }

        private bool _estNiveauCollaInterdit;
        public bool EstNiveauCollaInterdit
        {
            get
            {
                return _estNiveauCollaInterdit;
            }
        }

        private TypeEcriture _typeEcriture;
        public TypeEcriture TypeEcriture
        {
            get
            {
                return _typeEcriture;
            }
        }

        private Exercice _exerciceP;
        public Exercice ExerciceP
        {
            get
            {
                return _exerciceP;
            }
        }

        private Guid _dossierId;
        public Guid DossierId
        {
            get
            {
                return _dossierId;
            }
        }
    }
}
