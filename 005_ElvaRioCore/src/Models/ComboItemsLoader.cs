/*
 * Fills the item lists of several combo load descriptions with one database query. GetSelectSQL
 * wraps each description's SELECT as a subquery, joins them with UNION ALL and orders by
 * LoaderInfoKey then key_. LoadData runs that text on the shared Globals.Connection. It then gives
 * each description only the rows carrying its own LoaderInfoKey. The static LoadData<TC> does the
 * same for a single description.
 */
using System;
using System.Linq;
using System.Text;
using ElvaRio.Core.Models;
using ElvaRio.Data;
using System.Data;
using System.Data.OleDb;

namespace ElvaRio.Core.Models
{
    public class ComboItemsLoader<T>
        where T : ComboItemsLoadInfo
    {
        protected ComboItemsLoadInfoList<T> _comboLoadinfoItems
            = new ComboItemsLoadInfoList<T>();
        /// <summary>
        /// Holds the last union query; GetSelectSQL clears and refills it on each call.
        /// </summary>
        protected StringBuilder _sql = new StringBuilder();

        public bool is_Distinct_Data = false;

        public ComboItemsLoader()
        {
        }

        public ComboItemsLoadInfoList<T> ComboLoadinfoItems
        {
            get { return _comboLoadinfoItems; }
            set { _comboLoadinfoItems = value; }
        }

        /// <summary>
        /// Returns true only when the query returned at least one row. If the connection does not
        /// open, it returns false and leaves every list as it was. If no rows come back, every list
        /// is cleared.
        /// </summary>
        public virtual bool LoadData()
        {
            DBConnectionBase conn = Globals.Connection;

            if (conn.Open())
            {
                //Prepare an SQL including all the select columns and the type of each select column
                _sql = GetSelectSQL();
                // The query was built just above, and building it assigns each description its
                // default LoaderInfoKey; the row filtering below depends on that order.
                DataTable dt
                    = conn.ExecuteDataTable(_sql);

                if (dt != null
                    && dt.Rows != null
                    && dt.Rows.Count > 0)
                {
                    foreach (T t in _comboLoadinfoItems)
                    {
                        ComboItemsLoadInfo loadInfo = (ComboItemsLoadInfo)t;
                        // The key is re-escaped for the DataTable filter literal. Descriptions
                        // that share one LoaderInfoKey each receive the rows of all of them.
                        DataRow[] rows
                            = dt.Select(
                                    string.Format("LoaderInfoKey = '{0}'", loadInfo.LoaderInfoKey.Replace("'", "''"))
                                );

                        if (rows != null
                            && rows.Length > 0)
                        {
                            loadInfo.ComboItemList.Clear();

                            foreach (DataRow row in rows)
                            {
                                loadInfo.ComboItemList.Add(
                                    new ComboItem(
                                        row["key_"].ToString().Trim(),
                                        row["value_"].ToString().Trim(),
                                        row["code_"].ToString().Trim(),
                                        loadInfo.KeyColumnType,
                                        loadInfo.SortColumn
                                    )
                                );
                            }

                            // The blank item is added after the loaded rows but at index 0, so it
                            // comes first in the list.
                            if (!loadInfo.IsCompulsory)
                            {
                                loadInfo.ComboItemList.Insert(0,
                                    new ComboItem(string.Empty, string.Empty, string.Empty, loadInfo.KeyColumnType, SortColumns.None)
                                    );
                            }

                        }
                        else
                        {
                            // A description with no matching rows ends up with an empty list even
                            // when not compulsory, because the blank item is only added alongside
                            // real rows.
                            loadInfo.ComboItemList.Clear();
                        }

                    }

                    ElvaRio.Data.DataGeneral.DisposeObject(dt);

                    return true;
                }
                else
                {
                    foreach (T t in _comboLoadinfoItems)
                    {
                        ComboItemsLoadInfo loadInfo = (ComboItemsLoadInfo)t;
                        loadInfo.ComboItemList.Clear();
                    }
                }
            }
            return false;
        }
       
        public virtual StringBuilder GetSelectSQL()
        {
            // Truncates the existing builder, so the instance LoadData already holds in _sql is
            // refilled in place.
            _sql.Length = 0;

            bool isFirstItem = true;
            foreach (T t in _comboLoadinfoItems)
            {
                ComboItemsLoadInfo comboLoaderInfo = (ComboItemsLoadInfo)t;

                // UNION ALL goes between descriptions, never before the first. With two
                // descriptions the text is: select * from ( A ) UNION ALL select * from ( B )
                // ORDER BY LoaderInfoKey, key_ ASC.
                if (isFirstItem)
                {
                    isFirstItem = false;
                }
                else
                {
                    _sql.AppendLine();
                    _sql.AppendLine("\nUNION ALL\n");
                }

                _sql.AppendFormat( string.Format(" select * from ( {0} ) ", comboLoaderInfo.GetSelectSQL()));
            }

            // The ORDER BY applies to the whole union; with no descriptions, this clause is all
            // the text holds.
            _sql.Append("\n ORDER BY");
            _sql.Append("\n\tLoaderInfoKey, key_ ASC");

            return _sql;
        }

        /// <summary>
        /// Wraps one description in a fresh loader and returns that loader's LoadData result.
        /// </summary>
        public static bool LoadData<TC>(TC loadInfo)
            where TC : ComboItemsLoadInfo
        {
            ComboItemsLoader<TC> itemsLoader = new ComboItemsLoader<TC>();
            itemsLoader.ComboLoadinfoItems.Add(loadInfo);

            return itemsLoader.LoadData();
        }

    }
}
