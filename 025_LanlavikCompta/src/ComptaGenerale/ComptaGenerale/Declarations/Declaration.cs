using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations
{
    /// <summary>
    /// Classe définissant une déclaration
    /// </summary>
    [Serializable]
    [DataContract]
    public class Declaration : DeclarationBase
    {
        #region Constructeur

        /// <summary>
        /// Main declaration. Its instalments are held in ListeAcompte, and each instalment points
        /// back to it through DeclarationId.
        /// </summary>
        public Declaration() : base()
        {
        }
        #endregion

        #region Attributs

        /// <summary>
        /// Date déclaration
        /// </summary>
        [DataMember]
        public DateTime DateDeclaration
        {
            get;
            set;
        }


        /// <summary>
        /// Booléen indiquant si le paramétrage de déclaration est paramétré actif
        /// </summary>
        [DataMember]
        public bool EstActive
        {
            get;
            set;
        }

        /// <summary>
        /// Identifiant de la période active sur laquelle a été généré la déclaration
        /// </summary>
        [DataMember]
        public Guid PeriodeId
        {
            // Period that was active when this declaration was generated.
            get;
            set;
        }

        /// <summary>
        /// Liste d'acomptes
        /// </summary>
        [DataMember]
        public List<DeclarationAcompte> ListeAcompte
        {
            get;
            set;
        }

        #endregion
    }
}
