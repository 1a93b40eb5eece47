namespace BusinessLayer
{
   /// <summary>
   /// Values are implicit, so attendance_clear is 0 and each later name adds one; inserting a name
   /// shifts all that follow.
   /// </summary>
   public enum Clear_Type
   {
        attendance_clear,Administrator_clear,
        download_users_data,
        
        Download_attendance_Log,Download_attendance_Log_NEW,
        Power_off, Door_open, Re_Start,upload_ALL, upload_Sync_Renew, upload_Sync_new, 
        upload_name
     , upload_card, upload_finger, upload_password
   
   }
}
