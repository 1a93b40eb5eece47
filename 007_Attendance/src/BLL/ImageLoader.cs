/*
 * Saves, loads and clears pictures held as binary columns in a SQL Server table, using a
 * SqlConnection taken from GlobalResources.Connection. InsertImage and UpdateImage first build a
 * command, then call conv_photo. conv_photo encodes the PictureBox image as JPEG bytes and
 * attaches them as the @photo parameter of the cmd field, so that order must hold. SearchImage
 * reads the table, finds a row by key and shows its bytes as an image, and DeleteImage sets the
 * picture column to NULL. Table and column names come from the caller and are joined into the SQL
 * text.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using ElvaRio.WinForms;
using ElvaRio.WinForms.Views;
using ElvaRio.Data;
using ElvaRio.Common;
using ElvaRio.Common.Log;

namespace Attendance.BLL
{
    public class ImageLoader
    {
        #region Variables 
        // declare dataset and sqlconnection object.

        DataSet ds;
        SqlConnection con;
        /// <summary>
        /// Holds the bytes of the last picture loaded by SearchImage.
        /// </summary>
        public byte[] photo_aray;
        private string _imagePath = string.Empty;
        StringBuilder sql = new StringBuilder();
        SqlCommand cmd = new SqlCommand();
        SqlDataAdapter adapter = new SqlDataAdapter();
        MemoryStream ms = new MemoryStream();
        
            int rno=0;

        #endregion
        protected DBConnectionBase _con = null;



        #region Constructor

        
        public ImageLoader() {
            // The cast throws InvalidCastException unless the shared connection wraps a
            // SqlConnection; no method here opens it, and SqlCommand needs it open.
            con = (SqlConnection)GlobalResources.Connection.Connection;
        }
        #endregion
        #region Methods

        /// <summary>
        /// Creating method to convert image into byte.
        /// Image is converted into memory streamed.
        /// </summary>
        /// <param name="picturebox"></param>
        public void conv_photo(PictureBox picturebox)
        {

            if (picturebox!=null)
            {
                // A fresh stream for each call keeps bytes of an earlier picture out of this one.
                ms = new MemoryStream();
                // A PictureBox with no image makes Save throw; the calling methods catch and log
                // this.
                picturebox.Image.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                Byte[] img = new Byte[ms.Length];
                // Saving leaves the position at the end, so the stream is rewound before the bytes
                // are read back.
                ms.Position = 0;
                ms.Read(img, 0, img.Length);
                // Adds to whatever command cmd holds now, so the command must be created first; a
                // null picture box adds no parameter, and executing the command then fails.
                cmd.Parameters.AddWithValue("@photo", img);
                cmd.Connection = con;
            }

        }

        /// <summary>
        ///     Creating method to insert image on database
        /// </summary>
        /// <param name="pictureBox"></param>
        public bool InsertImage(PictureBox pictureBox,string TableName,string columnName) {
            // Executing sql command for insert image

            try
            {

                cmd = new SqlCommand("insert into " + TableName + "([" + columnName + "]) values (@photo)", con);
                conv_photo(pictureBox);
                // Failures are logged and answered with false, as is an insert of no row.
                int x = cmd.ExecuteNonQuery();
                if (x > 0)
                {
                    LogTrace.WriteInfoLog("Picture Inserted!");
                }
                return x > 0;
            }
            catch (Exception ex)
            {
                LogTrace.WriteErrorLog(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.ToString());
                ex.ToString();
                return false;
            }
         

        }
        /// <summary>
        ///     Creating method to search image from database
        /// </summary>
        public void SearchImage(int ImageId, PictureBox picture, string TableName, string PicColumnName, string PrimaryColumnName)
        {

            // Executing sql command for search image
           

            try
            {
                // Reads the key and picture columns of every row, then searches in memory.
                adapter = new SqlDataAdapter("select " + PrimaryColumnName + ", " + PicColumnName + " from " + TableName, con);
                // AddWithKey loads the primary key from the table schema, which Rows.Find below
                // needs; without a key Find throws, and the error is caught and logged.
                adapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;
                ds = new DataSet();
                adapter.Fill(ds, "Image");

                DataTable dt = new DataTable();


                DataRow dr = ds.Tables[0].Rows.Find(Convert.ToInt32(ImageId));
                // When no row has this key, the PictureBox keeps its current image.
                if (dr != null)
                {
                    rno = ds.Tables[0].Rows.IndexOf(dr);
                    //Empty the old picture
                    picture.Image = null;
                    // A NULL picture column leaves the box empty.
                    if (ds.Tables[0].Rows[rno][1] != DBNull.Value)
                    {
                        photo_aray = (byte[])ds.Tables[0].Rows[rno][1];
                        //creating memorystream object with image data
                        using (MemoryStream stream = new MemoryStream(photo_aray))
                        using (System.Drawing.Image loaded = System.Drawing.Image.FromStream(stream))
                        {
                            // An Image read from a stream needs that stream kept open, so a
                            // separate Bitmap copy is shown and the stream and decoded image can
                            // be disposed here.
                            picture.Image = new System.Drawing.Bitmap(loaded);
                        }
                    }
                }
              
            }
            catch (Exception ex)
            {
                LogTrace.WriteErrorLog(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.ToString());
                ex.ToString();
            }
            finally
            {
                ds.Dispose();
            }
        }
        /// <summary>
        ///     Creating method to delete image from database
        /// </summary>
        public void DeleteImage(int ImageId, PictureBox picture,string TableName,string PicColumnName,string PrimaryColumnName)
        {

            // Executing sql command for deleting image

            try
            {
                cmd = new SqlCommand("update "+TableName +" set "+PicColumnName+" = NULL where "+PrimaryColumnName+"="+ImageId.ToString(), con);
                // The picture is cleared before the update runs, so it is cleared even when the
                // update fails or matches no row.
                picture.Image = null;
                int x = cmd.ExecuteNonQuery();
                if (x > 0)
                {
                    // The message appears only when a row was changed.
                    MsgBox.Show("Image Has been Deleted",MessageBoxButtons.OK);
                }
            }
            catch (Exception ex)
            {
                LogTrace.WriteErrorLog(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.ToString());
                ex.ToString();
            }


        }
        /// <summary>
        ///     Creating method to update image.
        /// </summary>
        public void UpdateImage(int id, PictureBox picture, string TableName, string ColumnName, string PrimaryColumnName)
        {

            
            try
            {
                // The id goes into the SQL text, while the bytes go through the @photo parameter
                // that conv_photo adds next.
                cmd = new SqlCommand("UPDATE " + TableName + " set " + ColumnName + "=@photo where " + PrimaryColumnName + "=" + id.ToString(), con);
                conv_photo(picture);
                int x = cmd.ExecuteNonQuery();
                if (x > 0)
                    LogTrace.WriteInfoLog("Picture Updated!");
            }
            catch (Exception ex)
            {
                LogTrace.WriteErrorLog(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.ToString());
                ex.ToString();
            }
          
            
           
        }
       
        #endregion
    }

}
