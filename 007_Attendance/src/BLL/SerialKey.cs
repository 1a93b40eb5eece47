using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Attendance.BLL
{
    /// <summary>
    /// Derives license keys and serial numbers from MD5 hashes of "Company Product" text.
    /// </summary>
    internal static class SerialKey
    {
        static SerialKey()
        {
        }

        /// <summary>
        /// Recomputes the key and compares after trimming both sides; a null serialKey throws.
        /// </summary>
        public static bool IsSerialKeyValid(string CompanyName, string ProductName, string serialKey)
        {
            string _serial = GenerateSerialKey(CompanyName,ProductName);
            if (_serial.Trim() == serialKey.Trim())
                return true;
            else
                return false;
        }
        /// <summary>
        /// The expected key is the MD5 key of "&lt;serial number&gt; &lt;PRODUCT_APP_NAME&gt;".
        /// ProductName only counts through the number derived first.
        /// </summary>
        public static bool IsSerialNumberValid(string CompanyName, string ProductName, string serialKey)
        {
            string _serial = GenerateSerialNumber(CompanyName, ProductName);
            _serial = GenerateSerialKey(_serial, DbAppSetting.PRODUCT_APP_NAME);
            if (_serial.Trim() == serialKey.Trim())
                return true;
            else
                return false;
        }

        /// <summary>
        /// The two names are joined with one space, so the split between them matters only through
        /// that space.
        /// </summary>
        public static string GenerateSerialKey(string CompanyName, string ProductName)
        {
            return MD5Sum(CompanyName+" "+ProductName);
        }
        public static string GenerateSerialNumber(string CompanyName, string ProductName)
        {
            return Number(CompanyName + " " + ProductName);
        }

        /// <summary>
        /// ASCII encoding turns each non-ASCII character into '?', so names that differ only in
        /// such characters give the same result.
        /// </summary>
        private static string MD5Sum(string fileOrText)
        {
            ASCIIEncoding enc = new ASCIIEncoding();
            byte[] byts = enc.GetBytes(fileOrText);
            return MD5Sum(byts);
        }
        private static string Number(string fileOrText)
        {
            ASCIIEncoding enc = new ASCIIEncoding();
            byte[] byts = enc.GetBytes(fileOrText);
            return Number(byts);
        }
        private static string MD5Sum(byte[] fileOrText)
        {
            System.Security.Cryptography.MD5CryptoServiceProvider x = new System.Security.Cryptography.MD5CryptoServiceProvider();
            byte[] bs;
            bs = x.ComputeHash(fileOrText);
            // Takes hash bytes 1 to 12 as 24 uppercase hex digits and appends "0", giving 25
            // characters. The dashes at 5, 11, 17 and 23 then make five groups of five, 29
            // characters in all.
            var s = System.BitConverter.ToString(bs, 1, 12).Replace("-", "") + "0";
            StringBuilder sb = new StringBuilder(s);	//1-12, 12*5+1
            sb.Insert(5, "-");
            sb.Insert(11, "-");
            sb.Insert(17, "-");
            sb.Insert(23, "-");
            return sb.ToString();
        }
        private static string Number(byte[] fileOrText)
        {
            System.Security.Cryptography.MD5CryptoServiceProvider x = new System.Security.Cryptography.MD5CryptoServiceProvider();
            byte[] bs;
            bs = x.ComputeHash(fileOrText);
            // Reads hash bytes 1 to 8 as an unsigned integer in decimal, up to 20 digits. The
            // inserts need at least 15 digits, otherwise Insert throws. With 20 digits,
            // 12345678901234567890 becomes 12345-67890-12345-67890.
            string s = System.BitConverter.ToUInt64(bs, 1).ToString().Replace("-", "");
            StringBuilder sb = new StringBuilder(s.ToString());
            sb.Insert(5, "-");
            sb.Insert(11, "-");
            sb.Insert(17, "-");
            return sb.ToString();
        }

        #region [Encrypt and Decrypt]
        /// <summary>
        /// keySize is in bits and must be 128, 192 or 256, e.g. 256 gives a 32-byte key. The IV
        /// string must encode to 16 ASCII bytes to match the 128-bit block size, otherwise
        /// CreateEncryptor throws.
        /// </summary>
        public static string Encrypt(string plainText,   string passPhrase, string saltValue,   string hashAlgorithm,   int passwordIterations,   string initVector,   int keySize)   
{   
  //Convert strings into byte arrays.   
  //Let us assume that strings only contain ASCII codes. 
  //If strings include Unicode characters, use Unicode, UTF7, or UTF8    
   //encoding.   
  byte[] initVectorBytes;
            initVectorBytes = Encoding.ASCII.GetBytes(initVector); 
  byte[] saltValueBytes;
            saltValueBytes = Encoding.ASCII.GetBytes(saltValue); 
  byte[] plainTextBytes;
            plainTextBytes = Encoding.UTF8.GetBytes(plainText); 
   //Firstderive a password (from 'passPhrase' parameter) 
  //along with 'salt' (from 'saltValue' parameter) used in    
   //hashingrounds. 
  PasswordDeriveBytes password = new PasswordDeriveBytes(passPhrase,saltValueBytes,hashAlgorithm,passwordIterations); 
   //We derive secret key based on password and salt     
   //valuesGenerate the key from the password.   
  byte[] keyBytes;
            keyBytes = password.GetBytes(keySize / 8); 
   //Now we create Rijndael (AES) encryptor object (keySize parameter specifies   
   //key length in number of bits).
  //Let us create the encryptor.
  RijndaelManaged symmetricKey =   new RijndaelManaged();
            symmetricKey.Mode = CipherMode.CBC;
             
  //Initialize encryptor using key bytes, initialization vector (IV).
  ICryptoTransform encryptor; 
   encryptor = symmetricKey.CreateEncryptor(  keyBytes,    initVectorBytes);   
   //Since we want to encrypt text (the string), we will create a memory    
   //stream(system.IO.MemoryStream) using "Write" access.   
  MemoryStream memoryStream;
            memoryStream = new MemoryStream();   
  CryptoStream cryptoStream =   new CryptoStream(memoryStream,   encryptor,   
   CryptoStreamMode.Write);   
   //Read string data from the "cryptoStream" and copy this data into the 
   //"memoryStream" in encrypted format.
  cryptoStream.Write(plainTextBytes,
   0,   plainTextBytes.Length);   
   //Once we are done, we need to finish the encryption process. 
  cryptoStream.FlushFinalBlock(); 
   //Encrypted data are in theMemoryStream in binary format.
             
   //Convert them to an array.
            
   byte[] cipherTextBytes;
            cipherTextBytes = memoryStream.ToArray();

  //Close both streams.   
  memoryStream.Close();   
  cryptoStream.Close();   
   //Convert encrypted byte array into a base64-encoded string.    
   //This string can be used easily in HTTP or e-mail applications.
  string cipherText;
            cipherText =
            System.Convert.ToBase64String(
             cipherTextBytes);
             //Return encrypted string.   
              return cipherText;   
} 
 /// <summary>
 /// Decrypts only with the same passphrase, salt, hash algorithm, iteration count, IV and key size
 /// that Encrypt used. A mismatch usually throws CryptographicException on the padding check.
 /// </summary>
 public static string Decrypt(   string cipherText,   string passPhrase, string saltValue,   string hashAlgorithm,   int passwordIterations,   string initVector,   int keySize)   
{
            //Convert strings defining encryption key characteristics    into 
            //byte arrays. Let us assume that strings only contain ASCII codes.   
            //If strings include Unicode characters, use Unicode, UTF7, or 
            //UTF8 encoding.   
            byte[] initVectorBytes;
            initVectorBytes = Encoding.ASCII.GetBytes(initVector); 

            byte[] saltValueBytes;
            saltValueBytes = Encoding.ASCII.GetBytes(saltValue); 

            //Convert our ciphertext into a byte array.
            byte[] cipherTextBytes;
            // Text that is not valid base64 throws FormatException here.
            cipherTextBytes = Convert.FromBase64String(cipherText); 

            //First,derive a password (from 'passPhrase' parameter) along with 
            //'salt' (from 'saltValue' parameter) used in hashing rounds.
            PasswordDeriveBytes password =
              new PasswordDeriveBytes(passPhrase,
                                      saltValueBytes,
                                      hashAlgorithm,
                                      passwordIterations); 

   //We derive secretkey based on password and salt values.   
  //Generate the key from the password.   
  byte[] keyBytes;
            keyBytes = password.GetBytes(keySize / 8); 

   //Now we create Rijndael (AES) decryptor object (keySize parameter specifies   
   //key length in number of bits).
  //Let us Create the decryptor. 
  RijndaelManaged symmetricKey =   new RijndaelManaged();
            symmetricKey.Mode = CipherMode.CBC;
             
  //Initialize decryptor using key bytes, initialization vector (IV).
  ICryptoTransform decryptor; 
   decryptor = symmetricKey.CreateDecryptor(    keyBytes,
                                                initVectorBytes);   

   //Since we want to decrypt text (the string), we will create a memory    
   //stream(system.IO.MemoryStream) using Read access.   
  MemoryStream memoryStream =new MemoryStream(cipherTextBytes);
  CryptoStream cryptoStream =   new CryptoStream(memoryStream,   decryptor,   
   CryptoStreamMode.Read);   
   //Decrypted data will be stored in the "memoryStream" and     
   //placedinto a byte array using "Read" method.
             
  byte[] plainTextBytes =new byte[cipherTextBytes.Length];

  int decryptedByteCount;
            decryptedByteCount = cryptoStream.Read(plainTextBytes, 0,
   plainTextBytes.Length);   

   //Once we are done deciphering the array of encrypted bytes, close the streams.
             
  memoryStream.Close();   
  cryptoStream.Close();   

   //Get the data from the array of bytes into string, retaining only that   
   //section of the array that hasbeen deciphered (as determined by the value    
   //of the "decryptedByteCount" variable).
  string decryptedText = Encoding.UTF8.GetString(  plainTextBytes,  0,
                                                     decryptedByteCount);

  return decryptedText; 
}

        #endregion
    }
}
