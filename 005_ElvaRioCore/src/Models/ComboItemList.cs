using System.Collections.Generic;

namespace ElvaRio.Core.Models
{
    public class ComboItemList<T> : List<T> where T : ComboItem
    {
        public ComboItemList()
            : base()
        { }

        public void Add(string key, string value)
        {
            this.Add(key, value, string.Empty, DataTypes.Number);
        }

        public void Add(string key, string value, DataTypes keyType)
        {
            this.Add(key, value, string.Empty, keyType);
        }

        /// <summary>
        /// The argument order differs from NewComboItem, which takes (key, code, value), so here
        /// the arguments are passed on in that order.
        /// </summary>
        public void Add(string key, string value, string code, DataTypes keyType)
        {
            base.Add(NewComboItem(key, code, value, keyType, SortColumns.None));
        }

        /// <summary>
        /// The cast works only when T is ComboItem itself; a subclass must override this method or
        /// the cast throws.
        /// </summary>
        public virtual T NewComboItem(string key, string code, string value, DataTypes dataType, SortColumns sortColumn)
        {
            ComboItem item = new ComboItem(key, value, code, dataType, sortColumn);
            return (T)item;
        }
    }
}
