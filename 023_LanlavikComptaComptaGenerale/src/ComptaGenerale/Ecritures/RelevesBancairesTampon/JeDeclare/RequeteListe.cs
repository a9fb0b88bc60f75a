namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://experian.com/communicationV2/schemas")]
    public partial class RequeteListe {
        
        private string dateDebutField;
        private string dateFinField;
        private string statutPieceField;
        private string typeProcedureField;
        private string typeDeListeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public string dateDebut {
            get {
                return this.dateDebutField;
            }
            set {
                this.dateDebutField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public string dateFin {
            get {
                return this.dateFinField;
            }
            set {
                this.dateFinField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public string statutPiece {
            get {
                return this.statutPieceField;
            }
            set {
                this.statutPieceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public string typeProcedure {
            get {
                return this.typeProcedureField;
            }
            set {
                this.typeProcedureField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public string typeDeListe {
            get {
                return this.typeDeListeField;
            }
            set {
                this.typeDeListeField = value;
            }
        }
    }
}
