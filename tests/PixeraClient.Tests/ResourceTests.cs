using DalraNia.Pixera;
using Xunit;

namespace PixeraClient.Tests
{
    public class ResourceTests : StandIn
    {
        [Fact]
        public void ResourcesByIndexAndFolder()
        {
            var top = pixera.getResources();
            Assert.Equal("Media", top.getName(1));
            Assert.Equal(100, top.getId(0));
            Assert.StartsWith("iVBOR", top.getThumbnailAsBase64(0));

            var texts = pixera.getResourceFolderWithNamePath("Media/Texts");
            // The resource at index 1 is expected to equal the second entry of getResources(), so
            // both count from 0 in folder order.
            Assert.Equal(texts.getResources()[1], texts.getResourceAtIndex(1));
            Assert.Equal("Subtitle", texts.getName(1));
            Assert.Equal(102, texts.getId(1));
            Assert.Equal("U3VidGl0bGU=", texts.getThumbnailAsBase64(1));

            var added = pixera.addResourceToFolder("Media/Texts", "/media/clip.mp4");
            Assert.Equal(new[] { "Title", "Subtitle", "clip.mp4" }, pixera.getFileNamesWithFolderNamePath("Media/Texts"));
            Assert.Equal(added, pixera.getResourceFolderWithNamePath("Media/Texts").getResourceAtIndex(2));
        }

        [Fact]
        public void TextResourcesByPathAndByFolderAndIndex()
        {
            pixera.setTextByPath("Media/Texts/Subtitle", "Later");
            // Index 0 in Media/Texts is Title, which is why Title's text reads First below.
            pixera.setTextByFolderAndID("Media/Texts", 0, "First");
            pixera.setTextFontWithName("Media/Texts/Title", "Helvetica Bold");
            // Only the font file's name without its extension is kept, so this reads back as
            // Roboto-Light.
            pixera.setTextFontWithPath("Media/Texts/Subtitle", "Fonts/Roboto-Light.ttf");
            pixera.setTextHorizontalTextAlignment("Media/Texts/Title", 2);
            pixera.setTextVerticalTextAlignment("Media/Texts/Title", 0);
            pixera.setTextLineHeight("Media/Texts/Title", 1.5);
            Assert.Equal("Later", pixera.getTextByPath("Media/Texts/Subtitle"));
            Assert.Equal("First", pixera.getTextByFolderAndID("Media/Texts", 0));
            Assert.Equal("First", pixera.getTextByPath("Media/Texts/Title"));
            Assert.Equal("Helvetica Bold", pixera.getTextFont("Media/Texts/Title"));
            Assert.Equal("Roboto-Light", pixera.getTextFont("Media/Texts/Subtitle"));
            Assert.Equal(2, pixera.getTextHorizontalTextAlignment("Media/Texts/Title"));
            Assert.Equal(0, pixera.getTextVerticalTextAlignment("Media/Texts/Title"));
            Assert.Equal(1.5, pixera.getTextLineHeight("Media/Texts/Title"));
        }

        [Fact]
        public void WrongTextPathsGiveTheNotFoundAnswers()
        {
            // A path whose folder or resource does not exist, or that has no folder part, gives
            // this message for text, an empty string for the font and 0 for the numeric
            // attributes.
            Assert.Equal("no textinput or wrong path", pixera.getTextByPath("Media/Texts/Nope"));
            Assert.Equal("no textinput or wrong path", pixera.getTextByPath("Nope/Texts/Title"));
            Assert.Equal("no textinput or wrong path", pixera.getTextByPath("Title"));
            Assert.Equal("", pixera.getTextFont("Media/Texts/Nope"));
            Assert.Equal(0, pixera.getTextHorizontalTextAlignment("Media/Texts/Nope"));
            Assert.Equal(0, pixera.getTextVerticalTextAlignment("Media/Nope"));
            Assert.Equal(0, pixera.getTextLineHeight("Nope/Title"));
        }

        [Fact]
        public void ResourceClassesByHandle()
        {
            // getJsonDescrip answers the top-level resources as JSON text, so a resource name
            // appears in quotes.
            Assert.Contains("\"Subtitle\"", new Resources(raw).getJsonDescrip());
            var subtitle = new Resources.Resource(raw).getHandleFromInstancePath("Resources.Media.Texts.Subtitle");
            Assert.Equal(pixera.getResourceFolderWithNamePath("Media/Texts").getResourceAtIndex(1), subtitle);
            Assert.Equal(new Resources(raw).getResourceFolderWithNamePath("Media/Texts"), new Resources.ResourceFolder(raw).getHandleFromInstancePath("Resources.Media.Texts"));
            // removeThis takes no handle argument, so the static Resources.handle is set to
            // Subtitle first; afterwards only Title is left in the folder.
            Resources.handle = subtitle;
            new Resources.Resource(raw).removeThis();
            Assert.Equal(new[] { "Title" }, pixera.getFileNamesWithFolderNamePath("Media/Texts"));
        }
    }
}
