using System.Collections.Generic;

namespace velveRex.Class {
    /// <summary>
    /// One operation that can be sent to a scale, with its display caption. IsUpload marks an
    /// upload, as opposed to a resend.
    /// </summary>
    public class DeviceInterfaceItem {
        private DeviceInterfaceOption m_option;
        private string m_caption;
        private bool m_isUpload;

        public bool IsUpload {
            get {
                return m_isUpload;
            }
            set {
                m_isUpload = value;
            }
        }

        public string Caption {
            get {
                return m_caption;
            }
            set {
                m_caption = value;
            }
        }        
        public DeviceInterfaceOption Option {
            get {
                return m_option;
            }
            set {
                m_option = value;
            }
        }

        public DeviceInterfaceItem() {
            m_option = DeviceInterfaceOption.diONULL;
            m_caption = "";
            m_isUpload = false;
        }
    }

    public class DeviceInterfaceItems : List<DeviceInterfaceItem> {
        private TranslateLanguage m_language;

        public void AddItem(DeviceInterfaceOption option, string caption, bool t) {
            DeviceInterfaceItem item;

            item = new DeviceInterfaceItem();
            item.Caption = caption;
            item.Option = option;
            item.IsUpload = t;

            Add(item);
        }

        
        /// <summary>
        /// Returns the caption for an option, or an empty string if the option is not in the list.
        /// </summary>
        public string IndexOf(DeviceInterfaceOption value) {
            for (int i = 0; i < Count; i++) {
                if (this[i].Option == value ) return this[i].Caption;
            }

            return "";
        }

        /// <summary>
        /// The first argument to GetMsg is the message key and the second is the fallback text when
        /// no translation is found. Only diOTUpReport is flagged as an upload. The list order is
        /// the display order and is independent of the enum order.
        /// </summary>
        public DeviceInterfaceItems() {
            m_language = new TranslateLanguage();
 
            AddItem(DeviceInterfaceOption.diOTDepartment, m_language.GetMsg("25", "重传部门"), false);
            AddItem(DeviceInterfaceOption.diOTGroup, m_language.GetMsg("26", "重传分组"), false);
            AddItem(DeviceInterfaceOption.diOTDefBarCode, m_language.GetMsg("27", "重传键位定义"), false);
            AddItem(DeviceInterfaceOption.diOTDiscount, m_language.GetMsg("28", "重传折扣"), false);
            AddItem(DeviceInterfaceOption.diOTHotKey, m_language.GetMsg("29", "重传热键主菜单"), false);
            AddItem(DeviceInterfaceOption.diOTIngredient, m_language.GetMsg("30", "重传配料选择项"), false);
            AddItem(DeviceInterfaceOption.diOTOtherMsg, m_language.GetMsg("31", "重传屏显优化内容"), false);
            AddItem(DeviceInterfaceOption.diOTUnitWeight, m_language.GetMsg("32", "重传称重单位"), false);
            AddItem(DeviceInterfaceOption.diOTPLU, m_language.GetMsg("33", "重传语种包文件"), false);
            AddItem(DeviceInterfaceOption.diOTJiQi, m_language.GetMsg("34", "重传机器编码"), false);
            AddItem(DeviceInterfaceOption.diOTXcLabel, m_language.GetMsg("35", "重传小超标签打印格式"), false);
            AddItem(DeviceInterfaceOption.diOTProgram, m_language.GetMsg("36", "重传应用程序"), false);
            AddItem(DeviceInterfaceOption.diOTBan, m_language.GetMsg("37", "重传插件文件"), false);
            AddItem(DeviceInterfaceOption.diOTFont, m_language.GetMsg("38", "重传字库文件"), false);
            AddItem(DeviceInterfaceOption.diOTADMessage, m_language.GetMsg("39", "重传广告语"), false);
            AddItem(DeviceInterfaceOption.diOTEQMessage, m_language.GetMsg("40", "重传欢迎語"), false);
            AddItem(DeviceInterfaceOption.diOTareTable, m_language.GetMsg("41", "重传包装管理"), false);
            AddItem(DeviceInterfaceOption.diOSyncDatetime, m_language.GetMsg("42", "校准秤时间"), false);

            AddItem(DeviceInterfaceOption.diOTDanRe, m_language.GetMsg("43", "重传单品汇总"), false);
            AddItem(DeviceInterfaceOption.diOTUpReport, m_language.GetMsg("44", "上传汇总"), true);
            AddItem(DeviceInterfaceOption.diOTZuRe, m_language.GetMsg("45", "重传组合汇总"), false);
            AddItem(DeviceInterfaceOption.diOTBuRe, m_language.GetMsg("46", "重传补货汇总"), false);
            AddItem(DeviceInterfaceOption.diOTLinRe, m_language.GetMsg("47", "重传临时商品汇总"), false);
            AddItem(DeviceInterfaceOption.dioTTotalRe, m_language.GetMsg("48", "重传总交易汇总"), false);
            AddItem(DeviceInterfaceOption.dioTMonthRe, m_language.GetMsg("49", "重传月交易报表"), false);
            AddItem(DeviceInterfaceOption.dioTDayRe, m_language.GetMsg("50", "重传日交易报表"), false);
            AddItem(DeviceInterfaceOption.dioTWeekRe, m_language.GetMsg("51", "重传周交易报表"), false);
            AddItem(DeviceInterfaceOption.dioTHourRe, m_language.GetMsg("52", "重传时交易报表"), false);
            AddItem(DeviceInterfaceOption.diOTReceipt, m_language.GetMsg("53", "重传交易前10笔明细"), false);
            AddItem(DeviceInterfaceOption.diOTMarpro, m_language.GetMsg("54", "重传商品运行画面"), false);
            AddItem(DeviceInterfaceOption.diOTReport, m_language.GetMsg("55", "提取全部交易报表"), false);
            // The diONULL entry is added last with an empty caption, so looking it up yields "".
            AddItem(DeviceInterfaceOption.diONULL, "", false);
        }

    }
}
