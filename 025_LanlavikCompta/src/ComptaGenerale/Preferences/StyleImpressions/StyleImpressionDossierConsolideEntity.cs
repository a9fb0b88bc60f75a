using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;
using Lanlavik.Compta.ComptaGenerale.Preferences.Enumerations;
using Lanlavik.Data;
using Lanlavik.Reporting.Data.ReportDescription.Graphic;
using LineStyle = Lanlavik.Windows.Media.LineStyle;

namespace Lanlavik.Compta.ComptaGenerale.Preferences.StyleImpressions
{
    /// <summary>
    /// Identifies a print style to look up by domain and file.
    /// </summary>
    [DataContract]
    public class IdentifiantsPrefStyleImp 
    {
        /// <summary>
        /// Defaults to zero when it is missing from the serialized data.
        /// </summary>
        [DataMember]
        public int DomaineId { get; set; }

        /// <summary>
        /// Defaults to Guid.Empty when it is not set.
        /// </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Précise si le style d'impression doit obligatoirement exister ou non, avant de forcer le passage par le style d'impression par défaut
        /// </summary>
        [DataMember]
        public bool EstStyleImpressionObligatoire { get; set; }
    }

    /// <summary>
    /// Options for searching print styles.
    /// </summary>
    [DataContract]
    public class StyleImpressionParam
    {
        /// <summary>
        /// Indique que la recherche des styles d'impression d'un dossier doit se faire sur son style d'impression propre
        /// </summary>
        [DataMember]
        public bool EstStyleDossierUniquement { get; set; }
    }

    /// <summary>
    /// une verion restreinte de la prorpiete StyleImpression de CO_EtatGalaxie qui contient des claess qui sont transposer en json lors de l echange coter poste de travail et  service
    /// </summary>
    [DataContract]
    public class StyleImpression
    {
        /// <summary>
        /// Together with DossierId, sets the scope that Code belongs to.
        /// </summary>
        [DataMember]
        public int DomaineId { get; set; }
        /// <summary>
        /// The file this style belongs to.
        /// </summary>
        [DataMember]
        public Guid DossierId { get; set; }
        /// <summary>
        /// Code is the key, so it must be unique in the set the style is stored with.
        /// </summary>
        [DataMember, Key]
        public string Code { get; set; }
        /// <summary>
        /// Display label; it does not take part in identity.
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }
        /// <summary>
        /// Forme qui va se trouver dans le haut du document
        /// </summary>
        [DataMember]
        public IdentifiantForme IdentifiantFormeHautDocument { get; set; }
        /// <summary>
        /// Forme qui va se trouver dans le bas du document
        /// </summary>
        [DataMember]
        public IdentifiantForme IdentifiantFormeBasDocument { get; set; }
        /// <summary>
        /// One entry per frame type, since TypeCadreStyle is the key of each entry.
        /// </summary>
        [DataMember]
        public List<StyleImpressionCadre> ListeStyleCadre { get; set; }
    }

    /// <summary>
    /// Drawing settings for one frame type.
    /// </summary>
    [DataContract]
    public class StyleImpressionCadre
    {
        /// <summary>
        /// Marks whether the shape settings apply to this frame.
        /// </summary>
        [DataMember]
        public bool EstParamForme { get; set; }
        /// <summary>
        /// Colours are stored as int and are not checked here.
        /// </summary>
        [DataMember]
        public int CouleurFond { get; set; }
        /// <summary>
        /// Same int format as the background colour.
        /// </summary>
        [DataMember]
        public int CouleurContour { get; set; }
        /// <summary>
        /// The outline line style.
        /// </summary>
        [DataMember]
        public LineStyle StyleContour { get; set; }
        /// <summary>
        /// When true, the frame is drawn with rounded corners.
        /// </summary>
        [DataMember]
        public bool EstAnglesArrondis { get; set; }
        /// <summary>
        /// Frame type is the key; two entries with the same type clash.
        /// </summary>
        [DataMember, Key]
        public TypeCadre TypeCadreStyle { get; set; }
    }
}
