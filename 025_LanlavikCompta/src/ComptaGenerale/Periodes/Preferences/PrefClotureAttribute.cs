using System;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Preferences
{
    //-------------------------------------------------------
    /// <summary>
    /// Gestion des préférences de la clôture
    /// </summary>
    //-------------------------------------------------------
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public sealed class PrefClotureAttribute : PreferenceBaseAttribute, IPreferenceAttribut<TypePrefCloture>
    {
        //-------------------------------------------------------
        /// <summary>
        /// Renvoi la valeur de l'énumération
        /// </summary>
        //-------------------------------------------------------
        public TypePrefCloture EnumIdentifiant { get; set; }
    }
    //-------------------------------------------------------
    /// <summary>
    /// Liste des clés de préférences de la clôture
    /// </summary>
    //-------------------------------------------------------
    public class CO_PrefCloture
    {
        /// <summary>
        /// Compte de pertes et profit
        /// </summary>
        [PrefClotureAttribute(EnumIdentifiant = TypePrefCloture.CptPerte)]
        public string CptPerte { get; set; }
        /// <summary>
        /// Dit si le compte pertes et profit est obligatoire
        /// </summary>
        public bool EstCptPerteObligatoire { get; set; }

        /// <summary>
        /// Compte de benefices et profit
        /// </summary>
        [PrefClotureAttribute(EnumIdentifiant = TypePrefCloture.CptBenefice)]
        public string CptBenefice { get; set; }
        /// <summary>
        /// Dit si le compte bénéfices et profit est obligatoire
        /// </summary>
        public bool EstCptBeneficeObligatoire { get; set; }

        /// <summary>
        /// Dit si il faut effectuer l'affectation du résultat
        /// </summary>
        [PrefClotureAttribute(EnumIdentifiant = TypePrefCloture.AffResultat)]
        public bool? AffResultat { get; set; }
        /// <summary>
        /// Dit si l'affectation du résultat est obligatoire
        /// </summary>
        public bool EstAffResultatObligatoire { get; set; }

        /// <summary>
        /// Compte de variation de capital
        /// </summary>
        [PrefClotureAttribute(EnumIdentifiant = TypePrefCloture.CptVariationCapital)]
        public string CptVariationCapital { get; set; }
        /// <summary>
        /// Dit si le compte de variation de capital est obligatoire
        /// </summary>
        public bool EstCptVariationCapitalObligatoire { get; set; }

        /// <summary>
        /// Journal de résultat fiscal
        /// </summary>
        [PrefClotureAttribute(EnumIdentifiant = TypePrefCloture.JnlAffResultatFiscal)]
        public string JnlAffResultatFiscal { get; set; }
        /// <summary>
        /// Dit si le journal de résultat fiscal est obligatoire
        /// </summary>
        public bool EstJnlAffResultatFiscalObligatoire { get; set; }

        /// <summary>
        /// Journal de résultat gestion
        /// </summary>
        [PrefClotureAttribute(EnumIdentifiant = TypePrefCloture.JnlAffResultatGestion)]
        public string JnlAffResultatGestion { get; set; }
        /// <summary>
        /// Dit si le journal de résultat gestion est obligatoire
        /// </summary>
        public bool EstJnlAffResultatGestionObligatoire { get; set; }

        /// <summary>
        /// Journal de résultat mixte
        /// </summary>
        [PrefClotureAttribute(EnumIdentifiant = TypePrefCloture.JnlAffResultatMixte)]
        public string JnlAffResultatMixte { get; set; }
        /// <summary>
        /// Dit si le pournal de résultat gestion est obligatoire
        /// </summary>
        public bool EstJnlAffResultatMixteObligatoire { get; set; }

        /// <summary>
        /// Dit si il faut lancer le processus de lettrage avant la clôture
        /// </summary>
        [PrefClotureAttribute(EnumIdentifiant = TypePrefCloture.LettrAvantCloture)]
        public bool? LettrAvantCloture { get; set; }
        /// <summary>
        /// Dit si le lettrage avant clôture est obligatoire
        /// </summary>
        public bool EstLettrAvantClotureObligatoire { get; set; }

        /// <summary>
        /// Dit si il faut reprendre les paramètres d'archivage
        /// </summary>
        [PrefClotureAttribute(EnumIdentifiant = TypePrefCloture.RepriseParamArchivage)]
        public bool? RepriseParamArchivage { get; set; }
        /// <summary>
        /// Dit si la reprise des paramètres d'archivage est obligatoire
        /// </summary>
        public bool EstRepriseParamArchivageObligatoire { get; set; }

        /// <summary>
        /// Dit si il faut reprendre le paramétrage du retrait des écritures
        /// </summary>
        [PrefClotureAttribute(EnumIdentifiant = TypePrefCloture.RepriseParamSupprExo)]
        public bool? RepriseParamSupprExo { get; set; }
        /// <summary>
        /// Dit si la reprise du paramètrage du retrait des écritures est obligatoire
        /// </summary>
        public bool EstRepriseParamSupprExoObligatoire { get; set; }

        /// <summary>
        /// Compte à transformer en général externe
        /// </summary>
        [PrefClotureAttribute(EnumIdentifiant = TypePrefCloture.CptATransformerGenExt)]
        public string CptATransformerGenExt { get; set; }
        /// <summary>
        /// Dit si le paramètrage du compte à transformer en général externe est obligatoire
        /// </summary>
        public bool EstCptATransformerGenExtObligatoire { get; set; }

        /// <summary>
        /// Dit si il faut supprimer les comptes généraux non utilisés
        /// </summary>
        [PrefClotureAttribute(EnumIdentifiant = TypePrefCloture.SupprCptNonUtilises)]
        public bool? SupprCptNonUtilises { get; set; }
        /// <summary>
        /// Dit si la suppression des comptes généraux non utilisés est obligatoire
        /// </summary>
        public bool EstSupprCptNonUtilisesObligatoire { get; set; }

        /// <summary>
        /// Dit si il faut supprimer les auxiliaires IMMO non utilisés
        /// </summary>
        [PrefClotureAttribute(EnumIdentifiant = TypePrefCloture.SupprActiNonUtilisees)]
        public bool? SupprActiNonUtilisees { get; set; }
        /// <summary>
        /// Dit si la suppression des auxiliaires IMMO non utilisés est obligatoire
        /// </summary>
        public bool EstSupprActiNonUtiliseesObligatoire { get; set; }
    }
}
