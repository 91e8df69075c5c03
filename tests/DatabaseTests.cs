/*
 * Runs BaseDao, SaveData and XML_controllor against a fresh database in a TestFolder: each test
 * fills tables through positional "?" parameters, calls one method, and checks either the rows
 * read back or the attributes of the XML written into the folder.
 */
using System;
using System.Linq;
using BLL;
using DAL;
using Models;
using Xunit;

public class DatabaseTests
{
    [Fact]
    public void GetdtReturnsTheRowsOfAQuery()
    {
        using (var folder = new TestFolder().WithDatabase())
        {
            // Values bind in order, so the rows are (1, sunny) and (2, rain).
            folder.Sql("insert into todweather (id, weathertype) values (?, ?), (?, ?)", 1, "sunny", 2, "rain");

            var table = new BaseDao().getdt("select weathertype from todweather order by id");

            // The order by id is what puts sunny before rain.
            Assert.Equal(new[] { "sunny", "rain" }, table.Rows.Cast<System.Data.DataRow>().Select(row => (string)row[0]));
        }
    }

    [Fact]
    public void UpdateHotelpadSavesElementsOneTo75ByIdAndNotElementZero()
    {
        using (var folder = new TestFolder().WithDatabase())
        {
            // One row per array element, with IDs 0 to Length-1; the expected list below has 76
            // entries, so this passes only when HotelPad.hotel holds 76 elements.
            for (int i = 0; i < HotelPad.hotel.Length; i++)
            {
                folder.Sql("insert into hotelpad (ID, displayvalue) values (?, ?)", i, "old");
                HotelPad.hotel[i] = "v" + i;
            }

            new SaveData().update_hotelpad();

            var values = new BaseDao().getdt("select displayvalue from hotelpad order by ID").Rows.Cast<System.Data.DataRow>().Select(row => (string)row[0]);
            // Row 0 keeps "old", while rows 1 to 75 take "v1" to "v75".
            Assert.Equal(new[] { "old" }.Concat(Enumerable.Range(1, 75).Select(i => "v" + i)), values);
        }
    }

    [Fact]
    public void LastUseAndClosingTimesAreThoseOfRowTwo()
    {
        using (var folder = new TestFolder().WithDatabase())
        {
            // Row 1 has the later lastime, yet both assertions follow row 2: its lastime set to
            // today by uplastime, and its own closetime.
            folder.Sql("insert into iftime (ID, lastime, closetime) values (?, ?, ?), (?, ?, ?)", 1, "2001-01-01", "2001-01-01 08:00", 2, "2000-01-01", "2020-05-06 22:30");
            var times = new SaveData();

            times.uplastime();

            Assert.Equal(DateTime.Today, times.getlastime());
            Assert.Equal(new DateTime(2020, 5, 6, 22, 30, 0), times.getclotime());
        }
    }

    [Fact]
    public void WeatherXmlHoldsTheNewestRow()
    {
        using (var folder = new TestFolder().WithDatabase())
        {
            // With no column list the values bind in table column order, and row 2's temperature "
            // 18 " carries spaces.
            folder.Sql("insert into todweather values (?, ?, ?, ?), (?, ?, ?, ?)", 1, "sunny", "20", "25", 2, "rain", " 18 ", "22");

            new XML_controllor().createWeatherXml();

            Assert.Equal(new[] { "rain" }, folder.Read("myWeather.xml", "weathertype"));
            // "18℃" shows the spaces trimmed and ℃ appended, and that the id 2 row is the one
            // taken as newest.
            Assert.Equal(new[] { "18℃" }, folder.Read("myWeather.xml", "temperature"));
            Assert.Equal(new[] { "22℃" }, folder.Read("myWeather.xml", "todayweather"));
        }
    }

    [Fact]
    public void ImageShowXmlListsShownType06RowsWhoseFileExists()
    {
        using (var folder = new TestFolder(@"imageShow/images", @"imageShow/xml").WithDatabase())
        {
            // Five rows: a.jpg twice, one with Clidisplay true, one of type 05, and one whose file
            // is never created.
            folder.Sql("insert into picdownload (picname, pictype, Clidisplay) values (?, ?, ?), (?, ?, ?), (?, ?, ?), (?, ?, ?), (?, ?, ?)",
                "a.jpg", "06", false, "a.jpg", "06", false, "hidden.jpg", "06", true, "other.jpg", "05", false, "missing.jpg", "06", false);
            folder.Touch("imageShow/images/a.jpg", "imageShow/images/hidden.jpg", "imageShow/images/other.jpg");

            new XML_controllor().createXml();

            // Of the five, only a.jpg is listed, only once, with the images/ prefix.
            Assert.Equal(new[] { "images/a.jpg" }, folder.Read("imageShow/xml/images.xml", "imageUrl"));
        }
    }

