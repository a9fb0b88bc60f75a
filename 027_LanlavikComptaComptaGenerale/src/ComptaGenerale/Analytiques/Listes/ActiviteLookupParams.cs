using System;
using System.Security.Permissions;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Listes;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Listes
{
    /// <summary>
    /// Parameters of the activity lookup. The four flags after ActiverGestionEtalon only need a
    /// value when that flag is true.
    /// </summary>
    [DataContract]
    public class ActiviteLookupParams : IEtalonLookupParams
    {
        // Obligatoire
        [DataMember]
        public Guid DossierId { get; set; }

        // Obligatoire
        [DataMember]
        public Guid ExerciceId { get; set; }

        // Obligatoire
        [DataMember]
        public Guid AxeAnalytiqueId { get; set; }

        //Obligatoire
        [DataMember]
        public bool ActiverGestionEtalon { get; set; }

        //Obligatoire lorsque ActiverGestionEtalon est à true
        [DataMember]
        public bool AutoriseCreationAutomatique { get; set; }

        //Obligatoire lorsque ActiverGestionEtalon est à true
        [DataMember]
        public bool AutoriseCreationManuelle { get; set; }

        //Obligatoire lorsque ActiverGestionEtalon est à true
        [DataMember]
        public bool AutoriseSaisieInexistant { get; set; }

        //Obligatoire lorsque ActiverGestionEtalon est à true
        [DataMember]
        public bool EstContexteCreation { get; set; }

        // Facultatif
        [DataMember]
        public bool? AfficheActivitesAffectables { get; set; }

        // Facultatif
        [DataMember]
        public int? DomaineId { get; set; }
    }
};
