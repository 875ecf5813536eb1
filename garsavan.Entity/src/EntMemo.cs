/*
 * Holds one Memo row, keyed on title, with its text, a use date, a creation date and the owner's
 * name. While isMeta is set, changed values become SqlMetaData passed to AddToChangeProperty.
 */
using System;
using System.Data;
using garsavan.Utility;

namespace garsavan.Entity
{
    /// <summary>
    /// A row of the table Memo; the key columns are marked as keys.
    /// </summary>
    [Serializable]
    public class EntMemo : BaseEntity
    {
        protected SqlMetaData meta;
        private string title;
        private string contexts;
        private DateTime useDate;
        private DateTime createDate;
        private string userName;

        public string Title
        {
            get { return title; }
            set
            {
                if (isMeta && this.title != value)
                {
                    // The key column title is Unicode String, while the other string keys in these
                    // rows are AnsiString.
                    meta = new SqlMetaData("title", value, DbType.String, true);
                    AddToChangeProperty(meta);
                }
                this.title = value;
            }
        }

        public string Contexts
        {
            get { return contexts; }
            set
            {
                if (isMeta && this.contexts != value)
                {
                    meta = new SqlMetaData("contexts", value, DbType.String, false);
                    AddToChangeProperty(meta);
                }
                this.contexts = value;
            }
        }

        public DateTime UseDate
        {
            get { return useDate; }
            set
            {
                // A new object's useDate is DateTime.MinValue, so assigning MinValue records
                // nothing.
                if (isMeta && this.useDate != value)
                {
                    meta = new SqlMetaData("useDate", value, DbType.DateTime, false);
                    AddToChangeProperty(meta);
                }
                this.useDate = value;
            }
        }

        public DateTime CreateDate
        {
            get { return createDate; }
            set
            {
                if (isMeta && this.createDate != value)
                {
                    // The two dates are checked separately, so changing both makes two
                    // AddToChangeProperty calls.
                    meta = new SqlMetaData("createDate", value, DbType.DateTime, false);
                    AddToChangeProperty(meta);
                }
                this.createDate = value;
            }
        }

        public string UserName
        {
            get { return userName; }
            set
            {
                if (isMeta && this.userName != value)
                {
                    // userName here is non-Unicode AnsiString and not part of the key.
                    meta = new SqlMetaData("userName", value, DbType.AnsiString, false);
                    AddToChangeProperty(meta);
                }
                this.userName = value;
            }
        }
    }
}
