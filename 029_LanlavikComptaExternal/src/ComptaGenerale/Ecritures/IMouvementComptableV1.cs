using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.External.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Mouvement d'une écriture comptable remise par un module externe
    /// </summary>
    public interface IMouvementComptableV1
    {
        /// <summary>
        /// Identifiant du mouvement
        /// </summary>
        Guid Id { get; }

        /// <summary>
        /// Numéro du compte
        /// </summary>
        string Compte { get; }

        /// <summary>
        /// Sens du montant
        /// </summary>
        SensMontantV1 SensMontant { get; }

        /// <summary>
        /// Montant du mouvement
        /// </summary>
        decimal Montant { get; }

        /// <summary>
        /// Libellé du mouvement
        /// </summary>
        string Libelle { get; }

        /// <summary>
        /// Code de la TVA
        /// </summary>
        string CodeTVA { get; }

        /// <summary>
        /// Taux de TVA
        /// </summary>
        decimal? TauxTVA { get; }

        /// <summary>
        /// Montant hors taxes
        /// </summary>
        decimal? MontantHt { get; }

        /// <summary>
        /// Qualifiant du mouvement
        /// </summary>
        QualifiantMouvementV1? QualifiantMvt { get; }

        /// <summary>
        /// Numéro
        /// </summary>
        string Numero { get; }

        /// <summary>
        /// Quantité 1
        /// </summary>
        decimal? Quantite1 { get; }

        /// <summary>
        /// Quantité 2
        /// </summary>
        decimal? Quantite2 { get; }

        /// <summary>
        /// Première date libre
        /// </summary>
        DateTime? Date1 { get; }

        /// <summary>
        /// Seconde date libre
        /// </summary>
        DateTime? Date2 { get; }

        /// <summary>
        /// TVA des tiers du mouvement
        /// </summary>
        IEnumerable<ITVATiersV1> TVATiers { get; }

        /// <summary>
        /// Echéances du mouvement
        /// </summary>
        IEnumerable<IEcheanceComptableV1> Echeances { get; }

        /// <summary>
        /// Affectations analytiques du mouvement
        /// </summary>
        IEnumerable<IAffectationAnalytiqueComptableV1> AffectationsAnalytiques { get; }
    }
}
