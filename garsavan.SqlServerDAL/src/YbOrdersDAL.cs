/*
 * Implements IYbOrdersDAL as the layer that moves account money: it files recharge orders, refunds
 * failed ones, files manual orders, sells stored and interface game cards, opens agents and users,
 * redeems recharge cards and transfers funds. Nearly every method reads the affected rows and
 * changes balances in memory. It then queues insert and update commands in a List<DictionaryEntry>
 * and hands the list to DbHelper.ExecuteCommandMoney, whose boolean decides the returned status.
 * Balance updates carry a WHERE fragment built from the balance read earlier, so a row changed in
 * between is not matched. Interface results reach UpdateInterfaceFlag or UpdateOrderFlag, which
 * send failures through UpdateOrderAndBackMoney.
 */
using System;
using System.Data;
using garsavan.IDAL;
using System.Text;
using System.Collections;
using garsavan.Utility;
using garsavan.Entity;
using System.Data.Common;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using garsavan.InterFaceBLL;

namespace garsavan.SqlServerDAL
{
    /// <summary>
    /// 充值订单类：包括提交充值订单、更新订单状态返款、提交人工订单、购买卡密。
    /// </summary>
    public class YbOrdersDAL:IYbOrdersDAL
    {
        //实例化用户访问层方法
        private static YbUserDAL ybUserDAL = new YbUserDAL();
        /// <summary>
        /// Every DAL helper in this block is static, so one instance of each type is shared by all
        /// YbOrdersDAL objects and by every thread that uses them; no method in this class
        /// reassigns them.
        /// </summary>
        private static YbUserTypeDAL ybUserTypeDAL = new YbUserTypeDAL();
        private static YbUserFinanceDAL ybUserFinaceDAL = new YbUserFinanceDAL();
        private static YbAgentDAL ybAgentDAL = new YbAgentDAL();
        //实例化订单访问方法
        private static YbOrderDAL ybOrderDAL = new YbOrderDAL();
        private static YbBlacklistDAL ybBlackListDAL = new YbBlacklistDAL();
        private static YbPhoneAccessDAL ybPhoneAccessDAL = new YbPhoneAccessDAL();
        private static YbShopParameterDAL ybShopParameterDAL = new YbShopParameterDAL();
        private static YbProductDAL ybProductDAL = new YbProductDAL();
        private static YbTrustUserDAL ybTrustUserDAL = new YbTrustUserDAL();
        private static YbTrustServeDAL ybTrustServeDAL = new YbTrustServeDAL();
        private static YbGameProductDAL ybGameProductDAL = new YbGameProductDAL();
        private static YbDayRemarkDAL ybDayRemarkDAL = new YbDayRemarkDAL();
        private static YbBuyProductDAL ybBuyProductDAL = new YbBuyProductDAL();
        private static YbBalanceDAL ybBalanceDAL = new YbBalanceDAL();
        private static YbClickRemarkDAL ybClickRemarkDAL = new YbClickRemarkDAL();
        private static YbActivationDAL ybActivationDAL = new YbActivationDAL();
        private static YbAdminParameterDAL ybAdminParameterDAL = new YbAdminParameterDAL();
        private static YbVipIntegralDAL ybVipIntegralDAL = new YbVipIntegralDAL();
        private static YbLonginInfoDAL ybLonginInfoDAL = new YbLonginInfoDAL();
        private static GarsaVanCardDAL garsaVanCardDAL = new GarsaVanCardDAL();
        private static OfDetileCardInfoDAL ofDetileCardInfoDAL = new OfDetileCardInfoDAL();
        private static JProductDAL jProductDAL = new JProductDAL();
        private static YbAutoAddMoneyDAL ybAutoAddMoneyDAL = new YbAutoAddMoneyDAL();

