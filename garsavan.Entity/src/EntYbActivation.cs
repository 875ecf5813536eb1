/*
 * Holds five column values in private fields. While the inherited isMeta flag is set, each setter
 * that receives a value different from the stored one builds a SqlMetaData entry and passes it to
 * AddToChangeProperty before storing the value. Each entry carries the column name, the new value,
 * a DbType and a boolean flag, which is true only for activationName and createUserName.
 * Assignments that match the current value, or that happen while isMeta is false, add no entry but
 * still store the value.
 */
using System;
using garsavan.Utility;
using System.Data;
namespace garsavan.Entity
{
    [Serializable]
    public class EntYbActivation : BaseEntity
    {
        #region ActiveRecord
                      
        /// <summary>
        /// Every setter shares this field and replaces it on each recorded change, so after a
        /// setter runs it refers only to the newest entry, not to all pending changes.
        /// </summary>
        protected SqlMetaData meta;

        private string activationName;
        public string ActivationName
        {
            get { return activationName; }
            set
            {
                // String != compares contents, so assigning an equal string adds no entry, while
                // going from null to any string does add one.
                if (isMeta && this.activationName != value)
                {
					meta = new SqlMetaData("activationName", value, DbType.AnsiString,true);
                    AddToChangeProperty(meta);
                }
                activationName = value; 
            }
        }

        private string createUserName;
        public string CreateUserName
        {
            get { return createUserName; }
            set
            {
                if (isMeta && this.createUserName != value)
                {
					meta = new SqlMetaData("createUserName", value, DbType.AnsiString,true);
                    AddToChangeProperty(meta);
                }
                createUserName = value; 
            }
        }

        private int state;
        public int State
        {
            get { return state; }
            set
            {
                if (isMeta && this.state != value)
                {
					meta = new SqlMetaData("state", value, DbType.Int32,false);
                    AddToChangeProperty(meta);
                }
                state = value; 
            }
        }

        private DateTime createDate;
        public DateTime CreateDate
        {
            get { return createDate; }
            set
            {
                if (isMeta && this.createDate != value)
                {
					// DateTime != compares ticks only, so a value that differs only in Kind counts
					// as unchanged and adds no entry.
					meta = new SqlMetaData("createDate", value, DbType.DateTime,false);
                    AddToChangeProperty(meta);
                }
                createDate = value; 
            }
        }

        private string useUserName;
        public string UseUserName
        {
            get { return useUserName; }
            set
            {
                if (isMeta && this.useUserName != value)
                {
					meta = new SqlMetaData("useUserName", value, DbType.AnsiString,false);
                    AddToChangeProperty(meta);
                }
                useUserName = value; 
            }
        }
        #endregion  ActiveRecord
    }
}
