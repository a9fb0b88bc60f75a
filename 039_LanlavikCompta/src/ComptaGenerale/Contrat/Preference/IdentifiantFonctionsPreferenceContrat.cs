using Lanlavik.Compta.ComptaGenerale.Contrat.Common.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.Contrat.SaisieCompteContrat;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.Contrat.Preferences;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.Preference
{
    /// <summary>
    /// Gestion id fonction préférences contrat
    /// </summary>
    public static class IdentifiantFonctionsPreferenceContrat
    {
        /// <summary>
        /// id fonction Clôture si saisie non visé
        /// </summary>
        public static readonly string ClotureSiNonVise = "RIGHT_PREF_CONTRAT_ClotureSiNonVise";

        /// <summary>
        /// id fonction Création radical PC
        /// </summary>
        public static readonly string CreationRadicalPC = "RIGHT_PREF_CONTRAT_CreationRadicalPC";

        /// <summary>
        /// id fonction Ecriture loyers différent OD clôture
        /// </summary>
        public static readonly string GestionAnaEcritureLoyer = "RIGHT_PREF_CONTRAT_GestionAnaEcritureLoyer";

        /// <summary>
        /// id fonction Ecriture OD clôture différent retraitement
        /// </summary>
        public static readonly string GestionAnaEcritureODCloture = "RIGHT_PREF_CONTRAT_GestionAnaEcritureODCloture";

        /// <summary>
        /// id fonction Ecriture retraitement différent OD clôture
        /// </summary>
        public static readonly string GestionAnaEcritureRetraitement = "RIGHT_PREF_CONTRAT_GestionAnaEcritureRetraitement";

        /// <summary>
        /// id fonction Gestion ASS
        /// </summary>
        public static readonly string GestionAss = "RIGHT_PREF_CONTRAT_GestionAss";

        /// <summary>
        /// id fonction Gestion calcul des charges loyer
        /// </summary>
        public static readonly string GestionCalculChgeLoyer = "RIGHT_PREF_CONTRAT_GestionCalculChgeLoyer";

        /// <summary>
        /// id fonction Charge début exercice situation
        /// </summary>
        public static readonly string GestionChgeDebutExerciceSituation = "RIGHT_PREF_CONTRAT_GestionChgeDebutExerciceSituation";

        /// <summary>
        /// id fonction Gestion coefficient SIG
        /// </summary>
        public static readonly string GestionCoefficientSIG = "RIGHT_PREF_CONTRAT_GestionCoefficientSIG";

        /// <summary>
        /// id fonction Contrôle de l'écart visa Contrat / Module et contrat / Contrat
        /// </summary>
        public static readonly string GestionControleEcartVisa = "RIGHT_PREF_CONTRAT_GestionControleEcartVisa";

        /// <summary>
        /// id fonction Ecriture de loyer différent retraitement
        /// </summary>
        public static readonly string GestionEcritureLoyer = "RIGHT_PREF_CONTRAT_GestionEcritureLoyer";

        /// <summary>
        /// id fonction Ecriture OD Clôture différent retraitement
        /// </summary>
        public static readonly string GestionEcritureODCloture = "RIGHT_PREF_CONTRAT_GestionEcritureODCloture";

        /// <summary>
        /// id fonction Ecriture Retraitement différent OD clôture
        /// </summary>
        public static readonly string GestionEcritureRetraitement = "RIGHT_PREF_CONTRAT_GestionEcritureRetraitement";

        /// <summary>
        /// id fonction Gestion groupe
        /// </summary>
        public static readonly string GestionGroupe = "RIGHT_PREF_CONTRAT_GestionGroupe";

        /// <summary>
        /// Id fonction Gestion immobilisation
        /// </summary>
        public static readonly string GestionImmo = "RIGHT_PREF_CONTRAT_GestionImmo";

        /// <summary>
        /// Id fonction Gestion du n° d'ordre
        /// </summary>
        public static readonly string GestionNumeroOrdre = "RIGHT_PREF_CONTRAT_GestionNumeroOrdre";

        /// <summary>
        /// id fonction Gestion Plafonnement des déductions des loyers
        /// </summary>
        public static readonly string GestionPlafonnementDeductLoyers = "RIGHT_PREF_CONTRAT_GestionPlafonnementDeductLoyers";

        /// <summary>
        /// id fonction Gestion Prestation
        /// </summary>
        public static readonly string GestionPrest = "RIGHT_PREF_CONTRAT_GestionPrest";

        /// <summary>
        /// id fonction Gestion transfert liasse
        /// </summary>
        public static readonly string GestionTransfertLiasse = "RIGHT_PREF_CONTRAT_GestionTransfertLiasse";

        /// <summary>
        /// id fonction Gestion TVA non récupérable.
        /// </summary>
        public static readonly string GestionTVANonRecuperable = "RIGHT_PREF_CONTRAT_GestionTVANonRecuperable";

        /// <summary>
        /// id fonction Gestion type de bien
        /// </summary>
        public static readonly string GestionTypeBien = "RIGHT_PREF_CONTRAT_GestionTypeBien";

        /// <summary>
        /// id fonction Préférence Gestion calcul des charges prestations
        /// </summary>
        public static readonly string GestionCalculChgePrest = "RIGHT_PREF_CONTRAT_GestionCalculChgePrest";

        /// <summary>
        /// id fonction Préférence Gestion calcul des charges assurance
        /// </summary>
        public static readonly string GestionCalculChgeAss = "RIGHT_PREF_CONTRAT_GestionCalculChgeAss";

        /// <summary>
        /// id fonction Préférence Gestion des écritures de clôture
        /// </summary>
        public static readonly string GestionEcrituresCloture = "RIGHT_PREF_CONTRAT_GestionEcrituresCloture";
    }
}
