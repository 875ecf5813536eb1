/*
 * Hands out running numbers per table and time text. GetNextId serialises callers per table with a
 * lock object kept in a shared static Hashtable. InnerGetNextId then reads the stored next value
 * through YbSequencesDAL, writes back the value after it, and returns the one it read. Calls for
 * the same table run one at a time within this process, while different tables proceed in
 * parallel.
 */
using System;

namespace garsavan.SqlServerDAL
{
    /// <summary>
    /// 序列号生成器
    /// </summary>
    public sealed class SequencesGen
    {
        private SequencesGen() { }

        static private System.Collections.Hashtable SyncLocks;

        static SequencesGen()
        {
            SyncLocks = new System.Collections.Hashtable();
        }

        /// <summary>
        /// Get the next id
        /// </summary>
        /// <returns></returns>
        static public string GetNextId(string TableName, string Time, string FieldName)
        {
            lock (SyncLocks.SyncRoot)
            {
                if (!SyncLocks.ContainsKey(TableName))
                {
                    SyncLocks.Add(TableName, TableName);
                }
            }
            long nextValue = 0;
            // The lock object is the first TableName string stored for that key, so every later
            // call for the table locks that same instance, whichever string it passed.
            lock (SyncLocks[TableName])
            {
                nextValue = InnerGetNextId(TableName, Time, FieldName);
            }

            return nextValue.ToString("d8");
        }

        static private long InnerGetNextId(string TableName, string Time, string FieldName)
        {
            YbSequencesDAL ybSequencesDAL = new YbSequencesDAL();

            // Matches any row whose NextID contains the Time text. The counter is then read from
            // characters 14 to 21, which lines up with the Nextid written below only when Time is
            // 14 characters long.
            garsavan.Entity.EntYbSequences ybSequencesEntity = ybSequencesDAL.GetEntityByFilter(string.Format(" TableName = '{0}' and NextID like '%{1}%' ", TableName, Time));

            long rev = 1;
            if (ybSequencesEntity != null)
            {
                // A stored counter "00000005" gives rev 5. Nextid is rewritten with counter
                // "00000006", and 5 is returned.
                rev = Convert.ToInt64(ybSequencesEntity.Nextid.Substring(14, 8));
                ybSequencesEntity.Nextid = Time + ((rev + 1)).ToString("d8");
                ybSequencesDAL.Update(ybSequencesEntity);
                return rev;
            }
            else
            {
                // No row holds this Time yet, so the table's row is created or reset: 2 is stored
                // and 1 is returned.
                ybSequencesEntity = ybSequencesDAL.GetEntity(TableName);
                if (ybSequencesEntity == null)
                {
                        ybSequencesEntity = new garsavan.Entity.EntYbSequences();
                        ybSequencesEntity.Tablename = TableName;
                        ybSequencesEntity.Nextid = Time + ((rev + 1)).ToString("d8");
                        ybSequencesDAL.Add(ybSequencesEntity);


                  
                }
                else
                {
                    ybSequencesEntity.Nextid = Time + ((rev + 1)).ToString("d8");
                    ybSequencesDAL.Update(ybSequencesEntity);
                }
                return rev;
            }
        }

    }
}
