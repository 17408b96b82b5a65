using System;

namespace Dalrotro.Sync
{
    /// <summary>
    /// One document_queue row, with status and action kept as their stored integer codes.
    /// </summary>
    public class DocumentQueue
    {
        public int Id { get; set; }
        public string ItemType { get; set; }
        public string Name { get; set; }
        public string FullPath { get; set; }
        public DateTime QueuedDate { get; set; }
        public int ProcessingStatusId { get; set; }
        /// <summary>
        /// Casts without checking, so an unknown code becomes an unnamed ProcessingStatus value
        /// rather than throwing.
        /// </summary>
        public Dalrotro.Sync.ProcessingStatus ProcessingStatus { get { return (ProcessingStatus)ProcessingStatusId; } }
        public int ActionTypeId { get; set; }
        public string ActionType
        {
            get
            {
                string action = "";
                // Any unknown code maps to an empty string.
                switch (ActionTypeId)
                {
                    case 1:
                        action = "Create";
                        break;
                    case 2:
                        action = "Delete";
                        break;
                    case 3:
                        action = "Download";
                        break;
                    case 4:
                        action = "Update";
                        break;
                    case 5:
                        action = "Rename";
                        break;
                }
                return action;
            }
        }
    }
}
