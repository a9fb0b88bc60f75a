using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    /// <summary>
    /// Déclaration de TVA vue par les échanges prestataires : sa date et son état.
    /// </summary>
    public interface IDeclarationTVAEchangePrest
    {
        /// <summary>
        /// Date de la déclaration.
        /// </summary>
        DateTime DateDeclaration { get; set; }

        /// <summary>
        /// État de la déclaration.
        /// </summary>
        EtatDeclarationTVA EtatDecl { get; set; }
    }
}
