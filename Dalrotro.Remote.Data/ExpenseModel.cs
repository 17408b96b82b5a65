/*
 * Carries expense categories and expense entries as plain data. An expense refers to its category
 * through ExpenseCategoryId, which has the same name and type as the property on
 * RemoteExpenseCategoryModel. It also carries text forms of the matter, the category and the
 * approval status.
 */
namespace Dalrotro.Remote.Data
{
    public class RemoteExpenseCategoryModel
    {
        public int ExpenseCategoryId { get; set; }
        public string ExpenseCategoryType { get; set; }
    }

    public class RemoteExpenseModel
    {
        public int MatterId { get; set; }
        public string Date { get; set; }
        public int ExpenseCategoryId { get; set; }
        public double Amount { get; set; }
        public string Description { get; set; }
        public bool BillableToClient { get; set; }
        public long CreatedBy { get; set; }
        public long CustomerId { get; set; }
        /// <summary>
        /// ApprovalStatus text and ApprovalStatusId are separate properties, and nothing here keeps
        /// them in step.
        /// </summary>
        public string ApprovalStatus { get; set; }
        public int ExpenseId { get; set; }
        public string Matter { get; set; }
        public string ExpenseCategory { get; set; }
        public int ApprovalStatusId { get; set; }
        public string Bytes { get; set; }
        public string FileName { get; set; }
        public string FileNo { get; set; }
    }
}
