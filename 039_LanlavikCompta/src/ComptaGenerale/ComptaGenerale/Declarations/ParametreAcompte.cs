using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations
{
    /// <summary>
    /// Le paramétraque nécessaire pour initialiser le formulairé d'acompte
    /// </summary>
    public class ParametreAcompte
    {
        /// <summary>
        /// L'acompte à afficher
        /// </summary>
        public DeclarationAcompte Acompte { get; set; }

        /// <summary>
        /// La déclaration 
        /// </summary>
        public Declaration Declaration { get; set; }

        /// <summary>
        /// Les restrictions concernant le type d'écriture à saisir. <see cref="EnumerationHelper.ToFlag{T}(T[])"/>
        /// </summary>
        public ClasseEcriture TypeEcriture { get; set; }

        /// <summary>
        /// Indique si on initialise le formulaire pour une écriture extracomptable
        /// </summary>
        public bool EstEcritureExtraComptable { get; set; }
    }
}