        #region AddOrder(EntYbOrder entYbOrder) 提交充值订单
        /// <summary>
        /// 提交充值订单
        /// </summary>
        /// <param name="entYbOrder">充值订单实体</param >
        /// <returns>是否成功</returns>
        public bool AddOrder(EntYbOrder entYbOrder)
        {
            StringBuilder sbErrorInfoID = new StringBuilder();//错误信息
            // The ordering user's shop settings are read once here; their IsDiqu and
            // IsYunyingshang flags later decide whether the area check and the carrier check run
            // for phone orders.
            EntYbShopParameter entYbShopParameter = new EntYbShopParameter();
            entYbShopParameter = ybShopParameterDAL.GetEntity(entYbOrder.UserName);

            // entGameProduct is set only by the Types 3 branch below and is read again by the cost
            // switch for Types 3, so the two places must stay in step.
            EntYbGameProduct entGameProduct = null;   //游戏产品

            // success and haveMoney split the outcomes. A break that clears only haveMoney drops
            // the order without writing anything. A break that also clears success leads to the
            // suspended-order insert after the loop.
            bool success = true;    //操作是否成功

            bool haveMoney = true;  //自己是否余额足够

            #region 判断工单号是否已提交过
            // A repeated LogisticeId skips all processing: haveMoney goes false while success
            // stays true, so no row is written and the caller simply gets false.
            if (GetCount(entYbOrder.LogisticeId) > 0)//检查手机流水号，看是否有完全重复的订单
            {
                haveMoney = false;
            }
            else
            {
                //校验不通过时跳出，直接进入无效处理
                do
                {
                #region 判断黑名单

                // The do/while(false) block lets any check break straight out to the
                // suspended-order handling below. Flag 0 blacklist entries name buyers, and both
                // sides are trimmed before comparing, so surrounding spaces do not prevent a
                // match.
                List<EntYbBlacklist> blackList = ybBlackListDAL.GetList(string.Format("UserName='{0}' and Flag = 0", SqlText(entYbOrder.UserName)));

                if (blackList != null)
                {
                    for (int i = 0; i < blackList.Count; i++)
                    {
                        if (blackList[i].BlackName.Trim() == entYbOrder.BuyUserName.Trim())
                        {
                            haveMoney = false;
                            break;
                        }
                    }
                }

                blackList.Clear();

                // Flag 1 entries blacklist recharge numbers instead. A match here, like a buyer
                // match above, stops the order silently, because success is still true.
                blackList = ybBlackListDAL.GetList(string.Format("UserName='{0}' and Flag = 1", SqlText(entYbOrder.UserName)));

                if (blackList != null)
                {
                    for (int i = 0; i < blackList.Count;i++ )
                    {
                        if (blackList[i].BlackName.Trim() == entYbOrder.ChargeNum.Trim())
                        {
                            haveMoney = false;
                            break;
                        }
                    }
                }
                // Both blacklist kinds are scanned before this single exit, so either kind of
                // match ends processing at this point.
                if (!haveMoney) break;
                #endregion

                #region 将运营商名称转换为运营商ID
                // The first entry of ConstsUtil.operates found in the upper-cased title decides
                // OperatorId and, in most cases, Types; the array order therefore settles titles
                // that contain more than one name, and the outer break ends the scan after the
                // first hit. Two of the carrier cases set only OperatorId and keep the incoming
                // Types, which the phone branch below may reset from the number and title.
                for (int i = 0; i < ConstsUtil.operates.Length; i++) //根据充值名称确定运营商ID
                {
                    if (entYbOrder.Title.ToUpper().Contains(ConstsUtil.operates[i]))
                    {
                        switch (ConstsUtil.operates[i]) // 将订单标题含有字段转换为运营商ID ，同时也确定订单类型。
                        {
                            case "移动":
                                entYbOrder.OperatorId = 0;
                                entYbOrder.Types = 0;
                                break;
                            case "联通":
                                entYbOrder.OperatorId = 2;
                                break;
                            case "电信":
                                entYbOrder.OperatorId = 1;
                                break;
                            case "QB":
                                entYbOrder.OperatorId = 3;
                                entYbOrder.Types = 2;
                                break;
                            case "Q币":
                                entYbOrder.OperatorId = 3;
                                entYbOrder.Types = 2;
                                break;
                            case "Q点":
                                entYbOrder.OperatorId = 3;
                                entYbOrder.Types = 21;
                                break;
                            case "QQ":
                                entYbOrder.OperatorId = 3;
                                entYbOrder.Types = 3;
                                break;
                            case "游戏直充":
                                entYbOrder.OperatorId = 5;
                                entYbOrder.Types = 4;
                                break;
                            case "游戏卡密":
                                entYbOrder.OperatorId = 5;
                                entYbOrder.Types = 6;
                                break;
                        }
                        break;
                    }
                }
                #endregion

                #region 游戏直充
                /*  游戏直充/安卓游
                 *  购卡技巧：购卡时标题加入“AXXXXXX”（X为字母或数字）——6位code
                 *  原因：为了兼容其他订单的标题，如QQ充值，也能判断出游戏的ID，获取对应ID的值
                 *  例：<title>腾讯欢乐斗地主A303058直冲Q币200个</title>
                */
                if (entYbOrder.OperatorId == 3)
                {
                    // Types 2 takes the first run of digits directly followed by the count
                    // character, so a title ending in 50 and that character gives FullCost 50.
                    // Groups.Count is 2 for this one-group pattern even when nothing matches, so a
                    // missed match shows up as an empty group value and files a suspended order.
                    if (entYbOrder.Types == 2)//Q币个数（1-100）,有的订单标题带了直冲两个字，有的没有
                    {
                        Regex reg_qb = new Regex(@"(\d+)个");//捕获<title>直冲Q币数量500个</title>
                        Match ma_qb = reg_qb.Match(entYbOrder.Title);

                        if (ma_qb.Groups.Count >= 2)
                        {
                            if (string.IsNullOrEmpty(ma_qb.Groups[1].Value))
                            {
                                success = false;
                                haveMoney = false;
                                break;
                            }
                            else
                                entYbOrder.FullCost = Convert.ToInt32(ma_qb.Groups[1].Value);
                        }
                    }
                    else if (entYbOrder.Types == 21)//Q币点卡面值（1-100）,有的订单标题带了直冲两个字，有的没有
                    {
                        // Types 21 reads the digits before the point character the same way and
                        // also sets ChargeType 21. The later assignment of ChargeType 2 skips
                        // OperatorId 3, so this value survives to the insert.
                        Regex reg_qb = new Regex(@"(\d+)点");//捕获<title>直冲Q点数量200点</title>
                        Match ma_qb = reg_qb.Match(entYbOrder.Title);

                        if (ma_qb.Groups.Count >= 2)
                        {
                            if (string.IsNullOrEmpty(ma_qb.Groups[1].Value))
                            {
                                success = false;
                                haveMoney = false;
                                break;
                            }
                            else
                            {
                                entYbOrder.FullCost = Convert.ToInt32(ma_qb.Groups[1].Value);
                                //与Q币充值订单区别开
                                entYbOrder.ChargeType = 21;
                            }
                        }
                    }
                    else if (entYbOrder.Types == 3)//手Q充值
                    {
                        // Types 3 builds a product name from the fixed prefix plus whatever the
                        // greedy group captured between the prefix and the closing keyword, with
                        // parentheses and repeats of the prefix removed. If the title lacks the
                        // pattern, the name is the bare prefix. Only online game products (online
                        // = 1) with exactly that name are accepted.
                        Regex reg_qq = new Regex(@"QQ(.*)包月");//<title>腾讯欢乐斗地主A303192QQ月卡直冲3个月</title>
                        Match ma_qq = reg_qq.Match(entYbOrder.Title);//捕获QQ腾讯欢乐斗地主作为产品名称

                        string productName = "QQ" +
                            ma_qq.Groups[1].Value.Replace("(", "").Replace(")", "").Replace("QQ","");//预期产品名称

                        //根据产品名称判断
                        entGameProduct = ybGameProductDAL.GetEntityByFilter(string.Format(" online = 1 and ProductName='{0}'" , SqlText(productName)));

                        // A missing game product clears success together with haveMoney, so the
                        // order is written as suspended rather than dropped.
                        if (entGameProduct == null)
                        {
                            success = false;
                            haveMoney = false;
                            break;
                        }
                        else//如果产品存在（正在产品中添加）
                        {
                            // pid becomes the interface-side product code. When InterfaceName
                            // matches neither of the two names checked below, pid stays empty and
                            // the order still proceeds.
                            string pid = "";//接口产品ID

                            if (entGameProduct.InterfaceName == "欧飞")//接口是欧飞
                            {
                                //接口参数变量
                                EntOfDetileCardInfo ofParam = new EntOfDetileCardInfo();
                                // The interface parameter row is keyed by the game product's
                                // InterfaceProName; without such a row the order is suspended.
                                ofParam = ofDetileCardInfoDAL.GetEntityByFilter(string.Format(" Othername = '{0}' " ,SqlText(entGameProduct.InterfaceProName)));
                                //无接口参数，订单不成立！
                                if (ofParam == null)
                                {
                                    success = false;
                                    haveMoney = false;
                                    break;
                                }
                                else
                                {
                                    pid = ofParam.Cardid;
                                }
                            }
                            else if (entGameProduct.InterfaceName == "骏网") //接口是骏网
                            {
                                EntJProduct jwParam = new EntJProduct();
                                // The same lookup for the second interface goes against the
                                // JProduct full name and takes its ProductCode as the interface
                                // product ID.
                                jwParam = jProductDAL.GetEntityByFilter(string.Format(" ProductFullName = '{0}'" ,SqlText(entGameProduct.InterfaceProName)));

                                //无接口参数，订单不成立！
                                if (jwParam == null)
                                {
                                    success = false;
                                    haveMoney = false;
                                    break;
                                }
                                else
                                {
                                    pid = jwParam.ProductCode;
                                }
                            }

                            // Pricing comes from the game product. FullCost is its face value,
                            // rounded by Convert.ToInt32. DisCountCost is the unit
                            // DiamondDisCountCost times ChargeAmount, e.g. 9.5 × 3 = 28.5, and
                            // BuyMoney copies it.
                            entYbOrder.FullCost = Convert.ToInt32(entGameProduct.FullcostPrice);//面值
                            entYbOrder.DisCountCost = entGameProduct.DiamondDisCountCost * entYbOrder.ChargeAmount;//售价
                            //实际购买的话，就是售价
                            entYbOrder.BuyMoney = entYbOrder.DisCountCost;
                            entYbOrder.Product = entGameProduct.ProductName;
                            entYbOrder.ProductId = pid;
                        } 
                    }
                }
                #endregion

                #region 手机充值根据面值确定产品
                /*手机充值
                 * 这里仅限于话费直充，故直接通过运营商ID判断
                 * 订单是否是小灵通/固话充值
                 */
                else if (entYbOrder.OperatorId == 0 || entYbOrder.OperatorId == 2 || entYbOrder.OperatorId == 1)
                {
                    //如果以1开头，则为移动。作为判断移动的关键
                    if (entYbOrder.ChargeNum.StartsWith("1"))
                    {
                        // A number starting with 1 is treated as a regular phone recharge (Types
                        // 0) regardless of the title keywords.
                        entYbOrder.Types = 0;
                    }
                    else//如果不是1开头
                    {
                        //固话/小灵通分开处理，暂时一起判断
                        if (entYbOrder.Title.Contains("固话") || entYbOrder.Title.Contains("固定电话"))
                        {
                            // Otherwise the title keywords pick Types 1 or Types 5. If neither
                            // keyword appears, Types keeps whatever the operator mapping or the
                            // caller set.
                            entYbOrder.Types = 1;
                        }
                        else if (entYbOrder.Title.Contains("小灵通"))
                        {
                            entYbOrder.Types = 5;
                        }

                        // For OperatorId 2 a leading 0 forces Types 1, overriding either keyword
                        // result above.
                        if (entYbOrder.OperatorId == 2 && entYbOrder.ChargeNum.StartsWith("0"))//如果是联通的0字开头，则代表固话
                        {
                            entYbOrder.Types = 1;
                        }

                    }

                    //判断面值
                    Regex reg = new Regex(@"(\d+)元");//捕获<title>中国移动全国通用充话费50元（值不变）</title>
                    // FullCost is the digits before the currency character, e.g. a title with 50
                    // followed by it gives 50. With no match FullCost is left as received, and
                    // FindProduct later searches by that value.
                    Match ma = reg.Match(entYbOrder.Title);

                    if (ma.Groups.Count >= 2)
                    {
                        if (!string.IsNullOrEmpty(ma.Groups[1].Value))
                            entYbOrder.FullCost = Convert.ToInt32(ma.Groups[1].Value);
                    }
                    
                    //如果是正规的充值工单，则为地区赋值
                    for ( int i = 0 ; i < ConstsUtil.areas.Length; i++ )
                    {
                        // Area is the first ConstsUtil.areas entry contained in the title. With
                        // none, Area stays as received and may then fail the area check below.
                        if (entYbOrder.Title.Contains(ConstsUtil.areas[i]))
                        {
                            entYbOrder.Area = ConstsUtil.areas[i];
                            break;
                        }
                    }
                }

                #endregion
                #region  游戏卡密购买
                //游戏卡密
                else if (entYbOrder.OperatorId == 5)
                {
                    // Types 4 and every other Types value reaching this branch get the same
                    // pattern, so the two arms lead to one lookup.
                    string reg_pattern = "";

                    if (entYbOrder.Types == 4)       //卡密充值
                    {
                        //卡密code在订单标题中以字母开头。
                        reg_pattern = "A(.*)";
                    }
                    else {    //卡密购买
                        //卡密code在订单标题中以字母开头。
                        reg_pattern = "A(.*)";
                    }

                    Regex reg_gp = new Regex(reg_pattern);
                    Match ma_gp = reg_gp.Match(entYbOrder.Title);

                    // The greedy group runs from the first capital A in the title to its end, so
                    // the code is everything after that A, trimmed, with the A put back. A title
                    // ending in A303058 gives A303058 when no earlier capital A occurs; no match
                    // at all gives just A.
                    string code = "A" + ma_gp.Groups[1].Value.Trim();//预期产品编号

                    EntJProduct model = new EntJProduct();
                    // The code must exist as a JProduct ProductCode, or the order is suspended. A
                    // found product sets face value, price (PurchasePrice × ChargeAmount), product
                    // name and ProductId.
                    model = jProductDAL.GetEntityByFilter(string.Format(" ProductCode = '{0}'", SqlText(code)));

                    if (model == null)
                    {
                        success = false;
                        haveMoney = false;
                        break;
                    }
                    else
                    {
                        entYbOrder.FullCost = Convert.ToInt32(model.ParPrice);
                        entYbOrder.DisCountCost = model.PurchasePrice * entYbOrder.ChargeAmount;
                        entYbOrder.BuyMoney = entYbOrder.DisCountCost;
                        entYbOrder.Product = model.ProductFullName;
                        entYbOrder.ProductId = code;
                    }        
                }
                #endregion

                #region 充值手机，地区判断
                // simType is filled only for Types 0, 1 and 5 and stays empty for the rest. The
                // switch below reads it only for those three types.
                string simType = "";
                EntYbPhoneAccess ybPhoneModel = new EntYbPhoneAccess();
                if (entYbOrder.Types == 0 || entYbOrder.Types == 1 || entYbOrder.Types == 5)
                {
                    // Numbers shorter than 11 characters are rejected before any lookup and
                    // written as suspended orders.
                    if (entYbOrder.ChargeNum.Length < 11) {
                        success = false;
                        haveMoney = false;
                        break;
                    }
                    else {

                        if (entYbOrder.ChargeNum.StartsWith("1"))
                        {
                            // Numbers starting with 1 match the phone-access table on their first
                            // seven characters, e.g. 13812345678 looks up 1381234. Other numbers
                            // match the row whose code is a prefix of Util.SplitMobileNum's
                            // result, through charindex(...)=1.
                            ybPhoneModel = ybPhoneAccessDAL.GetEntityByFilter(string.Format("number='{0}'", SqlText(entYbOrder.ChargeNum.Substring(0, 7))));
                        }
                        else
                        {
                            ybPhoneModel = ybPhoneAccessDAL.GetEntityByFilter(string.Format("charindex(code,'{0}')=1", SqlText(Util.SplitMobileNum(entYbOrder.ChargeNum))));
                        }
                      
                    }
                    
                    // A number with no phone-access row is suspended. Otherwise simType becomes
                    // one of the three carrier names found in Simtype, or stays empty when none is
                    // contained.
                    if (ybPhoneModel == null)
                    {
                        success = false;
                        haveMoney = false;
                        break;
                    }
                    else
                    {
                        if (ybPhoneModel.Simtype.Contains("移动"))
                            simType = "移动";
                        else if (ybPhoneModel.Simtype.Contains("联通"))
                            simType = "联通";
                        else if (ybPhoneModel.Simtype.Contains("电信"))
                            simType = "电信";                                //返回运营商名称（中国移动，中国联通，中国电信）
                        
                        /*是否启用地区充值，去除正规充值订单在地区上的判断（因为正规充值无需营业厅充值，等同于话费）
                        *如果是营业厅充值（直冲话费/小灵通/座机只要充值订单的地区不包含在手机号码的归属地中，则本条充值无效
                        */
                        if (entYbShopParameter.IsDiqu)
                        {
                            // With IsDiqu on, a nationwide or carrier-wide Area always passes, and
                            // any other Area must be contained in the number's Province. A failure
                            // clears only haveMoney, so the order is dropped without any record.
                            if (entYbOrder.Types == 0)//如果是正规的话费充值
                            {
                                if (entYbOrder.Area == "全国通用" || entYbOrder.Area == "中国移动" || entYbOrder.Area == "中国联通"
                                    || entYbOrder.Area == "中国电信" || entYbOrder.Area == "全国移动" || entYbOrder.Area == "全国联通"
                                    || entYbOrder.Area == "全国电信" || ybPhoneModel.Province.Contains(entYbOrder.Area))
                                {
                                    //通过判断
                                }
                                else
                                {
                                    haveMoney = false;
                                    break;
                                }
                            }
                            else if (entYbOrder.Types == 1 || entYbOrder.Types == 5)//如果是座机或小灵通
                            {
                                //需要进行地区判断 
                                if (entYbOrder.Area == "全国通用" || entYbOrder.Area == "中国移动" || entYbOrder.Area == "中国联通"
                                    || entYbOrder.Area == "中国电信" || entYbOrder.Area == "全国移动" || entYbOrder.Area == "全国联通"
                                    || entYbOrder.Area == "全国电信" || ybPhoneModel.Province.Contains(entYbOrder.Area))
                                {
                                    //通过判断
                                }
                                else
                                {
                                    // Types 1 and Types 5 use the identical condition and the same
                                    // silent drop.
                                    haveMoney = false;
                                    break;
                                }
                            }
                        }

                        /* 在系统设置中设置<!--充值范围设置-->
                         * 只对话费充值有效，对于座机/小灵通/QQ/Q币/游戏卡密/手机卡密无效
                         * 充值订单的运营商名称和自己的归属地不一致，则本条订单无效
                         */
                        //若地区为全国地区地区，标题地区替换为手机归属地区
                        if (entYbOrder.Area == "全国通用" || entYbOrder.Area == "中国移动" || entYbOrder.Area == "中国联通"
                            || entYbOrder.Area == "中国电信" || entYbOrder.Area == "全国移动" || entYbOrder.Area == "全国联通"
                            || entYbOrder.Area == "全国电信")
                            entYbOrder.Area = ybPhoneModel.Province;

                        // By now nationwide Area values have been replaced by the number's
                        // Province, so FindProduct searches by province. With IsYunyingshang on, a
                        // Types 0 order whose title carrier differs from the number's carrier is
                        // dropped silently.
                        if (entYbShopParameter.IsYunyingshang)
                        {
                            if (entYbOrder.Types == 0 && simType != Util.OperatorIDToName(entYbOrder.OperatorId))
                            {
                                haveMoney = false;
                                break;
                            }
                        } 
                    }

                    
                }
                #endregion
                #region 查找产品代码
                // product stays null for Types 3, 4 and 6, whose cost goes straight into
                // BanlenceCost. For other types a null product later files a suspended order.
                EntYbProduct product = null;//产品实体
                decimal BanlenceCost = (decimal)0.00;//竞价扣费
                // The ordering user's row supplies the balance that is checked and debited below.
                // Its Money is also the base of the update condition.
                EntYbUser user = ybUserDAL.GetEntity(entYbOrder.UserName);//操作用户的资金账户
                /*  话费充值(0：正规 ；1 ：固话 ；5：小灵通)，地区，运营商，产品名称
                 */
                switch (entYbOrder.Types)
                {
                    case 0://正规话费充值
                        // For phone types OperatorId is overwritten with the number's carrier, so
                        // the title carrier matters only for the IsYunyingshang check. FindProduct
                        // then searches by Area, that carrier name, online flag 1, the type name
                        // and FullCost.
                        entYbOrder.OperatorId = Util.OperatorNameToID(simType);//将手机归属地返回的运营商名称转化为ID，再进行下面操作
                        product = FindProduct(entYbOrder.UserName, entYbOrder.Area, Util.OperatorIDToName(entYbOrder.OperatorId), 1, "移动电话", entYbOrder.FullCost);
                        break;
                    case 1:
                        entYbOrder.OperatorId = Util.OperatorNameToID(simType);
                        product = FindProduct(entYbOrder.UserName, entYbOrder.Area, Util.OperatorIDToName(entYbOrder.OperatorId), 1, "固定电话", entYbOrder.FullCost);
                        break;
                    case 5:
                        entYbOrder.OperatorId = Util.OperatorNameToID(simType);
                        product = FindProduct(entYbOrder.UserName, entYbOrder.Area, Util.OperatorIDToName(entYbOrder.OperatorId), 1, "小灵通", entYbOrder.FullCost);
                        break;
                    case 2:         //Q币充值，只需要传递Q币产品，无需其他参数。
                        // Types 2 and Types 21 each use a single online product looked up by a
                        // fixed name. Its DiamondDisCountCost is the rate applied in the cost
                        // block below.
                        product = ybProductDAL.GetEntityByFilter(" productName='Q币' and Online=1");//查找Q币产品
                        break;
                    case 21:
                        //Q点充值
                        product = ybProductDAL.GetEntityByFilter(" productName='Q点' and Online=1");
                        break;
                    case 3:
                        // Types 3 charges face value × discount rate × quantity, e.g. 100 × 0.95 ×
                        // 2 = 190.
                        BanlenceCost = Convert.ToDecimal(entGameProduct.FullcostPrice * entGameProduct.DiamondDisCountCost * entYbOrder.ChargeAmount);
                        break;
                    case 4:
                    case 6:
                        // Types 4 and Types 6 charge the DisCountCost already computed from
                        // PurchasePrice × ChargeAmount.
                        BanlenceCost = Convert.ToDecimal(entYbOrder.DisCountCost);
                        break;
                    default:
                        break;
                }

                #endregion

                #region 初始化订单部分属性
                // Status 1 marks a newly accepted order. ChargeType 2 is set for every OperatorId
                // except 3, which keeps the ChargeType 21 marker set above.
                entYbOrder.Status = 1;
                if (entYbOrder.OperatorId != 3) { entYbOrder.ChargeType = 2; }
                
                entYbOrder.IsDownLoad = 0;
                entYbOrder.IsDelivery = 0;
                entYbOrder.AddTime = DateTime.Now;
                #endregion

                #region Q币(含点卡)充值业务逻辑
                // Types 2 costs rate × quantity × FullCost, e.g. 0.98 × 1 × 50 = 49. Types 21
                // divides that by 10, so 200 at the same rate costs 19.6. A missing product
                // suspends the order.
                if (entYbOrder.Types == 2 || entYbOrder.Types== 21)//如果是Q币充值
                {
                    if (product == null)
                    {
                        success = false;
                        haveMoney = false;
                        break;
                    }
                    else
                    {
                        if (entYbOrder.Types == 2)
                        {
                            BanlenceCost = Convert.ToDecimal(product.DiamondDisCountCost * entYbOrder.ChargeAmount * entYbOrder.FullCost);
                        }
                        else
                        {
                            BanlenceCost = Convert.ToDecimal(product.DiamondDisCountCost * entYbOrder.ChargeAmount * entYbOrder.FullCost / 10.0);
                        }
                        
                        entYbOrder.DisCountCost = Convert.ToDouble(BanlenceCost);
                        entYbOrder.BuyMoney = entYbOrder.DisCountCost;
                    }
                }
                #endregion
                #region 话费充值的业务逻辑
                else if (entYbOrder.Types != 3 && entYbOrder.Types != 4 && entYbOrder.Types != 6)//如果是话费充值，先计算金额
                {
                    // The remaining types need a product. The charge is DiamondDisCountCost ×
                    // ChargeAmount, e.g. 49.5 × 2 = 99. Any Types value not handled by the switch
                    // leaves product null and is suspended here.
                    if (product == null)
                    {
                        success = false;
                        haveMoney = false;
                        break;
                    }
                    else
                    {
                        BanlenceCost = Convert.ToDecimal(product.DiamondDisCountCost * entYbOrder.ChargeAmount);
                        entYbOrder.DisCountCost = Convert.ToDouble(BanlenceCost);
                        entYbOrder.BuyMoney = entYbOrder.DisCountCost;
                    }
                }
                #endregion
                #region 确定订单成立的最终要求
                //如果用户余额不足，则订单不成立
                if (user.Money < Convert.ToDouble(BanlenceCost))
                {
                    // Money is compared with the whole charge before any splitting. A shortfall
                    // drops the order silently, because success stays true.
                    haveMoney = false;
                }
                #endregion
                #region 有效，入订单库流水
                else
                {
                    #region 运营商ID 转换为 接口ID

                    // InterfaceType is 23 for OperatorId 3, looked up by interface name for
                    // OperatorId 5, and otherwise taken from the found product's InterfaceName.
                    // UpdateInterfaceFlag later reads this value to interpret result codes.
                    if (entYbOrder.OperatorId == 3)
                    {
                        entYbOrder.InterfaceType = 23;//int型
                    }
                    else if (entYbOrder.OperatorId == 5)
                    {
                        //游戏产品来自骏网产品库（JProduct），接口为骏网。
                        entYbOrder.InterfaceType = Convert.ToInt32(DbHelper.GetSingleValue(" select top 1 InterFaceId from YbInterFace where InterFaceName='骏网'"));
                    }
                    else
                    {
                        entYbOrder.InterfaceType = Convert.ToInt32(DbHelper.GetSingleValue(" select top 1 InterFaceId from YbInterFace where InterFaceName='" + SqlText(product.InterfaceName) + "'"));
                    }
                    #endregion

                    // Product is blanked before the insert, so the product name set by the game
                    // branches is not stored on the order.
                    entYbOrder.Product = "";//订单description确认为空
                    List<DictionaryEntry> pps = new List<DictionaryEntry>();//用于一次性向订单表中插入记录
                    #region 多条，话费/小灵通/座机充值订单
                    if (entYbOrder.Types == 0 || entYbOrder.Types == 1 || entYbOrder.Types == 5 )//多条，话费/小灵通/座机充值订单
                    {
                        // Phone orders are split into ChargeAmount rows of one unit each. The
                        // first pass divides DisCountCost by the original count and sets
                        // ChargeAmount to 1, so later passes divide by 1: 3 units costing 150 give
                        // three rows of 50.
                        for (int i = 0, f = entYbOrder.ChargeAmount; i < f; i++)//话费/小灵通/座机按批量充值计算，订单按分开的每张计算
                        {
                            entYbOrder.DisCountCost = entYbOrder.DisCountCost / entYbOrder.ChargeAmount;//计算折扣价（因为是要分条）
                            entYbOrder.BuyMoney = entYbOrder.DisCountCost;
                            entYbOrder.ChargeAmount = 1;//充值面值改为1

                            if (product.ProductId != null)
                            {
                                entYbOrder.ProductId = product.ProductId;//当前产品的ID
                            }
                           
                            // OrderId is the date string plus the next sequence value for that
                            // date, requested once per row, so each split row asks for its own ID.
                            entYbOrder.OrderId = Util.GetDateToString() + SequencesGen.GetNextId("YbOrder", Util.GetDateToString(), "OrderId");//订单ID
                            pps.Add(ybOrderDAL.TAdd(entYbOrder));//pps
                        }
                    }
                    else//非话费订单(1条)
                    {
                        // Other types insert a single row that keeps the full quantity and the
                        // full price.
                        entYbOrder.OrderId = Util.GetDateToString() + SequencesGen.GetNextId("YbOrder", Util.GetDateToString(), "OrderId");//订单ID
                        pps.Add(ybOrderDAL.TAdd(entYbOrder));
                    }
                    #endregion
                    #region 为了防止快速重复提交订单的现象（按当前余额条件更新）
                    // UserMoney keeps the pre-debit balance for the finance log. The update
                    // matches only when the stored Money converts to Balance or Balance − 1.
                    // Convert.ToInt32 rounds to nearest, so 100.6 gives 101, and the extra
                    // alternative still matches a database conversion that yields 100.
                    double UserMoney = user.Money;//保存当前余额
                    int Balance = Convert.ToInt32(user.Money);
                    user.Money = user.Money - Convert.ToDouble(BanlenceCost);//扣除余额
                    user.UserName = entYbOrder.UserName;
                    pps.Add(ybUserDAL.TUpdate(user, string.Format(" and ( convert(int,Money)={0} or convert(int,Money)={1})", Balance, Balance - 1)));
                    #endregion
                    // The finance row records the whole charge once. For split phone orders it
                    // carries the OrderId of the last row generated.
                    EntYbUserFinance entYbUserFinance = new EntYbUserFinance();//添加一笔消费记录
                    #region 初始化余额记录〈充值支出〉
                    entYbUserFinance.UserName = user.UserName;
                    entYbUserFinance.Memo = "充值支出";
                    entYbUserFinance.ChargeNum = entYbOrder.ChargeNum;//充值帐户
                    entYbUserFinance.TableName = "YbOrder";
                    entYbUserFinance.OrderId = entYbOrder.OrderId;
                    entYbUserFinance.Cost = Convert.ToDecimal(BanlenceCost);//这里是成功扣费成本
                    entYbUserFinance.ChargeType = "充值支出";
                    entYbUserFinance.ChargeBefore = Convert.ToDecimal(UserMoney);//扣款之前的余额
                    entYbUserFinance.ChargeAfter = Convert.ToDecimal(user.Money);
                    entYbUserFinance.AddTime = DateTime.Now;
                    pps.Add(ybUserFinaceDAL.TAdd(entYbUserFinance));//将充值扣款记录插入余额明细表
                    #endregion

                    #region 先出单，再加款
                    // Order rows, debit and finance log go to ExecuteCommandMoney in one call, and
                    // its result becomes the method's return value.
                    if (garsavan.Utility.DbHelper.ExecuteCommandMoney(pps))
                    {
                        haveMoney = true;
                    }
                    else
                    {
                        haveMoney = false;
                    }
                    #endregion
                    }
                    #endregion
                } while (false);
            }
            #endregion

            #region 无效处理（挂起）
            // Only breaks that cleared success reach this insert. It writes a new OrderId with
            // status 5 and zero DisCountCost through Add, outside the batch, and then sends a
            // failure notice through DoMsg.
            if (!success)
            {
                entYbOrder.ChargeTime = DateTime.Now;
                entYbOrder.OrderId = Util.GetDateToString() + SequencesGen.GetNextId("YbOrder", Util.GetDateToString(), "OrderId");
                entYbOrder.Status = 5;
                entYbOrder.DisCountCost = 0;
                entYbOrder.IsDelivery = 1;
                ybOrderDAL.Add(entYbOrder);
                DoMsg(entYbOrder.UserName, true);//通知；
            }
            #endregion

            return haveMoney;
        }
        //查找对应的产品
        //用户名，地区编码，运营商编码，启用标志（1为开启）
        public EntYbProduct FindProduct(string userName, string area, string operatorName, int onlineFlag, string type, double parvalue)
        {
            // The ordering user's shop settings choose between the default product search and a
            // search limited to the shop's Franchiser interface.
            EntYbShopParameter entShopPara = new EntYbShopParameter();

            //获取商户专有设置。
            entShopPara = ybShopParameterDAL.GetEntity(userName);

            EntYbProduct retProduct = new EntYbProduct(); //实体对象
            string eFilter = "";

            // A Franchiser of null or the default-channel value searches all interfaces, with the
            // filter ordered by DiamondDisCountCost.
            if (entShopPara.Franchiser == "默认渠道" || entShopPara.Franchiser == null)//默认渠道
            {
                eFilter = "Area='{0}' and OperatorName='{1}' and Online={2} and typeName='{3}' and cost={4}  order by DiamondDisCountCost";

                retProduct = ybProductDAL.GetEntityByFilter(string.Format(eFilter, SqlText(area), SqlText(operatorName), onlineFlag, SqlText(type), parvalue));
            }
            else { 
                // Otherwise products of the Franchiser's interface are tried first, and the
                // default ordered search runs only when none is found. The result is null when
                // both miss, which AddOrder turns into a suspended order.
                eFilter = "Area='{0}' and OperatorName='{1}' and Online={2} and typeName='{3}' and cost={4} and InterFaceName='{5}'";

                retProduct = ybProductDAL.GetEntityByFilter(string.Format(eFilter, SqlText(area), SqlText(operatorName), onlineFlag, SqlText(type), parvalue, SqlText(entShopPara.Franchiser)));

                //原则是先查找接口产品，一旦没有找到，再查找默认产品。
                //若是有找到值，则返回接口产品代码。
                if (retProduct == null)
                {
                    eFilter = "Area='{0}' and OperatorName='{1}' and Online={2} and typeName='{3}' and cost={4}  order by DiamondDisCountCost";
                    retProduct = ybProductDAL.GetEntityByFilter(string.Format(eFilter, SqlText(area), SqlText(operatorName), onlineFlag, SqlText(type), parvalue));
                }
            }
            
            return retProduct;
        }


