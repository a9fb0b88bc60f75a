using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
    /// <summary>
    /// Mouvement de ventilation d'une opération de relevé bancaire importée
    /// </summary>
    public interface IMouvementReleveBancaireImport
    {
        /// <summary> Numéro du compte. </summary>
        string NumeroCompte { get; }

        /// <summary> Libellé. </summary>
        string Libelle { get; }

        /// <summary> Numéro. </summary>
        string Numero { get; }

        /// <summary> Code TVA. </summary>
        string CodeTVA { get; }

        /// <summary> Montant hors taxe. </summary>
        decimal? MontantHT { get; }

        /// <summary> Montant de TVA. </summary>
        decimal? MontantTVA { get; }

        /// <summary> Quantité 1. </summary>
        decimal? Quantite1 { get; }

        /// <summary> Quantité 2. </summary>
        decimal? Quantite2 { get; }

        /// <summary> Affectations analytiques du mouvement. </summary>
        IEnumerable<IAnalytiqueReleveBancaire> ListeAffectationAnalytique { get; }
    }
}
