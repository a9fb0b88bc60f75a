/*
 * Declares internal storage of a saved password, with read, save, check and delete each keyed by
 * domain key, login and data set label.
 */
namespace Lanlavik.Progiciel.Startup
{
    internal interface ICredentialManagementRules
    {
        string GetSavedPassword(int domainKey, string login, string dataSetLabel);
        void SavePersistentLoginPassword(int domainKey, string login, string passwordToSave, string dataSetLabel);
        void DeleteAnyExistingSavedPassword(int domainKey, string login, string dataSetLabel);
        bool HasCredentials(int domainKey, string login, string dataSetLabel);
    }
}
