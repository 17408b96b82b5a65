/*
 * Username and password that SyncUtils stores in the preference XML file.
 */
namespace Dalrotro.Sync
{
    public class UserPreferenceModel
    {
        public string Username { get; set; }
        public string Password { get; set; }
    }
}
