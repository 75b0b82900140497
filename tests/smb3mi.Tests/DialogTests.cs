/*
 * Builds each dialog directly and reads its private controls by reflection to check the text the
 * constructor put there.
 */
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace smb3mi.Tests
{
    public class DialogTests
    {
        [Fact]
        public void songInfo_showsTheValuesGiven()
        {
            // The comments value carries a CRLF to show the multiline box keeps both lines as
            // given.
            using (SongInfo form = new SongInfo("Title", "Author", "N/A", "1.2", "Line one\r\nLine two"))
            {
                Assert.Equal("Title", Helpers.get<TextBox>(form, "tb_title").Text);
                Assert.Equal("Author", Helpers.get<TextBox>(form, "tb_author").Text);
                Assert.Equal("N/A", Helpers.get<TextBox>(form, "tb_date").Text);
                Assert.Equal("1.2", Helpers.get<TextBox>(form, "tb_version").Text);
                Assert.Equal("Line one\r\nLine two", Helpers.get<TextBox>(form, "tb_comments").Text);
            }
        }

        [Fact]
        public void aboutBox_showsTheAssemblyNameAndVersion()
        {
            Assembly assembly = typeof(AboutBox).Assembly;
            using (AboutBox form = new AboutBox())
            {
                // The product name is read from the same attribute the form reads, so the test
                // follows whatever the build sets.
                Assert.Equal(assembly.GetCustomAttribute<AssemblyProductAttribute>().Product, Helpers.get<Label>(form, "lbl_name").Text);
                // Contains rather than Equal, since the label puts "Version " before the number.
                Assert.Contains(assembly.GetName().Version.ToString(), Helpers.get<Label>(form, "lbl_version").Text);
            }
        }
    }
}
