using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using TT_Supercars1;
using Xunit;

namespace Tests
{
    public class GameTests
    {
        readonly Phone phone = new Phone();
        /// <summary>
        /// Collects everything Phone and MessageBox print, so Tap can read one command's output.
        /// </summary>
        readonly StringWriter console = new StringWriter();

        /// <summary>
        /// Arguments follow the order that the Card helper in the last test names: speed,
        /// acceleration, price, bhp, engine, rpm, then a final number. Strong beats Weak in every
        /// stat, including acceleration, where the lower time of 2.0 beats 9.0.
        /// </summary>
        static cards Strong() => new cards(300, 2.0, 900000, 1000, 8000, 9000, 1);

        static cards Weak() => new cards(100, 9.0, 1000, 100, 1000, 1000, 2);

        public GameTests()
        {
            Console.SetOut(console);
            // Start must run before any Run; its Main page is followed by btn_sp and then button1,
            // and the back key from the game leads to MainPage, as the first test checks.
            phone.Start();
            phone.Run("tap btn_sp");
            phone.Run("tap button1");
        }

        SP_Game Game => (SP_Game)phone.Page;

        string ImageShown => ((BitmapImage)((Image)Game.FindName("image1")).Source).UriSource.OriginalString;

        string Text(string name) => ((TextBlock)Game.FindName(name)).Text;

        /// <summary>
        /// The field is looked up again on each call, so after Play Again it reads the new page's
        /// hand rather than the first one's.
        /// </summary>
        Dictionary<int, cards> Hand(string field) => (Dictionary<int, cards>)typeof(SP_Game).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Game);

        string Tap(string name)
        {
            // Only the output written after this point is returned, so earlier rounds' messages
            // never leak into an assertion.
            int before = console.ToString().Length;
            phone.Run("tap " + name);
            return console.ToString().Substring(before);
        }

        /// <summary>
        /// Both hands are cleared and refilled under keys 0 to n-1, so a test fixes every card the
        /// round will compare.
        /// </summary>
        void Deal(cards[] player, cards[] cpu)
        {
            foreach (var (field, hand) in new[] { ("playerCards", player), ("cpuCards", cpu) })
            {
                Hand(field).Clear();
                for (int i = 0; i < hand.Length; i++)
                {
                    Hand(field).Add(i, hand[i]);
                }
            }
        }

        [Fact]
        public void Start_DealsTwelveEach_ShowsOneCardOfTheDeck_AndDropsSpStart()
        {
            Assert.Equal(12, Hand("playerCards").Count);
            Assert.Equal(12, Hand("cpuCards").Count);
            // The 24 dealt cards carry 24 different numbers, so no card is dealt twice.
            Assert.Equal(24, Hand("playerCards").Values.Concat(Hand("cpuCards").Values).Select(c => c.inumber).Distinct().Count());
            cards shown = Hand("playerCards")[0];
            Assert.Equal("Images/card" + shown.inumber + ".jpg", ImageShown);
            // Each stat text ends with a space, and the price also starts with a pound sign.
            Assert.Equal(new[] { shown.topSpeed + " ", shown.acceleration + " ", "£" + shown.price + " ", shown.bhp + " ", shown.engineCap + " ", shown.rpm + " " },
                Enumerable.Range(1, 6).Select(n => Text("stat_" + n)));

            phone.Run("back");
            Assert.IsType<MainPage>(phone.Page);

            // Any card of the deck can be dealt to the player.
            HashSet<int> dealt = new HashSet<int>();
            // Over 60 deals, every one of the 24 card numbers has to turn up in the player's hand
            // at least once.
            for (int game = 0; game < 60; game++)
            {
                phone.Run("tap btn_sp");
                phone.Run("tap button1");
                dealt.UnionWith(Hand("playerCards").Values.Select(c => c.inumber));
                phone.Run("back");
            }
            Assert.Equal(24, dealt.Count);
        }

        [Fact]
        public void Rounds_WonAndLost_MoveTheCardsAndUpdateCountsAndMessages()
        {
            cards weakCpu = Weak();
            Deal(new[] { Strong(), Weak(), Strong() }, new[] { weakCpu, Strong(), Weak() });

            // Three cards each become 4 - 2 after one win, because the CPU's played card moves
            // into the player's hand under key 2.
            Assert.StartsWith("[You Win] 4 - 2\n== SP_Game", Tap("rectangle1"));
            Assert.Equal(("4", "2", "Your Turn: Pick a Stat"), (Text("txt_ryou2"), Text("txt_rother2"), Text("text_1")));
            Assert.Same(weakCpu, Hand("playerCards")[2]);

            // The lost round hands the turn to the CPU, which plays its weak card at once and loses.
            Assert.StartsWith("[You Lose] 3 - 3\n[You Win] 4 - 2\n== SP_Game", Tap("rectangle1"));
            Assert.Equal(("4", "2", "Your Turn: Pick a Stat"), (Text("txt_ryou2"), Text("txt_rother2"), Text("text_1")));
            Assert.Same(weakCpu, Hand("playerCards")[0]);
        }

