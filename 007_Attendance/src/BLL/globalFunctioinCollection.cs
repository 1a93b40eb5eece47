/*
 * Static helpers for FlexCell header wrapping, licence strings and Base64 text. A licence string
 * joins the organisation name, the processor ID and a version with "###". MySerialKey reads the
 * organisation name from acc_organization_setup and passes it to getLincenseString, and
 * getProcessID asks WMI for the processor ID. Encode and Decode convert UTF-8 text to and from
 * Base64.
 */
using ElvaRio.Common.Log;
using System.Data;
using System.Text;
using FlexCell;
using System;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Management;
namespace Attendance.BLL
{
    public static class globalFunctioinCollection
    {

        public static double TotalTAXAmt = 0.0;

        public static SoftwareType Software = SoftwareType.Licensed;

        public static void WrapHeading(FlexCell.Grid _grid)
        {

            // Row 0 is made 50 high so wrapped header text has room for more than one line.
            _grid.Row(0).Height = 50;

            // The loop index r1 runs over columns, turning on wrapping in each header cell.
            for (int r1=0;r1<_grid.Cols;r1++)
            {
               _grid.Cell(0, r1).WrapText = true;
            }
            
        }

        public static string MySerialKey()
        {
            string SrlKey = "";

            StringBuilder sql = new StringBuilder();

            sql.Append("SELECT organization_name FROM acc_organization_setup");
            string strOrgName = (string)GlobalResources.Connection.ExecuteScalar(sql);
            string LincenseString = getLincenseString(strOrgName);

            // Splitting on "###" gives back the name, processor ID and version parts.
            string[] ArrLincenseString = Regex.Split(LincenseString, "###");


            return SrlKey;

        }

        public static string getLincenseString(string CompanyName)
        {
            string returnLicenseString = string.Empty;
            // An empty name is replaced by "eAttendance"; a name such as " Org " is trimmed,
            // giving "Org###" followed by the processor ID, "###" and the version.
            if(CompanyName == ""){
                CompanyName="eAttendance";
            }
            returnLicenseString = CompanyName.Trim() + "###" + getProcessID()+"###" + getVersion();
            return returnLicenseString;

        }

        public static string getProcessID()
        {
            string id = "";
            ManagementObjectSearcher info = new ManagementObjectSearcher("SELECT * FROM WIN32_Processor");
            ManagementObjectCollection out1 = info.Get();
            // With several processors, the ID of the last one enumerated is kept; with none, the
            // result stays empty.
            foreach (ManagementObject obj in out1)
            {
                id = obj["ProcessorId"].ToString();
            }
            return id;

        }
        public static string getVersion() {

            string version=string.Empty;
            return version;

        }


        public static string Encode(string data)
        {
            try
            {
                // Text is trimmed before encoding, so " ab " gives "YWI="; any exception, such as
                // one from a null input, yields an empty string.
                byte[] encDataByte = new byte[data.Trim().Length];
                encDataByte = System.Text.Encoding.UTF8.GetBytes(data.Trim());
                string encodedData = Convert.ToBase64String(encDataByte);
                return encodedData;
            }
            catch (Exception)
            {
                return "";
            }
        }

        public static string Decode(string data)
        {
            try
            {
                System.Text.UTF8Encoding encoder = new System.Text.UTF8Encoding();
                System.Text.Decoder utf8Decode = encoder.GetDecoder();

                // Input that is not valid Base64 throws here and the method returns an empty
                // string; otherwise the bytes are decoded as UTF-8, without trimming.
                byte[] todecode_byte = Convert.FromBase64String(data);
                int charCount = utf8Decode.GetCharCount(todecode_byte, 0, todecode_byte.Length);
                char[] decoded_char = new char[charCount];
                utf8Decode.GetChars(todecode_byte, 0, todecode_byte.Length, decoded_char, 0);
                string result = new String(decoded_char);
                return result;
            }
            catch (Exception)
            {
                return "";
            }
        }

    }
}
