using System;
using System.Management;

namespace LORMERIA
{
    class JPK_proc
    {
        /// <summary>
        /// Returns the property of the first instance of a management class, e.g. the
        /// ProcessorId of Win32_Processor. Where WMI is not implemented (Mono) it answers "".
        /// </summary>
        public static string getManagementInfo(string className, string propertyName)
        {
            try
            {
                using (ManagementClass mc = new ManagementClass(className))
                {
                    foreach (ManagementObject mo in mc.GetInstances())
                    {
                        return Convert.ToString(mo[propertyName]);
                    }
                }
            }
            catch (NotImplementedException) { }
            return "";
        }
    }
}
