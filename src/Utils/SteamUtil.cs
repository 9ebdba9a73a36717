/*
 * Static string scrambling helpers. Decrypt subtracts each character from a cycled key and decodes
 * the results in byte pairs. DecryptPW reorders bytes by the rank of key bytes, in a direction set
 * by its type flag. Encrypt subtracts each character from a fixed key and reads the bytes as
 * gb2312, and f_decrypt applies the reverse subtraction over gb2312 bytes.
 */
using System;
using System.Text;

namespace Quanerel.MSG.Assistant.Utils
{
    public class SteamUtil
    {
        /// <summary>
        /// 解密快速密码
        /// </summary>
        /// <param name="pwd"></param>
        /// <returns></returns>
        public static String Decrypt(String pwd)
        {
            int[] key = {0, 0};
            char[] pw = pwd.ToCharArray();
            int[] pa = new int[pw.Length];
            int klen, plen, pk, i = 0;
            String rec = "";
            klen = key.Length;
            // Each entry becomes 256 plus the key value minus the character code, with the key
            // repeating by index modulo its length.
            for (i = 0; i < pw.Length; i++)
            {
                plen = pw[i];
                pk = key[i % klen];
                pa[i] = 256 + pk - plen;
            }
            // Entries are consumed two at a time, since i also advances inside the loop, so the
            // input should have an even length. Each pair is cut to its low 8 bits and decoded
            // with the system default code page.
            for (i = 0; i < pa.Length; i++)
            {
                byte[] temp = { (byte)pa[i], (byte)pa[i + 1] };
                rec += System.Text.Encoding.Default.GetString(temp);
                i++;
            }
            return rec;
        }


        /// <summary>
        /// 加密密码
        /// </summary>
        /// <param name="source">加密源</param>
        /// <param name="key">key  可为空</param>
        /// <param name="type">type =0 解密 =1 加密</param>
        /// <returns></returns>
        public static string DecryptPW(string source, string key, string type)
        {
            string st = string.Empty;
            string sp = string.Empty;
            string sp1 = string.Empty;
            string so = string.Empty;
            int len = 0;
            int p = 0;
            int k = 0;
            int[] w;

            // Null or empty input is returned as is, before the key or type is looked at.
            if (string.IsNullOrEmpty(source))
            {
                return source;
            };
            if (type == "1")
            {
                st = source + sp;
            }
            else
            {
                st = source;
            }
            if (string.IsNullOrEmpty(key))
            {
                sp1 = "DEFAULT_KEY_PLACEHOLDER";
            }
            else
            {
                sp1 = key;
            }
            len = st.Length;
            // The key is doubled until it covers the input length, so a 3-character key for a
            // 7-character input grows to 12 characters.
            while (sp1.Length < len)
            {
                sp1 += sp1;
            }
            System.Text.Encoding tpb = System.Text.Encoding.GetEncoding("gb2312");
            byte[] bsp = tpb.GetBytes(sp1);
            w = new int[len];
            // p becomes the rank of key byte i: the count of larger bytes plus equal bytes at or
            // before i, minus one, so equal bytes get distinct ranks. For key bytes 3,1,2 the
            // ranks are 0,2,1. Type "1" uses the rank as the target position, and any other type
            // stores the inverse mapping, so the two directions undo each other.
            for (int i = 0; i < len; i++)
            {
                p = -1;
                k = bsp[i];
                for (int j = 0; j < len; j++)
                {
                    if ((k < bsp[j])
                        || ((k == bsp[j]) && (i >= j))   //防止有重复
                        )
                    {
                        p++;
                    }
                }
                if (type == "1")
                {
                    w[i] = p;
                }
                else
                {
                    w[p] = i;
                }
            }
            so = st;
            byte[] x = tpb.GetBytes(so);
            byte[] y = tpb.GetBytes(st);
            // Byte i of the input moves to position w[i]. Bytes after the first len stay in place.
            for (int i = 0; i < len; i++)
            {
                x[w[i]] = y[i];
            }
            so = tpb.GetString(x);
            return so;
        }