        #endregion

        #region GetCount(string logisticsID)//获取当某条工单号总记录数
        /// <summary>
        /// 获取当某条工单号总记录数。
        /// 判断订单是否是重复。
        /// </summary>
        /// <param name="logisticsID">工单号</param>
        /// <returns>总记录数</returns>
        public int GetCount(string logisticsID)
        {
            int records = 0;
            // Only an all-digit logistics ID is counted. Any other value returns 0, so AddOrder
            // never treats such an order as a duplicate.
            if (ValidateHelper.IsDigits(logisticsID)) 
            {
                records = ybOrderDAL.GetRecordCount("LogisticeId='" + logisticsID + "'");
            }
            return records;
        }
        #endregion

        #region UpdateOrderAndBackMoney(EntYbOrder entYbOrder)//更新订单状态，如果订单失败则返款
        /// <summary>
        /// 更新订单状态，如果订单失败则返款
        /// </summary>
        /// <param name="entYbOrder">订单实体</param>
        /// <returns>是否成功</returns>
        public bool UpdateOrderAndBackMoney(EntYbOrder entYbOrder)
        {
            List<DictionaryEntry> pps = new List<DictionaryEntry>();//用于一次性跟新一张表。 这里是用于订单挂起

            // The refund runs at most once per order. An existing finance row of the refund type
            // for this user and OrderId means money was already returned, so the order is only set
            // to status 5.
            EntYbUserFinance ybUserFinance = ybUserFinaceDAL.GetEntityByFilter(string.Format("UserName='{0}' and OrderId='{1}' and ChargeType='失败返款'", SqlText(entYbOrder.UserName), SqlText(entYbOrder.OrderId)));

            //如果没有失败返款的日志，则进行返款
            if (ybUserFinance == null)
            {
                // Status 5, the user's credit and the refund log are queued together and submitted
                // in one ExecuteCommandMoney call.
                entYbOrder.Status = 5;//将订单置于挂起
                pps.Add(ybOrderDAL.TUpdate(entYbOrder));

                string uWhere = "UserName='{0}' ";
                EntYbUser user = ybUserDAL.GetEntityByFilter(string.Format(uWhere, SqlText(entYbOrder.UserName)));
                double beforeMoney = user.Money;//此前的余额（这里是发生扣费的余额）

                // The refund is the order's DisCountCost, so each split phone row returns only its
                // own share. The update condition is built from the balance read just before the
                // credit.
                user.Money += entYbOrder.DisCountCost;//余额增加（返款）
                uWhere = getUserWhere(0, beforeMoney);
                pps.Add(ybUserDAL.TUpdate(user, uWhere));
                pps.Add(ybUserFinaceDAL.TAdd(GetFinance(entYbOrder.ChargeNum, entYbOrder.OrderId, entYbOrder.UserName, "失败返款", "", Convert.ToDecimal(entYbOrder.DisCountCost), Convert.ToDecimal(beforeMoney), Convert.ToDecimal(user.Money))));//添加余额明细
                if (garsavan.Utility.DbHelper.ExecuteCommandMoney(pps))
                {
                    // Success sends a notice through DoMsg with the error flag set and returns
                    // true. A failed batch returns false without any notice.
                    DoMsg(entYbOrder.UserName, true);
                    return true;
                }
                return false;
            }
            else//如果已经返款，则将订单改为挂起
            {
                entYbOrder.Status = 5;//将订单置于挂起
                // This branch writes the order directly and returns false, so callers such as
                // UpdateOrderFlag report failure even though no money moved.
                ybOrderDAL.Update(entYbOrder);
                return false;
            }
        }
        #endregion

