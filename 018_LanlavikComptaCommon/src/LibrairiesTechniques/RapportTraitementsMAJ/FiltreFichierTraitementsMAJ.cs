/*
 * Filter for processed update files: an optional processing date range and a file name. Every
 * member can be null, so any of them may be omitted.
 */
using System;

using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common.LibrairiesTechniques.RapportTraitementsMAJ
{
    [DataContract]
    public class FiltreFichierTraitementsMAJ
    {
        [DataMember] public System.DateTime? DateTraitementDebut { get; set; }

        [DataMember] public System.DateTime? DateTraitementFin { get; set; }

        [DataMember] public string NomFichier { get; set; }
    }
}
