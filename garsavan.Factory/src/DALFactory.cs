/*
 * Gives callers typed data-access objects without a compile-time reference to the assembly that
 * implements them. Each static method hands a fixed class name to
 * DependencyInjector.CreateDALObject. That method builds the full type name from the DAL app
 * setting, then either returns the instance already cached under that name or creates one by
 * reflection. The factory method then casts the result to its interface. The methods keep no state
 * of their own; any sharing comes from the cache, so while an object is cached every caller of the
 * same method receives that same instance.
 */
using garsavan.IDAL;

namespace garsavan.Factory
{
	/// <summary>
	/// Holds only static methods and no fields, so callers need no instance and there is no
	/// required order between the calls.
	/// </summary>
	public sealed class DALFactory
	{
		/// <summary>
		/// 创建数据操作类
		/// </summary>
		/// <returns>IYbSequencesDAL</returns>
        public static IYbSequencesDAL CreateSequencesDAL()
		{
            // The string must equal the type's simple name in the configured DAL assembly, whose
            // namespace is taken to be the assembly name. If the DAL setting is Foo, the type
            // created is Foo.YbSequencesDAL. Assembly.CreateInstance(string) matches
            // case-sensitively, and the same string is also the cache key.
            var strClassName = "YbSequencesDAL";
			// When no type of that full name exists, CreateInstance returns null and
			// CreateDALObject returns that null. The cast below lets null through, so a misspelt
			// name surfaces later as a null reference in the caller rather than here.
			object objType = DependencyInjector.CreateDALObject(strClassName);
            // A direct cast: an object whose type does not implement IYbSequencesDAL throws
            // InvalidCastException here instead of yielding null.
            return (IYbSequencesDAL)objType;
		}

        /// <summary>
        /// YbAddMoneyDAL, YbAutoAddDAL and YbAutoAddMoneyDAL are three separate type names and
        /// cache keys, so these three methods never share an instance.
        /// </summary>
        public static IYbAddMoneyDAL CreateYbAddMoneyDAL()
        {
            var strClassName = "YbAddMoneyDAL";
            object objType = DependencyInjector.CreateDALObject(strClassName);
            return (IYbAddMoneyDAL)objType;
        }

        public static IYbAgentDAL CreateYbAgentDAL()
        {
            var strClassName = "YbAgentDAL";
            object objType = DependencyInjector.CreateDALObject(strClassName);
            return (IYbAgentDAL)objType;
        }

        /// <summary>
        /// The Yb prefix is part of the type name and is not added by the injector, which only
        /// prepends the assembly name and a dot. Names without it, like this one, resolve the same
        /// way.
        /// </summary>
        public static IGarsaVanDAL CreateGarsaVanDAL()
        {
            var strClassName = "GarsaVanDAL";
            object objType = DependencyInjector.CreateDALObject(strClassName);
            return (IGarsaVanDAL)objType;
        }

        /// <summary>
        /// Kept apart from the name used by CreateYbLonginInfoDAL; each string has to match the
        /// implementing type exactly as it is spelt.
        /// </summary>
        public static IYbLoginLogDAL CreateYbLoginLogDAL()
        {
            var strClassName = "YbLoginLogDAL";
            object objType = DependencyInjector.CreateDALObject(strClassName);
            return (IYbLoginLogDAL)objType;
        }

        public static IYbPaipaiDAL CreateYbPaipaiDAL()
        {
            var strClassName = "YbPaipaiDAL";
            object objType = DependencyInjector.CreateDALObject(strClassName);
            return (IYbPaipaiDAL)objType;
        }

        public static IYbTaobaoDAL CreateYbTaobaoDAL()
        {
            var strClassName = "YbTaobaoDAL";
            object objType = DependencyInjector.CreateDALObject(strClassName);
            return (IYbTaobaoDAL)objType;
        }

        public static IYbUserDAL CreateYbUserDAL()
        {
            var strClassName = "YbUserDAL";
            // CreateDALObject reads the DAL setting before it checks the cache. That setting must
            // therefore be present even for a name whose instance is already cached.
            object objType = DependencyInjector.CreateDALObject(strClassName);
            return (IYbUserDAL)objType;
        }

        public static IYbUserTypeDAL CreateYbUserTypeDAL()
        {
            var strClassName = "YbUserTypeDAL";
            object objType = DependencyInjector.CreateDALObject(strClassName);
            return (IYbUserTypeDAL)objType;
        }

