/*
 * Data contract describing a processed update file: its name, size, file date, processing date and
 * integration version. Id is marked as the key through KeyAttribute.
 */
using System;

using System.Runtime.Serialization;
using Lanlavik.Data;


namespace Lanlavik.Compta.Common.LibrairiesTechniques.RapportTraitementsMAJ
{
    [DataContract]
    public class FichierTraitementMaj
    {
        [DataMember] public System.DateTime DateFichier { get; set; }

        [DataMember] public System.DateTime DateTraitement { get; set; }

        [DataMember, KeyAttribute] public System.Guid Id { get; set; }

        [DataMember] public string NomFichier { get; set; }

        [DataMember] public int TailleFichier { get; set; }

        [DataMember] public string VersionIntegration { get; set; }
    }
}
