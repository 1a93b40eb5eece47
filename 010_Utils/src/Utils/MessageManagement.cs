/*
 * Builds two static lookup tables that turn device codes, enum values and setting keys into
 * display text, then lets an XML language file override that text. InitializeDic and
 * InitializeMixDic fill the tables with built-in defaults. Load runs them only while a table is
 * empty, replaces each default with the translation LanguageHelper finds, and writes missing
 * defaults back to the file. The flat table maps a dictionary name to code-to-text pairs, while
 * the mixed table adds a middle level keyed by a type code such as a device kind. Every public
 * accessor except the null path of GetInfo calls Load first, so the first lookup triggers the
 * whole build, and Reload clears both tables to rebuild them.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Data.SqlClient;
using SDKDevice;

namespace Utils
{
    /// <summary>
    /// All state lives in the two static dictionaries, so every caller in the process shares the
    /// same tables.
    /// </summary>
    public class MessageManagement
    {
        /// <summary>
        /// The outer key is a DictionaryType name as text, and the inner pairs map a code written
        /// as a string to its display text. For example, under the DateFormat name the key "3" maps
        /// to "MM-DD-YY" until the language file replaces it.
        /// </summary>
        private static Dictionary<string, Dictionary<string, string>> m_dic = new Dictionary<string, Dictionary<string, string>>();
        //key:type string:key string:value
        private static Dictionary<string, Dictionary<string, Dictionary<string, string>>> mix_dic = new Dictionary<string, Dictionary<string, Dictionary<string, string>>>();

        /// <summary>
        /// Fills m_dic with built-in English defaults using Add throughout, so it must run on an
        /// empty table. A second call without clearing would throw on the first repeated name,
        /// which is why Load checks Count and Reload clears first.
        /// </summary>
        private static void InitializeDic()
        {           
            // Each inner dictionary is registered in m_dic before it is filled; because it is the
            // same object, the entries added afterwards show up in m_dic as well.
            Dictionary<string, string> temp = new Dictionary<string, string>();
            m_dic.Add(DictionaryType.SDKEvent_Pull.ToString(), temp); ;
            string str;
            // Each enum member becomes one entry keyed by its numeric value in decimal text, with
            // the member name as the text, so a member valued 7 yields key "7". The loop unboxes
            // each value to int, which needs an int underlying type, and two members sharing one
            // value would make Add throw on the repeated key.
            foreach (int item in Enum.GetValues(typeof(SDKEvent_Pull)))
            {
                str = ((SDKEvent_Pull)item).ToString();
                temp.Add(item.ToString(), str);
            }
            Dictionary<string, string> temp_1 = new Dictionary<string, string>();
            m_dic.Add(DictionaryType.SDKEvent_StandAlone.ToString(), temp_1); ;
            // Same conversion as above; every enum-driven block in this method follows this
            // pattern, so all its keys come from the enum values rather than from literals.
            foreach (int item in Enum.GetValues(typeof(SDKEvent_StandAlone)))
            {
                str = ((SDKEvent_StandAlone)item).ToString();
                temp_1.Add(item.ToString(), str);
            }
            Dictionary<string, string> temp_2 = new Dictionary<string, string>();
            m_dic.Add(DictionaryType.VerifyType.ToString(), temp_2);
            foreach (int item in Enum.GetValues(typeof(VerifyType)))
            {
                str = ((VerifyType)item).ToString();
                temp_2.Add(item.ToString(), str);
            }
            Dictionary<string, string> temp_3 = new Dictionary<string, string>();
            m_dic.Add(DictionaryType.AlarmType.ToString(), temp_3);
            foreach (int item in Enum.GetValues(typeof(AlarmType)))
            {
                str = ((AlarmType)item).ToString();
                temp_3.Add(item.ToString(), str);
            }
            Dictionary<string, string> temp_4 = new Dictionary<string, string>();
            m_dic.Add(DictionaryType.SDKError_Pull.ToString(), temp_4);
            foreach (int item in Enum.GetValues(typeof(SDKError_Pull)))
            {
                str = ((SDKError_Pull)item).ToString();
                temp_4.Add(item.ToString(), str);
            }
            Dictionary<string, string> temp_5 = new Dictionary<string, string>();
            m_dic.Add(DictionaryType.SDKError_StandAlone.ToString(), temp_5);
            foreach (int item in Enum.GetValues(typeof(SDKError_StandAlone)))
            {
                str = ((SDKError_StandAlone)item).ToString();
                temp_5.Add(item.ToString(), str);
            }

            // Keys here are bit-pattern strings rather than numbers: the part before the colon
            // lays out the frame and the part after marks parity coverage. A lookup must pass the
            // whole string exactly as written to find its name.
            Dictionary<string, string> temp_6 = new Dictionary<string, string>();
            m_dic.Add(DictionaryType.WiegandOut_SA_TFT.ToString(), temp_6);
            //p 奇偶校验位；s 端口号(Site Code)；c 卡号；e 偶校验；o 奇校验
            temp_6.Add("pssssssssccccccccccccccccp:eeeeeeeeeeeeeooooooooooooo", "Wiegand26 with Device ID(Site Code)");
            temp_6.Add("pssssssssccccccccccccccccccccccccp:eeeeeeeeeeeeeeeeeooooooooooooooooo", "Wiegand34 with Device ID(Site Code)");
            temp_6.Add("pccccccccccccccccccccccccp:eeeeeeeeeeeeeooooooooooooo", "Wiegand26");
            temp_6.Add("pccccccccccccccccccccccccccccccccp:eeeeeeeeeeeeeeeeeooooooooooooooooo", "Wiegand34");

            // The display texts repeat those of the previous table, but the keys use another
            // pattern notation, so a pattern string resolves only in the table whose notation it
            // uses.
            Dictionary<string, string> temp_7 = new Dictionary<string, string>();
            m_dic.Add(DictionaryType.WiegandOut_SA_BW.ToString(), temp_7);
            temp_7.Add("PeeeeeeeeEEEEOOOOOOOOOOOOP", "Wiegand26 with Device ID(Site Code)");
            temp_7.Add("PeeeeeeeeEEEEEEEEOOOOOOOOOOOOOOOOP", "Wiegand34 with Device ID(Site Code)");
            temp_7.Add("PEEEEEEEEEEEEOOOOOOOOOOOOP", "Wiegand26");
            temp_7.Add("PEEEEEEEEEEEEEEEEOOOOOOOOOOOOOOOOP", "Wiegand34");

            Dictionary<string, string> temp_8 = new Dictionary<string, string>();
            m_dic.Add(DictionaryType.WiegandInOutContent.ToString(), temp_8);
            temp_8.Add("0", "Pin");
            temp_8.Add("1", "CardNumber");

            Dictionary<string, string> temp_9 = new Dictionary<string, string>();
            m_dic.Add(DictionaryType.Languages.ToString(), temp_9);
            temp_9.Add("83", "中文");
            temp_9.Add("69", "English");

            Dictionary<string, string> temp_10 = new Dictionary<string, string>();
            m_dic.Add(DictionaryType.FreeType.ToString(), temp_10);
            temp_10.Add("87", "shutdown");
            temp_10.Add("88", "sleep");

            Dictionary<string, string> temp_11 = new Dictionary<string, string>();
            m_dic.Add(DictionaryType.FPVersion.ToString(), temp_11);
            temp_11.Add("9", "9.0");
            temp_11.Add("10", "10.0");

            Dictionary<string, string> temp_12 = new Dictionary<string, string>();
            m_dic.Add(DictionaryType.DateFormat.ToString(), temp_12);
            temp_12.Add("0", "YY-MM-DD");
            temp_12.Add("1", "YY/MM/DD");
            temp_12.Add("2", "YY.MM.DD");
            temp_12.Add("3", "MM-DD-YY");
            temp_12.Add("4", "MM/DD/YY");
            temp_12.Add("5", "MM.DD.YY");
            temp_12.Add("6", "DD-MM-YY");
            temp_12.Add("7", "DD/MM/YY");
            temp_12.Add("8", "DD.MM.YY");
            temp_12.Add("9", "YYYYMMDD");

            Dictionary<string, string> temp_13 = new Dictionary<string, string>();
            m_dic.Add(DictionaryType.CardMode.ToString(), temp_13);
            temp_13.Add("0", "ID Card");
            temp_13.Add("1", "Mifire as ID Card");
            temp_13.Add("2", "Mifire as fingerprint Card");

            // The keys are not contiguous: "5" and "7" have no entry, so GetInfo with those ids
            // returns the unknown-info text instead of a name.
            Dictionary<string, string> temp_14 = new Dictionary<string, string>();
            m_dic.Add(DictionaryType.OutAddress.ToString(), temp_14);
            temp_14.Add("-1", "None");
            temp_14.Add("1", "Auxiliary Output 1");
            temp_14.Add("2", "Auxiliary Output 2");
            temp_14.Add("3", "Auxiliary Output 3");
            temp_14.Add("4", "Auxiliary Output 4");            
            temp_14.Add("6", "Auxiliary Output 6");
            temp_14.Add("8", "Auxiliary Output 8");
            temp_14.Add("9", "Auxiliary Output 9");
            temp_14.Add("10", "Auxiliary Output 10");
            temp_14.Add("409", "Auxiliary Output5");
            temp_14.Add("410", "Auxiliary Output6");

            Dictionary<string, string> temp_15 = new Dictionary<string, string>();
            // Codes "5" through "8" are absent, so those ids fall through to the unknown-info
            // text; each listed code must be passed exactly as written, including "-1".
            m_dic.Add(DictionaryType.InAddress.ToString(), temp_15);
            temp_15.Add("-1", "None");
            temp_15.Add("1", "Auxiliary Input 1");
            temp_15.Add("2", "Auxiliary Input 2");
            temp_15.Add("3", "Auxiliary Input 3");
            temp_15.Add("4", "Auxiliary Input 4");
            temp_15.Add("9", "Auxiliary Input 9");
            temp_15.Add("10", "Auxiliary Input 10");
            temp_15.Add("11", "Auxiliary Input 11");
            temp_15.Add("12", "Auxiliary Input 12");
            temp_15.Add("409", "Auxiliary Input 5");
            temp_15.Add("410", "Auxiliary Input 6");
            temp_15.Add("411", "Auxiliary Input 7");
            temp_15.Add("412", "Auxiliary Input 8");

            Dictionary<string, string> temp_16 = new Dictionary<string, string>();
            // Codes 3 to 9 and 16 have no entry and resolve to the unknown-info text rather than
            // to an error.
            m_dic.Add(DictionaryType.InOutStateInfo.ToString(), temp_16);
            temp_16.Add("0", "In");
            temp_16.Add("1", "Out");
            temp_16.Add("2", "None");
            temp_16.Add("10", "Check-In");
            temp_16.Add("11", "Check-Out");
            temp_16.Add("12", "Break-Out");
            temp_16.Add("13", "Break-In");
            temp_16.Add("14", "OT-In");
            temp_16.Add("15", "OT-Out");
            temp_16.Add("17", "Verified(No Privilege)");

            Dictionary<string, string> temp_17 = new Dictionary<string, string>();
            // The key "-1" maps to None; the remaining codes are sparse, and any code not listed
            // resolves to the unknown-info text.
            m_dic.Add(DictionaryType.LinkageInInfo.ToString(), temp_17);
            temp_17.Add("-1", "None");
            temp_17.Add("0", "Normal Punch Open");
            temp_17.Add("1", "Punch During Passage Mode Time Zone");
            temp_17.Add("2", "First-Card Normal Open(Punch Card)");
            temp_17.Add("3", "Multi-Card Open(Punch Card)");
            temp_17.Add("4", "Emergency Password Open");
            temp_17.Add("5", "Open during Passage Mode Time Zone");
            temp_17.Add("8", "Remote Opening");
            temp_17.Add("9", "Remote Closing");
            temp_17.Add("14", "Normal Fingerprint Open");
            temp_17.Add("15", "Multi-Card Open(Press Fingerprint)");
            temp_17.Add("16", "Press Fingerprint During Passage Mode Time");
            temp_17.Add("17", "Card and Fingerprint Open");
            temp_17.Add("18", "First-Card Normal Open(Press Fingerprint)");
            temp_17.Add("19", "First-Card Normal Open(Card and Fingerprint)");
            temp_17.Add("20", "Punch Interval Too Short");
            temp_17.Add("21", "Door Inactive Time Zone(Punch Card)");
            temp_17.Add("22", "Illegal Time Zone");
            temp_17.Add("23", "Access Denied");
            temp_17.Add("24", "Anti-Passback");
            temp_17.Add("25", "Interlock");
            temp_17.Add("26", "Multi-Card Authentication(Punch Card)");
            temp_17.Add("27", "Access denied - Unregistered Card");
            temp_17.Add("28", "Open Door Time Out");
            temp_17.Add("29", "Card Expired");
            temp_17.Add("30", "Password Error");
            temp_17.Add("31", "Press Fingerprint Interval too Short");
            temp_17.Add("32", "Multi-Card Authentication(Press Fingerprint)");
            temp_17.Add("33", "Fingerprint Expired");
            temp_17.Add("34", "Access Denied - Unregistered Fingerprint");
            temp_17.Add("35", "Door Inactive Time Zone(Press Fingerprint)");
            temp_17.Add("36", "Door Inactive Time Zone(Press Exit Button)");
            temp_17.Add("37", "Failed to Close during Passage Mode Time Zone");
            temp_17.Add("101", "Duress Password Open");
            temp_17.Add("102", "Opened Forcefully");
            temp_17.Add("103", "Duress Fingerprint Open");
            temp_17.Add("106", "Mains power down");
            temp_17.Add("107", "Battery power down");
            temp_17.Add("200", "Door Opened Correctly");
            temp_17.Add("201", "Door Closed Correctly");
            temp_17.Add("202", "Exit Button Open");
            temp_17.Add("203", "Multi-Card Open(Card and Fingerprint)");
            temp_17.Add("204", "Passage Mode Time Zone Over");
            temp_17.Add("205", "Remote Normal Opening");
            temp_17.Add("220", "Auxiliary Input Disconnected");
            temp_17.Add("221", "Auxiliary Input Shorted");
            temp_17.Add("230", "Unregistered Finger Vein");

            Dictionary<string, string> temp_18 = new Dictionary<string, string>();
            m_dic.Add(DictionaryType.LinkActionType.ToString(), temp_18);
            temp_18.Add("0", "Close");
            temp_18.Add("1", "Open");
            temp_18.Add("2", "Normal Open");
            temp_18.Add("3", "Locked");

            Dictionary<string, string> temp_19 = new Dictionary<string, string>();
            m_dic.Add(DictionaryType.LinkOutType.ToString(), temp_19);
            temp_19.Add("0", "Lock");
            temp_19.Add("1", "Auxiliary Output");

            Dictionary<string, string> temp_20 = new Dictionary<string, string>();
            // These keys are permission names instead of numbers. GetInfo special-cases only the
            // dictionary name "FunctionCode", not this one, so an unknown name here gets the
            // generic unknown-info text.
            m_dic.Add(DictionaryType.PermissionList.ToString(), temp_20);
            temp_20.Add("personnel", "Personnel");
            temp_20.Add("device", "Device Management");
            temp_20.Add("accessLevel", "Access Levels");
            temp_20.Add("monitoring", "Real-Time Monitoring");
            temp_20.Add("report", "Reports");
            temp_20.Add("sysUser", "Personnel Management");
            temp_20.Add("sysSet", "System Manage");
            temp_20.Add("accessSearch", "Search Device");
            temp_20.Add("anti", "Anti-Passback");
            temp_20.Add("area", "Area Management");
            temp_20.Add("dept", "Department Management");
            temp_20.Add("door", "Door Setting");
            temp_20.Add("firstOpen", "First-Card Normal Open");
            temp_20.Add("holiday", "Holidays");
            temp_20.Add("interlock", "Interlock");
            temp_20.Add("linkage", "Linkages");
            temp_20.Add("map", "Map");
            temp_20.Add("mutilCard", "Multi-Card Open");
            temp_20.Add("role", "Role Management");
            temp_20.Add("timeZone", "Access Control Time Zone");
            temp_20.Add("user", "Personnel Management");
            temp_20.Add("userCard", "Issue Card");

            Dictionary<string, string> temp_21 = new Dictionary<string, string>();
            m_dic.Add(DictionaryType.Gender.ToString(), temp_21);
            temp_21.Add("m", "Male");
            temp_21.Add("f", "Female");

            Dictionary<string, string> temp_22 = new Dictionary<string, string>();
            // Built from the enum like the earlier blocks, so the keys follow DoorNormalState's
            // numeric values.
            m_dic.Add(DictionaryType.DoorNormalState.ToString(), temp_22);
            foreach (int item in Enum.GetValues(typeof(DoorNormalState)))
            {
                str = ((DoorNormalState)item).ToString();
                temp_22.Add(item.ToString(), str);
            }

            // The four IO-state tables hold identical pairs but remain separate entries, and Load
            // reads one XML root node per name, so a translation applies only to the table whose
            // name it sits under.
            Dictionary<string, string> temp_23 = new Dictionary<string, string>();
            m_dic.Add(DictionaryType.MasterIOState.ToString(), temp_23);
            temp_23.Add("0", "In");
            temp_23.Add("1", "Out");

            Dictionary<string, string> temp_24 = new Dictionary<string, string>();
            m_dic.Add(DictionaryType.SlaveIOState.ToString(), temp_24);
            temp_24.Add("0", "In");
            temp_24.Add("1", "Out");

            Dictionary<string, string> temp_25 = new Dictionary<string, string>();
            m_dic.Add(DictionaryType.Reader1IOState.ToString(), temp_25);
            temp_25.Add("0", "In");
            temp_25.Add("1", "Out");

            Dictionary<string, string> temp_26 = new Dictionary<string, string>();
            m_dic.Add(DictionaryType.Reader2IOState.ToString(), temp_26);
            temp_26.Add("0", "In");
            temp_26.Add("1", "Out");

            Dictionary<string, string> temp_27 = new Dictionary<string, string>();
            // These codes reappear as middle keys in the mixed table; for example, "4" selects the
            // four-door anti-passback and interlock lists there.
            m_dic.Add(DictionaryType.DeviceType.ToString(), temp_27);
            temp_27.Add("1", "One-Door Access Control Panel");
            temp_27.Add("2", "Two-Door Access Control Panel");
            temp_27.Add("4", "Four-Door Access Control Panel");
            temp_27.Add("100", "Standalone Pull Device");
            temp_27.Add("1000", "Standalone Device");

            Dictionary<string, string> temp_28 = new Dictionary<string, string>();
            m_dic.Add(DictionaryType.HolidayType.ToString(), temp_28);
            temp_28.Add("1", "Type 1");
            temp_28.Add("2", "Type 2");
            temp_28.Add("3", "Type 3");

            Dictionary<string, string> temp_29 = new Dictionary<string, string>();
            m_dic.Add(DictionaryType.Privelege.ToString(), temp_29);
            temp_29.Add("0", "Personnel");
            temp_29.Add("1", "Admin");

            Dictionary<string, string> temp_30 = new Dictionary<string, string>();
            m_dic.Add(DictionaryType.EmployeeType1.ToString(), temp_30);
            temp_30.Add("1", "Personnel");
            temp_30.Add("2", "Contractor");

            Dictionary<string, string> temp_31 = new Dictionary<string, string>();
            m_dic.Add(DictionaryType.EmployeeType2.ToString(), temp_31);
            temp_31.Add("1", "Permanent");
            temp_31.Add("2", "Temporary");
        }
        /// <summary>
        /// Fills mix_dic with defaults keyed first by dictionary name and then by a type code. Like
        /// InitializeDic, it uses Add and so depends on mix_dic being empty. temp_1_1 is reassigned
        /// to a fresh dictionary before each new type; reusing the old object would make several
        /// type codes share and overwrite a single inner table.
        /// </summary>
        private static void InitializeMixDic()
        {
            Dictionary<string, Dictionary<string, string>> temp_1 = new Dictionary<string, Dictionary<string, string>>();
            mix_dic.Add(DictionaryType.AntiType.ToString(), temp_1);
            Dictionary<string, string> temp_1_1 = new Dictionary<string, string>();
            temp_1_1.Add("1", "Anti-Passback between readers of door 1");
            temp_1.Add("1", temp_1_1);
            temp_1_1 = new Dictionary<string, string>();
            temp_1_1.Add("1", "Anti-Passback between door 1 and door 2");
            temp_1.Add("2", temp_1_1);
            temp_1_1 = new Dictionary<string, string>();
            temp_1_1.Add("1", "Anti-Passback between readers of door 1");
            temp_1_1.Add("2", "Anti-Passback between readers of door 2");
            temp_1_1.Add("3", "Anti-Passback between Door1's readers, Anti-Passback between Door2's readers");
            temp_1_1.Add("4", "Anti-Passback between door 1 and door 2");            
            temp_1.Add("3", temp_1_1);

            temp_1_1 = new Dictionary<string, string>();
            temp_1_1.Add("1", "Door 1-Door 2 Anti-Passback");
            temp_1_1.Add("2", "Door 3-Door 4 Anti-Passback");
            temp_1_1.Add("3", "Door 1-2-Door 3-4 Anti-Passback");
            temp_1_1.Add("4", "Door 1/2-Door 3/4 Anti-Passback");
            temp_1_1.Add("5", "Door 1-Door 2/3 Anti-Passback");
            temp_1_1.Add("6", "Door 1-Door 2/3/4 Anti-Passback");
            temp_1.Add("4", temp_1_1);

            temp_1_1 = new Dictionary<string, string>();
            temp_1_1.Add("1", "Door 1-Door 2 Anti-Passback");
            temp_1_1.Add("2", "Door 3-Door 4 Anti-Passback");
            temp_1_1.Add("3", "Door 1-2-Door 3-4 Anti-Passback");
            temp_1_1.Add("4", "Door 1/2-Door 3/4 Anti-Passback");
            temp_1_1.Add("5", "Door 1-Door 2/3 Anti-Passback");
            temp_1_1.Add("6", "Door 1-Door 2/3/4 Anti-Passback");
            // From here the ids behave like flags: 16, 32, 64 and 128 name the reader
            // anti-passback of doors 1 to 4, and each combined id is their sum. For example, 48 =
            // 16 + 32 covers doors 1 and 2, and 240 = 16 + 32 + 64 + 128 covers all four.
            temp_1_1.Add("16", "Anti-Passback between readers of door 1");
            temp_1_1.Add("32", "Anti-Passback between readers of door 2");
            temp_1_1.Add("64", "Anti-Passback between readers of door 3");
            temp_1_1.Add("128", "Anti-Passback between readers of door 4");
            temp_1_1.Add("48", "Anti-Passback between readers of door 1,Anti-Passback between readers of door 2");
            temp_1_1.Add("80", "Anti-Passback between readers of door 1,Anti-Passback between readers of door 3");
            temp_1_1.Add("144", "Anti-Passback between readers of door 1,Anti-Passback between readers of door 4");
            temp_1_1.Add("96", "Anti-Passback between readers of door 2,Anti-Passback between readers of door 3");
            temp_1_1.Add("160", "Anti-Passback between readers of door 2,Anti-Passback between readers of door 4");
            temp_1_1.Add("192", "Anti-Passback between readers of door 3,Anti-Passback between readers of door 4");
            temp_1_1.Add("112", "Anti-Passback between readers of door 1,Anti-Passback between readers of door 2 and Anti-Passback between readers of door 3");
            temp_1_1.Add("176", "Anti-Passback between readers of door 1,Anti-Passback between readers of door 2 and Anti-Passback between readers of door 4");
            temp_1_1.Add("208", "Anti-Passback between readers of door 1,Anti-Passback between readers of door 3 and Anti-Passback between readers of door 4");
            temp_1_1.Add("224", "Anti-Passback between readers of door 2,Anti-Passback between readers of door 3 and Anti-Passback between readers of door 4");
            temp_1_1.Add("240", "Anti-Passback between readers of door 1,Anti-Passback between readers of door 2,Anti-Passback between readers of door 3 and Anti-Passback between readers of door 4");

            temp_1.Add("5", temp_1_1);
            temp_1_1 = new Dictionary<string, string>();
            // Uses the same flag values for two doors: 48 = 16 + 32 covers both doors' readers,
            // while "1" is the door-to-door mode.
            temp_1_1.Add("16", "Anti-Passback between readers of door 1");
            temp_1_1.Add("32", "Anti-Passback between readers of door 2");
            temp_1_1.Add("48", "Anti-Passback between Door1's readers, Anti-Passback between Door2's readers");
            temp_1_1.Add("1", "Anti-Passback between door 1 and door 2");
            temp_1.Add("6", temp_1_1);
            // Stored under "1000", the code DeviceType lists for a standalone device; its ids are
            // plain modes 0 to 4 rather than flags.
            temp_1_1 = new Dictionary<string, string>();
            temp_1_1.Add("0", "No anti-passback");
            temp_1_1.Add("1", "Outgoing anti-passback");
            temp_1_1.Add("2", "Incoming anti-passback");
            temp_1_1.Add("3", "Out&amp;in anti-passback");
            temp_1_1.Add("4", "Null and Save");
            temp_1.Add("1000", temp_1_1);

            // The middle keys "2" and "4" coincide with the two-door and four-door panel codes in
            // DeviceType, and no other type code has an interlock list.
            Dictionary<string, Dictionary<string, string>> temp_2 = new Dictionary<string, Dictionary<string, string>>();
            mix_dic.Add(DictionaryType.InterlockType.ToString(), temp_2);
            Dictionary<string, string> temp_2_1 = new Dictionary<string, string>();
            temp_2_1.Add("1", "Interlock between doors 1 and 2");
            temp_2.Add("2", temp_2_1);
            temp_2_1 = new Dictionary<string, string>();
            temp_2_1.Add("1", "Interlock between doors 1 and 2");
            temp_2_1.Add("2", "Interlock between doors 3 and 4");
            temp_2_1.Add("3", "Interlock between doors 1, 2, and 3");
            temp_2_1.Add("4", "1-2 and 3-4 two interlocking two interlocking");
            temp_2_1.Add("5", "Interlock between doors 1, 2, 3, and 4");
            temp_2.Add("4", temp_2_1);

            Dictionary<string, Dictionary<string, string>> temp_3 = new Dictionary<string, Dictionary<string, string>>();
            // The middle keys "0" and "1" match LinkOutType's Lock and Auxiliary Output codes, so
            // the output kind picks which list of numbered addresses applies.
            mix_dic.Add(DictionaryType.OutAddressType.ToString(), temp_3);
            Dictionary<string, string> temp_3_1 = new Dictionary<string, string>();
            temp_3_1.Add("1", "Lock 1");
            temp_3_1.Add("2", "Lock 2");
            temp_3_1.Add("3", "Lock 3");
            temp_3_1.Add("4", "Lock 4"); 
                        
            temp_3.Add("0", temp_3_1);
            temp_3_1 = new Dictionary<string, string>();
            temp_3_1.Add("1", "Auxiliary Output 1");
            temp_3_1.Add("2", "Auxiliary Output 2");
            temp_3_1.Add("3", "Auxiliary Output 3");
            temp_3_1.Add("4", "Auxiliary Output 4");
            temp_3_1.Add("5", "Auxiliary Output 5");
            temp_3_1.Add("6", "Auxiliary Output 6");
            temp_3.Add("1", temp_3_1);
        }
        /// <summary>
        /// A table is built only while its Count is zero, so after the first successful call Load
        /// just returns. For each dictionary name it asks LanguageHelper for a root node; when
        /// there is none, the built-in defaults stay and nothing is written for that name.
        /// </summary>
        public static void Load()
        {
            if (m_dic.Count == 0)
            {
                InitializeDic();
                foreach (KeyValuePair<string, Dictionary<string, string>> item in m_dic)
                {
                    // The XML root node is looked up by the dictionary name itself, for example
                    // "DateFormat".
                    XmlNode node = LanguageHelper.GetRootNode(item.Key);
                    if (node != null)
                    {
                        Dictionary<string, string> temp = new Dictionary<string, string>();
                        foreach (KeyValuePair<string, string> item1 in item.Value)
                        {
                            // A non-empty translation replaces the default. An empty or absent one
                            // keeps the default and writes it into the node, so the file gains an
                            // entry for every code it lacked and can be edited to change the text.
                            string value = LanguageHelper.GetAddNodeValueByName(item1.Key.ToString(), node, false);
                            if (!string.IsNullOrEmpty(value))
                            {
                                temp.Add(item1.Key, value);
                                
                            }
                            else
                            {
                                temp.Add(item1.Key, item1.Value);
                                LanguageHelper.SetAddNodeValue(item1.Key.ToString(), item1.Value, node, false);
                            }
                        }
                        // Saves once per dictionary that has a node, after all of its missing
                        // entries were written.
                        LanguageHelper.Save();
                        // Translations are gathered in temp and copied afterwards so the
                        // dictionary enumerated above is not modified inside its own loop. The
                        // indexer only overwrites existing keys here, so the set of codes stays
                        // the same and only their texts change.
                        foreach (KeyValuePair<string, string> item1 in temp)
                        {
                            m_dic[item.Key][item1.Key] = item1.Value;
                        }
                    }
                }
            }

            // The mixed table is checked separately, so it is built even when m_dic was already
            // loaded, and the reverse.
            if (mix_dic.Count == 0)
            {
                InitializeMixDic();
                foreach (KeyValuePair<string, Dictionary<string, Dictionary<string, string>>> item in mix_dic)
                {
                    XmlNode node_root = LanguageHelper.GetRootNode(item.Key);
                    if (node_root != null)
                    {                        
                        foreach (KeyValuePair<string, Dictionary<string, string>> item1 in item.Value)
                        {
                            XmlNode node_parent_temp = null;
                            // Looks for the child element named Type whose Name attribute equals
                            // the type code. The loop does not stop at a match, so when several
                            // match, the last one wins.
                            foreach (XmlNode node_temp in node_root.ChildNodes)
                            {
                                if (node_temp.Name == "Type" && node_temp.Attributes["Name"] != null && item1.Key == node_temp.Attributes["Name"].Value)
                                    node_parent_temp = node_temp;
                            }

                            // When no element matches, one is created, so the lookups below always
                            // have a parent and the defaults are written under it.
                            if (node_parent_temp == null)
                                node_parent_temp = LanguageHelper.CreateNode(node_root, "Type", "Name", item1.Key); 

                            Dictionary<string, string> temp = new Dictionary<string, string>();
                            foreach (KeyValuePair<string, string> item2 in item1.Value)
                            {
                                // Ids are looked up under the per-type element, not under the
                                // root, so the same id can hold different translations for
                                // different types.
                                string value = LanguageHelper.GetAddNodeValueByName(item2.Key, node_parent_temp, false);
                                if (!string.IsNullOrEmpty(value))
                                {
                                    temp.Add(item2.Key, value);
                                }
                                else
                                {
                                    temp.Add(item2.Key, item2.Value);
                                    LanguageHelper.SetAddNodeValue(item2.Key, item2.Value, node_parent_temp, false);
                                }
                            }
                            // Copied after the loop for the same reason as in the flat table; only
                            // existing ids are overwritten.
                            foreach (KeyValuePair<string, string> item2 in temp)
                            {
                                mix_dic[item.Key][item1.Key][item2.Key] = item2.Value;
                            }
                        }
                        // Saves once per dictionary name, after all its type sections have been
                        // read or filled.
                        LanguageHelper.Save();                        
                    }
                   
                }
            }            
        }
        /// <summary>
        /// Emptying both tables makes Load's Count checks pass again, so the defaults are rebuilt
        /// and the language file is read anew. This is the only shown way to pick up changed
        /// translations after the first load.
        /// </summary>
        public static void Reload()
        {
            m_dic.Clear();
            mix_dic.Clear();
            Load();
        }
        /// <summary>
        /// Returns the shared static table itself, not a copy, so any change a caller makes affects
        /// every later lookup until Reload.
        /// </summary>
        public static Dictionary<string, Dictionary<string, string>> GetDic()
        {
            Load();
            return m_dic;
        }
        /// <summary>
        /// Also returns the shared table itself; edits at any level reach every other caller.
        /// </summary>
        public static Dictionary<string, Dictionary<string, Dictionary<string, string>>> GetMixDic()
        {
            Load();
            return mix_dic;
        }
        /// <summary>
        /// Returns a new dictionary with the same pairs, so the caller may change it without
        /// touching the shared table. An unknown key yields null rather than an empty dictionary.
        /// </summary>
        public static Dictionary<string, string> GetDicByKey(string key)
        {
            Load();
            if (m_dic.ContainsKey(key))
            {
                return new Dictionary<string, string>(m_dic[key]);
            }
            return null;
        }
        /// <summary>
        /// Copies both the middle and the inner dictionaries, so editing the result at either level
        /// leaves mix_dic unchanged; an unknown key yields null.
        /// </summary>
        public static Dictionary<string, Dictionary<string, string>> GetMixDicByKey(string key)
        {
            Load();
            if (mix_dic.ContainsKey(key))
            {

                Dictionary<string, Dictionary<string, string>> Return = new Dictionary<string, Dictionary<string, string>>();
                foreach (string item in mix_dic[key].Keys)
                {
                    Return.Add(item, new Dictionary<string, string>(mix_dic[key][item]));
                }
                return Return;
            }
            return null;
        }
        /// <summary>
        /// Resolves one code to its text. A null argument returns an empty string before Load runs.
        /// For example, GetInfo("DateFormat", "3") gives "MM-DD-YY" unless the language file
        /// overrides it, while GetInfo("DateFormat", "42") finds the dictionary but not the key and
        /// returns the unknown-info text followed by "DateFormat 42".
        /// </summary>
        public static string GetInfo(string dicName, string id)
        {
            if (id == null || dicName == null)
                return string.Empty;
            Load();
            if (dicName != null && m_dic.ContainsKey(dicName))
                if (m_dic[dicName].ContainsKey(id))
                {
                    return m_dic[dicName][id];
                }
            // Reached only when no entry matched. For the name "FunctionCode", the message leaves
            // out the dictionary name and puts two spaces before the id.
            if(dicName == "FunctionCode")
                 return ShowMsgInfos.GetInfo("UnknownPermission", "Unknown Permission ")+"  "+id;
            return ShowMsgInfos.GetInfo("UnknownInfo", "Unknown Info ") + dicName + " " + id;
        }
        /// <summary>
        /// The id is converted with int.ToString, so 7 looks up "7" and -1 looks up "-1", matching
        /// how the tables store numeric codes.
        /// </summary>
        public static string GetInfo(string dicName, int id)
        {
            return GetInfo(dicName, id.ToString());
        }
        /// <summary>
        /// Looks up the dictionary name, then the type, then the id. For example,
        /// GetInfo("AntiType", "5", "48") returns the combined reader anti-passback text for doors
        /// 1 and 2. A missing name, type or id all return the same unknown-info text carrying the
        /// name and id but not the type.
        /// </summary>
        public static string GetInfo(string dicName, string type, string id)
        {
            if (id == null || dicName == null || type == null)
                return string.Empty;
            Load();
            if (dicName != null && mix_dic.ContainsKey(dicName))
            {
                if (mix_dic[dicName].ContainsKey(type))
                    if (mix_dic[dicName][type].ContainsKey(id))
                    {
                        return mix_dic[dicName][type][id];
                    }
            }
            return ShowMsgInfos.GetInfo("UnknownInfo", "Unknown Info ") + dicName + " " + id;
        }
    }
}
