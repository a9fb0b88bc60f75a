using System.Linq;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using Lanlavik.Reporting;

namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Interop
{
    /// <summary>
    /// The empty namespace keeps these elements unqualified in the serialized contract; the
    /// DataMember Order values fix the element order the workbook side reads.
    /// </summary>
    [DataContract(Namespace = "")]
    public class InfosSelectionVariableRevisionInterop
    {
        /// <summary>
        /// cell reference value concerned
        /// </summary>
        [DataMember(Order = 0)]
        public string RefCellule 
        {
            get; set;
        }

        /// <summary>
        /// The 'val' dictionary code to link with the cell
        /// </summary>
        [DataMember(Order = 1)]
        public string CodeDico { get; set; }


        /// <summary>
        /// The variable code in dictionary corresponding to the cell
        /// </summary>
        [DataMember(Order = 2)]
        public string CodeVariableDico { get; set; }


        /// <summary>
        /// Period movement types
        /// </summary>
        [DataMember(Order = 3)]
        public short Periodicite { get; set; }


        /// <summary>
        /// Is this a read entry?
        /// </summary>
        [DataMember(Order = 4)]
        public bool RecupererValeur { get; set; }

        /// <summary>
        /// does this a update entry?
        /// </summary>
        [DataMember(Order = 5)]
        public bool MajValeur { get; set; }

        /// <summary>
        /// custom comment
        /// </summary>
        [DataMember(Order = 6)]
        public string Commentaire { get; set; }

        /// <summary>
        /// variable label within dictionnary
        /// </summary>
        [DataMember(Order = 7)]
        public string LibelleVariable { get; set; }
        
        /// <summary>
        /// dictionnary type corresponding to this variable
        /// </summary>
        [DataMember(Order = 8)]
        public string TypeDictionnaire { get; set; }
        /// <summary>
        /// variable type corresponding to variable within dictionnary
        /// </summary>
        [DataMember(Order = 9)]
        public string TypeVariableDico { get; set; }

        /// <summary>
        /// If array, subdivision's string that correspond to variable at cell
        /// </summary>
        [DataMember(Order = 10)]
        public string Subdivision{ get; set; }

        /// <summary>
        /// line where variable comes from, store for later dialog using
        /// </summary>
        [DataMember(Order = 11)]
        public int Ligne { get; set; }

        /// <summary>
        /// Cell reference of beginning of subdvision to store in dictionnary
        /// </summary>
        [DataMember(Order = 12)]
        public string RefCelluleSubdivision { get; set; }

        /// <summary>
        /// If the file selected has been opened from an entity in Wintal
        /// </summary>
        [DataMember(Order = 13)]
        public bool EstFeuilleOuverteDepuisDossier { get; set; }

        /// <summary>
        /// Order 14 and 15 follow the earlier members, so new members must take numbers above 15 to
        /// keep the existing order.
        /// </summary>
        [DataMember(Order = 14)]
        public int DeploiementLigne { get; set; }

        /// <summary>
        /// Paired with DeploiementLigne as the column half of the same expansion position.
        /// </summary>
        [DataMember(Order = 15)]
        public int DeploiementColonne { get; set; }
    }
}
