using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Informations de saisie d'un mouvement.
    /// </summary>
    public interface IMvtInfosSaisie
    {
        /// <summary> Libelle. </summary>
        string Libelle { get; set; }

        /// <summary> Numero. </summary>
        string Numero { get; set; }

        /// <summary> Quantite1. </summary>
        decimal? Quantite1 { get; set; }

        /// <summary> Quantite2. </summary>
        decimal? Quantite2 { get; set; }

        /// <summary> Date1. </summary>
        DateTime? Date1 { get; set; }

        /// <summary> Date2. </summary>
        DateTime? Date2 { get; set; }

        /// <summary> CodeProduit. </summary>
        string CodeProduit { get; set; }

        /// <summary> QualifiantMouvement. </summary>
        QualifiantMouvement? QualifiantMouvement { get; set; }

        /// <summary> Quantite3. </summary>
        decimal? Quantite3 { get; set; }

        /// <summary> Quantite4. </summary>
        decimal? Quantite4 { get; set; }

        /// <summary> Quantite5. </summary>
        decimal? Quantite5 { get; set; }
    }
}
