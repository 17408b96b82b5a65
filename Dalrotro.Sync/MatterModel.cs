/*
 * Describes one matter folder as GetMatter reads it from a folder name. SearchField joins the text
 * parts so that GetMatters can filter on them with a single Contains test.
 */
namespace Dalrotro.Sync
{
    public class MatterModel
    {
        public string MatterCode { get; set; }
        public string ClientName { get; set; }
        public string MatterTitle { get; set; }
        public string FullPath { get; set; }
        public int DocumentCount { get; set; }

        /// <summary>
        /// Joins code, client name and title with no separator, skipping null or empty parts: code
        /// "A1", client "B" and title "C" give "A1BC", so a search term can also match across a
        /// join.
        /// </summary>
        public string SearchField
        {
            get
            {
                string searchField = "";
                if (!string.IsNullOrEmpty(MatterCode))
                {
                    searchField += MatterCode;
                }
                if (!string.IsNullOrEmpty(ClientName))
                {
                    searchField += ClientName;
                }
                if (!string.IsNullOrEmpty(MatterTitle))
                {
                    searchField += MatterTitle;
                }
                return searchField;
            }
        }
        
    }

    
}
