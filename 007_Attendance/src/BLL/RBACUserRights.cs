/*
 * Builds a per-user map of right keys to allow or deny by walking role-to-role links in the rbac_
 * tables. It starts from the roles reached through the user's group, then adds the roles assigned
 * to the user directly. Both loaders share one StringBuilder, reset before each query, and merge
 * rows into the same dictionary with a deny-wins rule. LoadRightGroupRole clears the map and
 * LoadRightUserRole does not, so calling them in that order yields the union of both sources.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;

namespace Attendance.BLL
{
    class RBACUserRights
    {
        //This class is created to determine user's rights assigned.

        private Dictionary<string, bool> _userRights = new Dictionary<string, bool>();
        /// <summary>
        /// Maps each right key to itself; LoadAllRights fills it from rbac_rights_master.
        /// </summary>
        private Dictionary<string, string> _AllRights = new Dictionary<string, string>();
        private List<string> _FormRights = new List<string>();
        /// <summary>
        /// Shared query buffer. Each loader sets Length to 0 before appending, so no query carries
        /// over text from an earlier one.
        /// </summary>
        private StringBuilder sqlStr=new StringBuilder();
        private DataTable dt = new DataTable();

        public Dictionary<string, string> AllRights
        {
            get { return _AllRights; }
        }
        public Dictionary<string, bool> UserRights
        {
            get { return _userRights; }
        }
        public List<string> FormRights
        {
            get { return _FormRights; }
        }
        public DataTable RBACUserRites
        {
            get { return dt; }
        }

        private void LoadAllRights()
        {
            _AllRights.Clear();
            sqlStr.Length = 0;
            DataTable dtQuery = new DataTable();

            sqlStr.AppendLine("select  distinct([keys]) from rbac_rights_master");
            dtQuery = GlobalResources.Connection.ExecuteDataTable(sqlStr);

            if (dtQuery.Rows.Count > 0)
            {
                foreach (DataRow row in dtQuery.Rows)
                {
                    // Add throws on a repeated key, and the query's distinct keeps the keys
                    // unique.
                    _AllRights.Add(row["Keys"].ToString(), row["Keys"].ToString());
                }
            }
        }

        public void LoadRightGroupRole(int _userID)
        {
            _userRights.Clear();
            sqlStr.Length = 0;
            DataTable dtQuery = new DataTable();
            // This is a recursive CTE. Anchor rows are rbac_role_role links whose assigned role is
            // granted to the user's group, and each recursion step adds links whose assigned role
            // is a role found earlier. Rights are then joined on the role_id side (Roll) of every
            // link found.
            sqlStr.Append(" with c as (  \n");
            sqlStr.Append(" select rr.role_id as Roll,rr.assigned_role_id as AssRoll,0 as [level]  \n");
            sqlStr.Append(" from rbac_role_role rr   \n");
            sqlStr.Append(" inner join rbac_group_role gr on gr.role_id = rr.assigned_role_id  \n");
            sqlStr.Append(" inner join rbac_group_master gm on gr.group_id = gm.group_id  \n");
            sqlStr.Append(" inner join rbac_user_master um on gm.group_id = um.group_id   \n");
            sqlStr.AppendFormat("  where um.user_id = {0}", _userID);
            sqlStr.Append(" union all  \n");
            sqlStr.Append(" select rr.role_id as Roll, rr.assigned_role_id as AssRoll,[level] + 1  \n");
            sqlStr.Append(" from rbac_role_role rr  join c on rr.assigned_role_id = c.Roll) --b.parentBillID = c.billID)  \n");
            sqlStr.Append(" select DISTINCT rm.rights_ID,rm.keys as keys,rri.allow as allow  ,'6' AS Rank  \n");
            sqlStr.Append(" from c  \n");
            sqlStr.Append(" inner join rbac_role_rights rri on rri.role_id = c.Roll  \n");
            sqlStr.Append(" inner join rbac_rights_master rm on rm.rights_id = rri.rights_id  \n");

            dtQuery = GlobalResources.Connection.ExecuteDataTable(sqlStr.ToString());

            if (dtQuery.Rows != null && dtQuery.Rows.Count > 0)
            {
                foreach (DataRow drow in dtQuery.Rows)
                {
                    // Deny wins whatever the row order: a 0 always overwrites, and a 1 is added
                    // only when the key is absent. For example, rows X=1 then X=0 end as false,
                    // and X=0 then X=1 also stay false. A null allow makes Convert.ToInt32 throw.
                    if (Convert.ToInt32(drow["allow"]) == 0)//if denied, record or update
                    {
                        _userRights[drow["Keys"].ToString()] = Convert.ToBoolean(drow["allow"]);
                    }
                    else if (!_userRights.ContainsKey(Convert.ToString(drow["keys"])) &&
                        Convert.ToInt32(drow["allow"]) == 1)//if allowed and not yet present, add
                    {
                        _userRights.Add(drow["Keys"].ToString(), Convert.ToBoolean(drow["allow"]));
                    }
                }
            }
        }

        public void LoadRightUserRole(int _userID)
        {
            // Does not clear the map, so it merges into what LoadRightGroupRole left. A deny here
            // overrides a group allow, and a group deny survives an allow here.
            sqlStr.Length = 0;
            DataTable dtQuery = new DataTable();
            sqlStr.Append("with c as (  \n");
            sqlStr.Append("select rr.role_id as Roll,rr.assigned_role_id as AssRoll,0 as [level]  \n");
            sqlStr.Append("from rbac_role_role rr   \n");
            // The anchor here starts from roles assigned directly to the user in rbac_user_role
            // rather than through a group.
            sqlStr.Append("  inner join rbac_user_role ur on ur.role_id = rr.assigned_role_id  \n");
            sqlStr.AppendFormat("where ur.user_id = {0}", _userID);
            sqlStr.Append("   union all  \n");
            sqlStr.Append(" select rr.role_id as Roll, rr.assigned_role_id as AssRoll,[level] + 1  \n");
            sqlStr.Append(" from rbac_role_role rr  join c on rr.assigned_role_id = c.Roll)  \n");
            sqlStr.Append("select DISTINCT rm.rights_ID,rm.keys as keys,rri.allow as allow  ,'5' AS Rank  \n");
            sqlStr.Append("from c  \n");
            sqlStr.Append("inner join rbac_role_rights rri on rri.role_id = c.Roll  \n");
            sqlStr.Append("inner join rbac_rights_master rm on rm.rights_id = rri.rights_id  \n");

            dtQuery = GlobalResources.Connection.ExecuteDataTable(sqlStr.ToString());

            if (dtQuery.Rows != null && dtQuery.Rows.Count > 0)
            {
                foreach (DataRow drow in dtQuery.Rows)
                {
                    if (Convert.ToInt32(drow["allow"]) == 0)//if denied, record or update
                    {
                        _userRights[drow["Keys"].ToString()] = Convert.ToBoolean(drow["allow"]);
                    }
                    else if (!_userRights.ContainsKey(Convert.ToString(drow["keys"])) &&
                        Convert.ToInt32(drow["allow"]) == 1)//if allowed and not yet present, add
                    {
                        _userRights.Add(drow["Keys"].ToString(), Convert.ToBoolean(drow["allow"]));
                    }
                }
            }
        }

    }
}
