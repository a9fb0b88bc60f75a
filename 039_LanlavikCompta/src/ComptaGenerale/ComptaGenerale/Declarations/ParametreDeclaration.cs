using System;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations
{
    /// <summary>
    /// Le paramétre nécessaire pour initialiser le formulaire de déclaration
    /// </summary>
    public class ParametreDeclaration
    {
        /// <summary>
        /// L'identifiant de la déclaration
        /// </summary>
        public Guid DeclarationId { get; set; }

        /// <summary>
        /// La date de la déclaration, elle est utiliser pour générer un nouvel identifiant pour 
        /// une déclaration cédée car un professionnel peut avoir pluiseurs déclarations cédée
        /// sans forcément liée à une période précise
        /// </summary>
        public DateTime DateDeclaration { get; set; }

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
