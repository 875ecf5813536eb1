/*
 * Holds a record with gameTypeId, gameName and remark columns. Each setter adds its column to the
 * inherited change list when isMeta is true and the value differs from the stored one. gameTypeId
 * is the only column built with true as the last argument.
 */
using System;
using garsavan.Utility;
namespace garsavan.Entity
{
    [Serializable]
    public class EntYbGameType : BaseEntity
    {
	    private long gameTypeId;
	    private string gameName;
	    private string remark;

        protected SqlMetaData meta;


	    public long GameTypeId
	    {
		    get 
            {
                return this.gameTypeId; 
            }
		    set
            { 
                if (isMeta && gameTypeId != value)
                {
                    // A new instance has gameTypeId 0, so GameTypeId = 0 records nothing, and any
                    // other value adds the gameTypeId entry.
                    meta = new SqlMetaData("gameTypeId", value, System.Data.DbType.Int64, true);
                    AddToChangeProperty(meta);
                }
                this.gameTypeId = value; 
            }
	    }

	    public string GameName
	    {
		    get 
            {
                return this.gameName; 
            }
		    set
            { 
                if (isMeta && gameName != value)
                {
                    meta = new SqlMetaData("gameName", value, System.Data.DbType.AnsiString, false);
                    AddToChangeProperty(meta);
                }
                this.gameName = value; 
            }
	    }

	    public string Remark
	    {
		    get 
            {
                return this.remark; 
            }
		    set
            { 
                if (isMeta && remark != value)
                {
                    meta = new SqlMetaData("remark", value, System.Data.DbType.AnsiString, false);
                    AddToChangeProperty(meta);
                }
                this.remark = value; 
            }
	    }


	    public EntYbGameType() 
		{}
    }
}
