/*
 * Forwards card send log operations from the server business layer to CardSendLogService. Each
 * method passes its argument through unchanged and returns whatever the service returns, so query
 * building, persistence and error handling all happen in that service.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using garsavan.Entity;
using garsavan.AccessDAL;

namespace ServerBLL
{
    public static class CardSendLogManager
    {
        /// <summary>
        /// Returns the DictionaryEntry that the service produces for the update.
        /// </summary>
        public static DictionaryEntry TUpdate(EntCardSendLog cardSendLog)
        {
            return CardSendLogService.TUpdate(cardSendLog);
        }

        /// <summary>
        /// The filter text goes to the service exactly as given, so its shape must match what the
        /// service expects.
        /// </summary>
        public static IList<EntCardSendLog> GetCardSendLogsWhere(String strWhere)
        {
            return CardSendLogService.GetCardSendLogsWhere(strWhere);
        }

        public static int AddCardSendLog(EntCardSendLog cardSendLog)
        {
            return CardSendLogService.AddCardSendLog(cardSendLog);
        }

        public static void DeleteCardSendLog(EntCardSendLog cardSendLog)
        {
            CardSendLogService.DeleteCardSendLog(cardSendLog);
        }

        /// <summary>
        /// The argument is an order id, and removal goes through the service's delete-by-order-id
        /// call.
        /// </summary>
        public static void DeleteCardSendLogById(String orderId)
        {
            CardSendLogService.DeleteCardSendLogByOrderId(orderId);
        }

        public static void ModifyCardSendLog(EntCardSendLog cardSendLog)
        {
            CardSendLogService.ModifyCardSendLog(cardSendLog);
        }

        public static IList<EntCardSendLog> GetAllCardSendLogs()
        {
            return CardSendLogService.GetAllCardSendLogs();
        }

        public static EntCardSendLog GetCardSendLogByOrderId(String orderId)
        {
            return CardSendLogService.GetCardSendLogByOrderId(orderId);
        }
    }
}
