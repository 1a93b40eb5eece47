/*
 * Holds the program's user-facing message texts in one static string dictionary keyed by message
 * name, filled with English defaults and then overlaid with values from a "ShowMsgInfos" language
 * section obtained through LanguageHelper. Load does the filling once: it adds every default,
 * swaps in each non-empty value the language section has for that key, writes each default that
 * has no value back into the section, and saves the language data. GetInfo calls Load before every
 * lookup, so callers need no setup call, and it resolves keys that are not among the defaults on
 * demand, caching what it finds. Reload empties the dictionary so that the next Load reads the
 * language section again. All state lives in the single static field, which every caller shares.
 */
using System.Collections.Generic;
using System.Xml;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;

namespace Utils
{
    /// <summary>
    /// Every member is static and the dictionary is shared by the whole process, so a Reload from
    /// any caller changes what every later GetInfo call returns.
    /// </summary>
    public class ShowMsgInfos
    {
        /// <summary>
        /// Maps a message key to its display text. It starts empty, and Load treats an empty
        /// dictionary as the sign that it must rebuild, so Count == 0 doubles as the "not loaded
        /// yet" flag. The default comparer is ordinal and case-sensitive: a key written with
        /// different capitals from the one added here is not found, and GetInfo then takes its
        /// language-section path instead of returning the default.
        /// </summary>
        private static Dictionary<string, string> m_dic = new Dictionary<string, string>();
        /// <summary>
        /// Initialize SDK  a string of information
        /// </summary>
        private static void InitializeDic()
        {
            // Every entry goes in through Dictionary.Add, which throws ArgumentException when the
            // key is already present, so each key in this method must be unique. If a duplicate
            // were added, InitializeDic would stop at that line and the exception would leave
            // Load; the entries added before it would stay, Count would no longer be zero, and
            // later Load calls would skip the rebuild.
            m_dic.Add("SInitializeExpansionBoard", "SInitialize Expansion Board：");
            // Only keys must be distinct, not values: the same text is stored again under AuxIn
            // and AuxStateIn further down. Because they are separate keys, Load looks each one up
            // in the language section on its own, so a translation can word them differently.
            m_dic.Add("SAuxIn", "Auxiliary In");
            m_dic.Add("SAuxOut", "Auxiliary Output");
            m_dic.Add("SParametersFailure", "Parameters Failure！");
            // The value ends in a full-width colon, as several others in this block do. GetInfo
            // returns it unchanged, so any door detail shown after the colon has to be appended to
            // the returned text by the caller.
            m_dic.Add("SGetDoor", "Get Door：");
            m_dic.Add("RS485AddressRepetition", "RS485 Address Repetition：");
            m_dic.Add("IsCheckRS485Address", "Is Check RS485 Address......");
            // The stored text stops at the colon and holds no return code; showing a code after it
            // means concatenating it onto the string that GetInfo returns.
            m_dic.Add("IFailedReturnCode", "Failed！Return Code：");
            m_dic.Add("ISetUpParameters", "SetUp Parameters：");
            // SDisableFailed and SEnableFailed end in an ASCII colon while SDelete, SDisable and
            // SEnable just below end in a full-width one. The punctuation is part of each default,
            // and a value from the language section replaces the whole text, colon included.
            m_dic.Add("SDisableFailed", "Setting Disable Failed:");
            m_dic.Add("SEnableFailed", "Setting Enable Failed:");
            m_dic.Add("IFailed", "Failed！");
            m_dic.Add("ISuccess", "Success！");
            m_dic.Add("SDelete", "Delete：");
            m_dic.Add("SDisable", "Disable：");
            m_dic.Add("SEnable", "Enable：");
            // Trailing ellipses are plain characters in the default text, with no formatting
            // meaning; they are kept or dropped together with the rest of the text when Load swaps
            // in a translated value.
            m_dic.Add("SettingExtension", "Setting parameters and adding extension plates......");
            m_dic.Add("OnlyPassword", "Only Password");
            m_dic.Add("OnlyCard", "Only Card");
            m_dic.Add("PasswordAndCard", "Password And Card");
            m_dic.Add("PasswordOrCard", "Password Or Card");
            m_dic.Add("AtWill", "At Will");
            m_dic.Add("ISReadHead", "Reader");
            // This entry only carries the wording of the "RS485 address can't be zero" rule.
            // Nothing in this class compares an address with zero or checks any value against it.
            m_dic.Add("TSAddressFB", "RS485 Address Can't be zero");
            // A dictionary key may begin with a digit. Keys here are opaque strings that are only
            // compared for equality and never parsed, so "1T1InvalidVT" is found only when it is
            // spelled exactly this way.
            m_dic.Add("1T1InvalidVT", "Enabling 1:1 verification will causes the device work not properly.Do you want to continue anyway?");

            // From here the keys run in rough alphabetical order. The order and the blank line
            // have no effect on lookups, because a Dictionary finds entries by hash and not by
            // insertion position.
            m_dic.Add("AbnormalSDK", "Abnormal SDK, try registering for updates...");
            // AccReaderInState, MasterStateIn, ReaderStateIn and SDoorReaderIOStateIn all default
            // to the same short text. They stay separate keys, so Load can override each of them
            // independently from the language section.
            m_dic.Add("AccReaderInState", "In");
            m_dic.Add("AccReaderOutState", "Out");
            m_dic.Add("AddAccAuxiliaryFailed", "Add Auxiliary Failed");
            m_dic.Add("AddAccAuxiliarySucceed", "Add Auxiliary Successful");
            m_dic.Add("AddAccReaderFailed", "Add Reader Failed");
            m_dic.Add("AddAccReaderSucceed", "Add Reader Successful");
            m_dic.Add("AddFailure", "Add failed");
            m_dic.Add("AddInOutAuxiliaryCountError", "Auxiliary Count Error");
            m_dic.Add("AddLevelFailure", "Add Permissions Failed!");
            m_dic.Add("administrator", "Administrator");
            m_dic.Add("AloneSDKDevice", "StandAlone Device");
            m_dic.Add("Any", "Any");
            m_dic.Add("Apply", "Apply");
            // The default is the only text stored for this key; it is replaced as a whole when the
            // language section holds a non-empty value under "ApplySN".
            m_dic.Add("ApplySN", "Please copy application code, and then consulting it to your provider of products");
            m_dic.Add("AskRemoveRegisterFV", "Do you want to remove this one?");
            // Short values such as "Auto" or "Any" are display strings, not codes. Once a
            // translation has been loaded the returned text differs, so anything that needs a
            // stable value has to rely on the key rather than on comparing the text.
            m_dic.Add("AutoMatchWiegandFmt", "Auto");
            m_dic.Add("AuxIn", "Auxiliary In");
            m_dic.Add("AuxNoError", "Output Point Address Error");
            m_dic.Add("AuxOut", "Auxiliary Out");
            m_dic.Add("AuxStateIn", "Auxiliary In");
            m_dic.Add("AuxStateOut", "Auxiliary Out");
            m_dic.Add("Back", "Back");
            m_dic.Add("BackupDataBase", "Backup Database");
            m_dic.Add("BackupDBFailed", "Backup Database Failed");
            m_dic.Add("BackUpDBTableEnd", "Back up the tables in the database and complete the data");
            m_dic.Add("BatteryAlarm", "Battery power down");
            // Start, failure, finish and success texts for each export type sit under keys that
            // share a stem, such as BeginExportHoliday, ExportHolidayFailed, ExportHolidayFinish
            // and ExportHolidaySucceed. Each is its own entry, so changing one in the language
            // section leaves its siblings untouched.
            m_dic.Add("BeginExportData", "...Start to export data, please wait...");
            m_dic.Add("BeginExportFace", "Start to export Face Templates");
            m_dic.Add("BeginExportFirstCard", "Start to export first-card normal opening data");
            m_dic.Add("BeginExportFVTemplate", "Start to export Vein Templates");
            m_dic.Add("BeginExportHoliday", "Start to export holiday data");
            m_dic.Add("BeginExportInOutFun", "Start to export linkage data");
            m_dic.Add("BeginExportMultiCard", "Start to export multi-card opening data");
            m_dic.Add("BeginExportPalmVeinTemplate", "Began to lead Palm Vein data");
            m_dic.Add("BeginExportTemplate", "Start to export fingerprint data");
            m_dic.Add("BeginExportTimeZone", "Start to export time zone data");
            m_dic.Add("BeginExportUser", "Start to export personnel data");
            m_dic.Add("BeginExportUserAuthorize", "Start to export personnel permission data");
            m_dic.Add("BeginTimeCanNotGreaterEndTime", "Start time can not be greater than the end time");
            m_dic.Add("Birthday", "Birthday");
            // Button captions share this table with messages. btnOkText and OK, further down, hold
            // the same default under different keys, and each is translated separately.
            m_dic.Add("btnCancelText", "Cancel");
            m_dic.Add("btnOkText", "OK");
            m_dic.Add("btnTestText", "Test");
            m_dic.Add("CameraAnomaly", "Camera anomaly!");
            m_dic.Add("CancelAllAlarm", "Cancel all alarm");
            m_dic.Add("CancelBatchUpdateAndRetry", "Retry after canceling the batch uploading function");
            m_dic.Add("CancelModification", "Are you sure cancel current modification?");
            m_dic.Add("CancelModify", "Cancel Modify");
            m_dic.Add("CanNotBeNull", "The value can't be empty");
            // The numbers in this sentence are fixed wording. No code in this class looks at
            // holiday types or time segments, so the text does not follow any change to those
            // settings.
            m_dic.Add("CanNotOpenDoorOnHoliday", "The door cannot be opened in time segment 1 of holiday type 1 in the specified time segments");
            m_dic.Add("cardHaveBeenIssued", "The personnel has card!");
            m_dic.Add("CardNo", "Card Number");
            m_dic.Add("cardNoFormatError", "cardNo Format Error");
            m_dic.Add("cardNoTooLong", "cardNo Too Long");
            m_dic.Add("cardNull", "Card Number Is Null");
            m_dic.Add("cardNumberRepeat", "Card number already exists");
            // Change485Addr and Change485StateError end in a colon with no detail after it, so any
            // error detail has to be appended to the returned string.
            m_dic.Add("Change485Addr", "Error in changing the RS485 address:");
            m_dic.Add("Change485StateError", "Error in changing the RS485 status:");
            m_dic.Add("ChangeMachineNumberFialed", "Change machine number failed");
            m_dic.Add("CheckAndUpdateDB", "Checking & Updating Database...");
            m_dic.Add("CheckBoxDuressText", "Duress");
            m_dic.Add("CheckForContinue", "Are you sure to continue to clear verification records");
            m_dic.Add("CheckingDBVersion", "Checking DataBase Version:");
            m_dic.Add("CheckIntervel", "The same person verification interval");
            m_dic.Add("CheckSDKEXNotUSE", "Check the SDK is abnormal, unable to use the software, please contact the relevant technical staff to deal with!");
            m_dic.Add("CheckSDKFailed", "Can not find registration SDK file, registration failed!");
            m_dic.Add("ChooseDataNeedToDown", "Please select data to be downloaded");
            m_dic.Add("ChooseDeleteDept", "Please select the department need to be deleted!");
            m_dic.Add("chooseDeleteInformation", "Please Select The Object to Be Deleted!");
            m_dic.Add("chooseDept", "Please Select Department!");
            m_dic.Add("ChooseEditDept", "Please Select a Depetment to Edit!");
            m_dic.Add("ChooseFingerToRegister", "Please Select Finger");
            m_dic.Add("ChooseHigherDept", "Please Select a Upper Department");
            m_dic.Add("chooseIssuedUser", "Please Select a Person");
            m_dic.Add("City", "City");
            m_dic.Add("CityPowerAlarm", "Mains power down");
            m_dic.Add("CityTooLong", "City Too Long");
            m_dic.Add("ClearAllAntyBackState", "Clear All Antiback state");
            m_dic.Add("ClearAllFinished", "Clear All Finished");
            m_dic.Add("ClearAntyBackSuceed", "Clear Successful");
            m_dic.Add("ClearAttLogFailed", "Clear the event log from the device failed");
            m_dic.Add("ClearAttLogSucceed", "Clear the event log from the device succeed");
            m_dic.Add("ClearingEventLogs", "Cleared verification records cannot be restored. Please ensure that verification records on the device are successfully downloaded");
            m_dic.Add("ClearPwd", "Ignore The Password");
            // The "&C" in the default is a Windows Forms mnemonic marker: in a caption that
            // honours mnemonics, the letter after the ampersand is underlined and works as an
            // access key, and the ampersand itself is not drawn. A translated value has to carry
            // its own ampersand to keep the shortcut.
            m_dic.Add("Close", "Close(&C)");
            m_dic.Add("ColumnNotExistDeptName", "Column Not Exist Department Name");
            m_dic.Add("ColumnNotExistdeptNo", "Column Not Exist deptNo");
            m_dic.Add("ColumValueNotRight", "ColumValue Not Right");
            m_dic.Add("ConfirmUseDefaultAlarmFile", "Unspecified alarm sound file. Do you want to use the default alarm tone?");
            m_dic.Add("ConnectCameraDevice", "Please Connect capture devices");
            m_dic.Add("ConnectFailed", "Connection Failure");
            m_dic.Add("ConnectSuceed", "Connect Successful");
            m_dic.Add("Continue", "Continue?");
            m_dic.Add("ContinueAdd", "Continue");
            m_dic.Add("Contry", "Country");
            m_dic.Add("ContryTooLong", "Country Too Long");
            m_dic.Add("CopySDKException", "Copy SDK Exception:");
            m_dic.Add("CopyTheData", "Copy Data");
            // Labels for quantities and data types, such as "Record Quantity", share the
            // dictionary with error texts. The table draws no line between captions and messages;
            // only the key decides what is returned.
            m_dic.Add("Count", "Record Quantity");
            m_dic.Add("CreateDBTableEnd", "Creating table completed");
            m_dic.Add("CreateNewRegister", "Do you want to create a register?");
            m_dic.Add("CustomReportNoField", "Custom report no field");
            m_dic.Add("CustomReportNotExists", "Custom reports does not exist");
            m_dic.Add("CutPwd", "Truncate the password");
            m_dic.Add("CutPwdDesc", "Upload only the matched password and ignore the unwanted part");
            m_dic.Add("dataBackupPathNull", "Database backup path can not be null");
            m_dic.Add("dataFailedToLoad", "Data Failed to Load");
            m_dic.Add("DataNoTheColum", "Datasource don't have the column");
            m_dic.Add("dataSetError", "Database setting is not correct");
            m_dic.Add("DBBackupFileNotExists", "DB backup file does not exist");
            m_dic.Add("DBConnectionStringNull", "Database connectionstring can not be null");
            m_dic.Add("DefaultCollation", "Default Collation");
            m_dic.Add("DefaultTimeZone", "Door Active Time Zone");
            m_dic.Add("DeleteFaceTemplateFalse", "Delete face template from device failed");
            m_dic.Add("DeleteFaceTemplateSucceed", "Resetting face recognition information succeeded");
            m_dic.Add("DeleteFailed", "Delete Failed");
            m_dic.Add("DeleteFPConfirm", "Are you sure to delete that fingerprint?");
            m_dic.Add("DeleteFVFalse", "Reset personnel vein information failed");
            m_dic.Add("deleteInformation", "Is delete this data");
            m_dic.Add("DeleteMCSetFirst", "Delete open door cobination first please.");
            m_dic.Add("DeleteOperating", "Confirm the execution of the operation");
            m_dic.Add("DeleteTemplateFalse", "Failed to reset personnel fingerprint templates");
            m_dic.Add("DeleteTemplateSucceed", "Resetting personnel's fingerprint templates succeeded");
            m_dic.Add("DeleteUserInfoFailed", "Resetting personnel information failed");
            m_dic.Add("DeleteUserInfoSucceed", "Resetting personnel information succeeded");
            // Question-style texts such as this one are plain strings; whether they appear in a
            // yes/no prompt is decided by whoever calls GetInfo, not by anything stored here.
            m_dic.Add("DeletingNotExcutedCommand", "Some commands have not synchronized. Are you sure to delete them?");
            m_dic.Add("DelFirstCardFalse", "Reset first card open information failed");
            m_dic.Add("DelHolidayFalse", "Rest holiday information failed");
            m_dic.Add("DelInOutFunFalse", "Rest linkage information failed");
            m_dic.Add("DelLevelsetFalse", "Reset Personnel Levels Failed");
            m_dic.Add("DelMultimCardFalse", "Multi-card Door Reset failed");
            m_dic.Add("DelTimeZoneFalse", "Reset Time Zone Failed");
            m_dic.Add("DelUserInfoFalse", "Reset Personnel Information Failed");
            m_dic.Add("DepartmentNameTooLong", "The department name exceeds the limit");
            m_dic.Add("DepartmentNumTooLong", "The department number exceeds the limit");
            m_dic.Add("deptidnameNullNoimportallowed", "Department info is null, No import allowed");
            m_dic.Add("deptName", "Department Name");
            m_dic.Add("DeptNo", "Department Number");
            m_dic.Add("deptNumberNotNull", "Departments can not be null");
            m_dic.Add("DetectingSDKType", "Detecting the SDK type used by the device");
            m_dic.Add("DetectSDKTypeFailed", "Detecting the SDK type of the device failed!");
            m_dic.Add("DeviceNameCannotBeNull", "Device name can not be null");
            m_dic.Add("DeviceProtocolError", "Can't upgrade the firmware on two or more devices which using different protocol");
            m_dic.Add("DeviceSDKType", "SDK type used by the device");
            m_dic.Add("DHCPEnabled", "DHCP Function Enabled");
            m_dic.Add("DonotUpload", "Not upload this personnel");
            m_dic.Add("Door", "Door");
            m_dic.Add("DoorClosedOnNormalOpenTime", "Door closed during Passage Mode Time Zone");
            m_dic.Add("DoorClosedOnRemoteOpen", "Door closed after remote opening");
            m_dic.Add("Duties", "Job Title");
            m_dic.Add("DutiesTooLong", "Job Title Too Long");
            m_dic.Add("Education", "Education");
            m_dic.Add("EducationTooLong", "Education Too Long");
            m_dic.Add("emailError", "Email Format Is Wrong!");
            m_dic.Add("EmpGroup", "personnel Group");
            m_dic.Add("Employee", "Personnel");
            m_dic.Add("EmploymentDate", "Hiring date");
            m_dic.Add("EmptyAuxName", "Please input name");
            m_dic.Add("EmptyDbFileName", "Please choose the restore database file");
            m_dic.Add("EmptyReaderName", "Input reader name please");
            m_dic.Add("EmptyReportName", "Please input report name");
            m_dic.Add("EndExportData", "Data export completed");
            // "[Error 2]" and "[Error 1]" in EnrollDBAddExFailed and EnrollMergeFailed are literal
            // text. string.Format treats only braces as format items, so square brackets pass
            // through unchanged even when the string is formatted.
            m_dic.Add("EnrollDBAddExFailed", "[Error 2] Registration failed! Please try again.");
            m_dic.Add("EnrollFailed", "Registration Failed");
            m_dic.Add("EnrollMergeFailed", "[Error 1] Registration failed! Please try again.");
            m_dic.Add("ErrorCaption", "Error");
            m_dic.Add("ErrorNoAccessSQL", "SQL database script does not exist:No access.sql");
            m_dic.Add("ExceptionOnSaveDataFailure", "Saving data failed");
            m_dic.Add("ExportFaceFailed", "Exporting Face Templates failed");
            m_dic.Add("ExportFaceFinish", "Exporting Face Templates Finished");
            m_dic.Add("ExportFaceSucceed", "Exporting Face Templates Succeeded");
            m_dic.Add("ExportFirstCardFailed", "Exporting first-card normal opening data failed");
            m_dic.Add("ExportFirstCardFinish", "Exporting first-card normal opening data finished");
            m_dic.Add("ExportFirstCardSucceed", "Exporting first-card normal opening data succeeded");
            m_dic.Add("ExportFVTemplateFailed", "Exporting Vein Templates Failed");
            m_dic.Add("ExportFVTemplateInfoFinish", "Exporting Vein Templates Finished");
            m_dic.Add("ExportFVTemplateSucceed", "Exporting Vein Templates Succeeded");
            m_dic.Add("ExportHolidayFailed", "Exporting holiday data failed");
            m_dic.Add("ExportHolidayFinish", "Exporting holiday data finished");
            m_dic.Add("ExportHolidaySucceed", "Exporting holiday data succeeded");
            m_dic.Add("ExportInOutFunFailed", "Exporting linkage data failed");
            m_dic.Add("ExportInOutFunFinish", "Exporting linkage data finished");
            m_dic.Add("ExportInOutFunSucceed", "Exporting linkage data succeeded");
            m_dic.Add("ExportMultiCardFailed", "Exporting multi-card opening data failed");
            m_dic.Add("ExportMultiCardFinish", "Exporting multi-card opening data finished");
            m_dic.Add("ExportMultiCardSucceed", "Exporting multi-card opening data succeeded");
            m_dic.Add("ExportPalmVeinTemplateInfoFinish", "Export palm vein information is completed");
            m_dic.Add("ExportTemplateFailed", "Exporting fingerprint data failed");
            m_dic.Add("ExportTemplateInfoFinish", "Exporting fingerprint data finished");
            m_dic.Add("ExportTemplateSucceed", "Exporting fingerprint data succeeded");
            m_dic.Add("ExportTimeZoneFailed", "Failed to export time zone data");
            m_dic.Add("ExportTimeZoneFinish", "Exporting time zone data finished");
            m_dic.Add("ExportTimeZoneSucceed", "Exporting time zone data succeeded");
            m_dic.Add("ExporttPalmVeinemplateSucceed", "Export palm vein data successfully");
            m_dic.Add("ExporttPalmVeinTemplateFailed", "Export palm vein data failed");
            m_dic.Add("ExportUserAuthorizeFailed", "Exporting personnel permission data failed");
            m_dic.Add("ExportUserAuthorizeFinish", "Exporting personnel permission data finished");
            m_dic.Add("ExportUserAuthorizeSucceed", "Exporting personnel permission data succeeded");
            m_dic.Add("ExportUserFailed", "Exporting personnel data failed");
            m_dic.Add("ExportUserInfoFinish", "Exporting personnel information finished");
            m_dic.Add("ExportUserSucceed", "Exporting personnel data succeeded");

            m_dic.Add("FaceCount", "Face Quantity");
            m_dic.Add("FaceData", "Face Data");
            // FaceTableDescriptionNotFound and FaceTemplateTableDescriptionNotFound share the same
            // default text. Both keys exist independently, so a lookup with either name finds a
            // value.
            m_dic.Add("FaceTableDescriptionNotFound", "No face table description is found, please download it from the device");
            m_dic.Add("FacetemplateCount", "Face Templates Quantity");
            m_dic.Add("FaceTemplateTableDescriptionNotFound", "No face table description is found, please download it from the device");
            m_dic.Add("Failed", "Failed");
            m_dic.Add("FamilyAddress", "Home Address");
            m_dic.Add("FamilyAddressTooLong", "FamilyAddress Too Long");
            m_dic.Add("FileNotExists", "File Not Exists");
            // FingerPrintCount and FingerVeinCount end in a colon and a space, while FPCount and
            // FVCount below carry the same wording without them. Choosing the key chooses the
            // punctuation, and any number shown after it is appended by the caller.
            m_dic.Add("FingerPrintCount", "Fingerprint Quantity: ");
            m_dic.Add("FingerprintData", "Fingerprint Data");
            m_dic.Add("FingerRegistered", "Fingerprint Registered:");
            m_dic.Add("FingerVeinCount", "Vein Templates Quantity: ");
            m_dic.Add("FingerVeinData", "Finger Vein Data");
            m_dic.Add("Finished", "Finished");
            m_dic.Add("FinishEx", "Finished");
            m_dic.Add("FirmvareUpdating", "Uploading Firmware");
            m_dic.Add("FirstCardTableDescriptionNotFound", "No first-card normal opening table description is found, please download it from the device");
            m_dic.Add("FirstName", "Last Name");
            m_dic.Add("FPCount", "Fingerprint Quantity");
            m_dic.Add("FpVersion", "Fingerprint Version");
            m_dic.Add("FreeSpace", "Available Space");
            m_dic.Add("FromPersonnel", "From Personnel");
            m_dic.Add("FVCount", "Vein Templates Quantity");
            m_dic.Add("FVTemplateTableDescriptionNotFound", "No finger vein table description is found, please download it from the device");


            m_dic.Add("GateWayError", "Gateway input error");
            m_dic.Add("GetDatabaseSchemaFailed", "Get Database Schema Failed");
            m_dic.Add("GetDefaultCollationFailed", "Get Default Collation Failed");
            m_dic.Add("GetTimeZone", "Get Time Zone information success");
            m_dic.Add("GetTimeZoneFalse", "Get time zone information failed");
            m_dic.Add("GetTimeZoneFinish", "Get time zone information finished");
            // The Get* family for personnel, templates, faces, veins, time zones and privileges
            // follows a Start, False and Finish pattern. These are fixed texts; progress counts
            // are not part of them and have to be added around the returned string.
            m_dic.Add("GetTimeZoneStart", "Start to get time zone information, please wait...");
            m_dic.Add("GetUserAuthorizeFalse", "Get personnel privilege failed");
            m_dic.Add("GetUserAuthorizeFinish", "Get personnel privilege finished");
            m_dic.Add("GetUserAuthorizeStart", "Start to get personnel privilege, please wait...");
            m_dic.Add("GetUserFaceTempFalse", "Download face template failed");
            m_dic.Add("GetUserFaceTempFinish", "Download face template successful");
            m_dic.Add("GetUserFaceTempStart", "Start to get Face Templates, please wait...");
            m_dic.Add("GetUserFVFalse", "Failed to obtain finger vein information");
            m_dic.Add("GetUserFVFinish", "Finger vein information acquisition is complete");
            m_dic.Add("GetUserFVStart", "The finger vein obtain begin, please wait ...");
            m_dic.Add("GetUserInfo", "Access to personnel information successfully");
            m_dic.Add("GetUserInfoFinish", "Get personnel information finished");
            m_dic.Add("GetUserInfoStart", "Start to get personnel, please wait...");
            m_dic.Add("GetUserPalmTempFalse", "Palm vein information acquisition failed");
            m_dic.Add("GetUserPalmTempFinish", "Palm vein information acquisition is completed");
            m_dic.Add("GetUserPalmTempStart", "Getting palm vein data, please wait...");
            m_dic.Add("GetUserTemplate", "Get staff fingerprint templates successfully");
            m_dic.Add("GetUserTemplateFalse", "Get fingerprint templates failed");
            m_dic.Add("GetUserTemplateFinish", "Get fingerprint templates finished");
            m_dic.Add("GetUserTemplateStart", "Start to get fingerprint info, please wait...");
            m_dic.Add("GroupCount", "Group Quantity");
            // The limit of four groups lives only in the wording. No group count is checked
            // anywhere in this class.
            m_dic.Add("GroupTooMuch", "A maximum of four groups can be saved on the device");

            m_dic.Add("Height", "High");
            m_dic.Add("HolidayTableDescriptionNotFound", "No holiday table description is found, please download it from the device");
            m_dic.Add("HomePhone", "Home Phone");
            m_dic.Add("HomePhoneFormatError", "HomePhone Format Error");
            m_dic.Add("HomePhoneTooLong", "HomePhone Too Long");
            m_dic.Add("IdentityNumber", "ID Number");
            // {0} is a composite format item, and GetInfo returns the text with the braces intact.
            // For example, string.Format(text, 18) gives "The length of the ID number can't exceed
            // 18.". Calling string.Format without an argument for index 0 throws FormatException,
            // and displaying the raw string shows the literal "{0}".
            m_dic.Add("IdentityNumberTooLong", "The length of the ID number can't exceed {0}.");
            m_dic.Add("IgnornThisDoor", "Ignore this door");
            m_dic.Add("ImportDataFinished", "Data import completed");
            m_dic.Add("ImportingFace", "Importing Face Templates...");
            m_dic.Add("ImportingFingerVein", "Importing finger vein data...");
            m_dic.Add("ImportingPVTemplate", "Importing Palm Vein Templates...");
            m_dic.Add("ImportingTemplate", "Importing Vein Templates...");
            m_dic.Add("ImportingUserInfo", "Importing Personnel Information...");
            m_dic.Add("ImportUDataError", "An error occurs during data import. Please check whether the selected format is correct");
            m_dic.Add("InfoCaption", "Information");
            m_dic.Add("InitDBFailed", "Init DB failed!");
            m_dic.Add("InitFailed", "Init Failed!");
            m_dic.Add("InOutFunTableDescriptionNotFound", "No linkage table description is found, please download it from the device");
            m_dic.Add("IPAddressExists", "The specified IP address already exists");
            m_dic.Add("IsCardOperationFaid", "Can not remove the card-issuing staff");
            m_dic.Add("IsTFT", "Color screen or not");


            m_dic.Add("KnownAndContinue", "Know and continue to select this door");


            m_dic.Add("lastName", "First Name");
            m_dic.Add("LastnameTooLong", "Lastname Too Long");
            m_dic.Add("lblCardNoText", "Card No.:");
            m_dic.Add("lblNameText", "Name:");
            m_dic.Add("lblPinText", "Personal ID:");
            m_dic.Add("lblProgressText", "Progress:");
            m_dic.Add("LoadingData", "Loading data, please wait...");
            m_dic.Add("LoadUserTemplateData", "Load template data from DB");
            m_dic.Add("LogicOr", "or");
            m_dic.Add("Low", "Low");

            m_dic.Add("MachineId", "Device Number");
            m_dic.Add("MachineNotExists", "The Device Does Dot Exist");
            m_dic.Add("MachineNotInLevelSet", "Device is not added to the authorization group");
            m_dic.Add("MailBox", "Email");
            m_dic.Add("MailBoxFormatError", "MailBox Format Error");
            m_dic.Add("ManualRestart", "Please restart the device manually");
            m_dic.Add("MasterStateIn", "In");
            m_dic.Add("MasterStateNone", "None");
            m_dic.Add("MasterStateOut", "Out");
            // "(&X)" here and "(&N)" in Minimize are mnemonic markers of the same kind as in
            // Close; in a caption that honours mnemonics the ampersand is hidden and the next
            // letter becomes the access key.
            m_dic.Add("MaximizeOrRestor", "Maximize/Restore(&X)");
            m_dic.Add("Medium", "Medium");
            m_dic.Add("MigrateData", "Migrate data");
            m_dic.Add("Minimize", "Minimize(&N)");
            m_dic.Add("ModifyFail", "Modify failed");
            m_dic.Add("MoreCardGroupCount", "Multi-card Opening Groups Quantity");
            m_dic.Add("MoveingDBDataCount", "Migrate data volume:");
            // Msg_1, Msg_2, Msg_9999, Msg0, Msg1 and Msg2 are keys that end in digits. The digits
            // are only part of each key's spelling and are not computed here, so a caller that
            // builds one of these keys from a number must produce exactly one of these strings or
            // GetInfo falls back as it does for any unknown key.
            m_dic.Add("Msg_1", "Initial Sensor Failed.");
            m_dic.Add("Msg_2", "No Sensor Licence.");
            m_dic.Add("Msg_9999", "Unknown Error.");
            m_dic.Add("Msg0", "Enroll Finished.");
            m_dic.Add("Msg1", "Haven't Install Sensor Driver.");
            m_dic.Add("Msg2", "Sensor Was Not Found.");
            m_dic.Add("MsgDelete", "Delete This Fingerprint.");
            m_dic.Add("MsgEnrollFailed", "Enroll Failed.");
            m_dic.Add("MsgEnrollSucceed", "Enroll Successful.");
            // MsgPoorPressTimes, MsgPressTimes and MsgTimesEnroll each hold one {0} item. For
            // example, string.Format(GetInfo("MsgPressTimes"), 3) yields "Press 3 Times.", and
            // string.Format(GetInfo("MsgTimesEnroll"), 2) yields "2 Times.".
            m_dic.Add("MsgPoorPressTimes", "Poor Press {0} Times.");
            m_dic.Add("MsgPressTimes", "Press {0} Times.");
            m_dic.Add("MsgRepeatTemplate", "Repeat Template.");
            m_dic.Add("MsgSelectAFinger", "Please Select A Finger.");
            m_dic.Add("MsgTimesEnroll", "{0} Times.");
            m_dic.Add("MultiCardTableDescriptionNotFound", "No description about the multi-card opening group table is found, please download it from the device");
            // Long sentences are stored as single values just like short labels; the dictionary
            // sets no length limit, and Load replaces the whole sentence when the language section
            // has one.
            m_dic.Add("MultipleProgramsRunning", "There is a program with the same application already running, please do not run multiple programs at the same time. The program is about to exit!");
            m_dic.Add("Munite", "Munite");

            m_dic.Add("NameTooLong", "Name Too Long");
            m_dic.Add("Nation", "Race");
            m_dic.Add("NationTooLong", "Race Too Long");
            m_dic.Add("NativePlace", "Native");
            m_dic.Add("NativePlaceTooLong", "NativePlace Too Long");
            m_dic.Add("NoAuxOutSelected", "Please select the auxiliary output point to be closed");
            m_dic.Add("NoCamera", "No local capture devices");
            m_dic.Add("NoChoiceChecked", "Please select the data item to be initialized");
            m_dic.Add("NoDev", "No Device");
            m_dic.Add("NoDeviceConn", "No device connected!");
            m_dic.Add("NoDeviceServer", "No credit card equipment, failure to read");
            m_dic.Add("NoFingerVeinDevice", "No fingerprint vein reader detected!");
            m_dic.Add("NoLevelMachines", "Not join rights group");
            m_dic.Add("NoMachinesSelected", "No Device Is Selected");
            m_dic.Add("NonsupportDeviceType", "Does not support this type of equipment!");
            m_dic.Add("NoPhotos", "No Photos!");
            m_dic.Add("NoRowSelected", "Please select the record to be imported");
            m_dic.Add("NoSetUserNumber", "Person number is null");
            m_dic.Add("NotExistsFile", "File Not Exists");
            m_dic.Add("NotLastOneNotNull", "Not LastRow Not Null");
            m_dic.Add("NotNetConnetType", "Do not change the IP address for non-TCP connections");
            m_dic.Add("NotNetConnetTypeNotModifyWireless", "Non-TCP connections can not modify the Wireless parameter");
            m_dic.Add("NotRepeatAgain", "This finger you put has been registered! Please use another one.");
            m_dic.Add("NotSetKeyParamValue", "Mifire Key Not Set");
            m_dic.Add("NotUploadPwd", "Not Upload The Password");
            m_dic.Add("NoUDisk", "No USB Disk Detected");
            m_dic.Add("NoUploadData", "No Data to Sync");
            m_dic.Add("NoValidSN", "Invalid registration code");
            m_dic.Add("ObtainUserInfoFirst", "Please Get Personnel Information From Device");
            m_dic.Add("OfficeAddress", "Office Address");
            m_dic.Add("OfficePhone", "Office Phone");
            m_dic.Add("OfficePhoneFormatError", "OfficePhone Format Error");
            m_dic.Add("OfficePhoneTooLong", "OfficePhone Too Long");
            m_dic.Add("OffLine", "OffLine");
            m_dic.Add("OK", "OK");
            m_dic.Add("OnlySuperAdminValid", "Only the super administrator is valid");
            m_dic.Add("OpenConnectionFalse", "Connect Database Failed");
            m_dic.Add("OpenDevFailed", "Open device failed!");
            m_dic.Add("OpenDoorCombinationCount", "Combination Quantity");
            m_dic.Add("OpenListen", "Start Monitoring");
            m_dic.Add("OperationFailed", "Operation Failure");
            m_dic.Add("OperationSucceed", "Successful Operation");
            m_dic.Add("OperationNotSuported", "This device does not support this operation");
            m_dic.Add("OtherVerifyType", "Other Verify Types");

            // The three paging texts state rules such as a page size between 1 and 50000, but only
            // as words; none of these numbers is checked by any code in this class.
            m_dic.Add("PageNumberIsNotNumber", "The page number is not an integer");
            m_dic.Add("PageNumberOutOfRange", "The page number is beyond range");
            m_dic.Add("PageSizeOutOfRange", "The page size should be between 1-50000");
            m_dic.Add("PalmCount", "PalmVein Quantity");
            m_dic.Add("PalmtemplateCount", "Palm Count");
            m_dic.Add("Password", "Password");
            m_dic.Add("passwordFormatError", "password Format Error");
            m_dic.Add("passwordTooLong", "password Too Long");
            m_dic.Add("personDatatimeError", "Incorrect!");
            m_dic.Add("personnelEdit", "Personnel Edit");
            m_dic.Add("personnelNumberColNotExist", "Datasource Not Exist Column(Personnel ID)");
            m_dic.Add("personnelNumberNotNull", "Personnel ID Cannot be Null");
            m_dic.Add("personnelNumberRepeat", "The Personnel ID Already Exists");
            m_dic.Add("personnelNumberTooLong", "PersonnelID Too Long");
            m_dic.Add("PersonnelPwdError", "The password cannot equal to any access duress password");
            m_dic.Add("personsNull", "No person need to issue card!");
            m_dic.Add("Phone", "Mobile phone");
            m_dic.Add("PhoneFormatError", "Phone Format Error");
            m_dic.Add("PhoneTooLong", "Phone Too Long");
            m_dic.Add("PinMustBeNumber", "Personnel number must be a number");
            m_dic.Add("PinWidth", "Length of the Personnel ID");
            m_dic.Add("PleaseWait", "Please wait");
            m_dic.Add("PlsSelectField", "Please select a item");
            m_dic.Add("PoliticalStatus", "Political Face");
            m_dic.Add("PoliticalStatusTooLong", "PoliticalStatus Too Long");
            m_dic.Add("presencePersonnel", "This department has personnel, cannot be deleted!");
            m_dic.Add("PressFinger", "Press finger flatware");
            // PressFingerTime wraps {0} in square brackets, and the count 3 is fixed text. For
            // example, string.Format(text, "Index") gives "Please press your finger [Index] 3
            // times.", whereas in MsgPressTimes the count itself is the format argument.
            m_dic.Add("PressFingerTime", "Please press your finger [{0}] 3 times.");
            m_dic.Add("PressSameFiger", "Please press the same finger while registering!");
            m_dic.Add("PullSDK", "Pull SDK");
            m_dic.Add("PVCount", "Palm Vein Quantity");
            m_dic.Add("PwdError", "Two password is not same");
            m_dic.Add("PwdLongerThan", "The password length exceeds the maximum value");
            // The eight-digit rule exists only in the wording; no length of any password is
            // checked here.
            m_dic.Add("PwdPut8", "The Emergency Password must be filled with 8 digit!");
            m_dic.Add("PwdTooLong", "Password too long");
            m_dic.Add("QueseCaption", "Question");
            m_dic.Add("ReadCardNoSwippingMemo", "If can't show you card number.Please check whether the card have been registered.");
            m_dic.Add("ReaderStateIn", "In");
            m_dic.Add("ReaderStateOut", "Out");
            m_dic.Add("RebootMachine", "Please Restart The Device");
            m_dic.Add("RebuildDataBaseConfirm", "Database does not exist.Whether to rebuild the database?");
            m_dic.Add("Register", "Register");
            m_dic.Add("RegisteredSuccess", "Registered successfully!");
            m_dic.Add("RegistrationFailed", "Registration Failed");
            // RegistrationSDKException has a {0} in the middle and ends in a colon. To show an
            // exception detail after the colon, the caller has to fill the {0} with string.Format
            // and then append the detail to the result.
            m_dic.Add("RegistrationSDKException", "Registration {0} SDK Exception:");
            m_dic.Add("RegistrationSDKFailed", "Registration Failed!");
            m_dic.Add("RegistrationSDKSuccess", "Registration Success");
            m_dic.Add("RegistrationSucceed", "Succeed in fingerprint registration");
            m_dic.Add("RegsvrSDKException", "Regsvr SDK Exception:");
            m_dic.Add("RemaingDBDataCount", "The remaining amount:");
            m_dic.Add("RemainTimes", "Remain Times");
            m_dic.Add("RemoveRegister", "Remove Register");
            m_dic.Add("ReportNameExists", "Report name already exists");
            m_dic.Add("RestoreDBPathNull", "Database restore path can not be null");
            m_dic.Add("rootNOdelete", "RootNode can not be deleted!");
            m_dic.Add("RowDesriptionNotFound", "No row description is found, please download it from the device");

            // Values for keys with an S prefix follow the same rules as all other entries: one
            // text per key, replaced as a whole by a non-empty value from the language section.
            m_dic.Add("SAcpanelTypeWrongIsCorrection", "Device connected successfully, but the controller does not match with the actual type,it will change to the correct controller type");
            m_dic.Add("SAdd", "Add");
            m_dic.Add("SAddDept", "Add Department");
            m_dic.Add("SAddDevice", "Add Device");
            m_dic.Add("SAddDeviceFailed", "Add Device Failed!");
            m_dic.Add("SAddDeviceFailedAndContinus", "Add device failed, do you still want to add to the database?");
            m_dic.Add("SAddPersonnel", "Add a person first");
            m_dic.Add("SAddPrivelegeFailed", "Add privilege failed");
            m_dic.Add("SAddUserCard", "Personnel card issuers");
            m_dic.Add("SAdminControlAll", "Super Administrator Is Not Limited");
            m_dic.Add("SAdminControlAllArea", "Super administrator can manage all area,do not need set");
            m_dic.Add("SAllInit", "All");
            m_dic.Add("SAllRecords", "All Access Control Events");
            m_dic.Add("SAllSelect", "Select all");
            m_dic.Add("SameChoiceExists", "The added option must be different from the existing options");
            m_dic.Add("SamePasswordExists", "Password already exists");
            // The range of 0 to 1440 seconds appears only in this sentence; nothing in this class
            // enforces it.
            m_dic.Add("SAntiRangeError", "Long range 0-1440 seconds into anti-submarine");
            m_dic.Add("Sarea", "Area Name");
            m_dic.Add("SAreaHasDevice", "Still has device in the area, can not delete");
            m_dic.Add("SAreaIDRepeat", "Area Number Repeat");
            m_dic.Add("SAreaNameRepeat", "Area name repeat");
            m_dic.Add("SAtleastOnePersons", "At least one person at the same time open the door!");
            m_dic.Add("SAtleastTwoPersons", "At least need 2 person to open door");
            m_dic.Add("SAtMostFivePersons", "At most 5 person to open door");
            m_dic.Add("SaveDataFailure", "Save data error");
            m_dic.Add("SaveDataFinished", "Data saving completed");
            m_dic.Add("SaveDataSuccessAndPcToDevice", "Save the data successfully, whether immediately synchronize information from the PC to the device");
            m_dic.Add("SaveFontError", "Error occurred while saving font parameters");
            // SaveLevelDoorInfoSuccess and SaveLevelInfoSuccess share one default text, as do
            // several other pairs in this table; the texts can diverge once the language section
            // supplies different values for them.
            m_dic.Add("SaveLevelDoorInfoSuccess", "Operation successful");
            m_dic.Add("SaveLevelInfoSuccess", "Operation successful");
            m_dic.Add("SaveLevelInfoWaiting", "In progress, please wait....");
            m_dic.Add("SaveLevelUserInfoFail", "Failed to save staff privileges data");
            m_dic.Add("SaveLevelUserInfoSuccess", "Save User Level Info Success");
            m_dic.Add("SaveMasterStateFailed", "Save host state failed:");
            m_dic.Add("SavePageSizeError", "Failed to save the paging page size");
            m_dic.Add("SaveShowPageMenuError", "Error for saving paging parameters");
            m_dic.Add("SavingFace", "Saving Face Templates...");
            m_dic.Add("SavingFingerVein", "Saving finger vein data...");
            m_dic.Add("SavingPalmVein", "Saving palm vein data...");
            m_dic.Add("SavingTemplate", "Saving fingerprint data...");
            m_dic.Add("SavingUserInfo", "Saving personnel information...");
            m_dic.Add("SBackData", "Begin backup database?");
            m_dic.Add("SBackDB", "Database backup");
            m_dic.Add("SBackPath", "Backup path:");
            m_dic.Add("SBadgeNumber", "Personnel ID");
            m_dic.Add("SBakDBPathIsNull", "Database backup path is empty, please set");
            m_dic.Add("SBakMdbIsNotExist", "Backup database does not exist");
            m_dic.Add("SBeginAndEndDataNull", "Start or end data can not be null");
            m_dic.Add("SBeginBiggerEnd", "Start value can not bigger than then end value");
            m_dic.Add("SCancelToMaster", "Cancel the master status of the RS485");
            m_dic.Add("SCannotDel", "You can not delete");
            m_dic.Add("SCannotDelAdmin", "Can not delete administrator");
            m_dic.Add("SCannotDelMySelf", "Can not delete their own");
            m_dic.Add("SCannotDelRole", "Can not delete the role");
            m_dic.Add("SCannotDelRootArea", "Can not delete the root area");
            m_dic.Add("SCannotEditAdmin", "Can not edit Super administrator");
            m_dic.Add("SCannotEditAdminRole", "Cannot Edit Super Administrator");
            // SCannotMoreThan states 30 as fixed text, while SCannotMoreThanPersonnel ends in a
            // colon and SMachineCountOverflow ends in "than " with a trailing space. For those
            // two, the limit has to be appended to the returned string.
            m_dic.Add("SCannotMoreThan", "There cannot be more than 30 Access Control Panels");
            m_dic.Add("SCannotMoreThanPersonnel", "Maximum support persons:");
            m_dic.Add("SCardCanNotBeEmpty", "Card number can not be null");
            m_dic.Add("Scardcount", "Number of Issued Cards:");
            m_dic.Add("SCardNumberRepeat", "The card number already exists!");
            // The {0} sits inside square brackets right after "Card number". For example,
            // string.Format(text, 12345) gives "Card number[12345] already exist".
            m_dic.Add("SCardRepeat", "Card number[{0}] already exist");
            m_dic.Add("SChangeFPThresholdFailed", "Modify fingerprint threshold failed");
            m_dic.Add("SChangeToConnectPc", "Convert 485 with software communication");
            m_dic.Add("SChangeToConnectPcFailed", "Convert RS485 as the media of communication with pc failed");
            m_dic.Add("SChangeToMaster", "Convert 485 to host");
            m_dic.Add("SChangeToMasterFailed", "Convert to host failed");
            m_dic.Add("SChangeToSlave", "Convert 485 slave");
            m_dic.Add("SChangeToSlaveFailed", "Convert to Slave Failed");
            m_dic.Add("SCheckingDataSuccess", "Get Device Data Finished");
            m_dic.Add("SCheckSDCardFile", "Please check whether the file is SD card backuped");
            m_dic.Add("SchooseDept", "Please select department");
            m_dic.Add("SChoosePerson", "Please select staff!");
            m_dic.Add("SClearComms", "Clear obsolete permission command records");
            m_dic.Add("SClearLogs", "Clear Outdated Logging");
            m_dic.Add("SClearRecords", "Clearly outdated report history");
            m_dic.Add("SCompanyName", "Company Name");
            m_dic.Add("SComPwdWrong", "Communication password is wrong");
            m_dic.Add("SConnectFailed", "Connected  The Device Failed");
            m_dic.Add("SConnectingDevice", "Connecting Device");
            m_dic.Add("SConnectSuccess", "Device Connect Succeed");
            m_dic.Add("SControlIssueCard", "Get Card Number from Device");
            m_dic.Add("SData", "Date: ");
            m_dic.Add("SDataCheckFail", "Data Check Failed");
            m_dic.Add("SDataError", "Database Parameter error");
            m_dic.Add("SDataLoadFailed", "Data Load Failed");
            m_dic.Add("sDataNoTables", "There are no match tables in database");
            m_dic.Add("SDataSaveException", "Data saving exception");
            m_dic.Add("SDataSaveFailed", "Data save failed");
            m_dic.Add("SDateHasSet", "Has been set as holidays, can not duplication!");
            m_dic.Add("SDBFileNotExist", "The database is not exist, can not backup");
            m_dic.Add("SDBPathNotNull", "Database backup path can not contain spaces");
            // SDefaultTZ, SDefaultTZCannotEdit and SDeleteDefaultTZ are separate display texts.
            // Nothing here ties them to a particular time-zone record; the link exists only where
            // a caller chooses a key.
            m_dic.Add("SDefaultTZ", "24-Hour Accessible");
            m_dic.Add("SDefaultTZCannotEdit", "Can not edit default time zone");
            m_dic.Add("SDelDevDataFailed", "Delete Device Data Failed");
            m_dic.Add("SDelDevDataSucceed", "Delete Device Data Successfully");
            m_dic.Add("SDeleteDefaultTZ", "Can not delete default time zone");
            m_dic.Add("SDeleteIsUingTZ", "The time zone %s is in use and cannot be deleted");
            m_dic.Add("SDelLowerArea", "Delete The Subarea First");
            m_dic.Add("SDelUserCount", "Deleted Users: ");
            m_dic.Add("SDeptCodeNull", "Department number can not be null!");
            m_dic.Add("SDeptCodeRepeat", "Department number already exists");
            m_dic.Add("SdeptName", "Department");
            m_dic.Add("SDeptNameNull", "Department name can not be null!");
            m_dic.Add("SDeptNameRepeat", "Department name already exists");
            m_dic.Add("SDevCanNotGetParam", "Get the parameters of the device selected failed,can not setting linkgeacquisition fails!");
            m_dic.Add("SDevDisabled", "Device Has been Disabled");
            m_dic.Add("SdeviceCombinationNotAdd", "The device combination number has run out and can not be added");
            m_dic.Add("SDeviceExistCantNotModifyIP", "The device is added, can not modify IP");
            m_dic.Add("SDeviceExistStdCantNotModifyIP", "The device does not support modifying the IP at the search interface. Please add it after modifying IP!");
            m_dic.Add("SDeviceExistCantNotModifyWIFI", "The device has been added, please modify the WiFi settings on the device for more operations");
            m_dic.Add("SDeviceHasAdd", "This device already added");
            m_dic.Add("SDeviceIdIsChange", "The RS485 address changes to:");
            m_dic.Add("SDeviceNameRepeat", "Device Name Repeat");
            m_dic.Add("SDeviceNotExist", "No Device Exist");
            m_dic.Add("SDeviceNotSupportFace", "The device does not support faces.");
            m_dic.Add("SDeviceNotSupportFP", "The device does not support fingerprint.");
            m_dic.Add("SDeviceNotSupportFV", "The device does not support the fingerprint vein.");
            m_dic.Add("SDeviceNotSupportPV", "The device does not support the palm vein.");
            m_dic.Add("SDevParamError", "Expansion parameters exception of the device, please delete it and re-add and try again");
            m_dic.Add("SDevSetPaw", "The device has set the communication password, please add the device after the device is more operation to modify the Wifi settings");
            m_dic.Add("SDisabled", "Disabled");
            // SDevDisabled and SDisableDevice default to the same sentence. Either key resolves,
            // and each can be translated independently.
            m_dic.Add("SDisableDevice", "Device Has been Disabled");
            m_dic.Add("SDisabledUserCard", "Canceled card");
            m_dic.Add("SDoor2ToDoor4", "Is sure to change the two door controller back to four door controller");
            m_dic.Add("SDoorAndTimeZoneRepeat", "The current personnel or another user has added to this door the First-Card normal open settings in the current time zone");
            m_dic.Add("SDoorIsClosed", "Door is Closed");
            m_dic.Add("SDoorIsNormalOpen", "Door opened during Passage Mode Time Zone");
            m_dic.Add("SDoorIsOpen", "Open Door");
            m_dic.Add("SDoorIsRelayClosed", "The door is closed, the relay opens");
            m_dic.Add("SDoorIsRemoteOpen", "Remote Opening");
            m_dic.Add("SDoorNameNotNull", "Door name can not be null");
            m_dic.Add("SDoorReaderIOStateIn", "In");
            m_dic.Add("SDoorReaderIOStateOut", "Out");
            m_dic.Add("SDoorSensorStatusNone", "None");
            m_dic.Add("SDoorSensorStatusNormalClose", "Normal Close");
            m_dic.Add("SDoorSensorStatusNormalOpen", "Normal Open");
            m_dic.Add("SDoorSetSameTime", "The door of the same time zone is already exists");
            // The 1-254 range here and the 0-254 range in SLockDurationRangeError further down are
            // wording only. No comparison in this class enforces either range.
            m_dic.Add("SdoorStatusError", "Door Ajar delay range is 1-254 seconds");
            m_dic.Add("SDownLoadingLogs", "Getting records, please wait...");
            m_dic.Add("SDownloadLogCount", "Get Records Quantity:");
            m_dic.Add("SDownLoadLogsSuccess", "Device Get Records Finished");

            // Connection-type labels such as "WIFI" and "TCP/IP" are display text. Once Load has
            // swapped in a translation, the returned string can differ, so it is not a stable
            // value for comparisons.
            m_dic.Add("SeachDeviceConnTypeWifi", "WIFI");
            m_dic.Add("SeachDeviceConnTypeWried", "TCP/IP");
            m_dic.Add("Second", "Second");
            m_dic.Add("SEdit", "Edit");
            m_dic.Add("SEditex", "Edit");
            m_dic.Add("SelectFinger", "Please select a finger.");
            m_dic.Add("SelectFingerToRegister", "Please Select Finger");
            m_dic.Add("SelectRowCountError", "Multiple records with yellow background cannot be selected");
            m_dic.Add("SelectSDKTypeError", "Records with different background colors cannot be selected at the same time");
            m_dic.Add("SEmailFormatErro", "Is not a valid mailbox format");
            m_dic.Add("SEnableDevice", "Enabled Device");
            m_dic.Add("SErrDeleteEmTmp", "Delete the device's fingerprint fail");
            m_dic.Add("SErrorInformation", "Sorry, operation failed, it may be");
            m_dic.Add("SetAntibackFailed", "Setting anti-passback rules failed");
            m_dic.Add("SetAntibackSucceed", "Setting anti-passback rules succeeded");
            m_dic.Add("SetAntibackTypeFalse", "Synchronize Antiback information from PC to device failed");
            m_dic.Add("SetAntibackTypeOk", "Set Antiback information success");
            m_dic.Add("SetDeviceParamFailed", "Setting device parameters failed");
            m_dic.Add("SetDeviceParamSucceed", "Setting device parameters succeeded");
            m_dic.Add("SetDoor2ToDoor4False", "Setting fail");
            m_dic.Add("SetDoor4ToDoor2False", "Four door controller change to two door failed");
            m_dic.Add("SetDoorInfoFalse", "Synchronize door settings failed");
            m_dic.Add("SetDoorInfoOk", "Synchronize door settings success");
            m_dic.Add("SetDoorParamFailed", "Setting door parameters failed");
            m_dic.Add("SetDoorParamSucceed", "Setting door parameters succeeded");
            m_dic.Add("SetFaceTemplateFalse", "Synchronize face template from PC to device failed");
            m_dic.Add("SetFaceTemplateOk", "Synchronize face template from PC to device successful");
            m_dic.Add("SetFingerVeinFailed", "Sync Finger Vein Failed.");
            m_dic.Add("SetFingerVeinFalse", "Refers to the vein information to the device failed synchronization from the PC");
            m_dic.Add("SetFingerVeinOk", "Synchronization Vein Templates from the PC to the device successfully");
            m_dic.Add("SetFingerVeinSuccess", "Sync Finger Vein Success.");
            m_dic.Add("SetFirstCardFalse", "Synchronize first card open information from PC to device failed");
            m_dic.Add("SetFirstCardOk", "Set NormalOpen info success");
            m_dic.Add("SetGroupFailed", "Set personnel group failed");
            m_dic.Add("SetGroupSucceed", "Set personnel group succeed");
            m_dic.Add("SetHolidayFailed", "Set Holiday Failed");
            m_dic.Add("SetHolidayFalse", "Synchronize holiday information from PC to device failed");
            m_dic.Add("SetHolidayOk", "Set holiday info success");
            m_dic.Add("SetHolidaySucceed", "Set holiday succeed");
            m_dic.Add("SetInOutFunFalse", "Synchronize linage inout information from PC to device failed");
            m_dic.Add("SetInOutFunOk", "Set linkage information success");
            m_dic.Add("SetInterlockTypeFalse", "Synchronize Interlock information from PC to device failed");
            m_dic.Add("SetInterlockTypeOk", "Set interlock information success");
            m_dic.Add("SetLevelsetFalse", "Synchronize personnel privilege information from PC to device failed");
            m_dic.Add("SetLevelsetOk", "Synchronous levels information success");
            m_dic.Add("SetMoreCardGroupFailed", "Synchronizing multi-card opening group data to the device failed");
            m_dic.Add("SetMoreCardGroupSucceed", "Synchronizing multi-card opening group data to the device succeeded");
            m_dic.Add("SetMultimCardFalse", "Synchronize multi-card open information from PC to device failed");
            m_dic.Add("SetMultimCardOk", "Set multi-card open information success");
            m_dic.Add("SetPalmTemplateFalse", "Synchronizing palm vein information from PC to device failed");
            m_dic.Add("SetPalmTemplateOk", "Synchronizing palm vein information from PC to device succeeds");
            m_dic.Add("SetTemplateFalse", "Synchronize fingerprint templates from PC to device failed");
            m_dic.Add("SetTemplateOk", "Fingerprint templates update success");
            m_dic.Add("SetTimeSegmentNoSupported", "Setting time period is not supported");
            m_dic.Add("SetTimeZoneFailed", "Set Time Zone Failed");
            m_dic.Add("SetTimeZoneFalse", "Synchronize time zone information from PC to device failed");
            m_dic.Add("SetTimeZoneOk", "Time zone Synchronize succeeded");
            m_dic.Add("SetTimeZoneSucceed", "Set Time Zone Succeed");
            m_dic.Add("SettingAntiback", "Being set anti-passback");
            m_dic.Add("SettingDeviceParam", "Being set device parameters");
            m_dic.Add("SettingDoorParam", "Being set door parameters");
            m_dic.Add("SettingFaceTemplate", "Being set face template");
            m_dic.Add("SettingFingerPring", "Being set fingerprint");
            m_dic.Add("SettingFingerVein", "Synchronization Finger Vein information to the device");
            m_dic.Add("SettingGroup", "Being set group");
            m_dic.Add("SettingHoliday", "Being set holiday");
            m_dic.Add("SettingOpenDoorCombination", "Being set open door combination");
            m_dic.Add("SettingPalmTemplate", "Synchronizing palm vein data to the device");
            m_dic.Add("SettingTimeZone", "Being set time zones");
            m_dic.Add("SettingUser", "Being set personnel infomation");
            m_dic.Add("SettingUserTimeZone", "Being set personnel time zone");
            m_dic.Add("SettingUserVerifyMode", "Synchronizing Personnel verify type from PC to device");
            m_dic.Add("SettingWiegandFmt", "Being set wiegand format");
            m_dic.Add("SetUserGroupFailed", "Sync personnel group from PC to device failed");
            m_dic.Add("SetUserGroupSucceed", "Sync personnel group from PC to device succeed");
            m_dic.Add("SetUserInfoAndLevelsetFinish", "sync complete");
            // The Set* synchronisation family pairs an Ok or Succeed text with a False or Failed
            // text per data type. Each half is an independent entry, and GetInfo returns whichever
            // key it is given.
            m_dic.Add("SetUserInfoFalse", "Synchronize personnel information from PC to device failed");
            m_dic.Add("SetUserInfoOk", "update personnel information success");
            m_dic.Add("SetUserTimeZoneFalse", "Set personnel timezone failed");
            m_dic.Add("SetUserTimeZoneOk", "Set personnel timezone succeed");
            m_dic.Add("SetUserVerifyMode", "Sync personnel verify type succeed");
            m_dic.Add("SetUserVerifyModeFaild", "Synchronizing the Personnel verify type from the PC to the device failed");
            m_dic.Add("SetUserVerifyModeSucceed", "Synchronizing the Personnel verify type from the PC to the device succeeded");
            m_dic.Add("SetWiegandFmtFailed", "Setting the Wiegand format failed");
            m_dic.Add("SetWiegandFmtSucceed", "Setting the Wiegand format succeeded");
            m_dic.Add("sex", "Gender");
            m_dic.Add("SExceptionRecords", "Exception Events");
            m_dic.Add("SExitSystem", "Are you sure to exit the system?");
            m_dic.Add("SExportFilePath", "export file path");
            m_dic.Add("SFileExtensionIsWrong", "The file format is wrong");
            m_dic.Add("SFileNoExists", "The file is not exist");
            m_dic.Add("SFilePathNullAndPictrueExist", "File path can not for empty");
            m_dic.Add("SFirstIsIntegerNotBack", "Database name error");
            m_dic.Add("SFirstIsIntegerNotRestore", "Database name start with a number, you can not restore");
            m_dic.Add("SFirstSelectGroup", "Select door open group");
            m_dic.Add("SFloatInputDot", "Please enter the decimal point");
            m_dic.Add("SFloatInputDotIsFirst", "Decimal point can not in first");
            m_dic.Add("SFloatInputFormatError", "Invalid Inputs，Can only enter the Numbers, the decimal point");
            m_dic.Add("SFloatInputIsContainsDot", "Have input decimal point");
            m_dic.Add("SForceNewPwdError", "Duress password can not be same with the personnel password");
            m_dic.Add("SFPBadRegister", "The fingerprint template error, please re-register!");
            m_dic.Add("SFPThresholdValueNotNull", "Fingerprint Threshold can not be null");
            m_dic.Add("SFPThresholdValueRange", "Fingerprint Threshold is not in the provisions scope");
            m_dic.Add("SGetDbInfoFailed", "Failed to get database information");
            m_dic.Add("SGetingData", "Getting record, please wait...");
            m_dic.Add("SGetUserIDError", "Get person number error");
            m_dic.Add("SGetUserInfoFalse", "Personnel access to information failure");
            m_dic.Add("SHeadNumberCannotZero", "The first figures are not 0");
            m_dic.Add("SHello", "Hello");
            // SHello_SWelcome starts with {0}, so the formatted argument leads the sentence; for
            // example string.Format(text, "Admin") gives "Admin，Welcome to ..." followed by the
            // rest of the default. SWelcome further down carries the same sentence beginning with
            // a comma and no placeholder, so for it the leading name has to be concatenated in
            // front instead.
            m_dic.Add("SHello_SWelcome", "{0}，Welcome to ZKAccess3.5 Security System");
            m_dic.Add("SHexNumberOnly", "Only hexadecimal number supported");
            m_dic.Add("SHideInfo", "Hide");
            // SHolidayLoop ("YES") and SHolidayNotLoop ("No") are display words. Code that
            // compares against these strings instead of using the keys would stop matching once a
            // translation is loaded.
            m_dic.Add("SHolidayLoop", "YES");
            m_dic.Add("SHolidayNameExist", "Holiday name repeat");
            m_dic.Add("SHolidayNotLoop", "No");
            m_dic.Add("SHolidayRepeat", "Between Start date end date has been set a holidays, not duplication");
            m_dic.Add("SHolidayTooLong", "End date and start date is separated very long, sure to add?");
            m_dic.Add("SHolidayTwoYear", "Holiday date can not between two years");
            // The text ends right after "more than", without the number; the count has to be
            // appended to the returned string.
            m_dic.Add("SHolidayTypeCount", "Each type of holiday contains the number of holidays can not more than");
            m_dic.Add("SIdentitycard", "Wrong Social Security Number");
            m_dic.Add("SIdentitycardLeng", "ID card number should not exceed 20!");
            m_dic.Add("SIdentitycardRepeated", "Social Security Number is already exist");
            m_dic.Add("SInfoLoadError", "Load data failed");
            m_dic.Add("SInitAccess", "Access Control");
            m_dic.Add("SInitDevice", "Device");
            m_dic.Add("SInitOK", "System initialization finished, restart the software to take effect");
            m_dic.Add("SInitPerson", "Personnel");
            m_dic.Add("SInitReport", "Report");
            m_dic.Add("SInitSensorFailed", "Init fingerprint sensor failed");
            m_dic.Add("SInitSystem", "System");
            m_dic.Add("SInputAreaNO", "Area Number Can't be Null");
            m_dic.Add("SInputDelayTime", "Please input delay time");
            m_dic.Add("SInputDeviceName", "Please input the device name!");
            m_dic.Add("SInputImportFileName", "Please select file path");
            m_dic.Add("SInputIPAddress", "Please input the device IP address");
            m_dic.Add("SInputIPAddressTrue", "Please enter the correct device IP address");
            m_dic.Add("SInputIPPort", "Please input device port");
            m_dic.Add("SInputIsOutLen", "Input length is too long");
            // This entry has two format items. For example,
            // string.Format(GetInfo("SInputIsOutOfLimit"), 1, 254) produces "Input is out of
            // range(1-254)". Passing only one argument makes string.Format throw FormatException,
            // because index 1 has no value.
            m_dic.Add("SInputIsOutOfLimit", "Input is out of range({0}-{1})");
            m_dic.Add("SInputName", "Please input a name");
            m_dic.Add("SInputPrivelegeName", "Please input level name");
            m_dic.Add("SInputRS485Address", "Please input the RS485 address");
            m_dic.Add("SInputValue", "Please input a value");
            m_dic.Add("SInstallSensorDriver", "Please install Fingerprint driver");
            m_dic.Add("SInvalidBackupFile", "Invalid Backup File");
            m_dic.Add("SInvalidCard", "Invalid Card");
            m_dic.Add("SIPAddressRepeat", "IP Address Repeat");
            // {0} directly follows the last word with no space, so whatever is formatted in is
            // joined straight onto it. The same layout appears in STCPIPAddressRepeat and
            // SWIFIIPAddressRepeat; for example string.Format(text, ": 5") ends in "repeat: 5".
            m_dic.Add("SIPAddressWiFiRepeat", "TCP/IP And WIFI Address repeat{0}");
            m_dic.Add("SIPFormatWrong", "IP address of the first can not be 0, please specify a range of value ??between 1 and 223");
            m_dic.Add("SIsAddNotSameSerialNo", "You can't use this");
            m_dic.Add("SIsAlarm", "Alarm");
            m_dic.Add("SIsDeleteData", "Are you sure to delete the selected rows?");
            m_dic.Add("SIsDeleteDataAll", "Whether to");
            m_dic.Add("SIsDeleteLevel", "Sure to delete the access level group?");
            m_dic.Add("SIsDeleteLevelEmp", "You sure you want to delete the officer belongs permission group?");
            m_dic.Add("SIsDelSelectedDoorInfo", "Is delete the selected doors on the map");
            m_dic.Add("SIsFail", "Failed");
            m_dic.Add("SIsNoDeleteData", "Data in use cannot be deleted!");
            m_dic.Add("SIsNoDoorSensor", "No Door Sensor");
            m_dic.Add("SIsNotAllowSameSerialNoDiffDev", "baud rate. In one RS485 bus, baud rate should be the same");
            m_dic.Add("SIsOutTimeAlarm", "Open Door Time Out");
            m_dic.Add("SIsSuccess", "Success");
            // This key contains a space. Dictionary accepts it like any other character, and
            // GetInfo must be called with exactly this spelling, space included, to hit the entry.
            m_dic.Add("SIssue Car", "Issue Card");
            m_dic.Add("Skip", "Skip");
            // SL_LockRange_0-254 and SL_LockRange_1-10 have a range in the key name itself. They
            // are still plain strings; nothing parses the numbers out of either key or out of its
            // value.
            m_dic.Add("SL_LockRange_0-254", "s(0-254)");
            m_dic.Add("SL_LockRange_1-10", "s(1-10)");
            m_dic.Add("SlevelName", "Level Name");
            m_dic.Add("SLinkAnctionTypeClose", "Close");
            m_dic.Add("SLinkAnctionTypeLocked", "Locked");
            m_dic.Add("SLinkAnctionTypeNormalOpen", "NormalOpen");
            m_dic.Add("SLinkAnctionTypeOpen", "Open");
            m_dic.Add("SLinkExistAnyInAddress", "In the system, this device already has the linkage setting that the input point is not Any in this trigger condition");
            m_dic.Add("SLinkExistSomeInAddress", "In the system, this device already has the linkage setting that the input point is Any in this trigger condition");
            m_dic.Add("SLinkInOutAddressRepeat", "System already exists the same linkage setting of the device under the conditions of the trigger input and output points to set");
            m_dic.Add("SLockDurationNotNull", "Lock number can not be null");
            m_dic.Add("SLockDurationRangeError", "Locks driving range is 0-254 seconds");
            // The SLog* family holds the default texts for the Add, Delete and Modify actions on
            // each kind of object. Some pairs repeat a text, such as SLogAddUser and
            // SLogAddUserInfo, but they stay separate entries and can be translated differently.
            m_dic.Add("SLogAdd", "Add");
            m_dic.Add("SLogAddArea", "Add Area");
            m_dic.Add("SLogAddAuxiliary", "Batch Add Auxiliary");
            m_dic.Add("SLogAddCustomReport", "Add New Report");
            m_dic.Add("SLogAddDept", "Add Department");
            m_dic.Add("SLogAddDoor", "Add Door");
            m_dic.Add("SLogAddFirstOpen", "Add the First-Card Normal Open information");
            m_dic.Add("SLogAddFirstOpenEmp", "Add the First-Card Normal Open personnel");
            m_dic.Add("SLogAddHoliday", "Add Holiday");
            m_dic.Add("SLogAddInterlock", "Add InterLock Information");
            m_dic.Add("SLogAddLevelset", "Add Personnel Level Information");
            m_dic.Add("SLogAddLevelsetDoorGroup", "Add Personnel Level Group Information");
            m_dic.Add("SLogAddLevelsetEmp", "Add Personnel Privilege Information");
            m_dic.Add("SLogAddLinkAgeIo", "Add linkage Information");
            m_dic.Add("SLogAddMachine", "Add Device");
            m_dic.Add("SLogAddMap", "Add Map");
            m_dic.Add("SLogAddReader", "Add Reader");
            m_dic.Add("SLogAddReportField", "Add the custom report fields");
            m_dic.Add("SLogAddSTDWiegand", "Add an offline Wiegand format");
            m_dic.Add("SLogAddTemplate", "Register Fingerprint");
            m_dic.Add("SLogAddTimeZone", "Add Time Zone");
            m_dic.Add("SLogAddUser", "Add Personnel");
            m_dic.Add("SLogAddUserInfo", "Add Personnel");
            m_dic.Add("SLogBatchAddReader", "Batch Add Reader");
            m_dic.Add("SLogBatchDelAuxiliary", "Batch Delete Auxiliary");
            m_dic.Add("SLogBatchDelCustomReport", "Batch delete the custom reports");
            m_dic.Add("SLogBatchDelReader", "Batch Delete Reader");
            m_dic.Add("SLogBatchDelReportField", "Batch delete custom report fields");
            m_dic.Add("SLogDelArea", "Delete Area");
            m_dic.Add("SLogDelAuxiliary", "Delete Auxiliary");
            m_dic.Add("SLogDelCustomReport", "Delete The Custom Reports");
            m_dic.Add("SLogDelDept", "Delete Department");
            m_dic.Add("SLogDelDoor", "Delete Door");
            m_dic.Add("SLogDelete", "Delete");
            m_dic.Add("SLogDelFirstOpen", "Delete First-Card Normal Open");
            m_dic.Add("SLogDelFirstOpenEmp", "Delete First Open Personnel group");
            m_dic.Add("SLogDelHoliday", "Delete Holiday");
            m_dic.Add("SLogDelInterlock", "Delete Interlock Information");
            m_dic.Add("SLogDelLevelset", "Delete Personnel Level");
            m_dic.Add("SLogDelLevelsetDoorGroup", "Delete Personnel leveset information");
            m_dic.Add("SLogDelLevelsetEmp", "Delete personnel permissions information");
            m_dic.Add("SLogDelLinkAgeIo", "Delete Linkage IO");
            m_dic.Add("SLogDelMachine", "Delete Device");
            m_dic.Add("SLogDelMap", "Delete Map");
            m_dic.Add("SLogDelReader", "Delete Reader");
            m_dic.Add("SLogDelReportField", "Delete The Custom Report Fields");
            m_dic.Add("SLogDelSTDWiegand", "Delete an offline Wiegand format");
            m_dic.Add("SLogDelTemplate", "Delete Fingerprint");
            m_dic.Add("SLogDelTimeZone", "Delete Time Zone");
            m_dic.Add("SLogDelUser", "Delete Personnel");
            m_dic.Add("SLogDelUserInfo", "Delete Personnel");
            m_dic.Add("SLogModify", "Modify");
            m_dic.Add("SLogModifyArea", "Modify Area");
            m_dic.Add("SLogModifyDept", "Modify Department");
            m_dic.Add("SLogModifyDoorActiveTime", "To modify doors effective time segment");
            m_dic.Add("SLogModifyDoorBackLock", "Modify the door behind closed doors back lock");
            m_dic.Add("SLogModifyDoorCardIntervalTime", "Modify door swipe interval");
            m_dic.Add("SLogModifyDoorForcePwd", "Modify Duress Password of doors");
            m_dic.Add("SLogModifyDoorLockDelay", "Modify locks driver often");
            m_dic.Add("SLogModifyDoorLongOpen", "Modify Normal Open time periods of doors");
            m_dic.Add("SLogModifyDoorName", "Modify the door name");
            // SLogModifyDoorSensorDelay carries the same default text as SLogModifyDoorLockDelay a
            // few lines up; each key still resolves on its own and can get its own translation.
            m_dic.Add("SLogModifyDoorSensorDelay", "Modify locks driver often");
            m_dic.Add("SLogModifyDoorSensorStatus", "Modify the door sensor type");
            m_dic.Add("SLogModifyDoorSupperPwd", "Modify Emergency Password of door");
            m_dic.Add("SLogModifyDoorVerifyType", "Modify Door Verify Type");
            m_dic.Add("SLogModifyFirstOpen", "Modify first open information");
            m_dic.Add("SLogModifyFirstOpenEmp", "Modify first open personnel group");
            m_dic.Add("SLogModifyHoliday", "Edit Holiday");
            m_dic.Add("SLogModifyInterlock", "Modify device interlock");
            m_dic.Add("SLogModifyLevelset", "Modify personnel leveset information");
            m_dic.Add("SLogModifyLevelsetDoorGroup", "Modify officers permissions group information");
            m_dic.Add("SLogModifyLevelsetEmp", "Modify staff privileges information");
            m_dic.Add("SLogModifyLinkAgeIo", "Modify linkage information");
            m_dic.Add("SLogModifyMachine", "Modify Device");
            m_dic.Add("SLogModifyMap", "Modify Map");
            m_dic.Add("SLogModifyTimeZone", "Time Zone Edit");
            m_dic.Add("SLogModifyUser", "Modify Personnel");
            m_dic.Add("SLogModifyUserInfo", "Personnel Changes");
            m_dic.Add("SLogOperateDevice", "Device Operation");
            m_dic.Add("SLogOther", "Other");
            m_dic.Add("SLogUpdateAuxiliary", "Update Auxiliary");
            m_dic.Add("SLogUpdateCustomReport", "Update The Custom Reports");
            m_dic.Add("SLogUpdateReader", "Update Reader");
            // The value ends in "than " with a trailing space and no number, so the device limit
            // has to be appended to the returned text. The trailing space is part of the stored
            // value and is kept by GetInfo.
            m_dic.Add("SMachineCountOverflow", "Maximum number of devices can not be more than ");
            m_dic.Add("SMapIsOverWidthOrHeight", "Maximum map resolution 1366*768");
            m_dic.Add("SMaskError", "Subnet mask  is error");
            m_dic.Add("SMIReaderIssueCard", "Mifire reader");
            m_dic.Add("SModifyPrivelegeFailed", "Modify privilege information failed");
            m_dic.Add("SModifySuccessDevice", "Successful modification");
            m_dic.Add("SModifySuccessDeviceWillReboot", "Modify successful, the device will reboot!");
            m_dic.Add("SModifyUserCard", "Modify the personnel card null");
            m_dic.Add("SMonitorAll", "All");
            m_dic.Add("SNameExist", "Name Already Exists");
            m_dic.Add("SNewAndOldPasswdNotEquel", "The two password is not the same");
            m_dic.Add("SNewPwdNotNull", "The new password can not be empty!");
            m_dic.Add("SNoConnected", "Not Connected");
            m_dic.Add("SNoData", "No records need to deal");
            m_dic.Add("SNoDataEdit", "No data to edit");
            m_dic.Add("SNoDoor", "No door information");
            m_dic.Add("SNoDoorIsRelayClosed", "Relay off");
            m_dic.Add("SNoDoorIsRelayOpen", "Relay opens");
            m_dic.Add("SNodoors", "No doors");
            m_dic.Add("SNoLevel", "No access level");
            m_dic.Add("SNoLoadMap", "No map");
            m_dic.Add("SNoMorecardempGroup", "Please set the multi-card door staff group");
            m_dic.Add("SNoneUDiskDetected", "No USB disk detected");
            m_dic.Add("SNoSavedDataNum", "Unprocessed data:");
            m_dic.Add("SNoSelectDevice", "Not select device or device is disabled");
            m_dic.Add("SNoSelectWiegandInCust", "Please select Wiegand custom input format");
            m_dic.Add("SNoSelectWiegandInStandard", "Please select Wiegand input format");
            m_dic.Add("SNoSelectWiegandOutCust", "Please select Wiegand custom output format");
            m_dic.Add("SNoSelectWiegandOutStandard", "Please select Wiegand output format");
            m_dic.Add("SNotChinese", "Path can only use ASCII string, please re-select it");
            // A long confirmation text is stored as one value like any other. The bracketed phrase
            // inside it is literal text, not a format item, so string.Format leaves it as it is.
            m_dic.Add("SNotDelDevData", "You haven't checked [Clear Data in the Device when Adding], this function is only used for demonstration and testing of the system. Please synchronize the data to the device manually, to ensure the consistency of the levels in system and device, sure to continue?");
            m_dic.Add("SNoTimezoneInfo", "No Time Zone Information");
            m_dic.Add("SNotPath", "The path does not exist");
            m_dic.Add("SNoUser", "No personnel information");
            m_dic.Add("SNumberInputError", "Do not support full-width input method, please put the input method switching to half-width input");
            m_dic.Add("SNumberInputFormatError", "Invalid Inputs，Can only enter the Numbers");

            m_dic.Add("SOldPasswdWrong", "Old password is wrong");
            m_dic.Add("SOnlyReadUnregistered", "Only read unregisted card");
            m_dic.Add("SOnlySelectC5Device", "This type of device does not support WiFi settings");
            m_dic.Add("SOnlySelectOneData", "This operation can not select more than one obeject");
            m_dic.Add("SOnlySeleteOneDevice", "Please select only one deivce");
            m_dic.Add("SOperationFailed", "Operation Failed");
            m_dic.Add("SOperationFinish", "Operation Finished");
            m_dic.Add("SOperationFirmwareFileFailed", "Firmware file destroyed or invalid");
            m_dic.Add("SOperationFormatError", "Data format is wrong");
            m_dic.Add("SOperationSqlFailed", "Sorry, the operation fails, possible reasons: the database is not a native database");
            m_dic.Add("SOperationSuccess", "Operation Successful");
            m_dic.Add("SOperationSuccessRestart", "Operation is successful, restart the software to make it take effect?");
            m_dic.Add("SOperationSuceed", "Operation finished successful");
            m_dic.Add("SPasswdWrongOrNull", "Password not the same or null");
            m_dic.Add("SPCTODevice", "Synchronizing data from PC to the device, please wait...");
            m_dic.Add("SPersonnelCanNotBeEmpty", "Personnel ID can not be null");
            m_dic.Add("SpleaseWaiting", "Processing...");
            m_dic.Add("SPositionSwipingCard", "Please Select Enrolment Location!");
            m_dic.Add("SPunchIntervalNotNull", "Credit card can not be null");
            m_dic.Add("SPunchIntervalRangeError", "Swipe intervals ranging from 0-10 seconds");
            m_dic.Add("SRebootDevice", "Rebooting Device");
            // The SRecordsOf* entries name time ranges such as today or last week. They are labels
            // only, and no date arithmetic in this class depends on them.
            m_dic.Add("SRecordsOfDay", "Events Today");
            m_dic.Add("SRecordsOfHalfWeek", "Events the latest three days");
            m_dic.Add("SRecordsOfLastWeek", "Events Last Week");
            m_dic.Add("SRecordsOfMonth", "Events This Month");
            m_dic.Add("SRecordsOfWeek", "Events This Week");
            m_dic.Add("SRepairAccessDb", "Repair Access Database");
            m_dic.Add("SResolveSDFile", "Resolving the file");
            m_dic.Add("SResolveSuccess", "Resolving the file finished");
            m_dic.Add("SRestartDevice", "Please Restart Device");
            m_dic.Add("SRestoreDB", "Database Restore");
            m_dic.Add("SRestoreDBFileWrong", "Restore the database file selection error is being used, and can not be restored");
            m_dic.Add("SRoleNameRepeat", "Role name already exists");
            // The four RS485 address texts state bounds such as 1 and 255 in words only. No
            // address is compared with those bounds anywhere in this class.
            m_dic.Add("SRS485AddressFromIsOverTo", "RS485 start address can not be greater than the end address");
            m_dic.Add("SRS485AddressFromIsZero", "RS485 start address can not be less than 1");
            m_dic.Add("SRS485AddressRepeat", "RS485 address repeat");
            m_dic.Add("SRS485AddressToobig", "RS485 address can not bigger than 255");
            m_dic.Add("SSaveDataSuccess", "Save data finished");
            m_dic.Add("SSavedDataNum", "Processed data:");
            m_dic.Add("SSavingData", "Saving data, please wait...");
            m_dic.Add("SSDCardDeviceNotExist", "No device exist or the SD card backup file damaged");
            m_dic.Add("SSDFilePath", "Please select the record file path of SD card Backup");
            m_dic.Add("SSDKIsError", "The SDK version is too low, please update from the installation package or contact technical support!");
            m_dic.Add("SSearchDevExist", "YES");
            m_dic.Add("SSearchDeviceFailed", "Can not Search any controller");
            m_dic.Add("SSearchDevNotExist", "No");
            m_dic.Add("SSearchDoorTotal", "The total number of device found is:");
            m_dic.Add("SSearchNull", "No Eligible Data");
            m_dic.Add("SSelctTimeZOne", "Please select the access time period");
            m_dic.Add("SSelectArea", "Please select the area for delete");
            m_dic.Add("SSelectBatchAddPersonnel", "Please select one existing personnel");
            m_dic.Add("SSelectbaudRate", "Please select the baud rate");
            m_dic.Add("SSelectCombinationNum", "Please select a combination number");
            m_dic.Add("SselectCount", "Personel Quantity:");
            m_dic.Add("SSelectDeleteData", "please select row(s) to delete");
            m_dic.Add("SSelectDeleteMaxData", "The record is in use, select the record to be deleted must not exceed the maximum number of use!");
            m_dic.Add("SSelectDevice", "Please select a device");
            m_dic.Add("SSelectDeviceArea", "Please select a device area");
            m_dic.Add("SSelectDeviceNoWifi", "The device does not support WiFi settings");
            m_dic.Add("SSelectDoor", "Please Select Door First.");
            m_dic.Add("SSelectEditData", "please select object to edit");
            m_dic.Add("SSelectFilePath", "Please select the file path");
            m_dic.Add("SSelectImportColumnsData", "Please select imported data columns");
            m_dic.Add("SSelectImportData", "Please select data to import");
            m_dic.Add("SSelectInAddress", "Select input address");
            m_dic.Add("SSelectlog", "Please select a object");
            m_dic.Add("SSelectOneData", "please select a object");
            m_dic.Add("SSelectOneDoorData", "Please select door");
            m_dic.Add("SSelectOneLevelData", "Please select a access level group");
            m_dic.Add("SSelectOneUserData", "Please select a person");
            m_dic.Add("SSelectOpenGroupAndUserCount", "Please select the number of open groups and staff");
            m_dic.Add("SSelectOpenGroupNoSame", "Open door group selected can not the same");
            m_dic.Add("SSelectOutputAddress", "Select output address");
            m_dic.Add("SSelectOutputType", "Select output type");
            m_dic.Add("SSelectSerialNo", "Please select the serial number");
            m_dic.Add("SSelectSupArea", "Please select supper area");
            m_dic.Add("SSelectTomeZone", "Please Select Time Zone");
            m_dic.Add("SSelectType", "Please select Anti-submarine rules");
            m_dic.Add("SSelectTypeDeviceNoWifi", "This type of device does not support WiFi settings");
            m_dic.Add("SSelectViewReport", "Please select one report");
            m_dic.Add("SSensorDelayLongerThanDoorStatus", "Door ajar delay must be greater than Lock open duration");
            m_dic.Add("SSetExportColumnSet", "Export the data field");
            m_dic.Add("SSetImportColumnSet", "Please set the Import data relationship");
            m_dic.Add("SSetPW", "Reset");
            m_dic.Add("SShowInfo", "Details");
            m_dic.Add("SSlectFirmwarePath", "Please firmware file path");
            m_dic.Add("SSlectTimeZone", "Please select access time zone");
            m_dic.Add("SSLgetDataing", "Access to data,please wait...");
            m_dic.Add("SSourceMdbIsNotExist", "The source database does not exist");
            m_dic.Add("SSqlServerDataback", "Microsoft SQL Server can only backup local machine database,do you continue?");
            m_dic.Add("SSqlServerDataRestore", "Microsoft SQL Server can only restore local machine database,do you continue?");
            m_dic.Add("SSrestartChanged", "The device will restart...");
            m_dic.Add("SStartDateBiger", "Start date cannot be later than the end date");
            m_dic.Add("SStartDateError", "Begin date is not correct");
            m_dic.Add("SStartDateWrong", "Time Period Error");
            m_dic.Add("SStartReading", "Start");
            m_dic.Add("SStartReadingCardNo", "Start to Read");
            m_dic.Add("SStopIssueCard", "Stop");
            m_dic.Add("SStopReading", "Stop");
            m_dic.Add("SStopReadingCardNo", "Stop Reading");
            // The SSyncDev* parameter labels end in a colon with no value, so each device value
            // has to be appended to the returned label.
            m_dic.Add("SSyncDevBaudrateParam", "Device baud rate:");
            m_dic.Add("SSyncDevFirmwareVerParam", "Firmware version number:");
            m_dic.Add("SSyncDevIPAddressParam", "Device TCP / IP address:");
            m_dic.Add("SSyncDevMachineNumberParam", "Device RS485 address:");
            m_dic.Add("SSyncDevParamInfo", "Get the parameters in device");
            m_dic.Add("SSyncDevPortParam", "Device network port:");
            m_dic.Add("SSyncDevSerialPortParam", "Device serial number:");
            m_dic.Add("SSyncDevTime", "Synchronize Time");
            m_dic.Add("SSyncDevTimeFailed", "Synchronize Device Time Failed");
            m_dic.Add("SSyncDevTimeSucceed", "Sync Time Succeed");
            m_dic.Add("SSyncDevWIFIAddParam", "Device WIFI Address:");
            m_dic.Add("SSystemInit", "Initializing system, it will clear all data in the database, do you want to continue?");
            m_dic.Add("SSystemInit1", "System Initialization");
            m_dic.Add("STargetMdbDontNotExisted", "The target database does not exist, can not be compressed");
            m_dic.Add("STargetMdbIsExisted", "Target database already exists, can not be created");
            m_dic.Add("StartDateGreaterEndDate", "The end date later then start date");
            m_dic.Add("StartDateGreaterThanEndDate", "Start date can not be greater than end date");
            m_dic.Add("StartUpDataToDevice", "When updating, do not have credit card operations");
            // STCPIPAddressRepeat and SWIFIIPAddressRepeat further down each have one {0} glued to
            // the end; formatting without an argument throws FormatException, and showing the raw
            // text shows the braces.
            m_dic.Add("STCPIPAddressRepeat", "TCP / IP IP address is duplicated{0}");
            m_dic.Add("STDMachineCombiCountError", "A maximum of nine opening combinations can be defined for an offline device");
            m_dic.Add("StdNoAllowOperation", "The device does not support the current operation");
            m_dic.Add("StdSDK", "StandAlone SDK");
            m_dic.Add("STimeError", "Time format is wrong");
            m_dic.Add("STimeInputIsError", "Input time format wrong or Start time is greater than end time");
            m_dic.Add("STimeSetFailed", "TIme set is wrong");
            m_dic.Add("StopListen", "Stop Monitoring");
            m_dic.Add("Suceed", "Succeed");
            m_dic.Add("SUnit", "Records");
            m_dic.Add("SUnknownError", "Unknown Error");
            m_dic.Add("SUnknownEvent", "Unknown Event");
            m_dic.Add("SUnknownOutAddress", "Unknown auxiliary output address");
            m_dic.Add("SUpdateDb", "Database is upgrading,Please waiting...");
            m_dic.Add("SUpdateDbFinish", "Database upgrade successful");
            m_dic.Add("supDeptName", "Supper Department");
            m_dic.Add("SUpgradeFirmvare", "Upgrade Firmvare");
            m_dic.Add("SUploadAntiPassbackInfo", "Setting Antiback info...");
            m_dic.Add("SUploadDataSuccess", "Synchronous data success");
            m_dic.Add("SUploadHolidayInfo", "Setting holiday information...");
            m_dic.Add("SUploadingData", "Updating informations, please wait...");
            m_dic.Add("SUploadingDataFail", "Synchronization command fails");
            m_dic.Add("SUploadingDataFinish", "SYNC complete");
            m_dic.Add("SUploadingDataStart", "Start SYNC");
            m_dic.Add("SUploadingFaceDatafailure", "Sync failed face number");
            m_dic.Add("SUploadingFirmvare", "Upgrading Firmvare, please wait...");
            m_dic.Add("SUploadInOutFunInfo", "setting linkage information...");
            m_dic.Add("SUploadInterLockInfo", "Setting interlock information...");
            m_dic.Add("SUploadMasterSlave", "PC synchronization Wiegand 485 master and slave machine to the device successfully");
            m_dic.Add("SUploadMultimCardInfo", "Setting multi-card open information...");
            m_dic.Add("SUploadNormalOpenInfo", "Setting NormalOpen information...");
            m_dic.Add("SUploadTZInfo", "Synchronizing TimeZone Information...");
            m_dic.Add("SUploadUserAuthorizeInfo", "Updating personnel levels...");
            m_dic.Add("SUploadWiegandfmt", "Wiegand settings synchronization from the PC to the device successfully");
            m_dic.Add("SUserDisEnabled", "The personnel is disabled, Please contact the administrator");
            m_dic.Add("SUserNameOrPasswdNull", "Personnel name or password can not null");
            m_dic.Add("SUserNameOrPasswdWrong", "Wrong personnel name or password, please check it first.");
            m_dic.Add("SUserNotLogin", "personnel not login");
            // The 3 and 19 in this sentence are wording only; no password length is measured in
            // this class.
            m_dic.Add("SUserPasswordLength", "A password must consist of more than 3 digits but less than 19 digits");
            m_dic.Add("SUserRoleExist", "Personnel is already exist");
            // For example, string.Format(GetInfo("SWaitForm_FormClosing"), 5) gives "The window
            // will close after 5s". The {0} is the only format item here.
            m_dic.Add("SWaitForm_FormClosing", "The window will close after {0}s");
            m_dic.Add("SWaiting", "Last order have not finished, please wait...");
            m_dic.Add("SWelcome", ",Welcome to ZKAccess3.5 Security System");
            m_dic.Add("SwiegandCid_CompanyMorethen", "The sum of the code length of the card number cannot be greater than the total length.");
            m_dic.Add("SwiegandCidCountIsNull", "The Card Code Bits length can not be blank");
            m_dic.Add("SwiegandCidStartIsNull", "The Card Code Bit Start Bit can not be blank");
            m_dic.Add("SwiegandNameExists", "Wiegand name exists");
            m_dic.Add("SwiegandNameIsNull", "The Wiegand name can not be empty");
            m_dic.Add("SwiegandOdd_EvenMorethen", "Parity bit length and not greater than the total length");
            m_dic.Add("SwiegandTotalIsNull", "The total length can not be empty");
            m_dic.Add("SWIFIIPAddressRepeat", "WIFI IP address is repeated{0}");
            m_dic.Add("SwitchToAtt", "Attendance Report");
            m_dic.Add("SwitchToNavigation", "Navigation");
            m_dic.Add("SWrongFileName", "Object file name is wrong");
            m_dic.Add("SyncOpenDoorCombinationFailed", "Sync open door combination failed");
            m_dic.Add("SyncOpenDoorCombinationSucceed", "Sync open door combination succeed");

            m_dic.Add("TableDescriptionNotFound", "No table description file is found, please download it from the device");
            m_dic.Add("templateCount", "Fingerprint Quantity");
            m_dic.Add("TemplateTableDescriptionNotFound", "No fingerprint table description is found, please download it from the device");
            m_dic.Add("TimeZoneNotSuportSTDMachine", "The Time zone did not contains timezone id.");
            // Counts such as 50 time zones here and nine combinations in STDMachineCombiCountError
            // and UnlockGroupSetTooMuch are fixed text; none of them is enforced here.
            m_dic.Add("TimeZonesOutOfCount", "A maximum of 50 time zones are supported");
            m_dic.Add("TimeZoneTableDescriptionNotFound", "No time zone table description is found, please download it from the device");
            m_dic.Add("ToEdit", "Edit");
            m_dic.Add("TotalFaceCount", "Total Face Quantity");
            m_dic.Add("TotalFPCount", "Total Fingerprint Quantity");
            m_dic.Add("TotalFVCount", "Total Finger Vein Quantity");
            m_dic.Add("TotalPVCount", "Total Palm Vein Count");

            m_dic.Add("UDisk", "Portable USB disk");
            m_dic.Add("UnknowError", "Unknow Error");
            m_dic.Add("UnknownAlarm", "Unknown Alarm");
            m_dic.Add("UnknownError", "Unknown Error");
            m_dic.Add("UnknownInfo", "Unknown Info ");
            m_dic.Add("UnknownPermission", "UnknownPermission");
            m_dic.Add("UnLockAllDoor", "Unlock All Doors");
            m_dic.Add("UnLockDoor", "Unlock");
            m_dic.Add("UnlockGroupSetCount", "Number of opening combinations");
            m_dic.Add("UnlockGroupSetTooMuch", "A maximum of nine opening combinations can be saved on the device");
            // UpdateFailed, UpdateFailure and UpdatesError default to identical text under three
            // keys, and SUpdateFailed further down carries the same words with an exclamation
            // mark. Any of these keys resolves.
            m_dic.Add("UpdateFailed", "Update Failed");
            m_dic.Add("UpdateFailure", "Update Failed");
            m_dic.Add("UpdatesError", "Update Failed");
            m_dic.Add("UpdatingDBVersion", "Updating DataBase Version:");
            m_dic.Add("UpgradeSTDOnComError", "Can't upgrade the Standalone SDK device's firmware by COM connection");
            m_dic.Add("UploadingUserPhoto", "Synchronizing user's photo from PC to the device");
            m_dic.Add("UploadUserPhotoFailed", "Sync user's photo from pc to device failed");
            m_dic.Add("UploadUserPhotoSucceed", "Sync user's photo from pc to device succeed");
            m_dic.Add("UpUserAuthorizeInfoCount", "Access Level Record Quantity");
            m_dic.Add("UpUserData", "Start update personnel information");
            m_dic.Add("UpUserDataFinish", "Update person information finished");
            m_dic.Add("UpUserInfoCount", "Personnel Quantity");
            m_dic.Add("Used", "has been used");
            m_dic.Add("UserAuthorizeTableDescriptionNotFound", "No user permission table description is found, please download it from the device");
            m_dic.Add("UserCanceled", "The user cancels the operation");
            m_dic.Add("UserCount", "Personnel Quantity");
            m_dic.Add("UserCountMoreThanGroupUserCount", "The number of users opening the door cannot be greater than that of users in a group");
            m_dic.Add("UserNo", "Personnel ID");
            m_dic.Add("UserTableDescriptionNotFound", "No user table description is found, please download it from the device");

            m_dic.Add("Verification", "Verification");
            m_dic.Add("VerificationFailed", "Verification Failed");
            m_dic.Add("VeryHeight", "Very High");
            m_dic.Add("VeryLow", "Very Low");
            m_dic.Add("WaitForThreadExit", "Please wait for the completion of the current operation");
            m_dic.Add("WarningCaption", "Warning");
            m_dic.Add("WillValidAfterReboot", "Take Effect After Restart");
            m_dic.Add("ZipCode", "Zip Code");
            m_dic.Add("ZipCodeFormatError", "ZipCode Format Error");
            m_dic.Add("ZipCodeTooLong", "ZipCode Too Long");

            // These two keys come from UserControls.CalendarType: Enum.ToString on a member with a
            // unique value returns the member name, so the keys are "Type_EN" and "Type_IR".
            // Renaming either enum member changes the key and so also which entry Load looks up in
            // the language section, and callers have to build the key the same way to hit these
            // entries.
            m_dic.Add(UserControls.CalendarType.Type_EN.ToString(), "Gregorian");
            m_dic.Add(UserControls.CalendarType.Type_IR.ToString(), "Iranian");
            m_dic.Add("PermissionAllowed", "Permission Allowed");
            m_dic.Add("PermissionDenied", "Permission Denied");
            // The key contains a dot; to the dictionary it is an ordinary string, compared
            // ordinally like every other key.
            m_dic.Add("btnQuit.Text", "Exit");
            m_dic.Add("MsgNoFileChoose", "No File Chosen");
            // The license-related texts from here to LicenseRemainDays are display messages only;
            // nothing in this class reads or checks a license.
            m_dic.Add("InvalidLicenseFile", "Invalid License File");
            m_dic.Add("Expired", "Expired");
            m_dic.Add("NoLimit", "NoLimit");
            m_dic.Add("TrialLicenseType", "Trial Version");
            m_dic.Add("ProLicenseType", "Professional Version");
            m_dic.Add("AdvLicenseType", "Advance Version");
            m_dic.Add("ExpiredLicense", "Expired License");
            m_dic.Add("LicenseServerException", "License server exception");
            m_dic.Add("InvalidUPK", "Invalid UPK");
            m_dic.Add("selectLicenseXmlfile", "Select License File");
            m_dic.Add("MsgShouldInput", "Please Input");
            m_dic.Add("MsgShouldSelect", "Please Select");
            m_dic.Add("openSNXMLfile", "Select SN File");
            m_dic.Add("GetLicenseFailed", "Get license failed");
            m_dic.Add("MsgInvalidEmail", "Invalid Email");
            m_dic.Add("ReInstall", "Please ReInstall Program");
            m_dic.Add("SystemDateChanged", "System Date Changed");
            m_dic.Add("LicenseExpired", "License Expired! Do you want to register now?");
            // "\n" is a C# escape for a line feed, so the default contains a real line break
            // between the day count and the question. For example, string.Format(text, 7) gives
            // "License Remain Days: 7", then the question on the next line.
            m_dic.Add("LicenseRemainDays", "License Remain Days: {0}\nDo you want to register now (with FREE public key)?");

            // Like SMachineCountOverflow, this text ends in "than " with a trailing space, so the
            // door limit has to be appended to the returned string.
            m_dic.Add("SDoorCountOverflow", "The number of total doors can't be more than ");
            m_dic.Add("SPersonnelFormImportError", "File contents are invalid!");
            m_dic.Add("SDeviceNotSupported", "This device is not supported by current version!");

            m_dic.Add("PublicKeyExpired", "Expired Public Key!");
            m_dic.Add("InvalidPublicKey", "Invalid Public Key!");

            // The Item* entries that follow are short labels for categories and modules. They are
            // ordinary keys and are overridden by Load the same way as messages.
            m_dic.Add("ItemBugs", "Bugs");
            m_dic.Add("ItemSuggestions", "Suggestions");
            m_dic.Add("ItemOthers", "Others");

            m_dic.Add("ItemPersonnel", "Personnel");
            m_dic.Add("ItemDevice", "Device");
            m_dic.Add("ItemAccessControl", "Access Control");
            m_dic.Add("ItemReport", "Report");
            m_dic.Add("ItemAttendance", "Attendance");
            m_dic.Add("ItemSystem", "System");
            m_dic.Add("SAttachmentTooLarge", "Attachment is too large to send");
            m_dic.Add("SFeedbackItemsNotSelected", "The feedback type and feedback module can not be null");
            m_dic.Add("SSendingFailed", "Sending Failed!");
            m_dic.Add("SSendingSuccess", "Sending Succeeds!");

            m_dic.Add("SDownloadFailed", "Download Failed!");
            m_dic.Add("SDownloadSuccess", "Download Succeeds!");
            m_dic.Add("SCancelDownload", "Are you sure to cancel download task?");
            m_dic.Add("SInvalidDownloadedFiles", "Downloaded files are invalid! Please try again.");
            m_dic.Add("SDownloadedFilesNotZipFiles", "Downloaded files are not zip files! Update Failed.");
            m_dic.Add("SUpdateFailed", "Update Failed!");
            m_dic.Add("SNoUpdate", "No update!");
            m_dic.Add("SUpdateNeedReinstall", "According to your version, you need to install a new release. Do you want to get it now?");
            m_dic.Add("SUpdateCheckFailed", "Checking for updates failed!");
            m_dic.Add("SInvalidIP", "The IP address is invalid!");

            m_dic.Add("SRenewAttendanceDialog", "The operation will be done when the program starts next time. Are you sure to continue?");
            m_dic.Add("SDBCompactDialog", "Are you sure to continue?");

            // Last default. Once InitializeDic returns, m_dic holds every key added above, and
            // Load's Count check keeps InitializeDic from running again until Reload empties the
            // dictionary.
            m_dic.Add("SDeviceModelUnknown", "Unknown Device Model!");
        }
        /// <summary>
        /// Load function
        /// </summary>
        public static void Load()
        {
            // The whole build runs only when m_dic is empty, which is the case on the first call
            // and right after Reload; every later call returns at once, so GetInfo can call Load
            // before each lookup at the cost of one Count check. Keys that GetInfo adds on demand
            // also keep Count above zero. If InitializeDic throws partway, the entries already
            // added stay and later calls skip the rebuild.
            if (m_dic.Count == 0)
            {
                // Defaults go in first because the loop below walks the default keys. Only keys
                // present after InitializeDic are looked up in the language section or written to
                // it; other keys in that section are not read here.
                InitializeDic();
                // A null root node means no "ShowMsgInfos" section is available. In that case the
                // English defaults stay as they are, nothing is written, and Save is not called.
                XmlNode rootNode = LanguageHelper.GetRootNode("ShowMsgInfos");
                if (rootNode != null)
                {
                    // Overrides are collected in a separate dictionary because m_dic is being
                    // enumerated by the foreach below, and changing a Dictionary while enumerating
                    // it can make the enumerator throw InvalidOperationException. newDic ends up
                    // with exactly one entry for each default key.
                    Dictionary<string, string> newDic = new Dictionary<string, string>();
                    // Dictionary enumeration order is not guaranteed, so nothing may depend on
                    // which key is read or written into the language section first.
                    foreach (KeyValuePair<string, string> d in m_dic)
                    {
                        // d.Key is already a string, so ToString returns it unchanged. The
                        // language section is queried with the same key that InitializeDic used.
                        string value = LanguageHelper.GetAddNodeValueByName(d.Key.ToString(), rootNode, false);
                        // Null and empty are both treated as "no translation": a value stored in
                        // the section as an empty string is ignored, its default is used, and the
                        // default is written back over it.
                        if (!string.IsNullOrEmpty(value))
                        {
                            // A found value wins over the default. For example, if the section
                            // holds a value for "OK", newDic gets that value, and the copy-back
                            // loop later puts it into m_dic in place of "OK".
                            newDic.Add(d.Key, value);
                        }
                        else
                        {
                            // Without a usable value the English default is kept for this key.
                            newDic.Add(d.Key, d.Value);
                            // The default is handed to SetAddNodeValue under the same key, so
                            // after the Save below the language section carries this default text
                            // for the key.
                            LanguageHelper.SetAddNodeValue(d.Key.ToString(), d.Value, rootNode, false);
                        }
                    }
                    // Save runs once per Load, after all the writes, and it runs even when every
                    // key was found and nothing was written.
                    LanguageHelper.Save();

                    // The copy-back happens after the enumeration has finished, so the indexer
                    // assignments cannot disturb a running foreach. Every key already exists in
                    // m_dic, so the indexer replaces values instead of adding keys, and Count
                    // stays the same.
                    foreach (KeyValuePair<string, string> d in newDic)
                    {
                        m_dic[d.Key] = d.Value;
                    }
                }
            }
        }
        /// <summary>
        /// Clear these values    
        /// </summary>
        public static void Reload()
        {
            // Clearing makes the dictionary empty, which is exactly the condition Load checks, so
            // the following Load rebuilds the defaults and reads the language section again. Keys
            // that GetInfo had cached on demand are dropped too and are resolved again on their
            // next lookup.
            m_dic.Clear();
            Load();
        }

