using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Informations de TVA d'un mouvement.
    /// </summary>
    public interface IMvtInfosTVA
    {
        /// <summary> TVAId. </summary>
        Guid? TVAId { get; set; }

        /// <summary> TypeMouvementTVA. </summary>
        TypeMouvementTVA? TypeMouvementTVA { get; set; }

        /// <summary> TauxTVA. </summary>
        decimal? TauxTVA { get; set; }

        /// <summary> MontantHT. </summary>
        decimal? MontantHT { get; set; }

        /// <summary> ProvenanceMouvement. </summary>
        ProvenanceMouvement ProvenanceMouvement { get; set; }

        /// <summary> DateDeclTVA. </summary>
        DateTime? DateDeclTVA { get; set; }

        /// <summary> EstIgnoreEncais. </summary>
        bool EstIgnoreEncais { get; set; }

        /// <summary> TauxProrata. </summary>
        decimal? TauxProrata { get; set; }
    }
}
