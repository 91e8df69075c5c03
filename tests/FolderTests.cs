/*
 * Checks the XML_controllor methods that build XML from folder listings alone, with no database:
 * each test makes folders and empty files in a TestFolder and reads back one attribute of the
 * written XML.
 */
using System.IO;
using System.Linq;
using BLL;
using Xunit;

public class FolderTests
{
    [Fact]
    public void LifePhotoXmlListsTheJpgFolderUnderBothNames()
    {
        using (var folder = new TestFolder("lifePhoto2/jpg"))
        {
            // Thumbs.db sits beside the pictures and must be left out.
            folder.Touch("lifePhoto2/jpg/a.jpg", "lifePhoto2/jpg/b.jpg", "lifePhoto2/jpg/Thumbs.db");
            var xml = new XML_controllor();

            xml.createPicsXml();
            // Entries read jpg\a.jpg with a backslash on any platform.
            Assert.Equal(new[] { @"jpg\a.jpg", @"jpg\b.jpg" }, folder.Read("lifePhoto2/pics.xml", "imgURL").OrderBy(url => url));

            // Deleting the first file makes the next check read only what createiewerxml writes.
            File.Delete(Path.Combine(folder.Root, "lifePhoto2/pics.xml"));
            xml.createiewerxml();
            Assert.Equal(new[] { @"jpg\a.jpg", @"jpg\b.jpg" }, folder.Read("lifePhoto2/pics.xml", "imgURL").OrderBy(url => url));
        }
    }

    [Fact]
    public void PlaylistHoldsOnlyTheMp3Files()
    {
        using (var folder = new TestFolder("music/mp3"))
        {
            // The extension matches in any case, while d.wav and mp3.txt, with mp3 only in the
            // name, stay out.
            folder.Touch("music/mp3/a.mp3", "music/mp3/b.MP3", "music/mp3/c.Mp3", "music/mp3/d.wav", "music/mp3/mp3.txt");

            new XML_controllor().createMusicXml();

            var locations = System.Xml.Linq.XDocument.Load(Path.Combine(folder.Root, "music/playlist.xml")).Descendants("location").Select(location => location.Value);
            Assert.Equal(new[] { "mp3/a.mp3", "mp3/b.MP3", "mp3/c.Mp3" }, locations.OrderBy(location => location));
        }
    }

    [Fact]
    public void ImageShowXmlListsTheImagesFolder()
    {
        using (var folder = new TestFolder("imageShow/images", "imageShow/xml"))
        {
            folder.Touch("imageShow/images/a.jpg", "imageShow/images/Thumbs.db");

            new XML_controllor().createshowxml();

            // Here the path starts with a backslash.
            Assert.Equal(new[] { @"\images\a.jpg" }, folder.Read("imageShow/xml/images.xml", "imageUrl"));
        }
    }

    [Fact]
    public void TopMenuHolds60ThumbnailsWhateverTheFolderHolds()
    {
        using (var folder = new TestFolder("3dflash/thumbnails"))
        {
            folder.Touch("3dflash/thumbnails/a.jpg", "3dflash/thumbnails/b.jpg");
            var xml = new XML_controllor();

            xml.createmicro();
            var names = folder.Read("3dflash/thumbnail_list_3.xml", "filename");
            // Two files are repeated to fill 60 entries.
            Assert.Equal(60, names.Length);
            Assert.Equal(new[] { "a.jpg", "b.jpg" }, names.Distinct().OrderBy(name => name));

            // With 72 files the list still stops at 60, all of them distinct.
            folder.Touch(Enumerable.Range(0, 70).Select(i => "3dflash/thumbnails/" + i + ".jpg").ToArray());
            xml.createmicro();
            names = folder.Read("3dflash/thumbnail_list_3.xml", "filename");
            Assert.Equal(60, names.Length);
            Assert.Equal(60, names.Distinct().Count());
        }
    }
}
