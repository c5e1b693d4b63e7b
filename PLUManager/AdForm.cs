using velveRex.Class;

namespace PLUManager
{
    /// <summary>
    /// Edits the advertising text of the scales: the EQForm dialog, sending the text as the
    /// advertisement. Main fills AdMessage from the AD table before the dialog opens and writes it
    /// back when the dialog returns OK.
    /// </summary>
    public class AdForm : EQForm
    {
        public AdForm()
        {
            Name = "AdForm";
            Text = PublicDefine.translatelanguage1.TrMsg("Advertisement", "广告语");
        }

        public string AdMessage
        {
            get { return EqMessage; }
            set { EqMessage = value; }
        }

        protected override void AddSendTask(MachineItems items)
        {
            DataPackageClass.AdPackage(
                PublicDefine.TaskManager1.AddTask(items, TaskOption.toWrite,
                    new DeviceInterfaceOption[] { DeviceInterfaceOption.diOTADMessage }),
                AdMessage);
        }
    }
}
