/*
 * Holds one row of card price and naming data and records which columns change while tracking is
 * on. Every property setter works the same way. When the inherited isMeta flag is set and the new
 * value differs from the stored one, it builds a SqlMetaData with the column name, the new value
 * and its DbType, and passes it to the inherited AddToChangeProperty. Only then does it store the
 * value. With isMeta off, setters only assign, so values set that way leave no change record.
 */
using System;

namespace garsavan.Entity
{
	/// <summary>
	/// EntOfDetileCardInfo类，数据库实体
	/// 创建时间：2011/5/10 17:11:24
	/// </summary>
	[Serializable]
	public class EntOfDetileCardInfo: BaseEntity
	{
		#region Model
		/// <summary>
		/// Cardid is the only column here whose SqlMetaData gets true as its fourth argument; every
		/// other setter in this class passes false.
		/// </summary>
		private string cardid;
		private decimal pervalue;
		private decimal inprice;
		private decimal sysddprice;
		private decimal sysdd1price;
		private decimal sysdd2price;
		private decimal memberprice;
		private int innum;
		private string cardname;
		private string othername;
		/// <summary>
		/// Amounts is held as text, not as a number, so no arithmetic or format check applies to it
		/// here.
		/// </summary>
		private string amounts;
		private string subclassid;
		/// <summary>
		/// Classtype is an int with no range check; any value differing from the stored one is
		/// tracked.
		/// </summary>
		private int classtype;
		private string fullcostsite;
		private string caption;
		private string lastreftime;
		private string parentcardid;
		private string parentcardname;
		/// <summary>
		/// Shared by every setter and overwritten on each tracked change, so after setting Pervalue
		/// then Inprice it refers to the inprice record and no longer to the pervalue one.
		/// </summary>
		protected garsavan.Utility.SqlMetaData meta;
		
		
		
