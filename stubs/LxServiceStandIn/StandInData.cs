namespace LxServiceStandIn
{
    using Dalrotro.Remote.Data;
    using System.Collections.Generic;
    using System.IO;
    using System.Web.Script.Serialization;

    /// <summary>
    /// Stand-in for the firm's document web service and its hub: the starting state read from
    /// standin-data.json (one firm, its users, matters and documents; a document's "Content" is
    /// its blob text).
    /// </summary>
    public class StandInData
    {
        public int CustomerId { get; set; }
        public string Customer { get; set; }
        public List<RemoteUserModel> Users { get; set; }
        public List<RemoteMatterModel> Matters { get; set; }
        public List<Dictionary<string, object>> Documents { get; set; }

        /// <summary>
        /// Reads the data file at path.
        /// </summary>
        public static StandInData Load(string path)
        {
            return new JavaScriptSerializer().Deserialize<StandInData>(File.ReadAllText(path));
        }
    }
}
