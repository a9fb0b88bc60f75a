using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    /// <summary>
    /// Paramètres d'une déclaration de TVA pour un compte de tiers
    /// </summary>
    public class ParametreDeclarationTVACompteTiers : ParametreDeclarationTVA
    {
        /// <summary>
        /// Nullable, so the parameter can also be built without a third-party account.
        /// </summary>
        public Guid? CompteId { get; set; }

        public ParametreDeclarationTVACompteTiers()
        {
        }
    }
}