		/// <summary>
		/// cardid
		/// </summary>		
		public string Cardid
		{
			get {return cardid;}
			set
			{
				// The comparison must run before the assignment below; assigning first would make
				// both sides equal and no change would ever be recorded. Strings compare by
				// content, so an equal string from a different instance records nothing, while
				// going from null to "" counts as a change.
				if(isMeta && cardid!=value)
				{
					// The column name is a literal separate from the property name, so renaming
					// the property leaves the recorded column unchanged, and editing this literal
					// changes which column the record names.
					meta = new garsavan.Utility.SqlMetaData("cardid", value, System.Data.DbType.AnsiString, true);
					this.AddToChangeProperty(meta);
				}
				cardid= value;
			}
		}
		/// <summary>
		/// Pervalue
		/// </summary>		
		public decimal Pervalue
		{
			get {return pervalue;}
			set
			{
				// decimal equality compares numeric value, not scale: with pervalue at 10.0m,
				// setting 10.00m is not a change and records nothing, yet the field still takes
				// the new scale because the assignment below always runs.
				if(isMeta && pervalue!=value)
				{
					// Prices use DbType.Currency rather than DbType.Decimal, and Inprice,
					// Sysddprice, Sysdd1price, Sysdd2price and Memberprice do the same.
					meta = new garsavan.Utility.SqlMetaData("pervalue", value, System.Data.DbType.Currency, false);
					this.AddToChangeProperty(meta);
				}
				pervalue= value;
			}
		}
		/// <summary>
		/// InPrice
		/// </summary>		
		public decimal Inprice
		{
			get {return inprice;}
			set
			{
				if(isMeta && inprice!=value)
				{
					meta = new garsavan.Utility.SqlMetaData("inprice", value, System.Data.DbType.Currency, false);
					this.AddToChangeProperty(meta);
				}
				inprice= value;
			}
		}
		/// <summary>
		/// Sysddprice
		/// </summary>		
		public decimal Sysddprice
		{
			get {return sysddprice;}
			set
			{
				if(isMeta && sysddprice!=value)
				{
					meta = new garsavan.Utility.SqlMetaData("sysddprice", value, System.Data.DbType.Currency, false);
					this.AddToChangeProperty(meta);
				}
				sysddprice= value;
			}
		}
		/// <summary>
		/// Sysdd1price
		/// </summary>		
		public decimal Sysdd1price
		{
			get {return sysdd1price;}
			set
			{
				if(isMeta && sysdd1price!=value)
				{
					meta = new garsavan.Utility.SqlMetaData("sysdd1price", value, System.Data.DbType.Currency, false);
					this.AddToChangeProperty(meta);
				}
				sysdd1price= value;
			}
		}
		/// <summary>
		/// Sysdd2price
		/// </summary>		
		public decimal Sysdd2price
		{
			get {return sysdd2price;}
			set
			{
				if(isMeta && sysdd2price!=value)
				{
					meta = new garsavan.Utility.SqlMetaData("sysdd2price", value, System.Data.DbType.Currency, false);
					this.AddToChangeProperty(meta);
				}
				sysdd2price= value;
			}
		}
		/// <summary>
		/// Memberprice
		/// </summary>		
		public decimal Memberprice
		{
			get {return memberprice;}
			set
			{
				if(isMeta && memberprice!=value)
				{
					meta = new garsavan.Utility.SqlMetaData("memberprice", value, System.Data.DbType.Currency, false);
					this.AddToChangeProperty(meta);
				}
				memberprice= value;
			}
		}
		/// <summary>
		/// Innum
		/// </summary>		
		public int Innum
		{
			get {return innum;}
			set
			{
				if(isMeta && innum!=value)
				{
					// A fresh instance holds 0 here, so setting Innum to 0 before any other value
					// records nothing; only a different number produces an innum entry.
					meta = new garsavan.Utility.SqlMetaData("innum", value, System.Data.DbType.Int32, false);
					this.AddToChangeProperty(meta);
				}
				innum= value;
			}
		}
		/// <summary>
		/// CardName
		/// </summary>		
		public string Cardname
		{
			get {return cardname;}
			set
			{
				if(isMeta && cardname!=value)
				{
					// AnsiString is the non-Unicode string DbType; every string column in this
					// class uses it, Cardname through Parentcardname.
					meta = new garsavan.Utility.SqlMetaData("cardname", value, System.Data.DbType.AnsiString, false);
					this.AddToChangeProperty(meta);
				}
				cardname= value;
			}
		}
		/// <summary>
		/// Othername
		/// </summary>		
		public string Othername
		{
			get {return othername;}
			set
			{
				if(isMeta && othername!=value)
				{
					meta = new garsavan.Utility.SqlMetaData("othername", value, System.Data.DbType.AnsiString, false);
					this.AddToChangeProperty(meta);
				}
				othername= value;
			}
		}
		/// <summary>
		/// Amounts
		/// </summary>		
		public string Amounts
		{
			get {return amounts;}
			set
			{
				if(isMeta && amounts!=value)
				{
					meta = new garsavan.Utility.SqlMetaData("amounts", value, System.Data.DbType.AnsiString, false);
					this.AddToChangeProperty(meta);
				}
				amounts= value;
			}
		}
		/// <summary>
		/// Subclassid
		/// </summary>		
		public string Subclassid
		{
			get {return subclassid;}
			set
			{
				if(isMeta && subclassid!=value)
				{
					meta = new garsavan.Utility.SqlMetaData("subclassid", value, System.Data.DbType.AnsiString, false);
					this.AddToChangeProperty(meta);
				}
				subclassid= value;
			}
		}
		/// <summary>
		/// Classtype
		/// </summary>		
		public int Classtype
		{
			get {return classtype;}
			set
			{
				if(isMeta && classtype!=value)
				{
					meta = new garsavan.Utility.SqlMetaData("classtype", value, System.Data.DbType.Int32, false);
					this.AddToChangeProperty(meta);
				}
				classtype= value;
			}
		}
		/// <summary>
		/// Fullcostsite
		/// </summary>		
		public string Fullcostsite
		{
			get {return fullcostsite;}
			set
			{
				if(isMeta && fullcostsite!=value)
				{
					meta = new garsavan.Utility.SqlMetaData("fullcostsite", value, System.Data.DbType.AnsiString, false);
					this.AddToChangeProperty(meta);
				}
				fullcostsite= value;
			}
		}
		/// <summary>
		/// Caption
		/// </summary>		
		public string Caption
		{
			get {return caption;}
			set
			{
				if(isMeta && caption!=value)
				{
					meta = new garsavan.Utility.SqlMetaData("caption", value, System.Data.DbType.AnsiString, false);
					this.AddToChangeProperty(meta);
				}
				caption= value;
			}
		}
		/// <summary>
		/// Lastreftime
		/// </summary>		
		public string Lastreftime
		{
			get {return lastreftime;}
			set
			{
				if(isMeta && lastreftime!=value)
				{
					// Lastreftime is kept as text, so no date parsing or format check happens
					// here; any string, including null, is tracked like the other text columns.
					meta = new garsavan.Utility.SqlMetaData("lastreftime", value, System.Data.DbType.AnsiString, false);
					this.AddToChangeProperty(meta);
				}
				lastreftime= value;
			}
		}
		/// <summary>
		/// Parentcardid
		/// </summary>		
		public string Parentcardid
		{
			get {return parentcardid;}
			set
			{
				if(isMeta && parentcardid!=value)
				{
					// Parentcardid and Parentcardname are set independently; nothing here keeps
					// the pair consistent with each other.
					meta = new garsavan.Utility.SqlMetaData("parentcardid", value, System.Data.DbType.AnsiString, false);
					this.AddToChangeProperty(meta);
				}
				parentcardid= value;
			}
		}
		/// <summary>
		/// Parentcardname
		/// </summary>		
		public string Parentcardname
		{
			get {return parentcardname;}
			set
			{
				if(isMeta && parentcardname!=value)
				{
					meta = new garsavan.Utility.SqlMetaData("parentcardname", value, System.Data.DbType.AnsiString, false);
					this.AddToChangeProperty(meta);
				}
				parentcardname= value;
			}
		}
		#endregion Model
	}
}