    [Fact]
    public void ThumbnailListRepeatsType05RowsWithFilesUpTo60()
    {
        using (var folder = new TestFolder(@"3dflash/former_img").WithDatabase())
        {
            // Two type 05 rows with files, one type 05 row without a file, and one type 06 row.
            folder.Sql("insert into picdownload (id, picname, pictype, Clidisplay) values (?, ?, ?, ?), (?, ?, ?, ?), (?, ?, ?, ?), (?, ?, ?, ?)",
                1, "x.jpg", "05", false, 2, "y.jpg", "05", false, 3, "missing.jpg", "05", false, 4, "other.jpg", "06", false);
            folder.Touch("3dflash/former_img/x.jpg", "3dflash/former_img/y.jpg", "3dflash/former_img/other.jpg");

            new XML_controllor().thumbnail_list_createXml();

            var names = folder.Read("3dflash/thumbnail_list_3.xml", "filename");
            // Two usable files still give 60 entries, so the list repeats them.
            Assert.Equal(60, names.Length);
            Assert.Equal(new[] { "x.jpg", "y.jpg" }, names.Distinct().OrderBy(name => name));
            // The last of the 60 titles is pic59.
            Assert.Equal("pic59", folder.Read("3dflash/thumbnail_list_3.xml", "title").Last());

            folder.Sql("delete from picdownload where pictype = ?", "05");
            new XML_controllor().thumbnail_list_createXml();

            // With no type 05 rows left, the file is rewritten with no filename attributes.
            Assert.Empty(folder.Read("3dflash/thumbnail_list_3.xml", "filename"));
        }
    }

    [Fact]
    public void NameAndStateXmlGroupThe55Devices()
    {
        using (var folder = new TestFolder().WithDatabase())
        {
            for (int i = 1; i <= 55; i++)
            {
                // zt is true for even ids, so the states alternate.
                folder.Sql("insert into control (id, beizhu, zt) values (?, ?, ?)", i, "n" + i, i % 2 == 0);
            }
            var xml = new XML_controllor();

            xml.create_namexml();
            xml.create_statexml();

            // Names split by id: 1-10 cname, 11-30 lname, 31-40 sname, 41-55 vname.
            Assert.Equal(Enumerable.Range(1, 10).Select(i => "n" + i), folder.Read("name.xml", "cname"));
            Assert.Equal(Enumerable.Range(11, 20).Select(i => "n" + i), folder.Read("name.xml", "lname"));
            Assert.Equal(Enumerable.Range(31, 10).Select(i => "n" + i), folder.Read("name.xml", "sname"));
            Assert.Equal(Enumerable.Range(41, 15).Select(i => "n" + i), folder.Read("name.xml", "vname"));
            // Ids 1, 2 and 3 hold false, true, false, written as 0, 1, 0.
            Assert.Equal(new[] { "0", "1", "0" }, folder.Read("state.xml", "cstate").Take(3));
            Assert.Equal(20, folder.Read("state.xml", "lstate").Length);
            Assert.Equal(10, folder.Read("state.xml", "sstate").Length);
            Assert.Equal(new[] { "0", "1" }, folder.Read("state.xml", "vstate").Distinct());
        }
    }

    [Fact]
    public void TotalXmlShowsRowsNotMarkedBak()
    {
        using (var folder = new TestFolder().WithDatabase())
        {
            // Five columns in table order; row 2 has "bak" in its last one.
            folder.Sql("insert into hotelpad values (?, ?, ?, ?, ?), (?, ?, ?, ?, ?)", 1, "21", "℃", "red", "show", 2, "50", "%", "blue", "bak");

            new XML_controllor().create_totalxml();

            // Only row 1 shows, its value joined to its unit.
            Assert.Equal(new[] { "21℃" }, folder.Read("total.xml", "showtext"));
            Assert.Equal(new[] { "red" }, folder.Read("total.xml", "textcolor"));
        }
    }
}
