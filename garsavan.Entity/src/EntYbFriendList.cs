/*
 * Holds one YbFriendList row: a friend of one user, with nickname, image, memo and group. It is
 * keyed on userName together with friendUserName. While isMeta is set, each changed value is
 * passed on as SqlMetaData.
 */
using System;
using System.Data;
using garsavan.Utility;

namespace garsavan.Entity
{
    /// <summary>
    /// A row of the table YbFriendList; the key columns are marked as keys.
    /// </summary>
    [Serializable]
    public class EntYbFriendList : BaseEntity
    {
        protected SqlMetaData meta;
        private string userName;
        private string friendUserName;
        private string friendNickName;
        private string images;
        private string memo;
        private int groupId;

        public string UserName
        {
            get { return userName; }
            set
            {
                if (isMeta && this.userName != value)
                {
                    // Both user names are keys, so the example's friend entry is identified by the
                    // member name paired with admin.
                    meta = new SqlMetaData("userName", value, DbType.AnsiString, true);
                    AddToChangeProperty(meta);
                }
                this.userName = value;
            }
        }

        public string FriendUserName
        {
            get { return friendUserName; }
            set
            {
                if (isMeta && this.friendUserName != value)
                {
                    meta = new SqlMetaData("friendUserName", value, DbType.AnsiString, true);
                    AddToChangeProperty(meta);
                }
                this.friendUserName = value;
            }
        }

        public string FriendNickName
        {
            get { return friendNickName; }
            set
            {
                if (isMeta && this.friendNickName != value)
                {
                    // The nickname is a Unicode String column, which the example fills with
                    // Chinese text; the two user names are AnsiString.
                    meta = new SqlMetaData("friendNickName", value, DbType.String, false);
                    AddToChangeProperty(meta);
                }
                this.friendNickName = value;
            }
        }

        public string Images
        {
            get { return images; }
            set
            {
                if (isMeta && this.images != value)
                {
                    // images is non-Unicode AnsiString, unlike the nickname and memo.
                    meta = new SqlMetaData("images", value, DbType.AnsiString, false);
                    AddToChangeProperty(meta);
                }
                this.images = value;
            }
        }

        public string Memo
        {
            get { return memo; }
            set
            {
                if (isMeta && this.memo != value)
                {
                    // memo is Unicode String like the nickname.
                    meta = new SqlMetaData("memo", value, DbType.String, false);
                    AddToChangeProperty(meta);
                }
                this.memo = value;
            }
        }

        public int GroupId
        {
            get { return groupId; }
            set
            {
                if (isMeta && this.groupId != value)
                {
                    // groupId defaults to 0, and setting 0 on a new object makes no
                    // AddToChangeProperty call.
                    meta = new SqlMetaData("groupId", value, DbType.Int32, false);
                    AddToChangeProperty(meta);
                }
                this.groupId = value;
            }
        }
    }
}