        #region SumbitManualOrder(EntYbOrder entYbOrder) 提交人工订单	String entYbOrder人工订单信息
        /// <summary>
        /// 提交人工订单
        /// </summary>
        /// <param name="entYbOrder">人工充值订单实体</param>
        /// <returns>成功返回“true”，失败返回“false”，余额不足返回“notmoney”</returns>
        public string SumbitManualOrder(EntYbOrder entYbOrder)
        {
            // BuyMoney arrives already priced by the caller. Zero or a negative amount returns
            // false before anything is read.
            if (entYbOrder.BuyMoney <= 0)//人工订单不能小于零.(价格在外部计算了。)
            {
                return "false";
            }

            string success = "true";
            EntYbUser user = new EntYbUser();  //用户信息
            user = ybUserDAL.GetEntity(entYbOrder.UserName);

            // balance feeds the finance log. newBalance is the rounded Money used in the update
            // condition, which accepts newBalance or newBalance − 1 as in AddOrder.
            double balance = user.Money;
            int newBalance = Convert.ToInt32(user.Money);
            entYbOrder.AddTime = DateTime.Now;

            List<DictionaryEntry> hashs = new List<DictionaryEntry>();

            // The check is inclusive, so a balance equal to BuyMoney is enough. An exception while
            // building the debit, log or order commands sets false and skips ExecuteCommandMoney.
            if (balance >= entYbOrder.BuyMoney)
            {
                try
                {
                    #region 扣款更新 订单状态改为已提交
                    user.Money = user.Money - Convert.ToDouble(entYbOrder.BuyMoney);
                    hashs.Add(ybUserDAL.TUpdate(user, string.Format(" and ( convert(int,Money)={0} or convert(int,Money)={1})", newBalance, newBalance - 1)));
                    #endregion
                    #region 初始化订单信息
                    //人工充值同一业务不会产生相同的订单流水账
                    entYbOrder.OrderId = Util.GetDateToString() + SequencesGen.GetNextId("YbOrder", Util.GetDateToString().Trim(), "OrderId");
                    #endregion
                    #region 余额扣款日志
                    EntYbUserFinance finance = new EntYbUserFinance();
                    finance.UserName = user.UserName;
                    finance.Memo = "手动充值扣款";
                    finance.ChargeNum = entYbOrder.ChargeNum;//充值帐户
                    finance.TableName = "YbOrder";
                    finance.OrderId = entYbOrder.OrderId;
                    finance.Cost = Convert.ToDecimal(entYbOrder.BuyMoney);//这里是成功扣费成本
                    finance.ChargeType = "手动充值扣款";
                    finance.ChargeBefore = Convert.ToDecimal(balance);//扣款之前的余额，用于计算扣款之后的余额，同时也是用于记录。
                    finance.ChargeAfter = Convert.ToDecimal(user.Money);
                    finance.AddTime = DateTime.Now;

                    hashs.Add(ybUserFinaceDAL.TAdd(finance));//将充值扣款记录插入余额明细表
                    #endregion

                    hashs.Add(ybOrderDAL.TAdd(entYbOrder));//添加人工充值订单

                }
                catch
                {
                    success = "false";//添加失败
                }
                if (success == "true" && !garsavan.Utility.DbHelper.ExecuteCommandMoney(hashs))
                {
                    success = "false";//添加失败
                }
            }
            else
            {
                success = "notmoney";//余额不足
            }
            return success;
        }  

        #endregion

        #region GetManualCard(EntYbMoneyCard entYbMoneyCard, int num, string mail, bool isDown, out DataSet moneyCard) 购买卡密
        /// <summary>
        /// 购买卡密
        /// </summary>
        /// <param name="entYbMoneyCard">卡密实体</param>
        /// <param name="num">购买数量</param>
        /// <param name="moneyCard">卡密信息表</param>
        /// <returns>成功返回true，不成功返回false</returns>
        public string GetManualCard(EntYbMoneyCard entYbMoneyCard, int num,string mail, bool isDown, out DataSet moneyCard)
        {
            // Buys num stored cards for BuyPerson. allMoney is the unit price times num, e.g. 9.8
            // × 5 = 49. A non-positive total returns false, and an insufficient balance returns
            // notmoney.
            string success = "true";
            EntYbUser user = new EntYbUser();  //用户信息
            user = ybUserDAL.GetEntity(entYbMoneyCard.BuyPerson);

            double moneyBeforeTranc = user.Money;
            int balance = Convert.ToInt32(user.Money);
            string message = "";

            double allMoney = entYbMoneyCard.DiamondDisConntCost * num;//本次一共要购买的卡密价格。

            moneyCard = new DataSet();
            List<DictionaryEntry> pps = new List<DictionaryEntry>();

            if (allMoney <= 0)
            {
                return "false";
            }

            if (moneyBeforeTranc >= allMoney)
            {
                // Card selection and marking run on their own connection and transaction, while
                // the debit goes through ExecuteCommandMoney. The transaction is committed only
                // after that call succeeds and is rolled back otherwise.
                DbConnection conn = DbHelper.CreateConnection();
                conn.Open();
                DbTransaction Tran = conn.BeginTransaction();
                try
                {
                    // updlock with readpast locks the selected unsold rows for this transaction
                    // and skips rows another transaction holds, so parallel purchases take
                    // different cards. Top {0} limits the take to num.
                    string strSQL = " Select Top {0} * from YbMoneyCard  with(updlock,   readpast) where Flag={1} and Area='{2}' and status=0 and OperatorId='{3}' and cost={4} ";
                   
                    DbCommand dbCommand = DbHelper.Factory.CreateCommand();
                    dbCommand.Connection = conn;

                    DbDataAdapter da = DbHelper.Factory.CreateDataAdapter();
                    da.SelectCommand = dbCommand;

                    dbCommand.CommandText = string.Format(strSQL, num, entYbMoneyCard.Flag, SqlText(entYbMoneyCard.Area), entYbMoneyCard.OperatorId, entYbMoneyCard.Cost);//加锁查询
                    da.SelectCommand.Transaction = Tran;

                    // Fill puts the locked rows into moneyCard.Tables[0], which the caller
                    // receives only when isDown is true.
                    da.Fill(moneyCard);

                    // Fewer rows than requested rolls back and returns NumLeft followed by the
                    // count that was available, e.g. NumLeft 3.
                    if (moneyCard.Tables[0].Rows.Count != num)//检查取得卡密张数是否正确
                    {
                        Tran.Rollback();
                        conn.Close();
                        return ("NumLeft " + (moneyCard.Tables[0].Rows.Count));
                    }

                    // The id list is built as (id1,id2,...,'') so the trailing comma needs no
                    // special case. When mail is given, each card number and password is decrypted
                    // into the mail text.
                    string moneyCardID = "(";
                    for (int i = 0; i < moneyCard.Tables[0].Rows.Count; i++)//生成查询需要的数据格式
                    {
                        moneyCardID += moneyCard.Tables[0].Rows[i]["Id"].ToString() + ",";


                        if (mail != "")
                        {
                            message += "卡号： " + returnPassword(moneyCard.Tables[0].Rows[i]["CardNo"].ToString()) + "  密码： " + returnPassword(moneyCard.Tables[0].Rows[i]["Password"].ToString()) + "\r";
                        }
                    }
                    moneyCardID = moneyCardID + "'')";
                    //再进行更新
                    strSQL = " update YbMoneyCard set status=1,BuyPerson='{0}',AddTime='{1}' where status=0 and id in " + moneyCardID;
                    // The update repeats status=0, so rows sold in the meantime are not
                    // overwritten. Zero affected rows rolls back and returns false.
                    dbCommand.CommandText = string.Format(strSQL, SqlText(entYbMoneyCard.BuyPerson), DateTime.Now.ToString());
                    //更新失败
                    if (dbCommand.ExecuteNonQuery() <= 0)
                    {
                        Tran.Rollback();
                        conn.Close();
                        return "false";
                    }

                    #region 加入事务列表

                    #region 扣款更新
                    // The debit condition accepts the rounded balance or one less, as in AddOrder.
                    // The finance row stores the card count in ChargeNum.
                    user.Money = user.Money - allMoney;
                    pps.Add(ybUserDAL.TUpdate(user, string.Format(" and ( convert(int,Money)={0} or convert(int,Money)={1})", balance, balance - 1)));
                    #endregion

                    EntYbUserFinance finance = new EntYbUserFinance();
                    #region 余额扣款日志
                    finance.UserName = user.UserName;
                    finance.Memo = "购买卡密扣款";
                    finance.ChargeNum = Convert.ToString(num);//购买数量
                    finance.TableName = "YbMoneyCard";
                    finance.Cost = Convert.ToDecimal(allMoney);//这里是成功扣费成本
                    finance.ChargeType = "购买卡密扣款";
                    finance.ChargeBefore = Convert.ToDecimal(moneyBeforeTranc);//扣款之前的余额，用于计算扣款之后的余额，同时也是用于记录。
                    finance.ChargeAfter = Convert.ToDecimal(user.Money);
                    finance.AddTime = DateTime.Now;
                    pps.Add(ybUserFinaceDAL.TAdd(finance));//将充值扣款记录插入余额明细表
                    #endregion

                    #endregion

                    // A failed batch rolls back the card marking. Success commits, clears
                    // moneyCard unless isDown is set, and mails the collected text when mail is
                    // not empty.
                    if (!garsavan.Utility.DbHelper.ExecuteCommandMoney(pps)) { success = "false"; Tran.Rollback(); conn.Close(); }
                    else
                    {
                        Tran.Commit();
                        if (!isDown) { moneyCard = null; }
                        //是否发送邮件，逗号隔开
                        if (mail != "")
                        {
                            DoMessage.SendMail(message, ConstsUtil.MailCardPasswordTitle, mail);
                        }
                        conn.Close();
                    }
                }
                catch
                {
                    Tran.Rollback();
                    conn.Close();
                }
            }
            else
            {
                success = "notmoney";//余额不足
            }
            return success;
        }
        //解密密码
        private string returnPassword(string password)
        {
            // Reverses how card fields are stored: Base64 decode, AES decrypt with
            // ConstsUtil.AesKey, read as UTF-8, then keep only the text before the first NUL
            // character.
            byte[] miwen = System.Convert.FromBase64String(password);
            byte[] mingwen = AESEncryption.AESDecrypt(miwen, ConstsUtil.AesKey);
            string str_mingwen = System.Text.Encoding.UTF8.GetString(mingwen);
            return str_mingwen.Substring(0, str_mingwen.IndexOf('\0'));
        }
        #endregion

        #region GetGameCard(EntYbOrder entYbOrder, int num, string mail, bool isDown)    购买游戏卡密	EntYbOrder	entYbOrder 卡密实体; 	 int num购买数量; 	string mail是否发送邮件
        public string GetGameCard(EntYbOrder entYbOrder, int num, string mail, bool isDown)
        {
            string message = "";

            // For more than one card, a FullCost above DisCountCost stops the purchase before any
            // account is read.
            if (num > 1 && entYbOrder.FullCost > entYbOrder.DisCountCost)//如果销售价格大于采购价格，则终止
            {
                return "false";
            }

            EntYbUser user = new EntYbUser();  //用户信息
            user = ybUserDAL.GetEntity(entYbOrder.UserName);

            List<DictionaryEntry> pps = new List<DictionaryEntry>();

            // BuyMoney is the caller's total. Zero or a negative amount returns false, and the
            // balance check that follows is inclusive.
            if (entYbOrder.BuyMoney <= 0)//如果总金额小于0，不进行操作
            {
                return "false";
            }
            if (user.Money >= entYbOrder.BuyMoney)
            {
                try
                {
                    #region 扣除余额、记录
                    // The condition comes from the balance before the debit. The finance log's
                    // before value is rebuilt later as the new balance plus BuyMoney.
                    string u_where = getUserWhere(0, user.Money);//用于获取可更新记录
                    user.Money = user.Money - Convert.ToDouble(entYbOrder.BuyMoney);

                    pps.Add(ybUserDAL.TUpdate(user, u_where));
                    #endregion
                    // The order row stores num as ChargeAmount and OperatorId 5. Debit, log and
                    // order then go to ExecuteCommandMoney in a single batch.
                    entYbOrder.OrderId = Util.GetDateToString() + SequencesGen.GetNextId("YbOrder", Util.GetDateToString().Trim(), "OrderId");
                    entYbOrder.AddTime = DateTime.Now;
                    entYbOrder.ChargeAmount = num;
                    entYbOrder.OperatorId = 5;
                    pps.Add(ybUserFinaceDAL.TAdd(GetFinance("", "", entYbOrder.UserName, "购买卡密扣款", "", Convert.ToDecimal(entYbOrder.BuyMoney), Convert.ToDecimal(user.Money + entYbOrder.BuyMoney), Convert.ToDecimal(user.Money))));
                    pps.Add(ybOrderDAL.TAdd(entYbOrder));
                }
                catch
                {
                    message = "false";//添加失败
                }
                // An interface is called only after the batch succeeds, and only for InterfaceType
                // 21. For other interface types a successful batch returns the empty message.
                if (garsavan.Utility.DbHelper.ExecuteCommandMoney(pps))
                {
                    /* 这里涉及到接口购卡 
                     * 骏网游戏卡密目前开通了两种接口代理（骏网销售,常规),每种接口代理需要配置的参数都不相同
                     * 故这里需要分开讨论剔除接口卡密购买的情况。
                    */
                    if (entYbOrder.InterfaceType == 21)//骏网接口卡（返回自的格式）
                    {
                        /*
                         * 用于购买游戏卡密的骏网接口类
                        */
                        JunWangInterface junGame = new JunWangInterface();
                        // The card data is whatever lies between card_no_data= and &ext_param in
                        // the reply. An empty capture counts as a failed purchase.
                        string result = junGame.FetchCardOrder(entYbOrder.OrderId, 1, 1, entYbOrder.ProductId, num);

                        //分析返回的结果（正则表达式）
                        Regex reg = new Regex(@"card_no_data=(.*)&ext_param");
                        Match ma = reg.Match(result);

                        message = ma.Groups[1].Value;

                        if (message == "")//如果购买失败
                        {
                            // On failure the order is reloaded by OrderId, and UpdateOrderFlag
                            // with 5 refunds it through UpdateOrderAndBackMoney. Success marks the
                            // order 4 and sends a success notice.
                            EntYbOrder model = ybOrderDAL.GetEntityByFilter(string.Format(" orderid='{0}' ", SqlText(entYbOrder.OrderId)));
                            UpdateOrderFlag(model.Id, 5);
                            message = "false";//添加失败
                        }
                        else
                        {
                            EntYbOrder model = ybOrderDAL.GetEntityByFilter(string.Format(" orderid='{0}' ", SqlText(entYbOrder.OrderId)));
                            UpdateOrderFlag(model.Id, 4); 
                            string mailMsg = "您购买的卡密" + entYbOrder.Product + ":  " + message + "";
                            // message holds the raw card data and is returned only when isDown is
                            // set; otherwise the method returns true. The mail text always
                            // includes the card data when mail is given.
                            if (!isDown) { message = "true"; }
                            //是否发送邮件，逗号隔开
                            if (mail != "")
                            {
                                DoMessage.SendMail(mailMsg, ConstsUtil.MailCardPasswordTitle, mail);
                            }
                        }
                    }
          
                }
                else
                {
                    message = "false";//添加失败
                }
            }
            else
            {
                message = "notmoney";//余额不足
            }
            return message;
        }     
        #endregion

