/*
 * Reads two settings from AppConfig.xml, a path resolved against the process's current directory.
 * It walks the loaded document node by node and copies the text of the ifConnect and commport
 * elements into the caller's ref strings.
 */
using System;
using Models;
using System.Xml;
using System.Xml.Serialization;

namespace BLL
{
    public class ReadConfig
    {


        public void getServerCfg(ref String ifConnect,ref String comport)
        {

            XmlNodeReader nodeReader = null;
            try
            {
                string currentNode = "";
                XmlDocument document = new XmlDocument();
                // A null resolver stops Load from fetching external DTDs or entities.
                document.XmlResolver = null;
                document.Load("AppConfig.xml"); 

                nodeReader = new XmlNodeReader(document);

                while (nodeReader.Read())
                {
                    switch (nodeReader.NodeType)
                    {
                        case XmlNodeType.Element:
                            // The most recent element name is kept so the next text node can be
                            // matched to it. If an element repeats, the last one wins, and a
                            // missing element leaves the caller's value unchanged.
                            currentNode = nodeReader.Name;
                            break;
                        case XmlNodeType.Text:
                            if (currentNode.Equals("ifConnect"))
                                ifConnect = nodeReader.Value;
                            if(currentNode.Equals("commport"))
                                comport = nodeReader.Value;
                            break;
                    }
                }
            }
            finally
            {
                // There is no catch, so load or parse errors reach the caller; this block only
                // closes the reader if one was created.
                if (nodeReader != null)
                    nodeReader.Close();
            }

        }

    }
}
