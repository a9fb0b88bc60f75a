namespace Lanlavik.Data.FacturX.Basic.Enums
{
    /// <summary>
    /// Serialized by member name, so these names are the values written out. Reordering changes the
    /// integers but not the XML text.
    /// </summary>
    public enum IdentifiantSchemaIdentifiant
    {
        // S.W.I.F.T. Business Identier Code (ISO 9362)
        SWIFT,

        // Dun and Bradstreet Number
        DUNS,

        // EAN Location Code/Global Location Number
        GLN,

        // ODETTE Code As Defined by Odette Specification
        ODETTE,

        //SIRET n°SIRET obligatoire
        SIRET,

        //SIREN n°SIREN obligatoire
        SIREN,

        /// <summary>
        /// Members from here on have no comment on the scheme they stand for.
        /// </summary>
        NrTVAIntra,

        Particulier,

        SocieteHorsUE
    }

}