        #region UpdateInterfaceFlag(EntYbOrder entYbOrder, string chargeResult) 提交充值订单操作成功之后，根据刷新标志位，如果要进行返款操作，则进行返款操作（这里是订单提交之后顺便对接口进行充值）
        public void UpdateInterfaceFlag(EntYbOrder entYbOrder, string chargeResult)
        {
            // ChargeTime and InterFaceFlag are always updated. A result code means success or
            // failure only together with InterfaceType, because each interface type is checked
            // against its own codes.
            entYbOrder.ChargeTime = DateTime.Now;
            entYbOrder.InterFaceFlag = chargeResult;
            // Success pairs set status 4 and send a success notice. Failure pairs refund through
            // UpdateOrderAndBackMoney, and for InterfaceType 23 every code other than 0 counts as
            // failure. Any other pair leaves Status unchanged.
            if ((entYbOrder.InterfaceType == 22 && chargeResult == "2") ||
                (entYbOrder.InterfaceType == 20 && chargeResult =="1" )|| (entYbOrder.InterfaceType ==21 && chargeResult =="0")||(entYbOrder.InterfaceType == 23 && chargeResult =="0" )|| (entYbOrder.InterfaceType == 24 && chargeResult == "008"))//充值成功
            {
                entYbOrder.Status = 4;//充值成功
                DoMsg(entYbOrder.UserName, false);
            }//充值失败，返款
            else if ((entYbOrder.InterfaceType == 22 && chargeResult == "4") ||
                (entYbOrder.InterfaceType ==20 && chargeResult == "9") || (entYbOrder.InterfaceType == 21 && chargeResult == "997")||(entYbOrder.InterfaceType==23 && chargeResult!="0")|| (entYbOrder.InterfaceType == 24 && chargeResult == "007"))
            {
                UpdateOrderAndBackMoney(entYbOrder);
            }
            // This final write runs for every outcome. After a refund it saves the entity that
            // UpdateOrderAndBackMoney already set to status 5.
            ybOrderDAL.Update(entYbOrder);
        }
        #endregion
                     
        #region UpdateDownLoad(long id, string chargeResult) 修改订单的下载状态
        public void UpdateDownLoad(long id, string chargeResult)
        {
            // The order is marked as downloaded with status 2, storing the interface result and
            // the change time. No money moves.
            EntYbOrder model = ybOrderDAL.GetEntityByFilter(string.Format("id='{0}' ", id));
            model.InterFaceFlag = chargeResult;
            model.IsDownLoad = 1;   //订单下载状态
            model.Status = 2;       //（已提交）
            model.ChargeTime = DateTime.Now;//订单修改时间
            ybOrderDAL.Update(model);
        }
        #endregion

        #region UpdateOtherInterfaceFlag(long id, string chargeResult)其他接口
        public void UpdateOtherInterfaceFlag(long id, string chargeResult)//其他接口
        {
            // Sets status 8 with the result and time, without any money movement or notice.
            EntYbOrder model = ybOrderDAL.GetEntityByFilter(string.Format("id='{0}' ", id));
            model.ChargeTime = DateTime.Now;
            model.InterFaceFlag = chargeResult;
            model.Status = 8;
            ybOrderDAL.Update(model);
        }
        #endregion

        #region UpdateOrderFlag(long id, int flag)    手动修改充值订单状态//手动修改状态
        public string UpdateOrderFlag(long id, int flag)
        {
            // The order is reloaded by id. Flag 4 sets status 4 and notifies before the write,
            // flag 5 refunds, flag 2 resubmits, and any other flag returns a message without
            // writing.
            EntYbOrder model = ybOrderDAL.GetEntityByFilter(string.Format("id='{0}' ", id));
            model.ChargeTime = DateTime.Now;
            if (flag == 4)//充值成功
            {
                model.Status = 4;
                DoMsg(model.UserName, false);
                if (ybOrderDAL.Update(model))
                {
                    return "更新成功!";
                }
                else
                {
                    return "更新失败!";
                }
            }
            else if (flag == 5)//返款
            {
                List<DictionaryEntry> pps = new List<DictionaryEntry>();
                model.Status = 5;
                // The refund uses a fresh GetEntity copy, not model. UpdateOrderAndBackMoney sets
                // status 5 and refunds only if no refund log exists yet.
                if (UpdateOrderAndBackMoney(ybOrderDAL.GetEntity(id)))
                {
                    return "成功";
                }
                else
                {
                    return "失败";
                }
            }
            else if (flag == 2)//重新提交
            {
                // Resubmission writes IsDownLoad 1 and status 2, the same values UpdateDownLoad
                // writes.
                model.IsDownLoad = 1;
                model.Status = 2;
                if (ybOrderDAL.Update(model))
                {
                    return "更新成功!";
                }
                else
                {
                    return "更新失败!";
                }
            }
            else
            {
                return "无法处理该状态订单!";
            }

        }
        #endregion

        #region DoMoneyAndVipIntegral(string userName, double money, double integral)  充值帐户，积分划账

        /// <summary>
        /// 充值帐户划账
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="money">划账的余额</param>
        /// <param name="integral">划账的积分</param >
        /// <returns>是否成功</returns>
        public bool DoMoneyAndVipIntegral(string userName, double money, double integral)
        {
            bool success = false;
            List<DictionaryEntry> pps = new List<DictionaryEntry>();
            EntYbUser user = ybUserDAL.GetEntity(userName);

            // The condition is built from both the old integral and the old balance, so a change
            // to either since the read leaves the row unmatched. Negative amounts subtract.
            string uWhere = getUserWhere(user.VipIntegral, user.Money);

            user.Money += money;
            user.VipIntegral += integral;
            pps.Add(ybUserDAL.TUpdate(user,uWhere));
            // Logs are added only for nonzero parts, e.g. money 0 and integral 50 add only the
            // integral log, with its before value equal to the new integral minus 50.
            if (integral != 0)
            {
                pps.Add(ybVipIntegralDAL.TAdd(GetVipIntegral("积分划账", integral, user.VipIntegral - integral, user.VipIntegral, userName, "")));
            }
            if (money != 0)
            {
                pps.Add(ybUserFinaceDAL.TAdd(GetFinance("", "", userName, "充值划账", "", Convert.ToDecimal(money), Convert.ToDecimal(user.Money - money), Convert.ToDecimal(user.Money))));
            }
            if (garsavan.Utility.DbHelper.ExecuteCommandMoney(pps))
            {
                success = true;
            }
            return success;
        }
        #endregion

        #region DoAutoMoney(string userName, double money, string logisticsId, string orderId) 自动加款
        /// <summary>
        /// 自动加款
        /// </summary>
        /// <param name="userName">加款用户</param>
        /// <param name="money">加款金额</param>
        /// <param name="logisticsId">交易单號</param>
        /// <param name="orderId">交易订单</param>
        /// <returns></returns>
        public string DoAutoMoney(string userName, double money, string logisticsId, string orderId)
        {
            //返回加款结果（根据加款是否成功）
            string haveMoney = "fail";

            //加款之前判断是否加过款（交易单号）
            EntYbAutoAddMoney entYbAuto = ybAutoAddMoneyDAL.GetEntityByFilter(string.Format(" userName='{0}' and  logisticsId = '{1}'", SqlText(userName), SqlText(logisticsId)));
            //没有相同的加款物流单。
            if (entYbAuto == null)
            {
                // With no earlier record for this user and logistics ID, the balance is credited,
                // the credit is logged with orderId, and the auto-add record is inserted in the
                // same batch. A later call with the same pair then returns the already-credited
                // message.
                entYbAuto = new EntYbAutoAddMoney();
                List<DictionaryEntry> pps = new List<DictionaryEntry>();
                EntYbUser user = ybUserDAL.GetEntity(userName);

                string uWhere = getUserWhere(0, user.Money);

                user.Money += money;
                pps.Add(ybUserDAL.TUpdate(user, uWhere));
                pps.Add(ybUserFinaceDAL.TAdd(GetFinance("", orderId, userName, "自动加款", "", Convert.ToDecimal(money), Convert.ToDecimal(user.Money - money), Convert.ToDecimal(user.Money))));

                entYbAuto.LogisticsID = logisticsId;
                entYbAuto.UserName = userName;
                entYbAuto.AddTime = DateTime.Now;
                entYbAuto.Cost = money;
                entYbAuto.Ischeck = "false";
                entYbAuto.Taobaosid = orderId;
                pps.Add(ybAutoAddMoneyDAL.TAdd(entYbAuto));

                // The returned text names the user and amount and reports success or failure. The
                // initial fail value is never returned once this branch runs.
                if (garsavan.Utility.DbHelper.ExecuteCommandMoney(pps))
                {
                    haveMoney = "用户" + userName + "加款" + money + "元,成功!";
                }
                else
                {
                    haveMoney = "用户" + userName + "加款" + money + "元,失败!";
                }
            }
            else {
                haveMoney = "订单" + orderId + "已经加过款";
            }
            return haveMoney;
        }

        #endregion

        #region 处理订单金额
        /// <summary>
        /// 处理订单金额
        /// </summary>
        /// <param name="entYbOrder">订单</param>
        /// <param name="flag">1为计算，0为撤销</param>
        /// <param name="type">消费类型</param>
        /// <returns></returns>
        public static bool DoMoney(EntYbOrder entYbOrder, int flag, string type)
        {
            //此操作取消
            return true;
        }
        #endregion

