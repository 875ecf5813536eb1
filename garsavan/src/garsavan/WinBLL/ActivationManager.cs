/*
 * Works with activation codes through a remote activation object. Every method except TAdd passes
 * its arguments to the proxy and returns its result unchanged. TAdd makes num new codes locally,
 * asks the proxy for one command entry per code, and runs them all in one batch through
 * DbHelper.ExecuteCommandMoney.
 */
using System;
using System.Collections.Generic;
using System.Text;
using garsavan.RemoteObject;
using System.Data;
using garsavan.Entity;
using System.Collections;
using System.Security.Cryptography;
using garsavan.Utility;

namespace garsavan.WinBLL
{
    public class ActivationManager
    {
        /// <summary>
        /// The proxy's address is ConstsUtil.LoginUrl followed by the service name, and it is
        /// created with each manager instance; Activator.GetObject does not contact the server, so
        /// connection errors appear on the first method call.
        /// </summary>
        private YbActivationObject activationObject = (YbActivationObject)Activator.GetObject(typeof(YbActivationObject),
            ConstsUtil.LoginUrl + "ybActivationMessage");

        #region 获得激活码数据集
        /// <summary>
        /// 获得激活码数据集
        /// </summary>
        /// <param name="sql">sql语句</param>
        /// <returns>激活码数据集</returns>
        public DataSet GetDataSet(string sql)
        {
            return activationObject.GetDataSet(sql);
        }
        #endregion

        #region 插入激活码
        /// <summary>
        /// 插入激活码
        /// </summary>
        /// <param name="activation">插入实体</param>
        /// <returns>成功返回true,失败返回false</returns>
        public bool Add(EntYbActivation activation)
        {
            return activationObject.Add(activation);
        }
        #endregion

        #region 编辑激活码
        /// <summary>
        /// 编辑激活码
        /// </summary>
        /// <param name="activation">编译实体</param>
        /// <returns>成功返回true,失败返回false</returns>
        public bool Update(EntYbActivation activation)
        {
            return activationObject.Update(activation);
        }
        #endregion

        #region 插入激活码
        /// <summary>
        /// 插入激活码
        /// </summary>
        /// <param name="entity">插入实体</param>
        /// <param name="num">插入数量</param>
        /// <returns>成功返回true,失败返回false</returns>
        public bool TAdd(EntYbActivation entity,int num)
        {           
            // Command entries are gathered first so that all inserts reach DbHelper together in
            // one call.
            List<DictionaryEntry> commands = new List<DictionaryEntry>();
            RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider();
            // If num is zero or negative the loop does not run, and an empty list is passed to
            // ExecuteCommandMoney.
            for (int i = 0; i < num; i++)
            {
                EntYbActivation activation = new EntYbActivation();
                activation.CreateUserName = entity.CreateUserName;
                activation.CreateDate = entity.CreateDate;
                string str;
                // Each code is built from the creator name, a fixed string, the current time text,
                // the loop index and 16 random bytes; the random bytes keep codes distinct when
                // several are made within the same second.
                string name = DateTime.Now.ToString();
                byte[] randomBytes = new byte[16];
                rng.GetBytes(randomBytes);
                // For creator "a" at i = 2, the input is "a", then the fixed string, the time
                // text, "2" and the bytes as hyphen-separated hex, and the Encryption.md5 result
                // becomes ActivationName.
                str = entity.CreateUserName + "ACTIVATION_SALT_PLACEHOLDER" + name + i + BitConverter.ToString(randomBytes);
                str = Encryption.md5(str);
                activation.ActivationName = str;
                // The entry returned by the remote TAdd is queued for the batch rather than
                // executed here.
                commands.Add(activationObject.TAdd(activation));
            }
            // The single flag reported for the whole batch is the method's result.
            if (DbHelper.ExecuteCommandMoney(commands))
            {
                return true;
            }
            else
            {
                return false;
            }
          
        }
        #endregion

        #region 删除激活码
        /// <summary>
        /// 删除激活码
        /// </summary>
        /// <param name="entity">激活码</param>
        /// <returns>成功返回true,失败返回false</returns>
        public bool Delete(EntYbActivation entity)
        {
            return activationObject.Delete(entity);
        }
        #endregion

        #region 获取激活码
        /// <summary>
        /// 获取激活码
        /// </summary>
        /// <param name="activationName">激活码号</param>
        /// <param name="createUserName">拥有者名称</param>
        /// <returns></returns>
        public EntYbActivation GetEntity(string activationName, string createUserName)
        {
            return activationObject.GetEntity(activationName, createUserName);
        }
        #endregion
    }
}