        public static IYbYouADAL CreateYbYouADAL()
        {
            var strClassName = "YbYouADAL";
            object objType = DependencyInjector.CreateDALObject(strClassName);
            return (IYbYouADAL)objType;
        }

        /// <summary>
        /// CreateYbOrderDAL and CreateYbOrdersDAL load two different types. The single trailing
        /// letter is all that separates their cache entries.
        /// </summary>
        public static IYbOrderDAL CreateYbOrderDAL()
        {
            var strClassName = "YbOrderDAL";
            object objType = DependencyInjector.CreateDALObject(strClassName);
            return (IYbOrderDAL)objType;
        }

        public static IYbOrdersDAL CreateYbOrdersDAL()
        {
            var strClassName = "YbOrdersDAL";
            object objType = DependencyInjector.CreateDALObject(strClassName);
            return (IYbOrdersDAL)objType;
        }

        public static IYbSysFunDAL CreateYbSysFunDAL()
        {
            var strClassName = "YbSysFunDAL";
            object objType = DependencyInjector.CreateDALObject(strClassName);
            return (IYbSysFunDAL)objType;
        }

        public static IYbUserFavorDAL CreateYbUserFavorDAL()
        {
            var strClassName = "YbUserFavorDAL";
            object objType = DependencyInjector.CreateDALObject(strClassName);
            return (IYbUserFavorDAL)objType;
        }

        public static IYbUserParameterDAL CreateYbUserParameterDAL()
        {
            var strClassName = "YbUserParameterDAL";
            object objType = DependencyInjector.CreateDALObject(strClassName);
            return (IYbUserParameterDAL)objType;
        }

        public static IYbUserFinanceDAL CreateYbUserFinanceDAL()
        {
            var strClassName = "YbUserFinanceDAL";
            object objType = DependencyInjector.CreateDALObject(strClassName);
            return (IYbUserFinanceDAL)objType;
        }

        public static IYbTrustServeDAL CreateYbTrustServeDAL()
        {
            var strClassName = "YbTrustServeDAL";
            object objType = DependencyInjector.CreateDALObject(strClassName);
            return (IYbTrustServeDAL)objType;
        }

        public static IYbTrustUserDAL CreateYbTrustUserDAL()
        {
            var strClassName = "YbTrustUserDAL";
            object objType = DependencyInjector.CreateDALObject(strClassName);
            return (IYbTrustUserDAL)objType;
        }

        /// <summary>
        /// The product-related factories (Product, ProductType, ProductDiscount, GameProduct,
        /// NetGameProduct, BuyProduct and JProduct) each resolve a distinct type under a distinct
        /// key.
        /// </summary>
        public static IYbProductDAL CreateYbProductDAL()
        {
            var strClassName = "YbProductDAL";
            object objType = DependencyInjector.CreateDALObject(strClassName);
            return (IYbProductDAL)objType;
        }

        public static IYbProductTypeDAL CreateYbProductTypeDAL()
        {
            var strClassName = "YbProductTypeDAL";
            object objType = DependencyInjector.CreateDALObject(strClassName);
            return (IYbProductTypeDAL)objType;
        }

        public static IYbProductDiscountDAL CreateYbProductDiscountDAL()
        {
            var strClassName = "YbProductDiscountDAL";
            object objType = DependencyInjector.CreateDALObject(strClassName);
            return (IYbProductDiscountDAL)objType;
        }

        public static IYbAutoAddDAL CreateYbAutoAddDAL()
        {
            var strClassName = "YbAutoAddDAL";
            object objType = DependencyInjector.CreateDALObject(strClassName);
            return (IYbAutoAddDAL)objType;
        }

        public static IYbMoneyCardDAL CreateYbMoneyCardDAL()
        {
            var strClassName = "YbMoneyCardDAL";
            object objType = DependencyInjector.CreateDALObject(strClassName);
            return (IYbMoneyCardDAL)objType;
        }

        public static IYbCardTypeDAL CreateYbCardTypeDAL()
        {
            var strClassName = "YbCardTypeDAL";
            object objType = DependencyInjector.CreateDALObject(strClassName);
            return (IYbCardTypeDAL)objType;
        }

        public static IYbPhoneAccessDAL CreateYbPhoneAccessDAL()
        {
            var strClassName = "YbPhoneAccessDAL";
            object objType = DependencyInjector.CreateDALObject(strClassName);
            return (IYbPhoneAccessDAL)objType;
        }

