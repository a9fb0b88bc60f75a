/*
 * Carries one form of a state version across the service boundary: which form it is, its place,
 * its code, type and property in the older edition, its generation criteria, visibility
 * conditions, recipients, title and summary texts and print settings. It has only properties and
 * no logic, so nullable members and lists stay null until a caller sets them.
 */
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Data.AdvancedFilter;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    /// <summary>
    /// Forme utilisée par une version d'état, à sa place (Ordre) dans la composition de l'état.
    /// </summary>
    [DataContract]
    public class EtatForme
    {
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// Ordre has no initializer or check, so a new EtatForme starts at 0.
        /// </summary>
        [DataMember]
        public int Ordre { get; set; }

        [DataMember]
        public string CodeForme { get; set; }

        /// <summary>
        /// Holds a TypeForme value, not a numeric id, and may be null; with CodeForme and
        /// PerimetreIdForme it has the three parts that key Forme.
        /// </summary>
        [DataMember]
        public TypeForme? TypeFormeId { get; set; }

        [DataMember]
        public Guid? PerimetreIdForme { get; set; }

        /// <summary>
        /// Code, type et propriété de la forme dans l'ancienne édition.
        /// </summary>
        [DataMember]
        public string CodeFormeAncien { get; set; }

        [DataMember]
        public TypeForme? TypeFormeAncien { get; set; }

        [DataMember]
        public TypePropriete? ProprieteFormeAncien { get; set; }

        [DataMember]
        public CriteresEditionBase CriteresGeneration { get; set; }

        [DataMember]
        public bool EstCriterePrioritaire { get; set; }

        /// <summary>
        /// Both lists have no initializer, so they are null, not empty, on a new EtatForme.
        /// </summary>
        [DataMember]
        public List<FilterElement> ListeConditionVisibilite { get; set; }

        [DataMember]
        public List<EtatFormeDestinataire> ListeDestinataire { get; set; }

        [DataMember]
        public string LibelleTitre { get; set; }

        [DataMember]
        public string ExpressionTitre { get; set; }

        [DataMember]
        public string LibelleSommaire { get; set; }

        [DataMember]
        public string ExpressionSommaire { get; set; }

        /// <summary>
        /// Null leaves the mode unset, distinct from ModeAffichageSommaire.Aucun, which is 0.
        /// </summary>
        [DataMember]
        public ModeAffichageSommaire? MdeAffichageSommaire { get; set; }

        [DataMember]
        public ModeRectoVerso? ModeRectoVerso { get; set; }

        [DataMember]
        public QualiteImpression? QualiteBrouillon { get; set; }

        [DataMember]
        public QualiteImpression? QualiteNormale { get; set; }

        [DataMember]
        public string BacImprimante { get; set; }

        [DataMember]
        public bool EstBacForce { get; set; }

        [DataMember]
        public string Image1 { get; set; }

        [DataMember]
        public string Image2 { get; set; }
    }
}
