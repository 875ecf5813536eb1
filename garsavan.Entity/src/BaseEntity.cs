/*
 * Tracks which columns of a record have been assigned, and loads a record from a data row. Derived
 * entities call AddToChangeProperty from their property setters, so the changeproperty list holds
 * one SqlMetaData entry per column name, carrying the latest value. ClearPropertys and
 * ClearRepeatPropertys trim that list in place or replace it. LoadDataRow writes row values
 * through the same public setters by reflection, so while isMeta is true a load also fills the
 * change list.
 */
using System;
using System.Data;
using System.Collections.Generic;
using garsavan.Utility;

namespace garsavan.Entity
{
    [Serializable]
    public class BaseEntity
    {
        /// <summary>
        /// Every derived setter reads this before recording a change. When it is false, assignments
        /// only store the value, so set it before loading or assigning to choose whether those
        /// writes are tracked.
        /// </summary>
        public bool isMeta = true;
        private List<SqlMetaData> changeproperty = new List<SqlMetaData>();

        public List<SqlMetaData> ChangeProperty
        {
            get { return changeproperty; }
            set { changeproperty = value; }
        }

        /// <summary>
        /// Entries are matched by exact, case-sensitive ColName. A match only has its ColValue
        /// overwritten and keeps its position, and the passed object is not stored; with no match
        /// the object is appended. Example: money=5 followed by money=7 leaves one entry, money=7.
        /// </summary>
        public void AddToChangeProperty(SqlMetaData meta)
        {
            bool have = false;
            if (changeproperty == null)
                changeproperty = new List<SqlMetaData>();
            if (changeproperty.Count > 0)
            {
                foreach (SqlMetaData m in changeproperty)
                {
                    if (m.ColName == meta.ColName)
                    {
                        m.ColValue = meta.ColValue;
                        have = true;
                        break;
                    }
                }
            }
            if (!have)
                changeproperty.Add(meta);
        }

        public void ClearPropertys()
        {
            if (changeproperty.Count > 0)
            {
                // Walks backwards so that RemoveAt never shifts an entry that has not been visited
                // yet. Entries whose IsKey is true stay, and all others go.
                for (int i = changeproperty.Count - 1; i > -1; i--)
                {
                    if (!changeproperty[i].IsKey)
                        changeproperty.RemoveAt(i);
                }
            }
        }

        public void ClearRepeatPropertys()
        {
            if (changeproperty.Count > 0)
            {
                List<SqlMetaData> temp1 = new List<SqlMetaData>();
                // Scans from the end and keeps the first entry seen for each lower-cased ColName.
                // For duplicates, the entry added last therefore wins, and the result comes out in
                // reverse order. Example: [a=1, B=2, A=3] becomes [A=3, B=2].
                for (int i = changeproperty.Count - 1; i > -1; i--)
                {
                    bool has = true;
                    for (int j = 0; j < temp1.Count; j++)
                    {
                        if (temp1[j].ColName.ToLower() == changeproperty[i].ColName.ToLower())
                        {
                            has = false;
                            break;
                        }
                    }

                    if (has)
                        temp1.Add(changeproperty[i]);
                }
                // Swaps in a new list, so a list obtained earlier from ChangeProperty still holds
                // the duplicates.
                changeproperty = temp1;
            }
        }
        public void LoadDataRow(DataRow row)
        {
            // Uses the runtime type, so it finds the derived entity's public properties. A
            // property is filled only when it is writable and the row's table has a column with
            // the property's name.
            Type t = this.GetType();
            System.Reflection.PropertyInfo[] ps = t.GetProperties();
            foreach (System.Reflection.PropertyInfo p in ps)
            {
                if (p.CanWrite && row.Table.Columns.Contains(p.Name))
                {
                    if (p.PropertyType.Equals(typeof(DateTime?)) || p.PropertyType.Equals(typeof(DateTime)))
                    {
                        // A DBNull cell leaves the property at its current value; every branch
                        // below does the same.
                        if (row[p.Name] != DBNull.Value)
                        {
                            try
                            {
                                p.SetValue(this, Convert.ToDateTime(row[p.Name].ToString()), null);
                            }
                            catch
                            {
                                // Text that does not convert to a date becomes the current local
                                // time instead of throwing.
                                p.SetValue(this, DateTime.Now, null);
                            }
                        }
                    }
                    else if (p.PropertyType.Equals(typeof(bool?)) || p.PropertyType.Equals(typeof(bool)))
                    {
                        if (row[p.Name] != DBNull.Value)
                        {
                            // Values pass through ToString and Parse, so the text must parse under
                            // the current culture. For bool that means True or False in any case,
                            // and a failing parse throws out of this method.
                            p.SetValue(this, bool.Parse(row[p.Name].ToString()), null);
                        }
                    }
                    else if (p.PropertyType.Equals(typeof(float?)) || p.PropertyType.Equals(typeof(float)))
                    {
                        if (row[p.Name] != DBNull.Value)
                        {
                            p.SetValue(this, float.Parse(row[p.Name].ToString()), null);
                        }
                    }
                    else if (p.PropertyType.Equals(typeof(string)))
                    {
                        if (row[p.Name] != DBNull.Value)
                        {
                            p.SetValue(this, row[p.Name].ToString(), null);
                        }
                    }
                    else if (p.PropertyType.Equals(typeof(int?)) || p.PropertyType.Equals(typeof(int)))
                    {
                        if (row[p.Name] != DBNull.Value)
                        {
                            p.SetValue(this, int.Parse(row[p.Name].ToString()), null);
                        }
                    }
                    else
                        if (p.PropertyType.Equals(typeof(long)))
                        {
                            if (row[p.Name] != DBNull.Value)
                            {
                                // Only plain long reaches this branch, and only plain Guid reaches
                                // the next. A long?, or any type not listed here, is skipped.
                                p.SetValue(this, long.Parse(row[p.Name].ToString()), null);
                            }
                        }
                    else if (p.PropertyType.Equals(typeof(System.Guid)))
                    {
                        if (row[p.Name] != DBNull.Value)
                        {
                            // The cell is assigned without conversion, so the column must already
                            // hold a Guid.
                            p.SetValue(this, row[p.Name], null);
                        }
                    }
                    else if (p.PropertyType.Equals(typeof(decimal?)) || p.PropertyType.Equals(typeof(decimal)))
                    {
                        if (row[p.Name] != DBNull.Value)
                        {
                            p.SetValue(this, decimal.Parse(row[p.Name].ToString()), null);
                        }
                    }
                    else if (p.PropertyType.Equals(typeof(double?)) || p.PropertyType.Equals(typeof(double)))
                    {
                        if (row[p.Name] != DBNull.Value)
                        {
                            p.SetValue(this, double.Parse(row[p.Name].ToString()), null);
                        }
                    } 
                }
            }
        }
    }
}
