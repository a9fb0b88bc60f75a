using System;
using System.ServiceModel;
using System.Xml.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://experian.com/communicationV2/schemas")]
    public class RemiseADispositionAccuseRequest
    {
        private Authentification authentificationField;

        private Identification identificationField;

        private RequeteRadAccuse requeteRadAccuseField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public Authentification Authentification
        {
            get => this.authentificationField;
            set => this.authentificationField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public Identification Identification
        {
            get => this.identificationField;
            set => this.identificationField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public RequeteRadAccuse RequeteRadAccuse
        {
            get => this.requeteRadAccuseField;
            set => this.requeteRadAccuseField = value;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://experian.com/communicationV2/schemas")]
    public class Authentification
    {
        private string motDePasseField;

        private string nomField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 0)]
        public string motDePasse
        {
            get => this.motDePasseField;
            set => this.motDePasseField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 1)]
        public string nom
        {
            get => this.nomField;
            set => this.nomField = value;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://experian.com/communicationV2/schemas")]
    public class InfoListe
    {
        private string numeroField;

        private string statutField;

        private string typeDePieceField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 0)]
        public string numero
        {
            get => this.numeroField;
            set => this.numeroField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 1)]
        public string statut
        {
            get => this.statutField;
            set => this.statutField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 2)]
        public string typeDePiece
        {
            get => this.typeDePieceField;
            set => this.typeDePieceField = value;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://experian.com/communicationV2/schemas")]
    public class InfoListeV2
    {
        private string numeroField;

        private string statutField;

        private string typeDePieceField;

        private string numeroADSField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 0)]
        public string numero
        {
            get => this.numeroField;
            set => this.numeroField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 1)]
        public string statut
        {
            get => this.statutField;
            set => this.statutField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 2)]
        public string typeDePiece
        {
            get => this.typeDePieceField;
            set => this.typeDePieceField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 3)]
        public string numeroADS
        {
            get => this.numeroADSField;
            set => this.numeroADSField = value;
        }
    }
}
