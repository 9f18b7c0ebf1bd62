/*
 * Derives a TripleDES key and IV from a passphrase, then encrypts and decrypts UTF-16 text with
 * them. It also hashes text with MD5 to raw bytes or lowercase hex. The constructor must run
 * first, because it sets the Key and IV on g_tDes, and every later encrypt or decrypt call reuses
 * that one provider. The string wrappers carry the ciphertext as Base64 and turn empty input into
 * an empty string without touching the cipher.
 */
using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace SeldeVel
{
	public class clsCrypt
	{
		private TripleDESCryptoServiceProvider g_tDes;
		private MD5 g_Md5;
		private string p_key;

		public clsCrypt(string key)
		{
			g_tDes = new TripleDESCryptoServiceProvider();
			g_Md5 = new MD5CryptoServiceProvider();

			p_key = key;
			// The key and IV are the passphrase's characters repeated to the provider's current
			// lengths, and each IV byte is shifted by one so it differs from the key. An empty key
			// makes the modulo in CnvToFixSizeBytes throw DivideByZeroException.
			g_tDes.Key = CnvToFixSizeBytes(key, g_tDes.Key.Length, 0);
			g_tDes.IV = CnvToFixSizeBytes(key, g_tDes.IV.Length, 1);
		}

		private static Byte[] CnvToFixSizeBytes(string strIn, int size, int sift)
		{
			int i;
			byte[] tmp = new byte[size];
			
			//固定長バイト列に変換
			for(i=0;i<size;i++)
			{
				// Each byte is the character code plus sift, cut to 8 bits. For example, "ab" with
				// size 3 and sift 1 gives 98, 99, 98.
				tmp[i]=(byte)(strIn[i % strIn.Length] + sift);
			}

			return tmp;
		}

		/// <summary>
		/// 文字列をDES暗号化して戻す
		/// </summary>
		/// <param name="strSource">文字列</param>
		/// <returns>暗号化されたバイト列</returns>
		public byte[] DesEncode(string strSource)
		{
			byte[] byteSource = Encoding.Unicode.GetBytes(strSource);

			//-- トリプルDES暗号化処理 ---------------------
			MemoryStream mStream = new MemoryStream();
			CryptoStream cStream = new CryptoStream(mStream, 
				g_tDes.CreateEncryptor(), CryptoStreamMode.Write );
			cStream.Write( byteSource, 0, byteSource.Length );
			// Closing the CryptoStream flushes the final padded block into mStream, so ToArray has
			// to come after Close.
			cStream.Close();
			Byte[] byteEnc = mStream.ToArray();
			mStream.Close();
			// ----------------------------------------------

			return byteEnc;
		}

		/// <summary>
		/// バイトデータＤＥＳ復号文字返し
		/// </summary>
		/// <param name="byteSource">暗号化されたバイト配列</param>
		/// <returns>文字列のDES復号化されたもの</returns>
		public string DesDecode(Byte[] byteSource)
		{
			string	strReturn;

			try
			{
				//-- トリプルDES復号処理 -----------------------
				MemoryStream mStream = new MemoryStream();
				CryptoStream cStream = new CryptoStream(mStream
					,g_tDes.CreateDecryptor(),CryptoStreamMode.Write);
				cStream.Write(byteSource,0,byteSource.Length);
				// Close runs the final block and removes padding, so a wrong key or corrupt input
				// throws here and lands in the catch below.
				cStream.Close();
				Byte[] byteDec = mStream.ToArray();
				mStream.Close();
				// ----------------------------------------------

				strReturn = Encoding.Unicode.GetString(byteDec);
			}
			catch(Exception e1)
			{
				// Any failure shows a warning dialog and returns "", which the caller can't tell
				// apart from decrypting empty text.
				string emsg = "データの復号で予期せぬエラーが発生しました。\r\n" + e1.Message;
				MessageBox.Show(emsg, "データエラー",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				strReturn = "";
			}

			return strReturn;
		}

		/// <summary>
		/// MD5でバイナリ化して戻す。
		/// </summary>
		/// <param name="strSource">ﾊﾞｲﾅﾘ化したい文字列</param>
		/// <returns>バイナリ</returns>
		public byte[] Md5Encode(string strSource)
		{
			byte[] byteSource = Encoding.Unicode.GetBytes(strSource);

			//MD5ハッシュ値の計算
			byte[] tstBytes = g_Md5.ComputeHash(byteSource);

			return tstBytes;
		}

		/// <summary>
		/// ハッシュ値を16進数の文字列に変換する。
		/// </summary>
		/// <param name="bytes">変換対象ハッシュ値</param>
		/// <returns>16進数16桁ｘ２文字列</returns>
		private string BytesToStr(byte[] bytes)
		{
			string result = "";
			for(int i = 0; i < bytes.Length; i++){
				// "x2" writes two lowercase hex digits per byte, so a 16-byte MD5 hash becomes 32
				// characters.
				result += bytes[i].ToString("x2");
			}
			return result;
		}

		/// <summary>
		/// 文字列をMD5化して16進文字列で戻す。
		/// </summary>
		/// <param name="strSource">変換対象文字列</param>
		/// <returns>16進32桁数でのＭＤ５ハッシュ値</returns>
		public string Md5EncodeStr(string strSource)
		{
			byte[] bytes;
			string result;

			// Empty input returns "" rather than the hash of an empty string.
			if (strSource.Length > 0) {
				bytes  = Md5Encode(strSource);
				result = BytesToStr(bytes);
			} else {
				result = "";
			}

			return result;
		}

		public string DecEncodeStr(string strSource)
		{
			byte[]	enc;
			string	result;

			if (strSource.Length > 0) {
				enc = DesEncode(strSource);
				// Base64 lets the ciphertext be stored as text; DesDecodeStr reverses both steps.
				result = Convert.ToBase64String(enc);
			} else{
				result = "";
			}

			return result;
		}

		public string DesDecodeStr(string strCrypt)
		{
			byte[] byteCrypt;
			string strDec;

			if (strCrypt.Length > 0)
			{
				// Invalid Base64 throws FormatException here, outside DesDecode's catch, so it
				// reaches the caller.
				byteCrypt = Convert.FromBase64String(strCrypt);
				strDec = DesDecode(byteCrypt);
			} else {
				strDec = "";
			}

			return strDec;
		}
	}
}