        public static string Encrypt(string source_str, string flag)
        {
            if (flag == "1")
            {
                return source_str;
            }
            int i;
            int phoneLen;
            int s_skey, s_key;
            string new_str;
            string decrypt_str;

            // key是静态的
            string skey = "KEY_PLACEHOLDER";
            int[] key;

            phoneLen = skey.Length;
            key = new int[phoneLen];

            // Fills key with the character codes of skey. The backward order has no effect on the
            // result.
            for (i = phoneLen; i >= 1; i--)
            {
                key[i - 1] = Convert.ToChar(skey.Substring(i - 1, 1));
            }


            int source_len;
            byte[] s_b_array;

            source_len = source_str.Length;
            s_b_array = new byte[source_len];


            for (i = 1; i <= source_len; i++)
            {
                s_skey = Convert.ToChar(source_str.Substring(i - 1, 1));
                s_key = key[(i - 1) % phoneLen];

                // The difference is cast to byte, keeping only its low 8 bits, and the bytes are
                // then read as gb2312 text.
                s_b_array[i - 1] = (byte)(s_key - s_skey);
            }

            System.Text.Encoding sb_key1 = System.Text.Encoding.GetEncoding("gb2312");

            char[] q_char1 = new char[sb_key1.GetCharCount(s_b_array, 0, s_b_array.Length)];
            sb_key1.GetChars(s_b_array, 0, s_b_array.Length, q_char1, 0);
            new_str = new string(q_char1);

            decrypt_str = f_decrypt(new_str, "1");
            if (decrypt_str == source_str)
            {
                new_str = source_str;
            }
            return new_str;
        }

        private static string f_decrypt(string source_str, string flag)
        {
            // Flag "1" returns the input unchanged, as it does in Encrypt.
            if (flag == "1")
            {
                return source_str;
            }
            int i;
            int phoneLen;
            int s_skey, s_key;
            string new_str;

            System.Text.Encoding en_key1 = System.Text.Encoding.GetEncoding("gb2312");
            System.Text.Encoding a1 = System.Text.Encoding.Unicode;
            byte[] en_key2 = en_key1.GetBytes(source_str);

            int source_len;
            source_len = en_key2.Length;

            // Each gb2312 byte becomes a UTF-16 little-endian character with high byte 1, so byte
            // 0x41 turns into code 0x141 (321).
            byte[] b_key1 = new byte[source_len * 2];


            for (i = 0; i < source_len; i++)
            {
                b_key1[i * 2] = en_key2[i];
                b_key1[i * 2 + 1] = Convert.ToByte(1);
            }

            char[] q_char1 = new char[a1.GetCharCount(b_key1, 0, b_key1.Length)];
            a1.GetChars(b_key1, 0, b_key1.Length, q_char1, 0);
            source_str = new string(q_char1);

            //定义 key
            string skey = "KEY_PLACEHOLDER";

            int[] key;

            phoneLen = skey.Length;
            key = new int[phoneLen];

            for (i = phoneLen; i >= 1; i--)
            {
                key[i - 1] = Convert.ToChar(skey.Substring(i - 1, 1));
            }


            new_str = "";
            for (i = 1; i <= source_len; i++)
            {
                s_skey = Convert.ToChar(source_str.Substring(i - 1, 1));
                s_key = key[(i - 1) % phoneLen];

                // Subtracting from 256 plus the key cancels the added 0x100. For 321 the result is
                // the key value minus 65, which reverses the subtraction in Encrypt.
                new_str = new_str + Convert.ToChar(256 + s_key - s_skey);
            }

            string decrypt_str;
            decrypt_str = f_decrypt(new_str, "1");
            if (decrypt_str == source_str)
            {
                new_str = source_str;
            }
            return new_str;
        }
    }
}
