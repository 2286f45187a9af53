/*
 * Converts strings to and from Base64 over their UTF-8 bytes. Each method returns its input
 * unchanged when the conversion throws.
 */
using UnityEngine;
using System;
using System.Text;

//Base64加密解密 
public class Base64 
{
   //加密
   public static string EncodeBase64(string source)
   {
       string result;
       var encode = Encoding.UTF8;
       //将源字符串使用UTF8编码转换为字节数组
       var buffer = encode.GetBytes(source);
       try
       {
       	 // 将字节数组转换为base64字符串
         result = Convert.ToBase64String(buffer);    
       }
       catch
       {
          result = source;
       }
       return result;
   }
 
   //解密
   public static string DecodeBase64(string source)
   {
       // This value is replaced either by the decoded text or, on failure, by the input itself.
       string decode = string.Empty;
       var encode = Encoding.UTF8;
       try
       {
          //将源字符串使用base64解码
          var buffer =Convert.FromBase64String(source);
          //将解码后的字符串使用utf8解码为字符串
          decode = encode.GetString(buffer);
       }
       catch
       {
          // Input that is not valid Base64, such as "abc" whose length is not a multiple of four,
          // comes back as it was.
          decode = source;
       }
       return decode;
   }
}
