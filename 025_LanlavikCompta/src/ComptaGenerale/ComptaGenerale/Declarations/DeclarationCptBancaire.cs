using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations
{
    /// <summary>
    /// Classe définissant l'indentifiant du compte bancaire associé à la déclaration ainsi que ça part en pourcentage
    /// </summary>
    [Serializable]
    [DataContract]
    public class DeclarationCptBancaire
    {
        #region Attributs

        /// <summary>
        /// Identifiant du compte bancaire associé à la déclaration
        /// </summary>
        [DataMember]
        public Guid CompteBancaireId
        {
            // One bank account paying part of a declaration, with its share given in Prc.
            get;
            set;
        }


        /// <summary>
        /// Pourcentage de la part à régler en débit banaire de la déclaration
        /// </summary>
        [DataMember]
        public decimal Prc
        {
            // Share in percent. For example, two accounts paying 60 and 40 would cover the whole
            // amount. Nothing here enforces the range or checks that the shares add up to 100.
            get;
            set;
        }

        #endregion
    }
}
