/*
 * Reports success, a message and a Data payload that is held as a single string.
 */
namespace Dalrotro.Remote.Data
{
    public class RemoteResponseModel
    {
        public bool IsSuccess { get; set; }
        public string Message { get; set; }
        public string Data { get; set; }
    }
}