        public static IYbSysParameterDAL CreateYbSysParameterDAL()
        {
            var strClassName = "YbSysParameterDAL";
            object objType = DependencyInjector.CreateDALObject(strClassName);
            return (IYbSysParameterDAL)objType;
        }

        public static IYbShopParameterDAL CreateYbShopParameterDAL()
        {
            var strClassName = "YbShopParameterDAL";
            object objType = DependencyInjector.CreateDALObject(strClassName);
            return (IYbShopParameterDAL)objType;
        }

        public static IYbBlacklistDAL CreateYbBlacklistDAL()
        {
            var strClassName = "YbBlacklistDAL";
            object objType = DependencyInjector.CreateDALObject(strClassName);
            return (IYbBlacklistDAL)objType;
        }

        public static IYbActivationDAL CreateYbActivationDAL()
        {
            var strClassName = "YbActivationDAL";
            object objType = DependencyInjector.CreateDALObject(strClassName);
            return (IYbActivationDAL)objType;
        }

        public static IYbUserInfoDAL CreateYbUserInfoDAL()
        {
            var strClassName = "YbUserInfoDAL";
            object objType = DependencyInjector.CreateDALObject(strClassName);
            return (IYbUserInfoDAL)objType;
        }

        /// <summary>
        /// YbAfficheDAL and YbAfficheInfoDAL below are separate types; one name being a prefix of
        /// the other has no effect on lookup.
        /// </summary>
        public static IYbAfficheDAL CreateYbAfficheDAL()
        {
            var strClassName = "YbAfficheDAL";
            object objType = DependencyInjector.CreateDALObject(strClassName);
            return (IYbAfficheDAL)objType;
        }

        public static IYbAfficheInfoDAL CreateYbAfficheInfoDAL()
        {
            var strClassName = "YbAfficheInfoDAL";
            object objType = DependencyInjector.CreateDALObject(strClassName);
            return (IYbAfficheInfoDAL)objType;
        }

        public static IYbInformationDAL CreateYbInformationDAL()
        {
            var strClassName = "YbInformationDAL";
            object objType = DependencyInjector.CreateDALObject(strClassName);
            return (IYbInformationDAL)objType;
        }

        public static IYbGameTypeDAL CreateYbGameTypeDAL()
        {
            var strClassName = "YbGameTypeDAL";
            object objType = DependencyInjector.CreateDALObject(strClassName);
            return (IYbGameTypeDAL)objType;
        }

        public static IYbGameProductDAL CreateYbGameProductDAL()
        {
            var strClassName = "YbGameProductDAL";
            object objType = DependencyInjector.CreateDALObject(strClassName);
            return (IYbGameProductDAL)objType;
        }

        public static IYbVictualerDAL CreateYbVictualerDAL()
        {
            var strClassName = "YbVictualerDAL";
            object objType = DependencyInjector.CreateDALObject(strClassName);
            return (IYbVictualerDAL)objType;
        }

        public static IYbNetGameDAL CreateYbNetGameDAL()
        {
            var strClassName = "YbNetGameDAL";
            object objType = DependencyInjector.CreateDALObject(strClassName);
            return (IYbNetGameDAL)objType;
        }

        public static IYbNetGameProductDAL CreateYbNetGameProductDAL()
        {
            var strClassName = "YbNetGameProductDAL";
            object objType = DependencyInjector.CreateDALObject(strClassName);
            return (IYbNetGameProductDAL)objType;
        }

        public static IYbBuyProductDAL CreateYbBuyProductDAL()
        {
            var strClassName = "YbBuyProductDAL";
            object objType = DependencyInjector.CreateDALObject(strClassName);
            return (IYbBuyProductDAL)objType;
        }

        public static IYbBalanceDAL CreateYbBalanceDAL()
        {
            var strClassName = "YbBalanceDAL";
            object objType = DependencyInjector.CreateDALObject(strClassName);
            return (IYbBalanceDAL)objType;
        }

        public static IYbClickRemarkDAL CreateYbClickRemarkDAL()
        {
            var strClassName = "YbClickRemarkDAL";
            object objType = DependencyInjector.CreateDALObject(strClassName);
            return (IYbClickRemarkDAL)objType;
        }

