using System;
using System.Data;

namespace Lanlavik.Compta.Common.ApplicationParametree.Echanges
{
    /// <summary>
    /// Définit les noms des colonnes utilisées entre les différentes relations qui peuvent exister entre les éléments paramétrés.
    /// </summary>
    public static class EchangeColonneRelation
    {
        /// <summary>
        /// Récupère le DataColumn représentant un identifiant unique de la classe métier dans une relation par identifiant.
        /// </summary>
        public static DataColumn InstanceClasseMetierId { get { return new DataColumn("InstanceClasseMetierId", typeof(Guid)); } }
        /// <summary>
        /// Récupère le DataColumn représentant un identifiant unique de la période d'une instance de classe métier.
        /// </summary>
        public static DataColumn PeriodeInstanceId { get { return new DataColumn("PeriodeInstanceId", typeof(Guid)); } }

        /// <summary>
        /// Récupère le DataColumn représentant un identifiant unique de InstanceClasseMetierPeriode dans une relation par identifiants.
        /// </summary>
        public static DataColumn InstanceClasseMetierPeriodeId { get { return new DataColumn("InstanceClasseMetierPeriodeId", typeof(Guid)); } }
    }
}
