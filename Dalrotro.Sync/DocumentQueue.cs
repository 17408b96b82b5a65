/*
 * Holds one row of the document_queue table, with the stored processing status and action codes
 * exposed both as raw numbers and as derived values.
 */
using System;

namespace Dalrotro.Sync
{
    public class DocumentQueue
    {
        public int Id { get; set; }
        public string ItemType { get; set; }
        public string Name { get; set; }
        public string FullPath { get; set; }
        public DateTime QueuedDate { get; set; }
        public int ProcessingStatusId { get; set; }
        /// <summary>
        /// This is a plain cast, so a code with no matching ProcessingStatus member still yields
        /// that number as an enum value.
        /// </summary>
        public Dalrotro.Sync.ProcessingStatus ProcessingStatus { get { return (ProcessingStatus)ProcessingStatusId; } }
        public int ActionTypeId { get; set; }
        /// <summary>
        /// Maps the stored code to its name through DocumentQueueManagement.ActionType; for
        /// example, ActionTypeId 3 gives "Download".
        /// </summary>
        public string ActionType
        {
            get
            {
                string action = "";
                // Any unknown code maps to an empty string.
                switch (ActionTypeId)
                {
                    case (int)DocumentQueueManagement.ActionType.Create:
                        action = "Create";
                        break;
                    case (int)DocumentQueueManagement.ActionType.Delete:
                        action = "Delete";
                        break;
                    case (int)DocumentQueueManagement.ActionType.Download:
                        action = "Download";
                        break;
                    case (int)DocumentQueueManagement.ActionType.Update:
                        action = "Update";
                        break;
                    case (int)DocumentQueueManagement.ActionType.Rename:
                        action = "Rename";
                        break;
                }
                return action;
            }
        }
    }
}
