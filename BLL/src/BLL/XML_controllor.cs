/*
 * Regenerates XML data files under systemArgument.StartPath, and each method rebuilds one file
 * from scratch. The data comes either from database queries through BaseDao.getdt or from
 * directory listings. Each method writes a raw UTF-8 declaration, one root element and its child
 * elements, then closes the writer. Some methods share a target: createXml and createshowxml both
 * write imageShow\xml\images.xml, thumbnail_list_createXml and createmicro both write
 * 3dflash\thumbnail_list_3.xml, and createPicsXml and createiewerxml write the same pics.xml, so
 * whichever runs last decides the content.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml;
using System.IO;
using Models;
using DAL;
using System.Data;


namespace BLL
{
    /// <summary>
    /// XML控制器
    /// </summary>
    public class XML_controllor
    {
        /// <summary>
        /// StartPath is the base folder for every source and output path in this class.
        /// </summary>
        SystemArugment systemArgument = new SystemArugment();
        BaseDao baseDao = new BaseDao();
        
        /// <summary>
        /// 天气XML
        /// </summary>
        public void createWeatherXml()
        {
            // Only the newest row by id is used.
            String mySelectQuery = "select top 1 weathertype,temperature,todayweather from todweather order by id desc";
            DataTable dt = baseDao.getdt(mySelectQuery);
            XmlTextWriter xmlWriter = new XmlTextWriter(systemArgument.StartPath + "\\myWeather.xml", Encoding.UTF8);
            xmlWriter.Formatting = Formatting.Indented;
            // The declaration is written as raw text because WriteStartDocument is never called;
            // without this line the file would have no declaration.
            xmlWriter.WriteRaw("<?xml version=\"1.0\" encoding=\"utf-8\"?>");

            xmlWriter.WriteStartElement("weather");
            // With no weather rows the file still gets an empty weather root element.
            if (dt.Rows.Count != 0)
            {
                xmlWriter.WriteStartElement("wea");
                xmlWriter.WriteAttributeString("weathertype", dt.Rows[0].ItemArray.GetValue(0).ToString());
                xmlWriter.WriteAttributeString("temperature", dt.Rows[0].ItemArray.GetValue(1).ToString().Trim() + "℃");
                // todayweather gets the same ℃ suffix as temperature, added after trimming.
                xmlWriter.WriteAttributeString("todayweather", dt.Rows[0].ItemArray.GetValue(2).ToString().Trim() + "℃");
                xmlWriter.WriteEndElement();
            }
            xmlWriter.WriteEndElement();
            xmlWriter.Close();
        }
        /// <summary>
        /// 生活照片XML
        /// </summary>
        public void createPicsXml()
        {
            String[] filePath = Directory.GetFiles(systemArgument.StartPath + "\\lifePhoto2\\jpg");
            String[] fileName = new String[filePath.Length];
            // A null encoding makes XmlTextWriter write UTF-8, which matches the raw declaration.
            XmlTextWriter xmlWriter = new XmlTextWriter(systemArgument.StartPath + "\\lifePhoto2\\pics.xml", null);
            xmlWriter.Formatting = Formatting.Indented;
            xmlWriter.WriteRaw("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
            xmlWriter.WriteStartElement("data");
            xmlWriter.WriteAttributeString("albumText", "示例");
            xmlWriter.WriteAttributeString("gap", "-5"); 
            xmlWriter.WriteAttributeString("scrollSpeed", "2");
            for (int i = 0; i < fileName.Length; i++)
            {
                fileName[i] = Path.GetFileName(filePath[i]);
                // Thumbs.db is the only name excluded. Every other file in the folder, of any
                // type, becomes a pic entry whose path is relative to the lifePhoto2 folder.
                if (fileName[i] != "Thumbs.db")
                {
                    xmlWriter.WriteStartElement("pic");
                    xmlWriter.WriteAttributeString("imgURL", "jpg\\" + fileName[i]);
                    xmlWriter.WriteAttributeString("imgText", "壁纸");
                    xmlWriter.WriteEndElement();
                }
            }
            xmlWriter.WriteEndElement();
            xmlWriter.Close();
        }
        /// <summary>
        /// 音乐XML
        /// </summary>
        public void createMusicXml()
        {

            String[] filePath = Directory.GetFiles(systemArgument.StartPath + "\\music\\mp3");
            String[] fileName = new String[filePath.Length];
            XmlTextWriter xmlWriter = new XmlTextWriter(systemArgument.StartPath + "\\music\\playlist.xml", null);
            xmlWriter.Formatting = Formatting.Indented;
            xmlWriter.WriteRaw("<?xml version=\"1.0\" encoding=\"utf-8\"?>");

            xmlWriter.WriteStartElement("playlist");
            xmlWriter.WriteStartElement("trackList");

            for (int i = 0; i < fileName.Length; i++)
            {
                fileName[i] = Path.GetFileName(filePath[i]);
                // The extension is the text after the last dot, and a name with no dot yields the
                // whole name. Only mp3, Mp3 and MP3 pass, so "a.mP3" is skipped.
                String filter = fileName[i].Substring(fileName[i].LastIndexOf(".") + 1);
                if (filter == "mp3" || filter == "Mp3" || filter == "MP3")
                {
                    xmlWriter.WriteStartElement("track");
                    xmlWriter.WriteStartElement("annotation");
                    xmlWriter.WriteString(fileName[i]);
                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteStartElement("location");
                    // location uses a forward slash and is relative to the music folder that holds
                    // playlist.xml.
                    xmlWriter.WriteString("mp3/" + fileName[i]);
                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteEndElement();
                }
            }
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();
            xmlWriter.Close();
        }
        /// <summary>
        /// 图片展示XML
        /// </summary>
        public void createXml()
        {
            // Lists pictype '06' rows whose Clidisplay is false.
            string mySelectQuery = "select distinct picname,picpath from picdownload where pictype='06' and Clidisplay=false";
            DataTable dt = baseDao.getdt(mySelectQuery);

            XmlTextWriter xmlWriter = new XmlTextWriter(systemArgument.StartPath + "\\imageShow\\xml\\images.xml", null);
            xmlWriter.Formatting = Formatting.Indented;
            xmlWriter.WriteRaw("<?xml version=\"1.0\" encoding=\"utf-8\"?>");

            xmlWriter.WriteStartElement("root");
            xmlWriter.WriteAttributeString("imageWidth", "500");
            xmlWriter.WriteAttributeString("imageHeight", "420");
            for (int d = 0; d < dt.Rows.Count; d++)
            {
                String name =Convert.ToString(dt.Rows[d].ItemArray.GetValue(0));
                // Rows whose file is not in imageShow\images are skipped, so the XML only points
                // at images already on disk.
                if (File.Exists(systemArgument.StartPath + "\\imageShow\\images\\" + name))
                {
                    xmlWriter.WriteStartElement("menu");
                xmlWriter.WriteAttributeString("frame", "_blank");
                xmlWriter.WriteAttributeString("imageUrl", "images/" + name);
                xmlWriter.WriteEndElement();
                }
            }
        
            xmlWriter.WriteEndElement();
            xmlWriter.Close();
        }
        /// <summary>
        /// 缩略图列表XML
        /// </summary>
        public void thumbnail_list_createXml()
        {
            int i = 0; 
            // Takes pictype '05' rows whose Clidisplay is false; the inner query sorts them by id,
            // newest first.
            string mySelectQuery = "select picname,picpath from(select distinct id ,picname,picpath from picdownload where pictype='05' and Clidisplay=false order by id desc)a";
            DataTable dt = baseDao.getdt(mySelectQuery);

            XmlTextWriter xmlWriter = new XmlTextWriter(systemArgument.StartPath + "\\3dflash\\thumbnail_list_3.xml", null);
            xmlWriter.Formatting = Formatting.Indented;
            xmlWriter.WriteRaw("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
            xmlWriter.WriteStartElement("thumbnails");
            for (int d = 0; d < dt.Rows.Count; d++)
            {
                String name = Convert.ToString(dt.Rows[d].ItemArray.GetValue(0));
                // Only names that have a file in 3dflash\former_img are written. i counts the
                // written entries and numbers the titles pic0, pic1 and so on.
                if (File.Exists(systemArgument.StartPath + "\\3dflash\\former_img\\" + name))
                {
                    xmlWriter.WriteStartElement("thumbnail");
                xmlWriter.WriteAttributeString("filename", name);
                xmlWriter.WriteAttributeString("title", "pic" + i);
                xmlWriter.WriteEndElement();
                i++;
                }
                // At the last row, once at least one file has been found, setting d to -1 restarts
                // the loop at the first row, so the list repeats until it reaches 60 entries. With
                // no existing files i stays 0 and the loop ends. Example: 25 matching files give
                // all 25, then the same 25 again, then the first 10, titled pic0 to pic59.
                if (d == dt.Rows.Count-1 && i > 0 && i<=60)
                {
                    d = -1;
                }
                if(i==60)
                        break;
            }
            xmlWriter.WriteEndElement();
            xmlWriter.Close();
        }
        /// <summary>
        /// 楼控名称XML
        /// </summary>
        public void create_namexml()
        {
            // Rows are taken by position and the query has no ORDER BY, so the order the table
            // returns decides which name goes into which group. The query must return at least 55
            // rows, or the row indexer throws before Close runs.
            string mySelectQuery = "select beizhu from control ";
            DataTable dt = baseDao.getdt(mySelectQuery);
            XmlTextWriter xmlWriter = new XmlTextWriter(systemArgument.StartPath + "\\name.xml", Encoding.UTF8);
            xmlWriter.Formatting = Formatting.Indented;
            xmlWriter.WriteRaw("<?xml version=\"1.0\" encoding=\"utf-8\"?>");

            xmlWriter.WriteStartElement("housecontrol");
            xmlWriter.WriteStartElement("curtains");
            // The ranges are fixed: rows 0-9 are curtains, 10-29 lights, 30-39 sunshades and 40-54
            // ventilations; rows after 54 are ignored.
            int i = 0;
            for (; i < 10; i++)
            {
                xmlWriter.WriteStartElement("curtain");
                xmlWriter.WriteAttributeString("cname", dt.Rows[i].ItemArray.GetValue(0).ToString());
                xmlWriter.WriteEndElement();
            }
            xmlWriter.WriteEndElement();
            xmlWriter.WriteStartElement("lights");
            i = 10;
            for (; i < 30; i++)
            {
                xmlWriter.WriteStartElement("light");
                xmlWriter.WriteAttributeString("lname", dt.Rows[i].ItemArray.GetValue(0).ToString());
                xmlWriter.WriteEndElement();
            }
            xmlWriter.WriteEndElement();
            xmlWriter.WriteStartElement("sunshades");
            i = 30;
            for (; i < 40; i++)
            {
                xmlWriter.WriteStartElement("sunshade");
                xmlWriter.WriteAttributeString("sname", dt.Rows[i].ItemArray.GetValue(0).ToString());
                xmlWriter.WriteEndElement();
            }
            xmlWriter.WriteEndElement();
            xmlWriter.WriteStartElement("ventilations");
            i = 40;
            for (; i < 55; i++)
            {
                xmlWriter.WriteStartElement("ventilation");
                xmlWriter.WriteAttributeString("vname", dt.Rows[i].ItemArray.GetValue(0).ToString());
                xmlWriter.WriteEndElement();
            }
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();
            xmlWriter.Close();
        }
        /// <summary>
        /// 楼控状态XML
        /// </summary>
        public void create_statexml()
        {
            // iif maps a false zt to 0 and anything else to 1, so each state attribute is "0" or
            // "1".
            string mySelectQuery = "select iif(zt=false,0,1) as zt from control ";
            DataTable dt = baseDao.getdt(mySelectQuery);
            XmlTextWriter xmlWriter = new XmlTextWriter(systemArgument.StartPath + "\\state.xml", null);
            xmlWriter.Formatting = Formatting.Indented;
            xmlWriter.WriteRaw("<?xml version=\"1.0\" encoding=\"utf-8\"?>");

            xmlWriter.WriteStartElement("housecontrol");
            xmlWriter.WriteStartElement("curtains");
            // The row positions match create_namexml, so the two files line up entry by entry only
            // when both queries return rows in the same order.
            int i = 0;
            for (; i < 10; i++)
            {
                xmlWriter.WriteStartElement("curtain");
                xmlWriter.WriteAttributeString("cstate", dt.Rows[i].ItemArray.GetValue(0).ToString());
                xmlWriter.WriteEndElement();
            }
            xmlWriter.WriteEndElement();
            xmlWriter.WriteStartElement("lights");
            i = 10;
            for (; i < 30; i++)
            {
                xmlWriter.WriteStartElement("light");
                xmlWriter.WriteAttributeString("lstate", dt.Rows[i].ItemArray.GetValue(0).ToString());
                xmlWriter.WriteEndElement();
            }
            xmlWriter.WriteEndElement();
            xmlWriter.WriteStartElement("sunshades");
            i = 30;
            for (; i < 40; i++)
            {
                xmlWriter.WriteStartElement("sunshade");
                xmlWriter.WriteAttributeString("sstate", dt.Rows[i].ItemArray.GetValue(0).ToString());
                xmlWriter.WriteEndElement();
            }
            xmlWriter.WriteEndElement();
            xmlWriter.WriteStartElement("ventilations");
            i = 40;
            for (; i < 55; i++)
            {
                xmlWriter.WriteStartElement("ventilation");
                xmlWriter.WriteAttributeString("vstate", dt.Rows[i].ItemArray.GetValue(0).ToString());
                xmlWriter.WriteEndElement();
            }
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();
            xmlWriter.Close();
        }
        /// <summary>
        /// 客房数据XML
        /// </summary>
        public void create_totalxml()
        {
            string mySelectQuery = "select displayvalue,displayunit,textcolor,ifdisplay from hotelpad ";
            DataTable dt = baseDao.getdt(mySelectQuery);
            XmlTextWriter xmlWriter = new XmlTextWriter(systemArgument.StartPath + "\\total.xml", null);
            xmlWriter.Formatting = Formatting.Indented;
            xmlWriter.WriteRaw("<?xml version=\"1.0\" encoding=\"utf-8\"?>");

            xmlWriter.WriteStartElement("totals");
            String ifDisplay;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                ifDisplay = dt.Rows[i].ItemArray.GetValue(3).ToString();
                // Rows whose ifdisplay text is exactly "bak" are left out; all other rows are
                // written in query order.
                if (ifDisplay != "bak")
                {
                    xmlWriter.WriteStartElement("varnum");
                    // showtext joins the value and unit with no separator; for example, "23" and
                    // "%" give "23%".
                    xmlWriter.WriteAttributeString("showtext", dt.Rows[i].ItemArray.GetValue(0).ToString() + dt.Rows[i].ItemArray.GetValue(1));
                    xmlWriter.WriteAttributeString("textcolor", dt.Rows[i].ItemArray.GetValue(2).ToString());
                    xmlWriter.WriteEndElement();
                }
            }
            xmlWriter.WriteEndElement();
            xmlWriter.Close();
        }

        /// <summary>
        /// 创建顶部菜单
        /// </summary>
        public void createmicro()
        {
            // Lists 3dflash\thumbnails and writes the same thumbnail_list_3.xml that
            // thumbnail_list_createXml writes.
            String[] filePath = Directory.GetFiles(systemArgument.StartPath + "\\3dflash\\thumbnails");
            String[] fileName = new String[filePath.Length];
            XmlTextWriter xmlWriter = new XmlTextWriter(systemArgument.StartPath + "\\3dflash\\thumbnail_list_3.xml", null);
            xmlWriter.Formatting = Formatting.Indented;
            xmlWriter.WriteRaw("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
            xmlWriter.WriteStartElement("thumbnails");
            // With 60 or more files only the first 60 listed paths are used. A Thumbs.db among
            // them is dropped, not replaced, so the list can hold 59 entries.
            if (fileName.Length >= 60)
            {
                for (int i = 0; i < 60; i++)
                {
                    fileName[i] = Path.GetFileName(filePath[i]);
                    if (fileName[i] != "Thumbs.db")
                    {
                        xmlWriter.WriteStartElement("thumbnail");
                        xmlWriter.WriteAttributeString("filename", fileName[i]);
                        xmlWriter.WriteAttributeString("title", "picture title");
                        xmlWriter.WriteEndElement();
                    }
                }
            }
            // With fewer than 60 files the listing is cycled, counting only written entries, until
            // num reaches 60. Example: 7 images give 8 full passes (56 entries) plus the first 4.
            // An empty folder, or one holding only Thumbs.db, runs all 60 outer passes and writes
            // no entries.
            if (fileName.Length < 60)
            {
                int num = 0;
                for (int j = 0; j < 60; j++)
                {
                    for (int i = 0; i < fileName.Length; i++)
                    {
                        fileName[i] = Path.GetFileName(filePath[i]);
                        if (fileName[i] != "Thumbs.db")
                        {                            
                            xmlWriter.WriteStartElement("thumbnail");
                            xmlWriter.WriteAttributeString("filename", fileName[i]);
                            xmlWriter.WriteAttributeString("title", "picture title");
                            xmlWriter.WriteEndElement();
                            num++;
                        }
                        if (num == 60)
                            break;
                    }
                    if (num == 60)
                        break;
                }
            }
            xmlWriter.WriteEndElement();
            xmlWriter.Close();
        }
        
        /// <summary>
        /// 照片放映
        /// </summary>
        public void createshowxml()
        {
            // Unlike createXml, this lists every file in imageShow\images except Thumbs.db, uses
            // an imageUrl that starts with a backslash, and puts no size attributes on root.
            String[] filePath = Directory.GetFiles(systemArgument.StartPath + "\\imageShow\\images");
            String[] fileName = new String[filePath.Length];
            XmlTextWriter xmlWriter = new XmlTextWriter(systemArgument.StartPath + "\\imageShow\\xml\\images.xml", null);
            xmlWriter.Formatting = Formatting.Indented;
            xmlWriter.WriteRaw("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
            xmlWriter.WriteStartElement("root");
            for (int i = 0; i < fileName.Length; i++)
            {
                fileName[i] = Path.GetFileName(filePath[i]);
                if (fileName[i] != "Thumbs.db")
                {
                    xmlWriter.WriteStartElement("menu");
                    xmlWriter.WriteAttributeString("frame", "_blank");
                    xmlWriter.WriteAttributeString("imageUrl", "\\images\\" + fileName[i]);
                    xmlWriter.WriteEndElement();
                }
            }
            xmlWriter.WriteEndElement();
            xmlWriter.Close();
        }

        /// <summary>
        /// 生活照片
        /// </summary>
        public void createiewerxml()
        {

            // Builds the same pics.xml content as createPicsXml, from the same folder.
            String[] filePath = Directory.GetFiles(systemArgument.StartPath + "\\lifePhoto2\\jpg");
            String[] fileName = new String[filePath.Length];
            XmlTextWriter xmlWriter = new XmlTextWriter(systemArgument.StartPath + "\\lifePhoto2\\pics.xml", null);
            xmlWriter.Formatting = Formatting.Indented;
            xmlWriter.WriteRaw("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
            xmlWriter.WriteStartElement("data");
            xmlWriter.WriteAttributeString("albumText", "示例");
            xmlWriter.WriteAttributeString("gap", "-5");
            xmlWriter.WriteAttributeString("scrollSpeed", "2");
            for (int i = 0; i < fileName.Length; i++)
            {
                fileName[i] = Path.GetFileName(filePath[i]);
                if (fileName[i] != "Thumbs.db")
                {
                    xmlWriter.WriteStartElement("pic");
                    xmlWriter.WriteAttributeString("imgURL", "jpg\\" + fileName[i]);
                    xmlWriter.WriteAttributeString("imgText", "壁纸");
                    xmlWriter.WriteEndElement();
                }
            }
            xmlWriter.WriteEndElement();
            xmlWriter.Close();
        }
    }
}
