using velveRex.Class;

namespace PLUManager
{
    /// <summary>
    /// Hourly sales report: the SaleDayForm window over the FReport_Hour rows that the scales' hour
    /// reports were saved into (SavePackageClass.HourReSave). Read asks the chosen scales for their
    /// hour reports.
    /// </summary>
    public class SaleHour : SaleDayForm
    {
        public SaleHour() : base("FReport_Hour", DeviceInterfaceOption.dioTHourRe)
        {
            Name = "SaleHour";
            Text = PublicDefine.translatelanguage1.TrMsg("Hourly sales report", "时交易报表");
        }
    }
}
