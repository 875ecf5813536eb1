/*
 * Fills order fields by scanning page text. Each static method takes an order by reference and an
 * HTML string, and sets FullCost, Product or Area from the text it matches. SetQBAtrr looks for a
 * fixed table of label strings, while the mobile and telecom methods use regular expressions. A
 * field whose pattern is not found keeps its earlier value.
 */
using System;
using garsavan.Entity;
using System.Collections;
using System.Text.RegularExpressions;

namespace garsavan.WinBLL
{
    public class OrderAttr
    {
        /// <summary>
        /// 获取Q币充值属性
        /// </summary>
        /// <param name="eo"></param>
        /// <param name="html"></param>
        /// <returns></returns>
        public static void SetQBAtrr(ref EntYbOrder eo, string html)
        {
            // Each key is the cost that is written to FullCost when its label appears in the text;
            // for example, text containing "20个/20元" sets FullCost to 20.
            Hashtable ht = new Hashtable();
            ht["1"] = "1个/按元充";
            ht["5"] = "5个/5元";
            ht["10"] = "10个/10元";
            ht["15"] = "15个/15元";
            ht["20"] = "20个/20元";
            ht["30"] = "30个/30元";
            ht["50"] = "50个/50元";
            ht["60"] = "60个/60元";
            // Hashtable enumeration order is not the insertion order, so if the text holds more
            // than one label, which one wins depends on that order; the loop stops at the first
            // hit.
            foreach (DictionaryEntry kvp in ht)
            {
                if (html.Contains(kvp.Value.ToString()))
                {
                    eo.FullCost = Convert.ToInt32(kvp.Key);
                    break;
                }
            }
        }

        /// <summary>
        /// 获取话费充值属性
        /// </summary>
        /// <param name="eo"></param>
        /// <param name="html"></param>
        /// <returns></returns>
        public static void SetMobileAtrr(ref EntYbOrder eo, string html)
        {
            // Captures the run of CJK ideographs, commas and word characters after 产品名称, allowing
            // one character in between; for example "产品名称：移动100元" gives Product "移动100元".
            Regex reg = new Regex(@"产品名称.?([\u4e00-\u9fa5,\w]+)");
            Match mc = reg.Match(html);
            // A failed match yields a Match that has only group 0, so the count test skips the
            // assignment and the field keeps its value.
            if (mc.Groups.Count >= 2)
            {
                eo.Product = mc.Groups[1].Value;
            }
            // For example "面值：50元" gives FullCost 50; the limit of five digits keeps
            // Convert.ToInt32 inside the int range.
            reg = new Regex(@"面值.?(\d{1,5})元");
            Match mc1 = reg.Match(html);
            if (mc1.Groups.Count >= 2)
            {
                eo.FullCost = Convert.ToInt32(mc1.Groups[1].Value);
            }
            // Area takes up to five ideographs right after an ASCII colon; a full-width colon does
            // not match, and a colon followed by no ideographs sets Area to an empty string.
            reg = new Regex(@"地区:([\u4e00-\u9fa5]{0,5})");
            Match mc2 = reg.Match(html);
            if (mc2.Groups.Count >= 2)
            {
                eo.Area = mc2.Groups[1].Value;
            }

        }
        /// <summary>
        /// 获取电信话费充值属性
        /// </summary>
        /// <param name="eo"></param>
        /// <param name="html"></param>
        /// <returns></returns>
        public static void SetTelecomAtrr(ref EntYbOrder eo, string html)
        {
            // The telecom price uses the same pattern as the mobile face value, allowing one
            // character after the label and taking one to five digits before 元.
            Regex reg = new Regex(@"电信话费充值价格.?(\d{1,5})元");
            Match mc1 = reg.Match(html);
            if (mc1.Groups.Count >= 2)
            {
                eo.FullCost = Convert.ToInt32(mc1.Groups[1].Value);
            }
            reg = new Regex(@"地区:([\u4e00-\u9fa5]{0,5})");
            Match mc2 = reg.Match(html);
            if (mc2.Groups.Count >= 2)
            {
                eo.Area = mc2.Groups[1].Value;
            }
        }
    }
}
