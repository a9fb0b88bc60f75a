#region Entêtes des using par défaut de l'Assembly Lanlavik.Compta.ComptaGenerale.ElreNex

using System.Collections;                      // Requis pour les HashTables.
using System.Data;                             // Requis pour la manipulation des DataSets.
using System.Reflection;

using System.ServiceModel; // Pour faire des services WCF

using Lanlavik.Data; // Pour DataSourceXML et EnumDescriptionAttribute
using System.Xml.Serialization; // Pour utiliser la sérialisation XML.
using System.Windows;

#endregion // Entêtes des using par défaut de l'Assembly Lanlavik.Compta.ComptaGenerale.ElreNex

namespace Lanlavik.Compta.ComptaGenerale.Echanges.ElreNex
{
    #region EnumTypeRapportDeTraitementElreNex
    /// <summary>
    /// Enumération liée aux types possibles de compte-rendus de traitements pour un rapport ElreNex
    /// </summary>
    public enum EnumTypeRapportDeTraitementElreNex
    {
        /// <summary>
        /// dossier à traiter
        /// </summary>
        Dossier = 0,

        /// <summary>
        /// dossier étalon pour les associations
        /// </summary>
        Etalon = 1,

        /// <summary>
        /// tâche planifiée
        /// </summary>
        TachePlanifiee = 2

    }
    #endregion  // EnumTypeRapportDeTraitementElreNex
}
