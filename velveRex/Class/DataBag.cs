/*
 * Holds one received data packet as a plain property bag: the source and target endpoints, a
 * validity flag with its error text, the raw bytes and a timestamp. Nothing in this class fills in
 * or checks these values.
 */
using System;
using velveRex.Converter;
using System.ComponentModel;

namespace velveRex.Class

{
    //NetFrameWork分析com数据包
    public class DataBag  //表示内存中一组数据的封包
    {

        /// <summary>
        /// Every property is marked Browsable(false), so a property grid bound to this object lists
        /// none of them; DisplayName supplies each label.
        /// </summary>
        [DisplayName("数据来源IP"), Browsable(false)]
        public string FromIP { get; set; } //使读取到的IP为string格式

        [Browsable(false), DisplayName("数据来源端口")]
        public int FromPort { get; set; }      //读取到的数据来源的端口，这里的端口是从哪个端口接收到的数据，代表是客户端的端口，不是本机系统的端口

        [DisplayName("目标IP"), Browsable(false)]
        public string TargetIP { get; set; }    //读取到的IP，为目标IP，指数据包为哪个IP接收

        [Browsable(false), DisplayName("目标端口")]
        public int TargetPort { get; set; }     //读取到的目标端口，为该数据包计算机，接收数据端口，就是本机商品的端口

        [DisplayName("数据是否有效"), Browsable(false)]
        public bool Valid { get; set; } 

        [DisplayName("错误信息"), Browsable(false)]
        public string ErrorMessage { get; set; }  


        [Browsable(false), DisplayName("源数据包")]
        public byte[] Buffer { get; set; }

        [Browsable(false), DisplayName("时间")]
        public DateTime GTime { get; set; }  //记录时间

    }
}
