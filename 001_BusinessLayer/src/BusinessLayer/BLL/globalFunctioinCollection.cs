/*
 * Static helpers for a machine-bound license string and for Base64 text encoding.
 * getLincenseString joins a company name, the processor id from getProcessID and getVersion's text
 * with ### separators. Encode and Decode convert between text and Base64 over UTF-8, and
 * DbAppSetting.loadData uses Decode for the stored process key.
 */
using System;
 using ElvaRio.Common;

namespace BusinessLayer.BLL
{
    public static class globalFunctioinCollection
    {
        public static double TotalTAXAmt = 0;
        #region Software Serial Key
        public static SoftwareType Software = SoftwareType.Licensed;
        public static string MySerialKey()
        {
            string sKey = "";
            
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("SELECT organization_name FROM acc_organization_setup");
            string CompanyName = "";
            CompanyName = getLincenseString(CompanyName);
            string[] abc = System.Text.RegularExpressions.Regex.Split(CompanyName, "###");
            return sKey;
        }

        public static string getLincenseString(string CompanyName)
        {
            string sMachineProcessKey = string.Empty;
            // Only an exactly empty name is replaced by eAttendance, and this happens before
            // trimming.
            if (CompanyName == "")
            {
                CompanyName = "eAttendance";
            }
            // Example: name ' Org ' gives 'Org###', then the processor id, then ###, then the
            // version text.
            sMachineProcessKey = CompanyName.Trim() + "###" + getProcessID() + "###" + getVersion();
            return sMachineProcessKey;
        }

        public static string getProcessID()
        {
            string smb = "";
            // Queries WMI for processors. With more than one, the loop keeps the last ProcessorId;
            // with none, the result stays at its initial value.
            System.Management.ManagementObjectSearcher mos = new System.Management.ManagementObjectSearcher("SELECT * FROM WIN32_Processor");
            System.Management.ManagementObjectCollection moc = mos.Get();
            foreach (System.Management.ManagementObject mo in moc)
            {
                smb = mo["ProcessorId"].ToString();
            }
            return smb;
        }

        public static string getVersion()
        {
            string sVersionDate = string.Empty;

            return sVersionDate;
        }
        /// <summary>
        /// Trims the input, takes its UTF-8 bytes and returns them as Base64; for example 'ab'
        /// becomes 'YWI='. Any exception, such as one from a null input, is caught and yields an
        /// empty string.
        /// </summary>
        public static string Encode(string data)
        {
            try
            {
                byte[] encData_byte = new byte[data.Trim().Length];
                encData_byte = System.Text.Encoding.UTF8.GetBytes(data.Trim());
                string encodedData = Convert.ToBase64String(encData_byte);
                return encodedData;
            }
            catch (Exception ex)
            {
                return "";
            }
        }
        /// <summary>
        /// Reverses Encode without trimming: Base64 back to UTF-8 text. Input that is null or not
        /// valid Base64 throws inside the method, and the catch returns an empty string.
        /// </summary>
        public static string Decode(string data)
        {
            try
            {
                System.Text.UTF8Encoding encoder = new System.Text.UTF8Encoding();
                System.Text.Decoder utf8Decode = encoder.GetDecoder();

                byte[] todecode_byte = Convert.FromBase64String(data);
                int charCount = utf8Decode.GetCharCount(todecode_byte, 0, todecode_byte.Length);
                char[] decoded_char = new char[charCount];
                utf8Decode.GetChars(todecode_byte, 0, todecode_byte.Length, decoded_char, 0);
                string decodedData = new String(decoded_char);
                return decodedData;
            }
            catch (Exception ex)
            {
                return "";
            }
        }
        #endregion

    }
}
