using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Wizard2004
{
    /// <summary>
    /// This class implements Symmetric (Secret Key) encryption and decryption
    /// on top of System.Security.Cryptography
    /// </summary>
    public class Crypto
    {
        /// <summary>
        /// Salt Value for encryption
        /// </summary>
        public static string SALT_VALUE = "S@1t Value";
        /// <summary>
        /// Init Vector for encryption
        /// </summary>
        private static string INIT_VECTOR = "@1B2c3D4e5F6g7H8";
        /// <summary>
        /// Password passphrase required to build encryption key
        /// </summary>
        private static string PASS_PHRASE = "Pas5pr@se";

        /// <summary>
        /// Decrypt a given text or file into a string
        /// </summary>
        /// <param name="iv">Receives the salt value that was used</param>
        /// <param name="passphrase">Password</param>
        /// <param name="FileName">File name to load from, can be ""</param>
        /// <param name="text">Text as base 64</param>
        /// <returns></returns>
        internal static string dcrpt(ref string iv, String text, String passphrase, String FileName)
        {
            String novya = text;
            String passwordNormal = passphrase;
            String salt = SALT_VALUE;
            String passwordHide = "SHA1";
            // Must equal the iteration count in encrypt; any difference derives a different key
            // and decryption fails.
            Int32 iterations = 0x02;
            // The 16 ASCII characters give a 16-byte IV, equal to Rijndael's default 128-bit block
            // size that CBC requires.
            String initVector = INIT_VECTOR;
            // 0x80 = 128 bits, so the key is 128 / 8 = 16 bytes.
            Int32 keySize = 0x80;

            MemoryStream ms = null;
            CryptoStream cs = null;
            try
            {
                // An empty FileName decrypts text with SALT_VALUE. A null FileName is not "", so
                // it takes the file path and fails there.
                if (FileName != "")
                {
                    FileStream fileStream = null;
                    StreamReader strReader = null;
                    try
                    {
                        fileStream = new FileStream(FileName, FileMode.Open);
                        strReader = new StreamReader(fileStream);
                        // The file format is two lines, salt first and base64 ciphertext second,
                        // as written by encrypt. The salt read here replaces SALT_VALUE.
                        salt = strReader.ReadLine();
                        novya = strReader.ReadLine();
                    }
                    catch
                    {
                        throw new Exception("Can not load Wizard document.");
                    }
                    finally
                    {
                        if (strReader != null)
                            strReader.Close();
                        if (fileStream != null)
                            fileStream.Close();
                    }
                }
                //Convert strings defining encryption key characteristics into byte arrays
                byte[] initVectorBytes = Encoding.ASCII.GetBytes(initVector);
                byte[] saltValueBytes = Encoding.ASCII.GetBytes(salt);
                //convert the encrypted text from base64 back into bytes
                byte[] cipherTextBytes = Convert.FromBase64String(novya);

                //First, we use PasswordDeriveBytes class, which implements PBKDF1 algorithm, 
                //to derive the password bytes from the passphrase and the salt
                PasswordDeriveBytes password = new PasswordDeriveBytes(passwordNormal, saltValueBytes, passwordHide, iterations);
                //Password bytes are then used to build a symmetric key
                byte[] keyBytes = password.GetBytes(keySize / 8);

                //Now we are ready to initialize algorithm
                RijndaelManaged symmetricKey = new RijndaelManaged();
                //We will be using CBC mode and work only with plain text bytes
                symmetricKey.Mode = CipherMode.CBC;

                //Build a decryptor object
                ICryptoTransform decryptor = symmetricKey.CreateDecryptor(keyBytes, initVectorBytes);

                ms = new MemoryStream(cipherTextBytes);
                cs = new CryptoStream(ms, decryptor, CryptoStreamMode.Read);
                // Padded ciphertext is never shorter than its plaintext, so a buffer of the
                // ciphertext's length is large enough.
                byte[] plainTextBytes = new byte[cipherTextBytes.Length];

                //Read decipher the password
                int decryptedByteCount = cs.Read(plainTextBytes, 0, plainTextBytes.Length);
                String returnStr = Encoding.UTF8.GetString(plainTextBytes, 0, decryptedByteCount);
                // iv is only assigned after a successful decryption. On any exception the caller's
                // value is left unchanged.
                iv = salt;
                return returnStr;
            }
            catch (Exception ex)
            {
                // Every failure is rewrapped here, including the load error above, which then
                // appears inside ex.ToString().
                throw new Exception("Invalid registration code:" + ex.ToString());
            }
            finally
            {
                // Closing the CryptoStream also closes ms, so the later ms.Close() is a second
                // close.
                if (cs != null)
                {
                    cs.Close();
                }
                if (ms != null)
                {
                    ms.Close();
                }
            }
        }

        /// <summary>
        /// Encrypt a plain text
        /// </summary>
        /// <param name="text">Clear text to encrypt</param>
        /// <param name="salt">Salt value</param>
        /// <param name="passphrase">Password</param>
        /// <param name="FileName">File name to save to, can be ""</param>
        /// <returns>Encrypted text in base 64</returns>
        internal static String encrypt(String text, String salt, String passphrase, String FileName)
        {
            String passwordNormal = passphrase;
            String passwordHide = "SHA1";
            // Must match dcrpt's iterations, key size and hash name for the output to decrypt.
            Int32 iterations = 0x02;
            String initVector = INIT_VECTOR;
            Int32 keySize = 0x80;

            MemoryStream ms = null;
            CryptoStream cs = null;
            try
            {
                //Convert strings into byte arrays.  
                //Let's assume that strings only contain ASCII codes.  
                //If strings include Unicode characters, use Unicode, UTF7, or UTF8   
                //encoding. 
                byte[] initVectorBytes = Encoding.ASCII.GetBytes(initVector);
                // Non-ASCII characters in the salt become '?'. dcrpt applies the same encoding, so
                // round trips still match.
                byte[] saltValueBytes = Encoding.ASCII.GetBytes(salt);
                // dcrpt decodes the result with UTF8 as well.
                byte[] plainTextBytes = Encoding.UTF8.GetBytes(text);

                //SymmetricKey object
                //Use PasswordDeriveBytes class to under PBKDF1 algorithm. 
                //Generated from passphrase and a salt 
                PasswordDeriveBytes password = new PasswordDeriveBytes(passwordNormal, saltValueBytes, passwordHide, iterations);

                //Get bits for key  
                byte[] keyBytes = password.GetBytes(keySize / 8);

                //Create key  
                RijndaelManaged symmetricKey = new RijndaelManaged();

                //Use CBC 
                symmetricKey.Mode = CipherMode.CBC;

                //Encryptor  
                ICryptoTransform encryptor = symmetricKey.CreateEncryptor(keyBytes, initVectorBytes);

                //The streams
                ms = new MemoryStream();
                cs = new CryptoStream(ms, encryptor, CryptoStreamMode.Write);

                //Write down data to the stream
                cs.Write(plainTextBytes, 0, plainTextBytes.Length);

                //Return the data
                cs.FlushFinalBlock();
                // FlushFinalBlock must run before ToArray, or the final padded block is missing.
                // For example, 5 UTF8 bytes pad to one 16-byte block, which gives 24 base64
                // characters.
                String cipherText = Convert.ToBase64String(ms.ToArray());

                FileStream fileStream = null;
                StreamWriter strWriter = null;
                try
                {
                    if (FileName != "")
                    {
                        // FileMode.Create overwrites an existing file.
                        fileStream = new FileStream(FileName, FileMode.Create);
                        strWriter = new StreamWriter(fileStream);
                        strWriter.WriteLine(salt);
                        strWriter.WriteLine(cipherText);
                    }
                }
                catch
                {
                    throw new Exception("Can not save Wizard document.");
                }
                finally
                {
                    if (strWriter != null)
                        strWriter.Close();
                    if (fileStream != null)
                        fileStream.Close();
                }
                return cipherText;
            }
            catch
            {
                // This replaces every inner exception, including the save error above, so the
                // original message is lost.
                throw new Exception("CryptoStream got an error during loading license key.");
            }
            finally
            {
                if (cs != null)
                {
                    cs.Close();
                }
                if (ms != null)
                {
                    ms.Close();
                }
            }

        }

        /// <summary>
        /// Encrypt from a simple text
        /// </summary>
        /// <param name="text">Text to encrypt</param>
        /// <returns>Encrypted text</returns>
        public static String EncryptMessage(String text)
        {
            // No file is written, and SALT_VALUE is used, which is the same salt DeryptMessage
            // uses.
            return encrypt(text, SALT_VALUE, PASS_PHRASE, "");
        }

        /// <summary>
        /// Dcrypt from a simple text
        /// </summary>
        /// <param name="text">Text to decrypt</param>
        /// <returns></returns>
        public static String DeryptMessage(String text)
        {
            // The salt returned through iv is not used here.
            string iv = "";
            return dcrpt(ref iv, text, PASS_PHRASE, "");
        }


    }
}
