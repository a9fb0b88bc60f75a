using System;

namespace Lanlavik.Compta.Common.Ged.SaisieParametrageGed
{
    /// <summary>
    /// Entité visuelle de la saisie du paramétrage GED : le paramétrage des états et celui des
    /// plaquettes, chargés chacun à la sélection de son onglet.
    /// </summary>
    public class ParamGedVisuel
    {
        /// <summary>
        /// Paramétrage GED des états.
        /// </summary>
        public ParamGedEtat ParamGedEtat { get; set; }

        /// <summary>
        /// Paramétrage GED des plaquettes.
        /// </summary>
        public ParamGedPlaquette ParamGedPlaquette { get; set; }
    }
}
