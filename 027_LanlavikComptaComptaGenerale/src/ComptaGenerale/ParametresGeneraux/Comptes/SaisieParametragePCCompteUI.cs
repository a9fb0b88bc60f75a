using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
    /// <summary>
    /// UIEntity de la saisie du paramétrage d'un compte du plan comptable
    /// </summary>
    public class SaisieParametragePCCompteUI
    {
        /// <summary>
        /// Compte en saisie (compte, informations étalon, tiers partenaires)
        /// </summary>
        public SaisieCompte SaisieCompte { get; set; }

        /// <summary>
        /// Donnée extra-comptable Date 1 du compte
        /// </summary>
        public CompteDonneeExtraCompta Date1 { get; set; }

        /// <summary>
        /// Donnée extra-comptable Date 2 du compte
        /// </summary>
        public CompteDonneeExtraCompta Date2 { get; set; }

        /// <summary>
        /// Donnée extra-comptable Numéro du compte
        /// </summary>
        public CompteDonneeExtraCompta Numero { get; set; }

        /// <summary>
        /// Donnée extra-comptable Quantité 1 du compte
        /// </summary>
        public CompteDonneeExtraCompta Quantite1 { get; set; }

        /// <summary>
        /// Donnée extra-comptable Quantité 2 du compte
        /// </summary>
        public CompteDonneeExtraCompta Quantite2 { get; set; }

        /// <summary>
        /// Paramètres de saisie des affectations analytiques du compte
        /// </summary>
        public ParamSaisieAffectationUI ParamSaisieAffectationUI { get; set; }

        /// <summary>
        /// Saisie des comptes de tiers associés
        /// </summary>
        public SaisieCompteTiersAssocieUI SaisieCompteTiersAssocieUI { get; set; }

        /// <summary>
        /// Liste des comptes de relevés bancaires liés au compte
        /// </summary>
        public List<LienCptReleveBancaireCptUI> ListeLienCptReleveBancaireCptUI { get; set; }
    }
}
