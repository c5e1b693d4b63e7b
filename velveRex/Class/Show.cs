/*
 * Shares one Show instance so that any code can call OnShow to pass a visibility flag to every
 * handler subscribed to OnShowPara.
 */
using System.Data.SqlClient;
using System.Data.SQLite;

namespace velveRex.Class
{
    public class Show
    {
        public static Show ShowEvent = new Show();

        public delegate void ShowPara(bool visible);//声明委托

        public event ShowPara OnShowPara;//声明事件

        /// <summary>
        /// 触发事件
        /// </summary>
        /// <param name="visible"></param>
        public void OnShow(bool visible)
        {
            if (OnShowPara != null)
            {
                // Any handler exception is swallowed, and handlers after the one that throws are
                // not called.
                try
                {
                    OnShowPara(visible);
                }
                catch
                {
                    
                }
            }
        }
    }
}