        #region DoAgent(string userName, string agentName, string activationId) 开通代理	String userName代理商的分销商的用户名;          string agentName充值账户; string activationId激活码(目前取消)
        /// <summary>
        /// 开通代理
        /// </summary>
        /// <param name="userName">代理商的分销商的用户名</param>
        /// <param name="agentName">充值账户</param>
        /// <param name="activationId">激活码(目前取消)</param>
        /// <returns></returns>
        public string DoAgent(string userName, string agentName, string activationId)
        {

            string success = "";//默认返回值
            List<DictionaryEntry> pps = new List<DictionaryEntry>();//用于添加到事务列表
            // agentName is the parent that pays and userName the new distributor. The fee settings
            // come from user type 2.
            EntYbUser agentUser = ybUserDAL.GetEntity(agentName);//上级用户信息
            EntYbUserType yuserType = ybUserTypeDAL.GetEntity(2);//要开通的用户类型
            EntYbUser opUser = ybUserDAL.GetEntity(userName);//操作用户
            // A parent of UserTypeID 3 opens without cost. Any other parent pays SoftPrice × (1 −
            // ReturnPrice1), e.g. SoftPrice 100 and ReturnPrice1 0.3 give 70, with the remaining
            // 30 recorded as the agent entry's Money.
            if (agentUser.UserTypeID != 3)//操作人不是管理员
            {

                //注意：要开通代理商（后台设置软件费用）只有在站点设置了分销商类型（后台设置的分销商的价格）之后才能成立。
                decimal hasToGive = Convert.ToDecimal(yuserType.SoftPrice) - Convert.ToDecimal(yuserType.SoftPrice * yuserType.ReturnPrice1);//超级代理（如何在开通该代理的同时）返款代理金额

                // An insufficient balance returns notmoney before any command is queued.
                if (Convert.ToDecimal(agentUser.Money) < hasToGive)
                {
                    return "notmoney";
                }
                // The parent earns OpenAgentScore points. The integral log, fee log and agent
                // entry are queued before the parent's own update, which is built from the
                // pre-change values.
                double beforeVipIntegral = Convert.ToDouble(ybAdminParameterDAL.GetValue("OpenAgentScore"));//开通加分
                pps.Add(ybVipIntegralDAL.TAdd(GetVipIntegral("开通代理加分", beforeVipIntegral, agentUser.VipIntegral, agentUser.VipIntegral + beforeVipIntegral, agentName, "")));//超级代理开通加分
                pps.Add(ybUserFinaceDAL.TAdd(GetFinance(userName, "", agentName, "开通代理扣款", "", hasToGive, Convert.ToDecimal(agentUser.Money), Convert.ToDecimal(agentUser.Money) - hasToGive)));


                #region 创建部分属性
                EntYbAgent yagent = new EntYbAgent();
                yagent.UserTypeID = 2;//目前的用户类型为分销商
                yagent.Money = yuserType.SoftPrice * yuserType.ReturnPrice1;
                yagent.Flag = 0;
                yagent.AddDate = DateTime.Now;
                yagent.AddUser = userName;
                yagent.UserName = agentName;
                pps.Add(ybAgentDAL.TAdd(yagent));//开通分销商
                #endregion

                #region 返款上级代理的代理
                // If the parent has a SuperAgent, that account is credited SoftPrice ×
                // ReturnPrice2, e.g. 100 × 0.1 = 10, with a finance log and an agent entry of Flag
                // 1. An empty SuperAgent skips this.
                string superAgent = ybUserDAL.GetSingleValue("SuperAgent", " UserName = '" + SqlText(agentName) + "'");//查找出上级用户
                if (superAgent != "")//超级代理的上级的返款加钱
                {
                    EntYbUser superAgentUser = new EntYbUser();
                    // The super agent is loaded by name. A name with no user row skips the credit
                    // and its records.
                    superAgentUser = ybUserDAL.GetEntity(superAgent);

                    if (superAgentUser != null)
                    {
                        double balance = superAgentUser.Money;
                        //余额为超级代理的代理的代理，再加上softPrice，returnPrice2价格（差价）
                        superAgentUser.Money += yuserType.SoftPrice * yuserType.ReturnPrice2;
                        string where = getUserWhere(0, balance);

                        //跟新流水
                        pps.Add(ybUserDAL.TUpdate(superAgentUser, where));
                        pps.Add(ybUserFinaceDAL.TAdd(GetFinance(agentName, "", superAgentUser.UserName, "下级开通代理返款", "", Convert.ToDecimal(yuserType.SoftPrice * yuserType.ReturnPrice2), Convert.ToDecimal(balance), Convert.ToDecimal(superAgentUser.Money))));
                        #region 下级代理金额对上级增加的流水记录
                        EntYbAgent agentOpen = new EntYbAgent();
                        agentOpen.UserTypeID = 2;
                        agentOpen.Money = yuserType.SoftPrice * yuserType.ReturnPrice2;
                        agentOpen.Flag = 1;
                        agentOpen.AddDate = DateTime.Now;
                        agentOpen.AddUser = agentName;
                        agentOpen.UserName = superAgentUser.UserName;
                        pps.Add(ybAgentDAL.TAdd(agentOpen));//开通分销商
                        #endregion
                    }
                }

                // The parent's condition uses its old integral and balance, and only then are both
                // changed, so the update misses if either moved since the read.
                string uWhere = getUserWhere(agentUser.VipIntegral, agentUser.Money);
                agentUser.VipIntegral = agentUser.VipIntegral + beforeVipIntegral;
                agentUser.Money = agentUser.Money - Convert.ToDouble(hasToGive);
                pps.Add(ybUserDAL.TUpdate(agentUser, uWhere));
                #endregion
            }
            #region 管理员开通信息建立
            else
            {
                /* 管理员开通的代理：
                 * 1.不发生费用
                 * 2.没有流水记录（它没有账户）
                 */
                EntYbAgent yagent = new EntYbAgent();
                // Distributors opened by type 3 get an agent entry with Money 0 and no finance or
                // integral logs.
                yagent.UserTypeID = 2;
                yagent.Money = 0;
                yagent.Flag = 0;
                yagent.AddDate = DateTime.Now;
                yagent.AddUser = userName;
                yagent.UserName = agentName;
                pps.Add(ybAgentDAL.TAdd(yagent));
            }
            #endregion
            #region 结算中心建立
            // Both paths create the new distributor's settlement balance at 0 and its login row in
            // the same batch.
            EntYbBalance ybBalance = new EntYbBalance();//一个分销商一定存在一个结算中心
            ybBalance.UserName = userName;
            ybBalance.Money = 0;
            pps.Add(ybBalanceDAL.TAdd(ybBalance));
            #endregion
            #region 登录信息建立
            EntYbLonginInfo ybLonginInfo = new EntYbLonginInfo();
            ybLonginInfo.UserName = userName;
            pps.Add(ybLonginInfoDAL.TAdd(ybLonginInfo));//加入登录表
            #endregion
            #region 用户信息建立
            EntYbUser ybUser = new EntYbUser();
            ybUser.SuperAgent = agentName;
            // The initial password is random. Its MD5 is stored as both login and pay password,
            // and the plain text is returned on success for the caller to hand over; failure
            // returns false.
            string passWord = Util.RandomInStrLower(6, 5);
            string password = Encryption.md5(passWord);
            ybUser.Password = password;
            ybUser.PayPassWord = password;
            ybUser.UserName = userName;
            ybUser.RegeditDate = DateTime.Now;
            ybUser.UserTypeID = 2;
            ybUser.EMail = "0";//目前分销商用户没有这一属性
            ybUser.Status = 1;
            pps.Add(ybUserDAL.TAdd(ybUser));//加入用户表
            #endregion
            #region 提交到事务，返回值
            if (!garsavan.Utility.DbHelper.ExecuteCommandMoney(pps))//加入到更新事务
            {
                success = "false";
            }
            else
            {
                success = passWord;//初始密码
            }
            #endregion
            return success;
        }
        #endregion

        #region DoRegistUser(EntYbUser entYbUserUser, string activationId)注册用户	EntYbUser entYbUserUser注册的用户; string activationId激活码
        public string DoRegistUser(EntYbUser entYbUserUser, string activationId)
        {
            string success = "";

            EntYbActivation entYbActivation = new EntYbActivation();            //要开通的激活码
            string name_where = " State={0} and ActivationName='{1}'";
            // The activation code decides the parent. An unused code (State 0) proceeds, a used
            // one returns hasuse, and an unknown one returns noActivation.
            entYbActivation = ybActivationDAL.GetEntityByFilter(string.Format(name_where, 0, SqlText(activationId)));  //查找可使用激活码

            if (entYbActivation == null)
            {
                name_where = " ActivationName='{0}'";
                entYbActivation = ybActivationDAL.GetEntityByFilter(string.Format(name_where, SqlText(activationId)));//是否存在此激活码
                if (entYbActivation != null)//已经被使用掉了。
                {
                    return "hasuse";
                }

                return "noActivation";
            }
            else
            {
                List<DictionaryEntry> pps = new List<DictionaryEntry>();//用于添加到事务列表

                #region 激活激活码
                // The code is bound to the new user and set to State 1 in the same batch as the
                // account rows.
                entYbActivation.UseUserName = entYbUserUser.UserName;
                entYbActivation.State = 1;
                pps.Add(ybActivationDAL.TUpdate(entYbActivation));
                #endregion

                // The parent is the code's creator. User type 2 supplies SoftPrice and both return
                // rates.
                EntYbUser ybShopUser = ybUserDAL.GetEntity(entYbActivation.CreateUserName);//上级用户信息
                EntYbUserType ybShopUsertype = ybUserTypeDAL.GetEntity(2);//要开通的用户类型

                #region 激活代理商
                string userName = entYbUserUser.UserName;
                string agentName = ybShopUser.UserName;
                // Parent handling mirrors DoAgent. The insufficient-funds result here is spelled
                // nomoney, unlike notmoney elsewhere, so callers must compare against this exact
                // string.
                if (ybShopUser.UserTypeID != 3)//上级不是管理员
                {
                    decimal hasToGive = Convert.ToDecimal(ybShopUsertype.SoftPrice) - Convert.ToDecimal(ybShopUsertype.SoftPrice * ybShopUsertype.ReturnPrice1);//返款代理金额

                    if (Convert.ToDecimal(ybShopUser.Money) < hasToGive) //校验是否有足够的费用。
                    {
                        return "nomoney";
                    }

                    double addVipIntegral = Convert.ToDouble(ybAdminParameterDAL.GetValue("OpenAgentScore"));//开通加分
                    pps.Add(ybVipIntegralDAL.TAdd(GetVipIntegral("开通代理加分", addVipIntegral, ybShopUser.VipIntegral, ybShopUser.VipIntegral + addVipIntegral, agentName, "")));
                    pps.Add(ybUserFinaceDAL.TAdd(GetFinance(userName, "", agentName, "开通代理扣款", "", hasToGive, Convert.ToDecimal(ybShopUser.Money), Convert.ToDecimal(ybShopUser.Money) - hasToGive)));


                    #region 创建部分属性
                    EntYbAgent yagent = new EntYbAgent();
                    yagent.UserTypeID = 2;
                    yagent.Money = ybShopUsertype.SoftPrice * ybShopUsertype.ReturnPrice1;//代理商需要花费的钱
                    yagent.Flag = 0;
                    yagent.AddDate = DateTime.Now;
                    yagent.AddUser = userName;
                    yagent.UserName = agentName;
                    pps.Add(ybAgentDAL.TAdd(yagent));//开通分销商
                    #endregion

                    #region 返款上级代理的代理

                    string superAgent = ybUserDAL.GetSingleValue("SuperAgent", " UserName = '" + SqlText(agentName) + "'");//查找出上级用户
                    if (superAgent != "")
                    {
                        EntYbUser yuser = new EntYbUser();

                        //第二级代理的信息
                        yuser = ybUserDAL.GetEntity(superAgent);

                        //超级代理的返款加钱
                        if (yuser != null)
                        {
                            double balance = yuser.Money;
                            //余额为超级代理的代理的代理，再加上softPrice，returnPrice2价格（差价）
                            yuser.Money += ybShopUsertype.SoftPrice * ybShopUsertype.ReturnPrice2;
                            string where = getUserWhere(0, balance);

                            //跟新流水
                            pps.Add(ybUserDAL.TUpdate(yuser, where));
                            pps.Add(ybUserFinaceDAL.TAdd(GetFinance(agentName, "", yuser.UserName, "下级开通代理返款", "", Convert.ToDecimal(ybShopUsertype.SoftPrice * ybShopUsertype.ReturnPrice2), Convert.ToDecimal(balance), Convert.ToDecimal(yuser.Money))));
                            #region 下级代理金额对上级增加的流水记录
                            EntYbAgent yagentOpen = new EntYbAgent();
                            yagentOpen.UserTypeID = 2;
                            yagentOpen.Money = ybShopUsertype.SoftPrice * ybShopUsertype.ReturnPrice2;
                            yagentOpen.Flag = 1;
                            yagentOpen.AddDate = DateTime.Now;
                            yagentOpen.AddUser = agentName;
                            yagentOpen.UserName = yuser.UserName;
                            pps.Add(ybAgentDAL.TAdd(yagentOpen));//开通分销商
                            #endregion
                        }
                    }

                    string uWhere = getUserWhere(ybShopUser.VipIntegral, ybShopUser.Money);
                    ybShopUser.VipIntegral = ybShopUser.VipIntegral + addVipIntegral;
                    ybShopUser.Money = ybShopUser.Money - Convert.ToDouble(hasToGive);
                    pps.Add(ybUserDAL.TUpdate(ybShopUser, uWhere));

                    #endregion
                }
                #endregion

                #region 关键的钩子参数
                else
                {
                    EntYbAgent yagent = new EntYbAgent();
                    //管理员激活的不用付钱
                    yagent.UserTypeID = 2;
                    yagent.Money = 0;
                    yagent.Flag = 0;
                    yagent.AddDate = DateTime.Now;
                    yagent.AddUser = userName;
                    yagent.UserName = agentName;
                    pps.Add(ybAgentDAL.TAdd(yagent));//开通分销商
                }
                #endregion

                #region 余额记录
                EntYbBalance ybBalance = new EntYbBalance();//一个分销商一定存在一个结算中心
                ybBalance.UserName = userName;
                ybBalance.Money = 0;
                pps.Add(ybBalanceDAL.TAdd(ybBalance));
                #endregion

                #region 登录信息添加
                EntYbLonginInfo ybLonginInfo = new EntYbLonginInfo();
                ybLonginInfo.UserName = userName;
                pps.Add(ybLonginInfoDAL.TAdd(ybLonginInfo));//加入登录表
                #endregion

                #region 用户数据库添加
                // The caller's entity is inserted with SuperAgent and RegeditDate filled in, and
                // its password fields are kept as given.
                entYbUserUser.SuperAgent = agentName;
                entYbUserUser.RegeditDate = DateTime.Now;
                pps.Add(ybUserDAL.TAdd(entYbUserUser));//加入用户表
                #endregion

                #region 剔除操作
                if (!garsavan.Utility.DbHelper.ExecuteCommandMoney(pps))//加入到更新事务
                {
                    success = "false";//程序失败
                }
                else
                {
                    success = "true";
                }
                #endregion
            }
            return success;
        }
        #endregion

