using Lanlavik.Data;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Enumerations
{
    /// <summary>
    /// Enumérateur spécifiant les différents niveaux de controle sur la caisse
    /// </summary>
    public enum NiveauControleCaisse
    {
        /// <summary>
        /// Aucun controle
        /// </summary>
        [EnumValueDescription("AucunControle", 0)]
        [EnumMember]
        AucunControle = 0,

        /// <summary>
        /// Controle sur le fond de caisse
        /// </summary>
        [EnumValueDescription("ControleReglements", 1)]
        [EnumMember]
        ControleFondCaisse = 1,

        /// <summary>
        /// Controle sur les règlements
        /// </summary>
        [EnumValueDescription("ControleReglements", 2)]
        [EnumMember]
        ControleReglements = 2,

        /// <summary>
        /// Contröle complets (sur les règlements et fond de caisse)
        /// </summary>
        [EnumValueDescription("ControlesComplets", 3)]
        [EnumMember]
        ControlesComplets = 3
    }
}
