/*
 * Builds the XML request text that names a remote method to call: a single self-closing invoke
 * element carrying the method name and a fixed returntype of xml.
 */
using System.Text;
using System.IO;
using System.Xml;
using System.Net.Sockets;
using Models;

namespace BLL
{
    //调用RPC服务
    public class Update_Control
    {
        //从SOA发送的命令指定要访问的方法
        public string EncodeInvoke(string Fname)
        {
            StringBuilder     xmlResult = new StringBuilder();
            XmlTextWriter xmlWriter = new XmlTextWriter(new StringWriter(xmlResult));
            xmlWriter.WriteStartElement("invoke");
            xmlWriter.WriteAttributeString("name", Fname);            
            xmlWriter.WriteAttributeString("returntype", "xml"); 
            xmlWriter.WriteEndElement();
            // Flush and Close push the writer's buffered output into xmlResult. No XML declaration
            // is written because WriteStartDocument is never called.
            xmlWriter.Flush();
            xmlWriter.Close();
            return xmlResult.ToString();
        }
    }
}
