/*
 * Holds a record with an int typeID, a name, a level and three double prices. Each setter adds its
 * column to the inherited change list when isMeta is true and the value differs from the stored
 * one. typeID is the only column built with true as the last argument. Because typeID is an int
 * and not a long, LoadDataRow fills it through its int branch.
 */
using System;
using garsavan.Utility;
namespace garsavan.Entity
{
    [Serializable]
    public class EntYbUserType : BaseEntity
    {
	    private int typeID;
	    private string typeName;
	    private int level;
	    private double softPrice;
	    private double returnPrice1;
	    private double returnPrice2;

        protected SqlMetaData meta;


	    public int TypeID
	    {
		    get 
            {
                return this.typeID; 
            }
		    set
            { 
                // A new instance has typeID 0, so TypeID = 0 is not recorded, and TypeID = 3 adds
                // a typeID entry sent as Int32.
                if (isMeta && typeID != value)
                {
                    meta = new SqlMetaData("typeID", value, System.Data.DbType.Int32, true);
                    AddToChangeProperty(meta);
                }
                this.typeID = value; 
            }
	    }

	    public string TypeName
	    {
		    get 
            {
                return this.typeName; 
            }
		    set
            { 
                if (isMeta && typeName != value)
                {
                    meta = new SqlMetaData("typeName", value, System.Data.DbType.AnsiString, false);
                    AddToChangeProperty(meta);
                }
                this.typeName = value; 
            }
	    }

	    public int Level
	    {
		    get 
            {
                return this.level; 
            }
		    set
            { 
                if (isMeta && level != value)
                {
                    meta = new SqlMetaData("level", value, System.Data.DbType.Int32, false);
                    AddToChangeProperty(meta);
                }
                this.level = value; 
            }
	    }

	    public double SoftPrice
	    {
		    get 
            {
                return this.softPrice; 
            }
		    set
            { 
                if (isMeta && softPrice != value)
                {
                    // Doubles compare exactly. Example: SoftPrice = 9.9 twice records one entry,
                    // and a later 10.0 overwrites that entry's value.
                    meta = new SqlMetaData("softPrice", value, System.Data.DbType.Double, false);
                    AddToChangeProperty(meta);
                }
                this.softPrice = value; 
            }
	    }

	    public double ReturnPrice1
	    {
		    get 
            {
                return this.returnPrice1; 
            }
		    set
            { 
                if (isMeta && returnPrice1 != value)
                {
                    meta = new SqlMetaData("returnPrice1", value, System.Data.DbType.Double, false);
                    AddToChangeProperty(meta);
                }
                this.returnPrice1 = value; 
            }
	    }

	    public double ReturnPrice2
	    {
		    get 
            {
                return this.returnPrice2; 
            }
		    set
            { 
                if (isMeta && returnPrice2 != value)
                {
                    // Same steps as ReturnPrice1, under a separate column name, so each of the two
                    // has its own entry.
                    meta = new SqlMetaData("returnPrice2", value, System.Data.DbType.Double, false);
                    AddToChangeProperty(meta);
                }
                this.returnPrice2 = value; 
            }
	    }


	    public EntYbUserType() 
		{}
    }
}
