/*
 * Row returned for company selection: identity, code, names, location, income category, tax
 * regime, visibility, etalon and ImmoWeb flags, SIREN, and a nested EntiteChoixEntreprisePrest
 * with provider-side details. Every public property reads and writes a private backing member. All
 * of them are serialized except Password, which has no DataMember attribute.
 */
using System.Runtime.Serialization;
using Lanlavik.Data;
using Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations;
using System;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise
{
    [DataContract]
    public class EntiteChoixEntreprise
    {
        /// <summary>
        /// Backing storage is declared as private auto-properties rather than fields; under
        /// DataContract they are not serialized themselves, only the public DataMember properties
        /// that read and write them.
        /// </summary>
        private Guid _id { get; set; }
        private string _code { get; set; }
        private string _identification { get; set; }
        private string _nomCommercial { get; set; }
        private string _codePostal { get; set; }
        private string _ville { get; set; }
        private string _categorieRevenu { get; set; }
        private Int16? _regimeFiscal { get; set; }
        /// <summary>
        /// The only plain field among the backing members; it behaves the same way and defaults to
        /// false.
        /// </summary>
        private bool _estImmoWebActive;
        /// <summary>
        /// Null unless set, so callers reading PartiePrestataire must check for null before using
        /// its members.
        /// </summary>
        private EntiteChoixEntreprisePrest _partiePrestataire { get; set; }
        private Boolean _estVisibleDansLesListes { get; set; }
        private Boolean _estEtalon { get; set; }
        private string _password { get; set; }
        private string _siren { get; set; }

        #region PROPRIETES

        [DataMember()]
        public string CodePostal
        {
            get { return _codePostal; }
            set { _codePostal = value; }
        }

        [DataMember()]
        public string Code
        {
            get { return _code; }
            set { _code = value; }
        }

        [DataMember()]
        public string Identification
        {
            get { return _identification; }
            set { _identification = value; }
        }

        [DataMember()]
        public string NomCommercial
        {
            get { return _nomCommercial; }
            set { _nomCommercial = value; }
        }

        /// <summary>
        /// Id carries the Key attribute from Lanlavik.Data, making it the member that identifies
        /// the row.
        /// </summary>
        [DataMember()]
        [Key()]
        public Guid Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember()]
        public string Ville
        {
            get { return _ville; }
            set { _ville = value; }
        }

        [DataMember()]
        public string CategorieRevenu
        {
            get { return _categorieRevenu; }
            set { _categorieRevenu = value; }
        }

        /// <summary>
        /// Nullable, so null marks an unknown regime, distinct from a value of 0.
        /// </summary>
        [DataMember()]
        public Int16? RegimeFiscal
        {
            get { return _regimeFiscal; }
            set { _regimeFiscal = value; }
        }

        [DataMember()]
        public EntiteChoixEntreprisePrest PartiePrestataire
        {
            get { return _partiePrestataire; }
            set { _partiePrestataire = value; }
        }

        [DataMember()]
        public Boolean EstVisibleDansLesListes
        {
            get { return _estVisibleDansLesListes; }
            set { _estVisibleDansLesListes = value; }
        }

        [DataMember()]
        public Boolean EstEtalon
        {
            get { return _estEtalon; }
            set { _estEtalon = value; }
        }

        /// <summary>
        /// Without DataMember, Password is skipped by the DataContract serializer and does not
        /// travel with the rest of the row.
        /// </summary>
        public string Password
        {
            get { return _password; }
            set { _password = value; }
        }

        [DataMember()]
        public string Siren
        {
            get { return _siren; }
            set { _siren = value; }
        }

        [DataMember()]
        public bool EstImmoWebActive
        {
            get { return _estImmoWebActive; }
            set { _estImmoWebActive = value; }
        }                 

        #endregion 
    }
}
