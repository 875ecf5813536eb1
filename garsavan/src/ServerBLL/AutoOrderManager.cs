using System.Collections;
using System.Collections.Generic;
using garsavan.AccessDAL;
using garsavan.Entity;

namespace ServerBLL
{
    /// <summary>
    /// Static facade over AutoOrderService. Every member hands its argument to the service
    /// unchanged and adds no checks, so null or missing records behave as the service decides.
    /// </summary>
    public static class AutoOrderManager
    {
        /// <summary>
        /// Removes every auto-order record in one call, with no filter.
        /// </summary>
        public static void DeleteAllAutoOrder()
        {
            AutoOrderService.DeleteAllAutoOrder();
        }
        /// <summary>
        /// The DictionaryEntry comes straight from the service and is not inspected here.
        /// </summary>
        public static DictionaryEntry TAdd(EntAutoOrder entity)
        {
            return AutoOrderService.TAdd(entity);
        }
        /// <summary>
        /// 添加 自动下单记录
        /// </summary>
        /// <param name="autoOrder">自动下单 属性的类</param>
        public static int AddAutoOrder(EntAutoOrder autoOrder)
        {
            return AutoOrderService.AddAutoOrder(autoOrder);
        }
        /// <summary>
        /// 删除 自动下单记录（按主键）
        /// </summary>
        /// <param name="autoOrder">自动下单 属性的类</param>
        public static void DeleteAutoOrder(EntAutoOrder autoOrder)
        {
            AutoOrderService.DeleteAutoOrder(autoOrder);
        }
        /// <summary>
        /// 删除 自动下单记录 (按业务订单编号)
        /// </summary>
        /// <param name="orderId">业务订单编号</param>
        public static void DeleteAutoOrderById(string orderId)
        {
            AutoOrderService.DeleteAutoOrderByOrderId(orderId);
        }
        /// <summary>
        /// 修改 自动下单记录
        /// </summary>
        /// <param name="autoOrder">自动下单 属性的类</param>
        public static void ModifyAutoOrder(EntAutoOrder autoOrder)
        {
            AutoOrderService.ModifyAutoOrder(autoOrder);
        }

        /// <summary>
        /// 获取所有 自动下单
        /// </summary>
        public static IList<EntAutoOrder> GetAllAutoOrders()
        {
            return AutoOrderService.GetAllAutoOrders();
        }

        /// <summary>
        /// 获取 自动下单 按业务订单编号
        /// </summary>
        /// <param name="orderId">订单编号</param>
        public static EntAutoOrder GetAutoOrderByOrderId(string orderId)
        {
            return AutoOrderService.GetAutoOrderByOrderId(orderId);
        }

    }
}