        public static IYbDayRemarkDAL CreateYbDayRemarkDAL()
        {
            var strClassName = "YbDayRemarkDAL";
            object objType = DependencyInjector.CreateDALObject(strClassName);
            return (IYbDayRemarkDAL)objType;
        }

        public static IYbVipIntegralDAL CreateYbVipIntegralDAL()
        {
            var strClassName = "YbVipIntegralDAL";
            object objType = DependencyInjector.CreateDALObject(strClassName);
            return (IYbVipIntegralDAL)objType;
        }

        public static IYbAdminParameterDAL CreateYbAdminParameterDAL()
        {
            var strClassName = "YbAdminParameterDAL";
            object objType = DependencyInjector.CreateDALObject(strClassName);
            return (IYbAdminParameterDAL)objType;
        }

        /// <summary>
        /// Because a cached instance is shared, any state held in fields of the returned object is
        /// seen by every caller that obtains it through this method.
        /// </summary>
        public static IYbShopRateDAL CreateYbShopRateDAL()
        {
            var strClassName = "YbShopRateDAL";
            object objType = DependencyInjector.CreateDALObject(strClassName);
            return (IYbShopRateDAL)objType;
        }

        public static IYbLonginInfoDAL CreateYbLonginInfoDAL()
        {
            var strClassName = "YbLonginInfoDAL";
            object objType = DependencyInjector.CreateDALObject(strClassName);
            return (IYbLonginInfoDAL)objType;
        }

        /// <summary>
        /// GameServerDAL and JGameServerDAL below are different names and resolve to different
        /// types.
        /// </summary>
        public static IGameServerDAL CreateGameServerDAL()
        {
            var strClassName = "GameServerDAL";
            object objType = DependencyInjector.CreateDALObject(strClassName);
            return (IGameServerDAL)objType;
        }

        public static IOfBigCardDAL CreateOfBigCardDAL()
        {
            var strClassName = "OfBigCardDAL";
            object objType = DependencyInjector.CreateDALObject(strClassName);
            return (IOfBigCardDAL)objType;
        }

        public static IOfDetileCardInfoDAL CreateOfDetileCardInfoDAL()
        {
            var strClassName = "OfDetileCardInfoDAL";
            object objType = DependencyInjector.CreateDALObject(strClassName);
            return (IOfDetileCardInfoDAL)objType;
        }

        public static IOfsmallcardDAL CreateOfsmallcardDAL()
        {
            // The lower-case letters are part of the name that CreateInstance matches. Since it is
            // called without an ignore-case option, a differently cased spelling such as
            // OfSmallCardDAL would come back as null.
            var strClassName = "OfsmallcardDAL";
            object objType = DependencyInjector.CreateDALObject(strClassName);
            return (IOfsmallcardDAL)objType;
        }

        public static IJGameRegionDAL CreateJGameRegionDAL()
        {
            var strClassName = "JGameRegionDAL";
            object objType = DependencyInjector.CreateDALObject(strClassName);
            return (IJGameRegionDAL)objType;
        }

        public static IJProductDAL CreateJProductDAL()
        {
            var strClassName = "JProductDAL";
            object objType = DependencyInjector.CreateDALObject(strClassName);
            return (IJProductDAL)objType;
        }

        public static IJGameServerDAL CreateJGameServerDAL()
        {
            var strClassName = "JGameServerDAL";
            object objType = DependencyInjector.CreateDALObject(strClassName);
            return (IJGameServerDAL)objType;
        }

        public static IGarsaVanCardDAL CreateGarsaVanCardDAL()
        {
            var strClassName = "GarsaVanCardDAL";
            object objType = DependencyInjector.CreateDALObject(strClassName);
            return (IGarsaVanCardDAL)objType;
        }

        public static IYbFriendListDAL CreateYbFriendListDAL()
        {
            var strClassName = "YbFriendListDAL";
            object objType = DependencyInjector.CreateDALObject(strClassName);
            return (IYbFriendListDAL)objType;
        }

        /// <summary>
        /// A new data-access type needs a method returning its interface, a string equal to its
        /// type name in the DAL assembly, and the cast. The injector keeps no list of names; it
        /// resolves whatever name it is given.
        /// </summary>
        public static IYbAutoAddMoneyDAL CreateYbAutoAddMoneyDAL()
        {
            var strClassName = "YbAutoAddMoneyDAL";
            object objType = DependencyInjector.CreateDALObject(strClassName);
            return (IYbAutoAddMoneyDAL)objType;
        }
	}
}
