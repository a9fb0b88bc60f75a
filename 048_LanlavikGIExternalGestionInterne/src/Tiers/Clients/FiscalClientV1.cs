namespace Lanlavik.GI.External.GestionInterne.Tiers.Clients
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Informations centrées sur les informations fiscales de l'entreprise
    /// </summary>
    [DataContract]
    public class FiscalClientV1
    {
        /// <summary>
        /// Catégorie utilisée sur la déclaration de revenus
        /// </summary>
        [DataMember(Name = "A")]
        public string CategorieRevenus
        {
            // Wire letters skip E, G, J, R and T. Reuse none of them without accounting for older
            // peers.
            get; set;
        }

        /// <summary>
        /// Indique si le client est soumis à l'impôt sur les sociétés
        /// </summary>
        [DataMember(Name = "B")]
        public bool ImpotSocietes
        {
            get; set;
        }

        /// <summary>
        /// Régime fiscal : 
        /// <para> 0 -> Aucun</para>
        /// <para> 1 -> BELLATRO= RNS Régime normal simplifié</para>
        /// <para> 2 -> ISB= RM Régime Réel Normal BIC/IBA</para>
        /// <para> 3 -> ISC= RSI Régime Simplifié d'Imposition</para>
        /// <para> 4 -> ISD= Régime Réel Normal Agricole</para>
        /// <para> 5 -> ISE= Forfait collectif</para>
        /// </summary>
        [DataMember(Name = "C")]
        public Int16? RegimeFiscal
        {
            // Int16? values 0 to 5 are documented. 0 means "Aucun", distinct from null meaning
            // "not sent".
            get; set;
        }

        /// <summary>
        /// Régime fiscal d'Imposition : une liste de choix permettant de définir le bénéficiaire des avantages fiscaux attribués à la société
        /// <para> 0 -> Choix à récupérer (Valeur par défaut lors de la création d'un client)</para>
        /// <para> 1 -> Associé(s)</para>
        /// <para> 2 -> Entreprise</para>
        /// </summary>
        [DataMember(Name = "D")]
        public Int16? RegimeFiscalTypeChoixOptionId
        {
            // 0 is the documented default when a client is created, so it means "still to choose",
            // not a real choice.
            get; set;
        }

        /// <summary>
        /// Date du changement ou de passage au régime fiscal forfait réel
        /// </summary>
        [DataMember(Name = "F")]
        public DateTime? DatePassageForfaitReel
        {
            get; set;
        }

        /// <summary>
        /// Le client bénéficie-t-il d'un escompte?
        /// </summary>
        [DataMember(Name = "H")]
        public bool Decote
        {
            get; set;
        }

        /// <summary>
        /// Le client bénéficie-t-il d'un ecrétement?
        /// </summary>
        [DataMember(Name = "I")]
        public bool EcretementPrix
        {
            get; set;
        }

        /// <summary>
        /// Le client bénéficie-t-il d'une décote marge?
        /// </summary>
        [DataMember(Name = "K")]
        public bool DecoteMarge
        {
            get; set;
        }

        /// <summary>
        /// Taux de la décote, doit être saisi si la décote marge vaut true
        /// </summary>
        [DataMember(Name = "L")]
        public decimal TauxDecote
        {
            // Non-nullable decimal, so it reads as 0 when absent. The summary says it must be
            // filled in when DecoteMarge is true, but this class does not enforce that.
            get; set;
        }

        /// <summary>
        /// Le cabinet doit-il bloquer l'accès aux états de stock?
        /// </summary>
        [DataMember(Name = "M")]
        public bool BlocageStocks
        {
            // A missing element reads as false, which matches the stated default.
            get; set;//Valeur par défaut false
        }


        /// <summary>
        /// Indique si le client est une entreprise relevant de la DGE
        /// </summary>
        [DataMember(Name = "N")]
        public bool? EstEntrepriseRelevantDGE { get; set; }

        /// <summary>
        /// Identifiant de l'interlocuteur SIE DGE
        /// </summary>
        [DataMember(Name = "O")]
        public Guid? IdInterlocuteurSIE
        {
            // Nullable Guid; null means no SIE interlocutor.
            get; set;
        }

        /// <summary>
        /// Profession
        /// </summary>
        [DataMember(Name = "P")]
        public String Profession { get; set; }

        /// <summary>
        /// Lieu d’exercice de la profession
        /// </summary>
        [DataMember(Name = "Q")]
        public String LieuExercice { get; set; }

        /// <summary>
        /// Observation
        /// </summary>
        [DataMember(Name = "S")]
        public String Observations
        {
            get; set;
        }

        /// <summary>
        /// Identifiant type adhésion de l'association de gestion agréée
        /// </summary>
        [DataMember(Name = "U")]
        public Int16? TypeAdhesionId
        {
            // Int16? identifier; null means no membership type.
            get; set;
        }
    }
}
