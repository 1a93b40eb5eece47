using System;
using System.Linq;
using System.Text;

namespace ElvaRio.Core.Models
{
    /// <summary>
    /// Code Generator is an object that accepts various classes and generates SQl code
    /// These classes are TableBase, WhereClause, OrderByClause, columns. These classes
    /// are really just used to hold values to build SQL statement. Provide later functionality
    /// to retreive from various format like ActiveRecord (Ruby), TableGate
    /// </summary>
    public interface IQueryBuilder
    {

        /// <summary>
        /// Generate SQL Query
        /// </summary>
        /// <returns>SQL Query String</returns>
        System.Text.StringBuilder BuildQuery();
        /// <summary>
        /// The statement kind comes per call; aliases such as Fetch or Edit arrive here as Select
        /// and Update.
        /// </summary>
        System.Text.StringBuilder BuildQuery(QueryTypes queryType);
    }
}
