/*
 * Drives the app through a Phone harness using text commands such as "tap name" and "back", then
 * checks which page is current. Each test calls Start first, and Run's bool result is asserted as
 * the command's success.
 */
using System.Windows;
using Microsoft.Phone.Controls;
using TT_Supercars1;
using Xunit;

// Application.Current and the console are shared: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class NavigationTests
    {
        /// <summary>
        /// Each test gets a fresh Phone, because xUnit creates a new class instance for every test
        /// case.
        /// </summary>
        readonly Phone phone = new Phone();

        [Fact]
        public void Start_ShowsTheManifestsStartPage_InTheFrameAsRootVisual()
        {
            Assert.True(phone.Start());

            Assert.IsType<MainPage>(phone.Page);
            Assert.IsType<PhoneApplicationFrame>(Application.Current.RootVisual);
        }

        [Theory]
        [InlineData("btn_sp", typeof(SP_Start))]
        [InlineData("btn_mp", typeof(MP_Landing))]
        [InlineData("btn_options", typeof(about))]
        [InlineData("btn_support", typeof(about))]
        [InlineData("btn_about", typeof(about))]
        public void MenuButton_OpensItsPage_AndBackReturnsToTheMenu(string button, System.Type page)
        {
            phone.Start();
            MainPage menu = (MainPage)phone.Page;

            Assert.True(phone.Run("tap " + button));
            Assert.IsType(page, phone.Page);
            Assert.True(phone.Run("back"));
            // Same rather than IsType: back must bring back the existing menu instance.
            Assert.Same(menu, phone.Page);
        }

        [Fact]
        public void MpLanding_Button1_ReturnsToTheMenu()
        {
            phone.Start();
            phone.Run("tap btn_mp");

            Assert.True(phone.Run("tap button1"));
            Assert.IsType<MainPage>(phone.Page);
            // The test expects back to fail here, so button1's return to the menu must leave no
            // earlier page to go back to.
            Assert.False(phone.Run("back"));
        }
    }
}
