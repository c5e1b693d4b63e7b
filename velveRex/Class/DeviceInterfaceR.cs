/*
 * Pairs a device interface option with a task option, set together through the constructor and
 * readable or replaceable afterward through the two properties.
 */
using DAL;

namespace velveRex.Class
{
    public class DeviceInterfaceR
    {
        DeviceInterfaceOption option;
        public DeviceInterfaceOption Option
        {
            get { return option; }
            set { option = value; }
        }

        TaskOption toption;
        public TaskOption Toption
        {
            get { return toption; }
            set { toption = value; }
        }
        /// <summary>
        /// Stores both arguments exactly as passed, with no checks, so the object holds whatever
        /// combination the caller supplies.
        /// </summary>
        public DeviceInterfaceR(DeviceInterfaceOption dev, TaskOption tas)
        {
            option = DeviceInterfaceOption.diONULL;
            toption = TaskOption.toRead;
            option = dev;
            toption = tas;

        }
    }
}
