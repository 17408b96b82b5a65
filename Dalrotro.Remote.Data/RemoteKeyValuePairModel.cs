/*
 * Pairs an integer Value with display Text; RemoteUserModel keeps lists of these.
 */
namespace Dalrotro.Remote.Data
{
    public class RemoteKeyValuePairModel
    {
        public int Value { get; set; }
        public string Text { get; set; }
    }
}
