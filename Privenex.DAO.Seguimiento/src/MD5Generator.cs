/*
 * Computes the MD5 hash of a whole file and returns it as a lowercase hex string: getMD5 reads
 * every byte into memory, hashes them, and passes the digest to convertToHex.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Privenex.DAO.Seguimiento
{
    public static class MD5Generator
    {

        /// <summary>
        /// Writes two characters per byte, high nibble first; for example 0x3C gives '3' then 'c',
        /// so a 16-byte MD5 digest becomes 32 characters.
        /// </summary>
        private static String convertToHex(byte[] data)
        {
            String hex = "";
            for (int i = 0; i < data.Length; i++) {
                for (int j = 0; j < 2; j++) {
                    int halfbyte = (data[i] >> (4 * (1 - j))) & 0x0F;
                    if (0 <= halfbyte && halfbyte <= 9)
                        hex += (char)('0' + halfbyte);
                    else
                        hex += (char)('a'+(halfbyte-10));
                }
            }
            return hex;
            }
        public  static  string  getMD5(string AbsolutePath )
        {
 
            Stream data = new FileStream(AbsolutePath, FileMode.Open, FileAccess.Read);
            long size = data.Length;
            byte[] bytestream = new byte[(int)size];
            data.Read(bytestream, 0, (int)size);
            data.Close();
 
            ASCIIEncoding encoding = new ASCIIEncoding();
            MD5CryptoServiceProvider encr = new  MD5CryptoServiceProvider();
            return convertToHex(encr.ComputeHash(bytestream));
        }
    }
}
