/*
 * Reads the current date and time from the database server through GlobalResources.Connection and
 * keeps it in _serverDateTime. GetDateTime runs the query and stores the result. ServerDateTime
 * and the NepaliDate property only read that stored value, so they hold the default DateTime until
 * GetDateTime has run. GetNepaliDate queries afresh and converts the result.
 */
using System;
using System.Data.SqlClient;
using System.Text;

namespace Attendance.BLL
{
  public class GetServerDateTime
    {
        StringBuilder sql = new StringBuilder();
        private DateTime _serverDateTime = new DateTime();
        public DateTime GetDateTime() //Firing server Date and Time
        {
            // The builder is a field reused by each call, so its length is reset before the query
            // text is added.
            sql.Length = 0;
            sql.Append ("SELECT Now()");
            object o = GlobalResources.Connection.ExecuteScalar(sql);
            if (o != null)
            {
                // A null or empty result falls back to the local DateTime.Today, which has no time
                // part; text that DateTime.Parse cannot read throws a FormatException to the
                // caller.
                if (o.ToString()!=""&&o!=null)
                    _serverDateTime = DateTime.Parse(o.ToString());
                else
                    _serverDateTime=DateTime.Today;
            }
            else
            {
                _serverDateTime = DateTime.Today;
            }
            return _serverDateTime;
        }


        /// <summary>
        /// Gets or sets the server date time.
        /// </summary>
        /// <value>The server date time.</value>
        public DateTime ServerDateTime
        {
            get { return _serverDateTime; }
            set { _serverDateTime = value; }
        }

        public ElvaRio.NepaliDate.NepaliDate NepaliDate
        {
            get
            {
                return ElvaRio.NepaliDate.DateConvertor.GetNepaliDate(_serverDateTime);
                
            }
        }

        public ElvaRio.NepaliDate.NepaliDate GetNepaliDate()
        {
            return ElvaRio.NepaliDate.DateConvertor.GetNepaliDate(GetDateTime());
        }

    }
}