        // The CPU plays second; the player's second card beats the CPU's only in the expected stat.
        [Theory]
        [InlineData(new[] { 200, 4.0, 200000, 600, 5000, 8000 }, new[] { 100, 9.0, 1000, 100, 1000, 8500 })]
        [InlineData(new[] { 100, 9.0, 200000, 600, 5000, 5600 }, new[] { 50, 9.5, 1000, 700, 1000, 1000 })]
        public void Cpu_PlaysItsHighestScore_TheFirstInOrderOnATie(double[] cpu, double[] player)
        {
            // The final number 3 is the same for both hands; only the six stats are varied by the
            // data rows.
            cards Card(double[] f) => new cards((int)f[0], f[1], (int)f[2], (int)f[3], (int)f[4], (int)f[5], 3);
            Deal(new[] { Weak(), Card(player) }, new[] { Strong(), Card(cpu) });

            phone.Run("tap rectangle1");

            // The Weak card loses the first round, which makes the score 1 - 3, and the CPU then
            // picks a stat for its second card. The player's card is higher only in rpm (8500
            // against 8000) in the first row, and only in bhp (700 against 600) in the second, so
            // 2 - 2 holds only when the CPU picks that stat.
            Assert.Equal(("2", "2"), (Text("txt_ryou2"), Text("txt_rother2")));
        }

        [Theory]
        [InlineData(3.0, "You Won :)")]
        [InlineData(4.0, "You Lost :(")]
        public void Acceleration_TheLowerTimeWins_ATieGoesToTheCpu(double time, string result)
        {
            cards player = Weak();
            player.acceleration = time;
            cards cpu = Strong();
            cpu.acceleration = 4.0;
            Deal(new[] { player }, new[] { cpu });

            // With one card each, this single round ends the game, so the result shows in
            // textBlock1. A time of 3.0 against 4.0 wins; 4.0 against 4.0 loses.
            phone.Run("tap rectangle2");

            Assert.Equal(result, Text("textBlock1"));
        }

        [Theory]
        [InlineData(true, "You Won :)", "[Game Over] You Won")]
        [InlineData(false, "You Lost :(", "[Game Over] You Lost")]
        public void GameEnds_WhenOneSideHasNoCards(bool playerStrong, string result, string message)
        {
            Deal(new[] { playerStrong ? Strong() : Weak() }, new[] { playerStrong ? Weak() : Strong() });

            Assert.Contains(message, Tap("rectangle1"));

            Assert.Equal((result, "Game Over"), (Text("textBlock1"), Text("text_1")));
            Assert.Equal("Images/card.jpg", ImageShown);
            Assert.All(Enumerable.Range(1, 6), n => Assert.Equal(Visibility.Collapsed, ((UIElement)Game.FindName("rectangle" + n)).Visibility));
            Assert.All(new[] { "btn1", "btn2", "textBlock1" }, b => Assert.Equal(Visibility.Visible, ((UIElement)Game.FindName(b)).Visibility));
            // The rectangles are collapsed, so Phone's visible-only tree walk skips them and the
            // tap prints the not-found line instead of playing.
            Assert.Equal("nothing is there: rectangle1\n", Tap("rectangle1"));
        }

        [Fact]
        public void PlayAgain_StartsAFreshGame_WithOnlyTheMenuBehindIt()
        {
            SP_Game first = Game;
            Deal(new[] { Strong() }, new[] { Weak() });
            phone.Run("tap rectangle1");

            Assert.True(phone.Run("tap btn1"));

            Assert.NotSame(first, Game);
            Assert.Equal((12, 12, "12"), (Hand("playerCards").Count, Hand("cpuCards").Count, Text("txt_ryou2")));
            Assert.True(phone.Run("back"));
            Assert.IsType<MainPage>(phone.Page);
            // A second back finds an empty back stack, so Phone closes the app and returns false;
            // neither the first game nor the pages before it stay behind the menu.
            Assert.False(phone.Run("back"));
        }

        [Theory]
        [InlineData("tap btn2")]
        [InlineData("menu main menu")]
        [InlineData("switch", "menu main menu")]
        public void MainMenu_ReturnsToTheMenu(params string[] commands)
        {
            Deal(new[] { Strong() }, new[] { Weak() });
            phone.Run("tap rectangle1");

            // "switch" raises Deactivated and Activated and shows the game page again before the
            // menu item is used.
            Assert.All(commands, command => Assert.True(phone.Run(command)));

            Assert.IsType<MainPage>(phone.Page);
            Assert.False(phone.Run("back"));
        }

        [Fact]
        public void CardValues_ScoreTheBandsAtTheirCommentedBounds()
        {
            // The defaults put every unvaried stat at 0 and acceleration at 9, so only the named
            // stat changes between the cases.
            cards Card(int speed = 0, double acceleration = 9, int price = 0, int bhp = 0, int engine = 0, int rpm = 0) => new cards(speed, acceleration, price, bhp, engine, rpm, 1);

            Assert.Equal(new[] { 7, 9, 0 }, new[] { 230, 243, 146 }.Select(s => Card(speed: s).getSpeedValue()));
            // A lower acceleration time scores higher: 2.46 scores 9, 2.47 scores 8, and 6.15
            // scores 0.
            Assert.Equal(new[] { 9, 8, 0 }, new[] { 2.46, 2.47, 6.15 }.Select(a => Card(acceleration: a).getAccelerationValue()));
            Assert.Equal(new[] { 7, 9, 0 }, new[] { 283000, 368502, 26494 }.Select(p => Card(price: p).getPriceValue()));
            Assert.Equal(new[] { 8, 9, 0 }, new[] { 900, 901, 188 }.Select(b => Card(bhp: b).getPowerValue()));
            Assert.Equal(new[] { 4, 0 }, new[] { 3999, 1795 }.Select(e => Card(engine: e).getEngineCapValue()));
            Assert.Equal(new[] { 9, 0 }, new[] { 8000, 3188 }.Select(r => Card(rpm: r).getRPMValue()));
        }
    }
}
