/*
 * Records one action on a document as a flat set of matter, folder, document and user fields, with
 * Action and ActionDate held as plain strings.
 */
using System;

namespace Dalrotro.Remote.Data
{
    public class DocumentTransactionModel
    {
        public int TransactionId { get; set; }
        public int MatterId { get; set; }
        public string MatterCode { get; set; }
        public string MatterTitle { get; set; }
        public string ClientName { get; set; }
        /// <summary>
        /// CustomerId and UserId are long here, while MatterId, FolderId and DocumentId are int.
        /// </summary>
        public long CustomerId { get; set; }
        public long UserId { get; set; }
        public string UpdatedBy { get; set; }
        public int FolderId { get; set; }
        public string FolderName { get; set; }
        public int DocumentId { get; set; }
        public string DocumentName { get; set; }
        public string Action { get; set; }
        public string ActionDate { get; set; }
    }
}
