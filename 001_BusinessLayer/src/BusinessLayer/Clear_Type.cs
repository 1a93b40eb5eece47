namespace BusinessLayer
{
   /// <summary>
   /// Values are implicit up to Data_Sync_Users, so attendance_clear is 0 and each later name adds
   /// one; inserting a name shifts all that follow. The names after it are the ones the forms
   /// send, each sharing the value of the older name it means, so the forms' switches and
   /// DeviceDataRestore's upload checks treat them alike.
   /// </summary>
   public enum Clear_Type
   {
        attendance_clear,Administrator_clear,
        download_users_data,
        
        Download_attendance_Log,Download_attendance_Log_NEW,
        Power_off, Door_open, Re_Start,upload_ALL, upload_Sync_Renew, upload_Sync_new, 
        upload_name
     , upload_card, upload_finger, upload_password
     , DownloadEmployee_Status, DownloadEmployee_NoStatus, DownloadEmployee_Active, DownloadEmployee_Expired, DownloadEmployee_Selected
     , AllLogDataDelete, Data_Sync_Admin, Data_Sync_Holiday, Data_Sync_Users
     , ClearAttLog = attendance_clear, Att_Log = attendance_clear
     , ClearAdminLog = Administrator_clear, Admin = Administrator_clear
     , Backup = download_users_data, BackUP = download_users_data, dwonloadall = download_users_data
     , DownloadInLogTable = Download_attendance_Log, All = Download_attendance_Log, Data_Download = Download_attendance_Log
     , DownloadInLogTable_New = Download_attendance_Log_NEW, RealTimeLogDownload = Download_attendance_Log_NEW
     , PowerOff = Power_off, PowerOFF = Power_off, power_off = Power_off
     , DoorOpen = Door_open, ClearAccessControlLogFiles = Door_open
     , PowerReStart = Re_Start
     , Data_Sync = upload_ALL, ClearAllbyFinger = upload_ALL
     , NewRenew_User_Sync = upload_Sync_Renew
     , ClearnormalbyName = upload_name, ClearNormalbyCard = upload_card, ClearNormalbyPassword = upload_password
     , ClearNormalbyFinger = upload_finger, Data_Sync_Templates = upload_finger
   
   }
}
