using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
    /// <summary>
    /// Paramètres du calcul de la balance d'une liste de comptes.
    /// </summary>
    [DataContract]
    public class ParamCalculCptBalance
    {
        /// <summary> Dossier. </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary> Exercice. </summary>
        [DataMember]
        public Guid ExerciceId { get; set; }

        /// <summary> Comptes à calculer. </summary>
        [DataMember]
        public List<Guid> ListeCompteId { get; set; }

        /// <summary> Mode de calcul. </summary>
        [DataMember]
        public ModeCalculCptBalance ModeCalcul { get; set; }

        /// <summary> Date de fin du calcul (fin de l'exercice si non renseignée). </summary>
        [DataMember]
        public DateTime? DateFin { get; set; }

        /// <summary> Indique si les quantités sont calculées. </summary>
        [DataMember]
        public bool CalculerQte { get; set; }

        /// <summary> Taille des numéros de compte du dossier. </summary>
        [DataMember]
        public short TailleNumeroCompte { get; set; }

        /// <summary>
        /// Initialise une nouvelle instance avec une liste de comptes vide.
        /// </summary>
        public ParamCalculCptBalance()
        {
            this.ListeCompteId = new List<Guid>();
        }
    }
}