        #region DoTrust(EntYbTrustUser entYbTrustUser, int flag) 开通托管
        public string DoTrust(EntYbTrustUser entYbTrustUser, int flag)
        {

            List<DictionaryEntry> pps = new List<DictionaryEntry>();
            string success = "true";//更该为错误信息

            EntYbUser user = new EntYbUser();   //用户信息
            EntYbTrustServe entTrustServe = new EntYbTrustServe();//托管库信息
            // The trust service row is fetched by the entity's Num, and that row's Price is the
            // charge.
            entTrustServe = ybTrustServeDAL.GetEntity(entYbTrustUser.Num);//托管信息
            user = ybUserDAL.GetEntity(entYbTrustUser.UserName);//用户信息
            // balance is the rounded Money for the usual equal-or-one-below update condition. The
            // balance check is inclusive.
            int balance = Convert.ToInt32(user.Money);
            decimal Trustparname = Convert.ToDecimal(entTrustServe.Price);
            if (Convert.ToDecimal(user.Money) >= Trustparname)//余额校验
            {
                double moneyBeforeTranc = user.Money;//此前的余额
                user.Money = user.Money - Convert.ToDouble(Trustparname);

                pps.Add(ybUserDAL.TUpdate(user, string.Format(" and ( convert(int,Money)={0} or convert(int,Money)={1})", balance, balance - 1)));
                EntYbUserFinance finance = new EntYbUserFinance();
                #region 更该余额数据库
                finance.UserName = user.UserName;
                finance.Memo = "开通托管扣款";
                finance.TableName = "YbTrust";
                finance.OrderId = "";
                finance.Cost = Convert.ToDecimal(entTrustServe.Price);
                finance.ChargeType = "开通托管扣款";
                finance.ChargeBefore = Convert.ToDecimal(moneyBeforeTranc);
                finance.ChargeAfter = Convert.ToDecimal(user.Money);
                finance.AddTime = DateTime.Now;
                pps.Add(ybUserFinaceDAL.TAdd(finance));
                #endregion

                // Flag 0 opens the service: it starts now and ends Num × 31 days later, e.g. Num 3
                // gives 93 days. Any other flag renews by adding the same span to the existing
                // EndDate.
                if (flag == 0)//开通
                {
                    entYbTrustUser.StartDate = DateTime.Now;//开通的开始时间
                    entYbTrustUser.EndDate = DateTime.Now.AddDays(entYbTrustUser.Num * 31);
                    entYbTrustUser.Flag = entYbTrustUser.Flag;//此处冗余重复
                    pps.Add(ybTrustUserDAL.TAdd(entYbTrustUser));
                }
                else//续费
                {
                    entYbTrustUser.EndDate = entYbTrustUser.EndDate.AddDays(entYbTrustUser.Num * 31);//结束时间按月数顺延
                    pps.Add(ybTrustUserDAL.TUpdate(entYbTrustUser));
                }
                if (!garsavan.Utility.DbHelper.ExecuteCommandMoney(pps))//加入到更新事务
                {
                    success = "false";
                }
            }
            else //余额不足
            {
                success = "notmoney";
            }
            return success;
        }
        #endregion

        #region DoBuyProduct(long productID, string clickName, int times) 竞价点击
        /// <summary>
        /// 竞价点击
        /// </summary>
        /// <param name="productID">竞价产品</param>
        /// <param name="clickName">手机用户名</param>
        /// <param name="times">计算次数</param>
        /// <returns></returns>
        public string DoBuyProduct(long productID, string clickName, int times)
        {
            string success = "";
            // Each clicker is paid once per product, and an existing day record returns the empty
            // string. A product with Flag 1 returns lost, and an owner balance below ClickPrice
            // returns notmoney.
            if (ybDayRemarkDAL.Exists(productID, clickName))//如果用户已经点击过
            {
                success = "";
            }
            else
            {

                EntYbBuyProduct product = new EntYbBuyProduct();
                product = ybBuyProductDAL.GetEntity(productID);//获取一个竞价产品的成本
                if (product.Flag == 1)
                {
                    success = "lost";
                }
                else
                {
                    EntYbBalance yBalance = new EntYbBalance();
                    // The product owner's settlement balance pays for clicks, not the owner's main
                    // account.
                    yBalance = ybBalanceDAL.GetEntity(product.UserName);//根据用户名获取结算中心帐户信息
                    if (product.ClickPrice > yBalance.Money)//如果余额不足
                    {
                        success = "notmoney";
                    }
                    else
                    {
                        List<DictionaryEntry> pps = new List<DictionaryEntry>();

                        // The day record is queued first, so a successful batch also blocks repeat
                        // clicks for this pair.
                        EntYbDayRemark dapr = new EntYbDayRemark();                 //竞价客户（商家）添加id
                        dapr.ProductId = productID;
                        dapr.UserName = clickName;
                        pps.Add(ybDayRemarkDAL.TAdd(dapr));


                        #region 财务系统：竞价扣款
                        // Two click records are kept: Flag 1 for the owner's debit and Flag 2 for
                        // the clicker's credit, each with its own before and after amounts.
                        EntYbClickRemark click = new EntYbClickRemark();
                        click.ClickDate = DateTime.Now;                             //点中的时期
                        click.ClickPrice = product.ClickPrice;                      //点击的金额
                        click.ClickUserName = clickName;                            //点击者
                        click.BeginPrice = yBalance.Money;
                        click.EndPrice = yBalance.Money - product.ClickPrice;
                        click.ProductId = productID;
                        click.UserName = yBalance.UserName;
                        click.Flag = 1;                                             //1是扣款，2是寄款
                        pps.Add(ybClickRemarkDAL.TAdd(click));

                        #region 财务系统：竞价加款
                        EntYbBalance clickBalance = new EntYbBalance();
                        clickBalance = ybBalanceDAL.GetEntity(clickName);                   //点击者的结算中心帐户信息
                        // The clicker receives ClickPrice × ClickDiscount, e.g. 2 × 0.5 = 1, while
                        // the owner loses the full 2.
                        string disCount = ybAdminParameterDAL.GetValue("ClickDiscount");//点击折扣，0.5意味着点击之后只有一半给点击者

                        click = new EntYbClickRemark();
                        click.ClickDate = DateTime.Now;                             //点中的时期
                        click.ClickPrice = product.ClickPrice * Convert.ToDouble(disCount);//点击的金额
                        click.ClickUserName = clickName;                            //点击者
                        click.BeginPrice = clickBalance.Money;
                        click.EndPrice = clickBalance.Money + product.ClickPrice * Convert.ToDouble(disCount);
                        click.ProductId = productID;
                        click.UserName = clickName;
                        click.Flag = 2;                                             //1是扣款，2是寄款
                        pps.Add(ybClickRemarkDAL.TAdd(click));
                        #endregion
                        #endregion
                        #region 财务系统：金额计算
                        double beforeMoney = 0;
                        beforeMoney = yBalance.Money;
                        yBalance.Money = yBalance.Money - product.ClickPrice; //扣款

                        // Both settlement updates carry conditions built from the balances read at
                        // the start of the call.
                        string uWhere = getUserWhere(0, beforeMoney);
                        pps.Add(ybBalanceDAL.TUpdate(yBalance, uWhere));

                        //加款
                        beforeMoney = 0;
                        beforeMoney = clickBalance.Money;
                        clickBalance.Money = clickBalance.Money + product.ClickPrice * Convert.ToDouble(disCount);
                        uWhere = getUserWhere(0, beforeMoney);
                        pps.Add(ybBalanceDAL.TUpdate(clickBalance, uWhere));
                        #endregion

                        if (!garsavan.Utility.DbHelper.ExecuteCommandMoney(pps))
                        {
                            // A failed batch calls the method again with times + 1 while times is
                            // below 3, and each call re-reads all rows. Starting from 0 that gives
                            // at most four attempts, and a final failure returns the empty string.
                            if (times < 3)
                            {
                                success = DoBuyProduct(productID, clickName, times + 1);
                            }
                        }
                        else
                            success = "true";
                    }
                }
            }
            return success;
        }
        #endregion

        #region 竞价帐户操作
        /// <summary>
        /// 竞价帐户操作
        /// </summary>
        /// <param name="userName">手机用户名</param>
        /// <param name="money">转账（竞价）金额</param>
        /// <param name="isIn">是否转入到竞价账户</param>
        /// <returns>是否操作成功</returns>
        public string DoTranBuyProduct(string userName, double money, bool isIn)
        {
            string success = "";
            List<DictionaryEntry> pps = new List<DictionaryEntry>();
            // Moves money between a user's account and the same user's settlement account. isIn
            // true moves from the account into settlement.
            EntYbUser user = ybUserDAL.GetEntity(userName);
            EntYbBalance ybBalance = ybBalanceDAL.GetEntity(userName);//获取余额
            if (isIn)                                         //如果要划账到竞价帐户
            {
                // The check is strict, so moving the whole balance returns notmoney.
                if (user.Money > money)
                {
                    string uWhere = getUserWhere(0, user.Money);

                    user.Money = user.Money - money;
                    pps.Add(ybUserDAL.TUpdate(user));

                    uWhere = getUserWhere(0, ybBalance.Money);
                    ybBalance.Money = ybBalance.Money + money;
                    pps.Add(ybBalanceDAL.TUpdate(ybBalance));

                    pps.Add(ybUserFinaceDAL.TAdd(GetFinance("", "", userName, "转到竞价帐户", "", Convert.ToDecimal(money), Convert.ToDecimal(user.Money + money), Convert.ToDecimal(user.Money))));
                }
                else
                {
                    success = "notmoney";
                }
            }
            else //划账到卡密帐户
            {
                if (ybBalance.Money > money)
                {
                    string uWhere = getUserWhere(0, user.Money);
                    user.Money = user.Money + money;
                    pps.Add(ybUserDAL.TUpdate(user));

                    uWhere = getUserWhere(0, ybBalance.Money);
                    ybBalance.Money = ybBalance.Money - money;
                    pps.Add(ybBalanceDAL.TUpdate(ybBalance));

                    pps.Add(ybUserFinaceDAL.TAdd(GetFinance("", "", userName, "竞价帐户转入", "", Convert.ToDecimal(money), Convert.ToDecimal(user.Money - money), Convert.ToDecimal(user.Money))));
                }
                else
                {
                    success = "notmoney";
                }
            }
            // The batch runs only when a move was queued; otherwise notmoney is returned as set.
            if (pps.Count > 0)
            {
                if (!garsavan.Utility.DbHelper.ExecuteCommandMoney(pps))
                {
                    success = "false";
                }
                else
                {
                    success = "true";
                }
            }
            return success;
        }
        #endregion

        #region ActivationAgent(string userName, string agentName, string activationId) 激活代理
        /// <summary>
        /// 激活代理
        /// </summary>
        /// <param name="userName">激活代理的分销商的用户名</param>
        /// <param name="agentName">充值账户</param>
        /// <param name="activationId">激活码</param>
        /// <returns>是否成功激活</returns>
        public string ActivationAgent(string userName, string agentName, string activationId)
        {
            string success = "success";
            EntYbActivation entYbActivation = new EntYbActivation();            //要开通的激活码
            string name_where = " CreateUserName='{0}' and State={1} and UseUserName='{2}'";
            // The code must have been created by agentName, be unused, and have UseUserName equal
            // to activationId; otherwise the method returns noActivation.
            entYbActivation = ybActivationDAL.GetEntityByFilter(string.Format(name_where, SqlText(agentName), 0, SqlText(activationId)));  //查找激活码是否有创建上级创建过（0未激活）
            if (entYbActivation == null)
            {
                success = "noActivation";
            }
            else                    //如果有充值账户上级操作过，则可以激活分销商账户
            {
                List<DictionaryEntry> pps = new List<DictionaryEntry>();

                #region 激活激活码
                entYbActivation.UseUserName = userName;
                entYbActivation.State = 1;
                pps.Add(ybActivationDAL.TUpdate(entYbActivation));
                #endregion

                EntYbUser ybShopUser = ybUserDAL.GetEntity(agentName);//上级用户信息
                EntYbUser zhuceUser = ybUserDAL.GetEntity(userName);//新用户

                #region 激活竞价费用计算
                //开通价格,开始分，等计算好之后在更新
                double beforeVipIntegral = Convert.ToDouble(ybAdminParameterDAL.GetValue("OpenAgentScore"));//开通加分
                pps.Add(ybVipIntegralDAL.TAdd(GetVipIntegral("开通代理加分", beforeVipIntegral, ybShopUser.VipIntegral, ybShopUser.VipIntegral + beforeVipIntegral, agentName, "")));

                // The fee here is the admin SoftPrice parameter, not DoAgent's user-type formula.
                // An insufficient balance returns notmoney before the batch runs, so the queued
                // integral log is never written.
                decimal hasToGive = Convert.ToDecimal(ybAdminParameterDAL.GetValue("SoftPrice"));//返款代理金额
                if (Convert.ToDecimal(ybShopUser.Money) < hasToGive)
                {
                    return "notmoney";
                }
                pps.Add(ybUserFinaceDAL.TAdd(GetFinance(userName, "", agentName, "开通代理扣款", "", hasToGive, Convert.ToDecimal(ybShopUser.Money), Convert.ToDecimal(ybShopUser.Money) - hasToGive)));

                string uWhere = getUserWhere(ybShopUser.VipIntegral, ybShopUser.Money);
                ybShopUser.VipIntegral = ybShopUser.VipIntegral + beforeVipIntegral;
                ybShopUser.Money = ybShopUser.Money - Convert.ToDouble(hasToGive);
                pps.Add(ybUserDAL.TUpdate(ybShopUser, uWhere));
                #endregion


                #region 剔除操作
                // Only after the batch succeeds is a new random password mailed to the new user's
                // EMail and stored as MD5 with Status 1 and BuyDate. That write is a separate
                // Update outside the batch.
                if (!garsavan.Utility.DbHelper.ExecuteCommandMoney(pps))//加入到更新事务
                {
                    success = "false";//程序失败
                }
                else
                {
                    success = "true";
                    string pass = Util.RandomInStrLower(6, 5);
                    string password = Encryption.md5(pass);
                    string body = String.Format(ConstsUtil.MailContent, ConstsUtil.LoginPassword, pass);
                    //发送邮件至指定邮箱告知帐户新密码。
                    DoMessage.SendMail(body, ConstsUtil.MailPasswordTitle, zhuceUser.EMail);
                    //数据库更改用户密码。
                    zhuceUser.Password = password;
                    zhuceUser.PayPassWord = password;
                    zhuceUser.Status = 1;
                    zhuceUser.BuyDate = DateTime.Now;
                    ybUserDAL.Update(zhuceUser);
                }
                #endregion
            }
            return success;
        }
        #endregion

