/*
 * Holds five column values for a node: its id, display name, URL, display order and parent id.
 * While the inherited isMeta flag is set, each setter checks the new value against the stored one;
 * when they differ, it creates a SqlMetaData entry and hands it to AddToChangeProperty before
 * updating the field. Only nodeId's entry passes true as the final flag; the rest pass false.
 */
using System;
using garsavan.Utility;
using System.Data;
namespace garsavan.Entity
{
    [Serializable]
    public class EntYbAdminSysFun : BaseEntity
    {
        #region ActiveRecord
                      
        protected SqlMetaData meta;

        private int nodeId;
        public int NodeId
        {
            get { return nodeId; }
            set
            {
                // The entry is added before the field is assigned, so the comparison sees the old
                // value. Int fields start at 0, so on a new object setting 0 while isMeta is on
                // records nothing.
                if (isMeta && this.nodeId != value)
                {
					meta = new SqlMetaData("nodeId", value, DbType.Int32, true);
                    AddToChangeProperty(meta);
                }
                nodeId = value; 
            }
        }

        private string displayName;
        public string DisplayName
        {
            get { return displayName; }
            set
            {
                if (isMeta && this.displayName != value)
                {
					meta = new SqlMetaData("displayName", value, DbType.AnsiString,false);
                    AddToChangeProperty(meta);
                }
                displayName = value; 
            }
        }

        private string nodeURL;
        public string NodeURL
        {
            get { return nodeURL; }
            set
            {
                if (isMeta && this.nodeURL != value)
                {
					meta = new SqlMetaData("nodeURL", value, DbType.AnsiString,false);
                    AddToChangeProperty(meta);
                }
                nodeURL = value; 
            }
        }

        private int displayOrder;
        public int DisplayOrder
        {
            get { return displayOrder; }
            set
            {
                if (isMeta && this.displayOrder != value)
                {
					meta = new SqlMetaData("displayOrder", value, DbType.Int32,false);
                    AddToChangeProperty(meta);
                }
                displayOrder = value; 
            }
        }

        private int parentNodeId;
        public int ParentNodeId
        {
            get { return parentNodeId; }
            set
            {
                // The value is stored as given, with no check against any NodeId, and a parent id
                // of 0 looks the same as one never assigned.
                if (isMeta && this.parentNodeId != value)
                {
					meta = new SqlMetaData("parentNodeId", value, DbType.Int32,false);
                    AddToChangeProperty(meta);
                }
                parentNodeId = value; 
            }
        }
        #endregion  ActiveRecord
    }
}
