using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
    /// <summary>
    /// Relevé bancaire importé (quel que soit le format du fichier) : compte, soldes et opérations
    /// </summary>
    public interface IReleveBancaire
    {
        /// <summary> Code de l'établissement. </summary>
        string CodeEtablissement { get; }

        /// <summary> Code du guichet. </summary>
        string CodeGuichet { get; }

        /// <summary> Numéro du compte. </summary>
        string NumeroCompte { get; }

        /// <summary> Date de l'ancien solde. </summary>
        DateTime? DateAncienSolde { get; }

        /// <summary> Ancien solde débiteur. </summary>
        decimal? AncienSoldeDebit { get; }

        /// <summary> Ancien solde créditeur. </summary>
        decimal? AncienSoldeCredit { get; }

        /// <summary> Nombre de décimales de l'ancien solde. </summary>
        int NbDecimalAncienSolde { get; }

        /// <summary> Date du nouveau solde. </summary>
        DateTime? DateNouveauSolde { get; }

        /// <summary> Nouveau solde débiteur. </summary>
        decimal? NouveauSoldeDebit { get; }

        /// <summary> Nouveau solde créditeur. </summary>
        decimal? NouveauSoldeCredit { get; }

        /// <summary> Nombre de décimales du nouveau solde. </summary>
        int NbDecimalNouveauSolde { get; }

        /// <summary> Opérations du relevé. </summary>
        IEnumerable<IOperationReleveBancaire> ListeOperationReleveBancaire { get; }
    }
}
