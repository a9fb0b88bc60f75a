#region Entêtes des using par défaut de l'Assembly Lanlavik.Compta.ComptaGenerale.DBDescription.Ecritures

using System.Collections;                      // Requis pour les HashTables.
using System.Data;                             // Requis pour la manipulation des DataSets.
using System.Reflection;
using System.Runtime.Serialization;

using System.ServiceModel; // Pour faire des services WCF

using Lanlavik.Data; // Pour DataSourceXML et EnumDescriptionAttribute

#endregion

namespace Lanlavik.Compta.ComptaGenerale.DBDescription.Ecritures
{
    #region Preferences utilisateurs

    /// <summary>
    /// Enumération liée aux préférences pour la saisie.
    /// </summary>
    [EnumDescription("")]
    [DataContract]
    public enum PrefUtilisateur
    {
        /// <summary>
        /// Saisie par défaut (instantané, journal).
        /// </summary>
        [EnumValueDescription("", 0)]
        [EnumMember]
        SaisieParDefaut = 0,

        /// <summary>
        /// Positionnement dans les journaux programmés.
        /// </summary>
        [EnumValueDescription("", 1)]
        [EnumMember]
        PositionnementPeriode = 1
    }

    #endregion
}
