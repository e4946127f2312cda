/*
 * Saves TUser.UserState to AppTool.xml in the working directory and loads it back. WriteString
 * writes an App element with four children and Base64-encodes the user name and password through
 * EncStr. ReadString reads the same children back in the same fixed order and decodes those two
 * through DecStr. It does nothing when the file is absent.
 */
using System;
using System.Text;
using System.Xml;
using System.IO;
using System.Security.Cryptography;

namespace MicroBlog
{
    class XmlReadWrite
    {
        //取得路径
        static string FileName = Path.Combine(Environment.CurrentDirectory, "AppTool.xml");

        //加载数据
        public static void ReadString()
        {
            //如果文件不存,直接返回
            if (!File.Exists(FileName)) return;
            XmlReaderSettings xmlReaderSettings = new XmlReaderSettings();
            //设置XmlReaderSettings对象            
            XmlReader xmlr = XmlReader.Create(FileName, xmlReaderSettings);
            // ReadStartElement throws XmlException when the next element has another name, so the
            // elements must appear in exactly the order WriteString writes them.
            xmlr.ReadStartElement("App");
            xmlr.ReadStartElement("UserName");
            TUser.UserState.UserName = DecStr(xmlr.ReadString());
            xmlr.ReadEndElement();
            // ReadElementString reads the start tag, the text and the end tag in one call, the
            // same effect as the three-step pattern used for the other elements.
            TUser.UserState.UserPwd =DecStr(xmlr.ReadElementString("UserPwd"));
            xmlr.ReadStartElement("IsSave");
            // IsSave and AutoLogin are stored as plain text, not Base64.
            TUser.UserState.IsSave =xmlr.ReadString();
            xmlr.ReadEndElement();
            xmlr.ReadStartElement("AutoLogin");
            TUser.UserState.AutoLogin = xmlr.ReadString();
            xmlr.ReadEndElement();
            xmlr.Close();
        }

        //保存数据
        public static void WriteString()
        {
                 //保存任的自定义设置
           XmlWriterSettings xmlWriterSettings = new XmlWriterSettings();
            //设置XmlWriterSettings对象
            xmlWriterSettings.Indent = true;            //缩进切换
            xmlWriterSettings.IndentChars = "  ";      //字符串标识缩进格式
            // FileName was fixed when the class was first used, so a later change of the working
            // directory does not move the file.
            XmlWriter xmlw = XmlWriter.Create(FileName, xmlWriterSettings);    
            //使用XmlWriter实例对象创建*.xml文件
            xmlw.WriteStartElement("App");
            xmlw.WriteElementString("UserName", EncStr(TUser.UserState.UserName));
            xmlw.WriteElementString("UserPwd",EncStr(TUser.UserState.UserPwd));
            xmlw.WriteElementString("IsSave", TUser.UserState.IsSave);
            xmlw.WriteElementString("AutoLogin", TUser.UserState.AutoLogin);
            xmlw.WriteEndElement();
            xmlw.Flush();         
            xmlw.Close();
        }
        public static string EncStr(string str)
        {
            // The Base64 of the Encoding.Default bytes goes back through DecStr; a null str throws
            // ArgumentNullException from GetBytes.
            byte[] bytes = System.Text.Encoding.Default.GetBytes(str);
            return Convert.ToBase64String(bytes);
        }
        public static string DecStr(string str)
        {
           try
           {
             byte[] bytes=Convert.FromBase64String(str);
             return System.Text.Encoding.Default.GetString(bytes);
            }
            catch
            {
                // Any input that is not valid Base64, such as a hand-edited file, yields an empty
                // string instead of an exception.
                return "";
            }
        }
    }
}
