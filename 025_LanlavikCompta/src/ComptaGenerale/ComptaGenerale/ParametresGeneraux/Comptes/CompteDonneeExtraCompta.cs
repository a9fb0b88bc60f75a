/*
 * Describes one extra-accounting data item of an account: its label, kind, unit, display format,
 * and whether it is entered and whether it can be summed. Compte keeps these items in
 * ListeDonneeExtraCompta, and DeepCopy hands out a copy.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using System;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
    [DataContract]
    public class CompteDonneeExtraCompta
    {
        #region Propriétés
        
        /// <summary>
        /// Id is the only member flagged Key.
        /// </summary>
        [DataMember, Key]
        public Guid Id { get; set; }

        [DataMember]
        public string Libelle { get; set; }

        [DataMember]
        public TypeAutreDonneeCpt TypeAutreDonneeCpt { get; set; }

        [DataMember]
        public string Unite { get; set; }

        [DataMember]
        public bool EstSaisie { get; set; }

        [DataMember]
        public bool EstCumulable { get; set; }

        [DataMember]
        public string Format { get; set; } 

        #endregion Propriétés

        #region Méthodes

        /// <summary>
        /// Copie profonde de la donnée extra-comptable.
        /// </summary>
        public CompteDonneeExtraCompta DeepCopy()
        {
            // Delegates entirely to CloneableManager.DeepCopy with this instance, so how deep the
            // copy goes is set by that helper.
            return CloneableManager.DeepCopy(this);
        }

        #endregion Méthodes
    }
}
