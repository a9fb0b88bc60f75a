#region Using

using System;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
#endregion

namespace Lanlavik.Compta.Common.ApplicationParametree.Echanges
{
    /// <summary>
    /// Classe modélisant un élément InstanceClasseMetierPeriode pour contexte.
    /// </summary>
    public class InstanceClasseMetierPeriodePourContexte
    {
        /// <summary>
        /// Récupère ou initialise l'identifiant de l'InstanceClasseMetierPeriode.
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// Récupère ou initialise l'identifiant de la PeriodeInstance.
        /// </summary>
        public Guid PeriodeInstanceId { get; set; }
        /// <summary>
        /// Récupère ou initialise l'id de l'InstanceClasseMetier associée.
        /// </summary>
        public Guid InstanceClasseMetierId { get; set; }
        /// <summary>
        /// Récupère ou initialise une valeur indiquant si la période est figée.
        /// </summary>
        public bool EstFige { get; set; }
        /// <summary>
        /// Récupère ou initialise une valeur qui indique de quel type de période
        /// il s'agit.
        /// </summary>
        public EnumTypeDateApplication TypePeriode { get; set; }
        /// <summary>
        /// Récupère ou initialise l'instance de la période calendaire associée.
        /// </summary>
        public PeriodeCalendaire PCalendaire { get; set; }
        /// <summary>
        /// Récupère ou initialise l'instance de la période exercice associée.
        /// </summary>
        public PeriodeExercice PExercice { get; set; }
        /// <summary>
        /// Récupère ou initialise l'instance de la période intervalle associée.
        /// </summary>
        public PeriodeIntervalle PIntervalle { get; set; }
        /// <summary>
        /// Récupère ou initialise l'instance de la période millésime associée.
        /// </summary>
        public PeriodeMillesime PMillesime { get; set; }
    }
}
