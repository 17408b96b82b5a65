/*
 * Holds fixed user-facing message strings for invalid or missing credentials, an unselected matter
 * and empty text input, kept as public constants.
 */
namespace Dalrotro.Plugins.WebService
{
    /// <summary>
    /// Message manager to show message to user 
    /// </summary>
    public static class MessageManager
    {
        public const string _INVALID_USER_CREDENTIALS = "Invalid username or password!";

        public const string _ENTER_USER_CREDENTIALS = "Please enter username and password.";

        public const string _PLEASE_SELECT_MATTER = "Please select the matter.";

        public const string _ENTER_TEXT = "Enter the text.";
    }
}
