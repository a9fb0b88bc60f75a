namespace Lanlavik.CFGIP.General.Production.Dematerialisation.Api
{
    /// <summary>
    /// enumerator used to determinate on what to compare the datas on the platform 
    /// depending on the querry and the type of value the user is trying to find
    /// </summary>
    public enum DirectoryEntryIdentifier
    {
        /// <summary>
        /// enumerator for searching on the identifier
        /// </summary>
        Identifier,
        /// <summary>
        /// enumerator for searching on the customer code
        /// </summary>
        CustomerCode
    }
}