        /// <summary>
        /// Get string value info
        /// </summary>
        /// <param name="key"></param>
        /// <param name="defalutValue"></param>
        /// <returns></returns>
        public static string GetInfo(string key, string defalutValue = null)
        {
            // Load runs first, so GetInfo works without any setup call; after the first call this
            // costs one Count check. Passing a null key makes ContainsKey throw
            // ArgumentNullException.
            Load();
            // Fast path: any default key, or a key cached by an earlier call, is returned from
            // memory without touching the language section.
            if (m_dic.ContainsKey(key))
            {
                return m_dic[key];
            }
            else
            {
                // A key that is not in the dictionary causes the "ShowMsgInfos" section to be
                // fetched again on every call, until a value for that key has been cached.
                XmlNode rootNode = LanguageHelper.GetRootNode("ShowMsgInfos");
                // The outcomes differ in what is cached and returned. With a section: a found
                // value is cached and returned; otherwise a non-empty default is cached, written,
                // saved and returned; with neither, the key itself comes back and nothing is
                // cached. Without a section, defalutValue is returned as given, possibly null, and
                // nothing is cached.
                if (rootNode != null)
                {
                    // The section is queried with the raw key; a null or empty result counts as
                    // not found, just as it does in Load.
                    string value = LanguageHelper.GetAddNodeValueByName(key, rootNode, false);
                    if (!string.IsNullOrEmpty(value))
                    {
                        // Caching the found value sends the next call with this key down the
                        // ContainsKey fast path. Add cannot meet a duplicate here, because
                        // ContainsKey returned false for this key earlier in the same call.
                        m_dic.Add(key, value);
                        return value;
                    }
                    else if (!string.IsNullOrEmpty(defalutValue))
                    {
                        // An empty default counts as none: with a section present, GetInfo("X",
                        // "") skips this branch and returns "X", not the empty string.
                        m_dic.Add(key, defalutValue);
                        // The default is written into the section under the key, so it is there
                        // for the next Load after a Reload.
                        LanguageHelper.SetAddNodeValue(key, defalutValue, rootNode, false);
                        // Unlike Load, which saves once after its whole loop, this branch saves
                        // straight away, so each new key that arrives with a default costs one
                        // Save call.
                        LanguageHelper.Save();
                        return defalutValue;
                    }
                    else
                    {
                        // Returning the key keeps the caller from getting null when a section
                        // exists; for example GetInfo("NoSuchKey") returns "NoSuchKey". The result
                        // is not cached, so each later call with this key repeats the section
                        // lookup.
                        return key;
                    }
                }
                else
                {
                    // Without a section, defalutValue comes back unchanged and uncached:
                    // GetInfo("NoSuchKey") returns null here, while the same call with a section
                    // returns "NoSuchKey", so callers that pass no default have to handle a null
                    // result.
                    return defalutValue;
                }
            }
        }
    }
}
