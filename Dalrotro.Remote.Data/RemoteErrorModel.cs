/*
 * Holds one error record: the path and action involved, the message, the stack trace and an
 * optional date.
 */
using System;

namespace Dalrotro.Remote.Data
{
    public class RemoteErrorModel
    {
        public int CustomerId { get; set; }
        public int UserId { get; set; }
        public string FullPath { get; set; }
        public string ErrorMessage { get; set; }
        public string stackTrace { get; set; }
        public bool IsActive { get; set; }
        public string Action { get; set; }
        public string OldName { get; set; }
        /// <summary>
        /// Nullable, so a record can have no date.
        /// </summary>
        public DateTime? ErrorDate { get; set; }
        public int ErrorId { get; set; }
    }
}