        #region GetCzCard(string userName, double money, string ip, int num, bool noMoney) 生成充值卡
        /// <summary>
        /// 生成充值卡
        /// </summary>
        /// <param name="userName">生成人</param>
        /// <param name="money">充值卡面值</param>
        /// <param name="ip">生成Ip</param>
        /// <param name="num">生成充值卡数量</param>
        /// <param name="noMoney">判断那些充值卡是停用的</param>
        /// <returns>是否成功</returns>
        public string GetCzCard(string userName, double money,string ip, int num, bool noMoney)
        {
            string success = "";

            List<DictionaryEntry> pps = new List<DictionaryEntry>();

            // Creates num cards in one batch. The card number hashes random text, ip, face value
            // and an encrypted random string with MD5, keeps twelve characters from index 3 and
            // seven from index 17 of the hash text, and stores the 19 characters AES-encrypted
            // with AesKey1.
            for (int i = 0; i < num; i++)
            {
                EntGarsaVanCard garsaVanCard = new EntGarsaVanCard();
                garsaVanCard.AddName = userName;
                garsaVanCard.ParValue = money;
                garsaVanCard.Flag = 0;
                garsaVanCard.AddTime = DateTime.Now;
                garsaVanCard.Ip = ip;
                garsaVanCard.NoMoney = noMoney;

                string str = Util.RandomInStrLower(8, 4) + ip + money + ConstsUtil.AesKey1 + Util.RandomInStrLower(8, 4) + Convert.ToBase64String(AESEncryption.AESEncrypt(Util.RandomInStrLower(19, 4), ConstsUtil.AesKey1));

                string strNewString = Encryption.md5(str);
                strNewString = strNewString.Substring(3, 12) + strNewString.Substring(17, 7);

                garsaVanCard.CardNo = Convert.ToBase64String(AESEncryption.AESEncrypt(strNewString, ConstsUtil.AesKey1));                
                // The password is 19 random characters encrypted with AesKey, the same key
                // returnPassword decrypts with.
                garsaVanCard.PassWord = Convert.ToBase64String(AESEncryption.AESEncrypt(Util.RandomInStrLower(19, 1), ConstsUtil.AesKey));

                pps.Add(garsaVanCardDAL.TAdd(garsaVanCard));
            }
            if (!garsavan.Utility.DbHelper.ExecuteCommandMoney(pps))
            {
                success = "false";
            }
            else 
            {
                success = "true";
            }
            return success;
        }
        #endregion

        #region UseCzCard(string userName, string cardID, string cardPassword, string ip) 使用充值卡
        /// <summary>
        /// 使用充值卡
        /// </summary>
        /// <param name="userName">使用人</param>
        /// <param name="cardID">卡充值卡的卡号</param>
        /// <param name="cardPassword">卡充值卡的密码</param>
        /// <param name="ip">使用ip</param>
        /// <returns></returns>
        public string UseCzCard(string userName, string cardID, string cardPassword, string ip)
        {
            string success = "";

            List<DictionaryEntry> pps = new List<DictionaryEntry>();

            EntYbUser ybUser = new EntYbUser();
            ybUser = ybUserDAL.GetEntity(userName);                 //取得用户信息

            EntGarsaVanCard garsaVanCard = new EntGarsaVanCard();
            // Card number and password are matched as stored, so callers pass the encrypted Base64
            // forms. An unused match proceeds, a used one returns hasuse, and no match returns
            // nocard.
            garsaVanCard = garsaVanCardDAL.GetEntityByFilter(string.Format(" CardNo='{0}' and PassWord='{1}'and  Flag = 0", SqlText(cardID), SqlText(cardPassword)));    //取得充值卡信息

            if (garsaVanCard == null)
            {
                garsaVanCard = garsaVanCardDAL.GetEntityByFilter(string.Format(" CardNo='{0}' and PassWord='{1}'", SqlText(cardID), SqlText(cardPassword)));    //取得充值卡信息
                if (garsaVanCard == null)
                {
                    success = "nocard";
                }
                else
                {
                    success = "hasuse";
                }
            }
            else
            {
                string uWhere = "";
                // Unless NoMoney is set, the creator's account is debited the face value first,
                // and the method returns notmoney if that account cannot cover it.
                if (!garsaVanCard.NoMoney)
                {
                    EntYbUser garsaVanUser = new EntYbUser();
                    garsaVanUser = ybUserDAL.GetEntity(garsaVanCard.AddName);

                    if (garsaVanUser.Money >= garsaVanCard.ParValue)
                    {
                        uWhere = getUserWhere(0, garsaVanUser.Money);
                        garsaVanUser.Money = garsaVanUser.Money - garsaVanCard.ParValue;
                        pps.Add(ybUserDAL.TUpdate(garsaVanUser, uWhere));
                        pps.Add(ybUserFinaceDAL.TAdd(GetFinance(userName, "", garsaVanCard.AddName, "使用卡密储值扣款", "", Convert.ToDecimal(garsaVanCard.ParValue), Convert.ToDecimal(garsaVanUser.Money + garsaVanCard.ParValue), Convert.ToDecimal(garsaVanUser.Money))));
                    }
                    else
                    {
                        return "notmoney";
                    }
                }
                // The user is credited the face value, and the log names the card's creator in
                // ChargeNum.
                uWhere = getUserWhere(0, ybUser.Money);
                ybUser.Money = ybUser.Money + garsaVanCard.ParValue;

                pps.Add(ybUserDAL.TUpdate(ybUser, uWhere));//更新用户充值表
                pps.Add(ybUserFinaceDAL.TAdd(GetFinance(garsaVanCard.AddName, "", userName, "使用卡密储值加款", "", Convert.ToDecimal(garsaVanCard.ParValue), Convert.ToDecimal(ybUser.Money - garsaVanCard.ParValue), Convert.ToDecimal(ybUser.Money))));
                //更新充值卡
                garsaVanCard.Flag = 1;
                garsaVanCard.UserName = userName;
                garsaVanCard.UpdateTime = DateTime.Now;
                garsaVanCard.Ip = ip;
                // The card update is conditioned on Flag = 0, so a card already marked used is not
                // matched again.
                pps.Add(garsaVanCardDAL.TUpdate(garsaVanCard, " and Flag = 0"));

                if (!garsavan.Utility.DbHelper.ExecuteCommandMoney(pps))//加入到更新事务
                {
                    success = "false";//程序失败
                }
                else
                {
                    success = "true";
                }
            }
            return success;
        }
        #endregion

        #region DoTranMoney(string userName, string toName, double money, int flag) 转账
        /// <summary>
        /// 转账
        /// </summary>
        /// <param name="userName">扣款方</param>
        /// <param name="toName">加款方</param>
        /// <param name="money">转账金额</param>
        /// <param name="flag">0余额转账 1积分划账</param>
        /// <returns></returns>
        public string DoTranMoney(string userName, string toName, double money, int flag)
        {
            string success = "";

            List<DictionaryEntry> pps = new List<DictionaryEntry>();

            EntYbUser ybUser = new EntYbUser();
            ybUser = ybUserDAL.GetEntity(userName);//取得扣款用户信息

            EntYbUser ybToUser = new EntYbUser();
            ybToUser = ybUserDAL.GetEntity(toName);//取得被加款用户信息

            // Flag 0 debits money from userName. Any other flag spends VipIntegral at ScoreToMoney
            // points per unit. Either way toName is credited money.
            if (flag == 0)
            {
                if (ybUser.Money >= money)
                {
                    string uWhere = getUserWhere(0, ybUser.Money);

                    ybUser.Money = ybUser.Money - money;
                    pps.Add(ybUserDAL.TUpdate(ybUser, uWhere));//更新用户充值表
                    pps.Add(ybUserFinaceDAL.TAdd(GetFinance(toName, "", userName, "转账扣款", "", Convert.ToDecimal(money), Convert.ToDecimal(ybUser.Money + money), Convert.ToDecimal(ybUser.Money))));
                }
                else
                {
                    success = "notmoney";
                }
            }
            else
            {
                int sm = Convert.ToInt32(ybAdminParameterDAL.GetValue("ScoreToMoney"));
                if (ybUser.VipIntegral / sm >= money)
                {
                    // getUserWhere receives 0 for money, so the condition checks only the
                    // integral. With 800 points, ScoreToMoney 100 and money 5, 500 points are
                    // spent and 300 remain.
                    string uWhere = getUserWhere(ybUser.VipIntegral, 0);

                    double beforeVipIntegral = ybUser.VipIntegral - money * sm;//扣除后的积分
                    ybUser.VipIntegral = beforeVipIntegral;
                    pps.Add(ybUserDAL.TUpdate(ybUser, uWhere));//更新用户充值表
                    pps.Add(ybVipIntegralDAL.TAdd(GetVipIntegral("转账划分", money * sm, ybUser.VipIntegral + money * sm, ybUser.VipIntegral, userName, toName)));
                }
                else
                {
                    success = "notmoney";
                }
            }
            // The recipient's credit is added only when a debit was queued, so notmoney leaves
            // both accounts untouched.
            if (pps.Count > 0)
            {

                string uWhere = getUserWhere(0, ybToUser.Money);
                ybToUser.Money = ybToUser.Money + money;
                pps.Add(ybUserDAL.TUpdate(ybToUser, uWhere));//更新用户充值表
                pps.Add(ybUserFinaceDAL.TAdd(GetFinance(userName, "", toName, "转账加款", "", Convert.ToDecimal(money), Convert.ToDecimal(ybToUser.Money - money), Convert.ToDecimal(ybToUser.Money))));
                if (!garsavan.Utility.DbHelper.ExecuteCommandMoney(pps))//加入到更新事务
                {
                    success = "false";//程序失败
                }
                else
                {
                    success = "true";
                }
            }

            return success;
        }
        #endregion
    #region Get方法
        /// <summary>
        /// Get方法
        /// </summary>
        /// <param name="chargeNum">充值账户</param>
        /// <param name="orderId">订单号</param>
        /// <param name="username">用户名</param>
        /// <param name="memo">备注</param>
        /// <param name="tableName">表名</param>
        /// <param name="cost">成本</param>
        /// <param name="beforeMoney">之前余额</param>
        /// <param name="afterMoney">之后余额</param>
        /// <returns>余额明细表实体</returns>
        private EntYbUserFinance GetFinance(string chargeNum, string orderId, string username, string memo, string tableName, decimal cost, decimal beforeMoney, decimal afterMoney)
        {
            // memo is stored as both Memo and ChargeType. Callers pass the counterparty, card
            // account or charge number as chargeNum.
            EntYbUserFinance ybFinance = new EntYbUserFinance();
            ybFinance.ChargeNum = chargeNum;//充值账户
            ybFinance.UserName = username;
            ybFinance.Memo = memo;
            ybFinance.TableName = tableName;
            ybFinance.OrderId = orderId;
            ybFinance.Cost = cost;
            ybFinance.ChargeType = memo;
            ybFinance.ChargeBefore = Convert.ToDecimal(beforeMoney);
            ybFinance.ChargeAfter = Convert.ToDecimal(afterMoney);
            ybFinance.AddTime = DateTime.Now;
            return ybFinance;
        }
        private EntYbVipIntegral GetVipIntegral(string vipType, double createVip, double before,double after, string username, string userUsername)
        {
            // Builds an integral log row. Callers compute the before and after values themselves,
            // so nothing here reads the stored integral.
            EntYbVipIntegral ybf = new EntYbVipIntegral();
            ybf.VipType = vipType;
            ybf.CreateDate = DateTime.Now;
            ybf.CreateVip = createVip;
            ybf.UserName = username;
            ybf.UseUserName = userUsername;
            ybf.VipIntegralBefore = before;
            ybf.VipIntegralAfter = after;
            return ybf;
        }

        //按当前积分、余额生成更新条件
        private string getUserWhere(double score, double money)
        {
            // The whole part of money is read from its text, e.g. 123.45 gives 123. The condition
            // then accepts a stored Money whose int conversion is 122, 123 or 124. The score is
            // rounded with Convert.ToInt32, and that value or one less is accepted.
            string[] tmas = money.ToString().Split('.');
            int ftmas = Convert.ToInt32(tmas[0]);
            string uWhere = " ";
            int intScore = Convert.ToInt32(score);
            string where1 = string.Format("  and ( convert(int,vipIntegral)={0} or convert(int,vipIntegral)={1})", intScore - 1, intScore);
            string where2 = string.Format(" and (convert(int, Money)={0} or convert(int,Money)={1} or convert(int,Money)={2})", ftmas - 1, ftmas, ftmas + 1);
            // A zero score selects the money condition alone, even when money is also 0. A zero
            // money selects the score condition alone; otherwise both conditions are joined.
            if (score == 0)
            {
                uWhere = where2;
            }
            else if (money == 0)
            {
                uWhere = where1;
            }
            else
            {
                uWhere = where2 + where1;
            }
            return uWhere;
        }

        //转义SQL字符串中的单引号
        private static string SqlText(string value)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. a'b
            // becomes a''b. A null value stays null.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 发出通知
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="IsError">是否错误</param>
        private void DoMsg(string userName, bool IsError)
        {
            EntYbLonginInfo ybLonginInfo = new EntYbLonginInfo();
            try
            {
                // Notices go out through TCPServer only when the user's login row has an IP. Any
                // exception, including a missing row, is swallowed, so a notice never changes the
                // caller's result.
                ybLonginInfo = ybLonginInfoDAL.GetEntity(userName);

                if (!(ybLonginInfo.Ip == "" || ybLonginInfo.Ip == null))
                {
                    //给客户端发送通知

                    if (IsError)
                    {
                        //发送错误通知
                        TCPServer.Send(ConstsUtil.TcpErrorPort, ybLonginInfo.Ip, "garlalin" + userName + "订单失败dianxun");
                    }
                    else
                    {
                        //发送成功通知
                        TCPServer.Send(ConstsUtil.TcpErrorPort, ybLonginInfo.Ip, "garlalin" + userName + "充值成功dianxun");
                    }
                }
            }
            catch
            {
                return;
            }
        }
        #endregion
    }

}
