/*
 * Holds one allowance amount for one employee, keyed by employee and allowance ids.
 */
namespace BusinessLayer.Model
{
    /// <summary>
    /// One EmployeeAllowance row.
    /// </summary>
    public class EmployeeAllowanceModel
    {
        public int employeeId { get; set; }
        public int AllowanceID { get; set; }
        public double Amount { get; set; }
    }
}
