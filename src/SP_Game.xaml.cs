/*
 * Runs a single-player game of comparing car-card stats against the computer on a phone page. The
 * constructor fills a 24-card table, deals 12 random cards to the player and the other 12 to the
 * CPU, and shows the player's top card. Each round goes through a check method that compares the
 * two top cards on one stat, moves both cards to the back of the winner's pile, and calls
 * showNext. showNext renumbers the piles, lets gameLoop pick a stat for the CPU when it holds the
 * turn, and redraws the player's card. Both piles are dictionaries used as queues: key 0 is the
 * top card, and between rounds the keys run from 0 to Count-1. The playing and player flags are
 * shared by every handler; they decide whose turn it is and stop play once endGame runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Phone.Controls;

namespace TT_Supercars1
{
    public partial class SP_Game : PhoneApplicationPage
    {
        /// <summary>
        /// Holds the full deck under keys 1 to 24 once setUpCards runs; the constructor removes the
        /// 12 cards it deals to the player and then reads the remaining 12 for the CPU.
        /// </summary>
        Dictionary<int, cards> cardList = new Dictionary<int, cards>();

        //Creation of the attributes of the 24 Cards//

        public void setUpCards()
        {

            // C# has no octal literals, so leading zeros change nothing: 0354500 is the decimal
            // 354500 and 0000000 is zero.
            cardList.Add(1, new cards(254, 2.46, 1065000, 987, 7993, 6000, 1));
            cardList.Add(2, new cards(243, 3.20, 0000000, 627, 6064, 0000, 2));
            cardList.Add(3, new cards(240, 3.50, 0354500, 655, 4700, 6800, 3));
            cardList.Add(4, new cards(186, 4.70, 0103000, 450, 5935, 6000, 4));
            cardList.Add(5, new cards(156, 4.60, 0000000, 276, 2569, 0000, 5));
            cardList.Add(6, new cards(155, 6.60, 0030959, 247, 3189, 4200, 6));
            cardList.Add(7, new cards(151, 4.70, 0026495, 200, 1998, 5500, 7));
            cardList.Add(8, new cards(192, 4.30, 0117000, 492, 4961, 7800, 8));
            cardList.Add(9, new cards(190, 5.00, 0164000, 460, 5935, 6500, 9));
            cardList.Add(10, new cards(187, 4.10, 0133025, 425, 3586, 8500, 10));
            cardList.Add(11, new cards(157, 4.40, 0032999, 342, 1997, 7000, 11));
            cardList.Add(12, new cards(155, 5.30, 0064920, 400, 4196, 6100, 12));
            cardList.Add(13, new cards(168, 5.70, 0063013, 280, 3179, 7300, 13));
            cardList.Add(14, new cards(186, 4.70, 0103000, 450, 5935, 6000, 14));
            cardList.Add(15, new cards(205, 3.60, 0162180, 571, 6192, 7500, 15));
            cardList.Add(16, new cards(202, 4.20, 0154350, 508, 5748, 7250, 16));
            cardList.Add(17, new cards(147, 5.20, 0029995, 189, 1796, 7800, 17));
            cardList.Add(18, new cards(207, 3.70, 0313465, 616, 5439, 6500, 18));
            cardList.Add(19, new cards(177, 4.90, 0058995, 390, 4244, 7000, 19));
            cardList.Add(20, new cards(185, 4.00, 0034950, 320, 5000, 5000, 20));
            cardList.Add(21, new cards(210, 3.90, 0411250, 555, 7291, 5900, 21));
            cardList.Add(22, new cards(155, 4.50, 0029995, 316, 1994, 5800, 22));
            cardList.Add(23, new cards(149, 5.70, 0250965, 453, 6749, 5350, 23));
            cardList.Add(24, new cards(196, 4.00, 0126665, 483, 3600, 5700, 24));
        }

        /// <summary>
        /// Both piles act as queues keyed by position, with key 0 as the card in play; the check
        /// methods and bumpCards depend on the keys being contiguous.
        /// </summary>
        Dictionary<int, cards> playerCards = new Dictionary<int, cards>();
        Dictionary<int, cards> cpuCards = new Dictionary<int, cards>();
        /// <summary>
        /// playing goes false only in endGame (and in showNext when the player's pile is empty); it
        /// blocks the CPU block in gameLoop and the guarded tap handlers.
        /// </summary>
        Boolean playing = true;
        /// <summary>
        /// True while the user picks the stat and false while the CPU picks; each check method sets
        /// it to match the round's winner, and endGame also clears it.
        /// </summary>
        Boolean player = true;

        public SP_Game()
        {
            // Runs before the deal because the draw loop reads cardList; a second call on the same
            // page would throw, since Dictionary.Add rejects keys already present.
            setUpCards();
            InitializeComponent();
            Random rgen = new Random();
            // With 24 cards this is 12 by integer division, so each side gets half.
            int halfList = (cardList.Count / 2);
            //Retriving the random cards that will be used in the users list
            for (int i = 0; i < halfList; i++)
            {
                // The keys run from 1 to the deck's size (the cards left plus those dealt), so
                // every card that is left is as likely to be drawn.
                int randomNo = rgen.Next(1, cardList.Count + playerCards.Count + 1);
                // TryGetValue returns false when the drawn key was already dealt, which sends the
                // loop to the retry branch instead of throwing.
                cards car;
                if (cardList.TryGetValue(randomNo, out car))
                {
                    // Keying by the loop index i gives the player keys 0 to 11 in deal order, the
                    // 0-based layout the rest of the page expects.
                    playerCards.Add(i, car);
                    cardList.Remove(randomNo);
                }
                else
                {
                    // Undoing the increment repeats this deal slot; before the last deal 13 of the
                    // 24 keys are still present, so each try succeeds with odds of at least 13/24
                    // and the loop ends.
                    i--; //card was removed, must generate another number
                }

            }
            //Filling up the CPU's list with the other 12 cards 
            int o = 0;
            // The 12 undealt cards get keys 0 to 11 in the order the dictionary enumerates them.
            foreach (cards ca in cardList.Values)
            {
                // o mirrors the loop count so the CPU pile has the same contiguous 0-based keys as
                // the player pile.
                cpuCards.Add(o, ca);
                o++;
            }

            //Setting up the user's first card
            image1.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("Images/card" + playerCards[0].inumber + ".jpg", UriKind.Relative));

            // Only the player's key-0 card is displayed; the CPU's card stays hidden. Each value
            // gets a trailing space.
            stat_1.Text = playerCards[0].topSpeed + " ";
            stat_2.Text = playerCards[0].acceleration + " ";
            // Price is the one stat shown with a currency sign.
            stat_3.Text = "£" + playerCards[0].price + " ";
            stat_4.Text = playerCards[0].bhp + " ";
            stat_5.Text = playerCards[0].engineCap + " ";
            stat_6.Text = playerCards[0].rpm + " ";
        }
        //End game when there are no more cards left for either player
        private void endGame()
        {
            // Clearing both flags stops the CPU block in gameLoop and the guarded tap handlers
            // from starting another round.
            playing = false;
            player = false;
            // Shows a generic card image in place of the player's last card.
            image1.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("Images/card.jpg", UriKind.Relative));
            text_1.Text = "Game Over";
            stat_1.Visibility = Visibility.Collapsed;
            stat_2.Visibility = Visibility.Collapsed;
            stat_3.Visibility = Visibility.Collapsed;
            stat_4.Visibility = Visibility.Collapsed;
            stat_5.Visibility = Visibility.Collapsed;
            stat_6.Visibility = Visibility.Collapsed;
            stat_name_1.Visibility = Visibility.Collapsed;
            stat_name_2.Visibility = Visibility.Collapsed;
            stat_name_3.Visibility = Visibility.Collapsed;
            stat_name_4.Visibility = Visibility.Collapsed;
            stat_name_5.Visibility = Visibility.Collapsed;
            stat_name_6.Visibility = Visibility.Collapsed;
            rectangle1.Visibility = Visibility.Collapsed;
            rectangle2.Visibility = Visibility.Collapsed;
            rectangle3.Visibility = Visibility.Collapsed;
            rectangle4.Visibility = Visibility.Collapsed;
            rectangle5.Visibility = Visibility.Collapsed;
            rectangle6.Visibility = Visibility.Collapsed;
            // textBlock1 carries the win or lose text that the caller set just before calling
            // endGame.
            textBlock1.Visibility = Visibility.Visible;
            // The two end-of-game buttons are made visible here; their handlers leave the page.
            btn1.Visibility = Visibility.Visible;
            btn2.Visibility = Visibility.Visible;
        }


        //Game Loop that does most of the magic!
        private void gameLoop()
        {
            // Starts at zero, so a stat is chosen only if its value is at least zero.
            int maxVal = 0;
            // An empty pile ends the game; endGame clears playing, so the CPU block below is then
            // skipped.
            if (cpuCards.Count <= 0)
            {
                textBlock1.Text = "You Won :)";
                endGame();
                MessageBox.Show("You Won", "Game Over", MessageBoxButton.OK);
            }
            else if (playerCards.Count <= 0)
            {
                textBlock1.Text = "You Lost :(";
                endGame();
                MessageBox.Show("You Lost", "Game Over", MessageBoxButton.OK);
            }

            //CPU Loop that will pick the CPUs best stat and compare.
            if (!player && playing)
            {
                // The CPU takes the largest of its top card's six get*Value results. For example,
                // speed 5, acceleration 7 and the rest at or below 7 give maxVal 7.
                if (cpuCards[0].getSpeedValue() > maxVal)
                {
                    maxVal = cpuCards[0].getSpeedValue();
                }
                if (cpuCards[0].getAccelerationValue() > maxVal)
                {
                    maxVal = cpuCards[0].getAccelerationValue();
                }
                if (cpuCards[0].getPowerValue() > maxVal)
                {
                    maxVal = cpuCards[0].getPowerValue();
                }
                if (cpuCards[0].getRPMValue() > maxVal)
                {
                    maxVal = cpuCards[0].getRPMValue();
                }
                if (cpuCards[0].getEngineCapValue() > maxVal)
                {
                    maxVal = cpuCards[0].getEngineCapValue();
                }
                if (cpuCards[0].getPriceValue() > maxVal)
                {
                    maxVal = cpuCards[0].getPriceValue();
                }
                // Ties go to the first match in this order: speed, acceleration, power, RPM,
                // engine capacity, price. With the example above, acceleration is chosen. If every
                // value is negative, nothing matches and no round is played.
                if (cpuCards[0].getSpeedValue() == maxVal && !player)
                {
                    // The check calls showNext, which calls gameLoop again, so CPU rounds chain
                    // recursively until the player wins a round or the game ends.
                    checkSpeed();
                    return;
                }
                else if (cpuCards[0].getAccelerationValue() == maxVal && !player)
                {
                    checkAcceleration();
                    return;
                }
                else if (cpuCards[0].getPowerValue() == maxVal && !player)
                {
                    checkPower();
                    return;
                }
                else if (cpuCards[0].getRPMValue() == maxVal && !player)
                {
                    checkRPM();
                    return;
                }
                else if (cpuCards[0].getEngineCapValue() == maxVal && !player)
                {
                    checkEngineCap();
                    return;
                }
                else if (cpuCards[0].getPriceValue() == maxVal && !player)
                {
                    checkPrice();
                    return;
                }
            }
        }

        //Refresh all the card values + components
        private void showNext()
        {
            // A pile emptied by the last round ends the game here, before any renumbering or CPU
            // move.
            if (cpuCards.Count <= 0)
            {
                textBlock1.Text = "You Won :)";
                endGame();
                MessageBox.Show("You Won", "Game Over", MessageBoxButton.OK);
            }
            else if (playerCards.Count <= 0)
            {
                textBlock1.Text = "You Lost :(";
                endGame();
                MessageBox.Show("You Lost", "Game Over", MessageBoxButton.OK);
            }
            else
            {
                // The check methods removed key 0, leaving keys 1 to Count; renumbering must come
                // before gameLoop and the display below, because both read key 0.
                bumpCards();
                // May play one or more CPU rounds through recursion; when it returns, the piles
                // hold whatever the last of those rounds left.
                gameLoop();
                // Redraws the player's current top card, which changes after every round whoever
                // won it.
                if (playerCards.Count > 0)
                {
                    image1.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("Images/card" + playerCards[0].inumber + ".jpg", UriKind.Relative));
                    stat_1.Text = playerCards[0].topSpeed + " ";
                    stat_2.Text = playerCards[0].acceleration + " ";
                    stat_3.Text = "£" + playerCards[0].price + " ";
                    stat_4.Text = playerCards[0].bhp + " ";
                    stat_5.Text = playerCards[0].engineCap + " ";
                    stat_6.Text = playerCards[0].rpm + " ";
                }
                else if (playerCards.Count <= 0)
                {
                    playing = false;
                }
            }


        }

        //CPU Proccess that a amends its stack after the loss/win of every round.
        private void bumpCPU()
        {
            // l becomes the new 0-based key for each card as the old keys are walked in order.
            int l = 0;
            Dictionary<int, cards> newCpuList = new Dictionary<int, cards>();
            // Expects keys exactly 1 to Count, the layout a check method leaves. i captures Count
            // once because Remove shrinks it during the loop. For example, a CPU pile of 12 that
            // lost a round has keys 1 to 11, which become 0 to 10; a missing key in that range
            // would throw KeyNotFoundException.
            for (int i = cpuCards.Count, j = 1; j <= i; j++)
            {
                newCpuList.Add(l, cpuCards[j]);
                cpuCards.Remove(j);
                l += 1;
            }
            // Swaps in the renumbered pile; the old dictionary has been emptied by the removals.
            cpuCards = newCpuList;
        }

        //Player Proccess that Amends the players stack after the loss/win of every round.
        private void bumpPlayer()
        {
            int p = 0;
            Dictionary<int, cards> newPlayerList = new Dictionary<int, cards>();
            // Same renumbering as bumpCPU: keys 1 to Count become 0 to Count-1, with i fixed
            // before the removals change Count.
            for (int i = playerCards.Count, j = 1; j <= i; j++)
            {
                newPlayerList.Add(p, playerCards[j]);
                playerCards.Remove(j);
                p += 1;
            }
            playerCards = newPlayerList;
        }

        //CheckSpeed Proccess that Amends the players stack after the loss/win of every round and informs the user of a win loss.
        private void checkSpeed()
        {
            // The comparison runs from the player's side whoever chose the stat: a strictly higher
            // speed wins for the player, and equal values go to the CPU.
            if (playerCards[0].topSpeed > cpuCards[0].topSpeed)
            {
                // Adding before removing key 0 matters. Count equals the next free key only while
                // the keys run from 0 to Count-1; removing first would make Count equal an
                // existing key, and Add would throw.
                playerCards.Add(playerCards.Count, cpuCards[0]);
                cpuCards.Remove(0);
                // The player's own card goes behind the captured one. Example: 12 cards under keys
                // 0 to 11 take the CPU card as key 12 and their own as key 13, and removing key 0
                // leaves keys 1 to 13.
                playerCards.Add(playerCards.Count, playerCards[0]);
                playerCards.Remove(0);
                // The round's winner picks next, so the player keeps the turn.
                player = true;
                txt_ryou2.Text = "" + playerCards.Count;
                txt_rother2.Text = "" + cpuCards.Count;
                // The score message shows the pile sizes as player count first, then CPU count.
                MessageBox.Show(playerCards.Count + " - " + cpuCards.Count, "You Win", MessageBoxButton.OK);
                text_1.Text = "Your Turn: Pick a Stat";
                // showNext renumbers both piles; with player true, gameLoop makes no CPU move and
                // the page waits for a tap.
                showNext();
            }
            else
            {
                // Mirror of the win branch: the CPU gets the player's card, then moves its own top
                // card behind it, again adding before each removal.
                cpuCards.Add(cpuCards.Count, playerCards[0]);
                playerCards.Remove(0);
                cpuCards.Add(cpuCards.Count, cpuCards[0]);
                cpuCards.Remove(0);
                // Handing the turn to the CPU makes the gameLoop run inside showNext choose a stat
                // and play the next round at once.
                player = false;
                txt_ryou2.Text = "" + playerCards.Count;
                txt_rother2.Text = "" + cpuCards.Count;
                MessageBox.Show(playerCards.Count + " - " + cpuCards.Count, "You Lose", MessageBoxButton.OK);
                text_1.Text = "CPU's Turn";
                showNext();
            }
        }

        //Tap Proccess that checks the user card value against the CPU
        private void Stat_1(object sender, System.Windows.Input.GestureEventArgs e)
        {
            // Acts only while the game is in play and it is the user's turn; the first stat row
            // maps to top speed.
            if (playing && player)
            {
                checkSpeed();
            }
            else if (!player)
            {
                MessageBox.Show("It's the CPUs' turn");
            }
        }


        /// <summary>
        /// Both piles must be renumbered after every round, because each check method removes key 0
        /// from both of them.
        /// </summary>
        private void bumpCards()
        {
            bumpPlayer();
            bumpCPU();
        }

        //CheckAcceleration Proccess that Amends the players stack after the loss/win of every round and informs the user of a win loss.
        private void checkAcceleration()
        {
            // Here the lower value wins for the player; equal values go to the CPU. The stack
            // moves are the same as in checkSpeed.
            if (playerCards[0].acceleration < cpuCards[0].acceleration)
            {
                playerCards.Add(playerCards.Count, cpuCards[0]);
                cpuCards.Remove(0);
                playerCards.Add(playerCards.Count, playerCards[0]);
                playerCards.Remove(0);
                player = true;
                txt_ryou2.Text = "" + playerCards.Count;
                txt_rother2.Text = "" + cpuCards.Count;
                MessageBox.Show(playerCards.Count + " - " + cpuCards.Count, "You Win", MessageBoxButton.OK);
                text_1.Text = "Your Turn: Pick a Stat";
                showNext();
            }
            else
            {
                cpuCards.Add(cpuCards.Count, playerCards[0]);
                playerCards.Remove(0);
                cpuCards.Add(cpuCards.Count, cpuCards[0]);
                cpuCards.Remove(0);
                player = false;
                txt_ryou2.Text = "" + playerCards.Count;
                txt_rother2.Text = "" + cpuCards.Count;
                MessageBox.Show(playerCards.Count + " - " + cpuCards.Count, "You Lose", MessageBoxButton.OK);
                text_1.Text = "CPU's Turn";
                showNext();
            }
        }

        //Tap Proccess that checks the user card value against the CPU
        private void Stat_2(object sender, System.Windows.Input.GestureEventArgs e)
        {
            // The second stat row maps to acceleration and uses the same turn guard as Stat_1.
            if (playing && player)
            {
                checkAcceleration();
            }
            else if (!player)
            {
                MessageBox.Show("It's the CPUs' turn");
            }
        }

        //CheckPrice Proccess that Amends the players stack after the loss/win of every round and informs the user of a win loss.
        private void checkPrice()
        {
            // The higher price wins for the player and ties go to the CPU, with the same
            // add-before-remove order as checkSpeed.
            if (playerCards[0].price > cpuCards[0].price)
            {
                playerCards.Add(playerCards.Count, cpuCards[0]);
                cpuCards.Remove(0);
                playerCards.Add(playerCards.Count, playerCards[0]);
                playerCards.Remove(0);
                player = true;
                txt_ryou2.Text = "" + playerCards.Count;
                txt_rother2.Text = "" + cpuCards.Count;
                MessageBox.Show(playerCards.Count + " - " + cpuCards.Count, "You Win", MessageBoxButton.OK);
                text_1.Text = "Your Turn: Pick a Stat";
                showNext();

            }
            else
            {
                cpuCards.Add(cpuCards.Count, playerCards[0]);
                playerCards.Remove(0);
                cpuCards.Add(cpuCards.Count, cpuCards[0]);
                cpuCards.Remove(0);
                player = false;
                txt_ryou2.Text = "" + playerCards.Count;
                txt_rother2.Text = "" + cpuCards.Count;
                MessageBox.Show(playerCards.Count + " - " + cpuCards.Count, "You Lose", MessageBoxButton.OK);
                text_1.Text = "CPU's Turn";
                showNext();
            }
        }

        //Tap Proccess that checks the user card value against the CPU
        private void Stat_3(object sender, System.Windows.Input.GestureEventArgs e)
        {
            // The third stat row, shown with the pound sign, maps to price.
            if (playing && player)
            {
                checkPrice();
            }
            else if (!player)
            {
                MessageBox.Show("It's the CPUs' turn");
            }
        }

        //CheckHorsePower Proccess that Amends the players stack after the loss/win of every round and informs the user of a win loss.
        private void checkPower()
        {
            // Compares bhp; a strictly higher value wins for the player and ties go to the CPU.
            if (playerCards[0].bhp > cpuCards[0].bhp)
            {
                playerCards.Add(playerCards.Count, cpuCards[0]);
                cpuCards.Remove(0);
                playerCards.Add(playerCards.Count, playerCards[0]);
                playerCards.Remove(0);
                player = true;
                txt_ryou2.Text = "" + playerCards.Count;
                txt_rother2.Text = "" + cpuCards.Count;
                MessageBox.Show(playerCards.Count + " - " + cpuCards.Count, "You Win", MessageBoxButton.OK);
                text_1.Text = "Your Turn: Pick a Stat";
                showNext();

            }
            else
            {
                cpuCards.Add(cpuCards.Count, playerCards[0]);
                playerCards.Remove(0);
                cpuCards.Add(cpuCards.Count, cpuCards[0]);
                cpuCards.Remove(0);
                player = false;
                txt_ryou2.Text = "" + playerCards.Count;
                txt_rother2.Text = "" + cpuCards.Count;
                MessageBox.Show(playerCards.Count + " - " + cpuCards.Count, "You Lose", MessageBoxButton.OK);
                text_1.Text = "CPU's Turn";
                showNext();
            }
        }

        //Tap Proccess that checks the user card value against the CPU
        private void Stat_4(object sender, System.Windows.Input.GestureEventArgs e)
        {
            // The fourth stat row maps to bhp, which the CPU side reaches through getPowerValue.
            if (playing && player)
            {
                checkPower();
            }
            else if (!player)
            {
                MessageBox.Show("It's the CPUs' turn");
            }
        }

        //CheckEngineCapacity Proccess that Amends the players stack after the loss/win of every round and informs the user of a win loss.
        private void checkEngineCap()
        {
            // Compares engine capacity; a strictly higher value wins for the player and ties go to
            // the CPU.
            if (playerCards[0].engineCap > cpuCards[0].engineCap)
            {
                playerCards.Add(playerCards.Count, cpuCards[0]);
                cpuCards.Remove(0);
                playerCards.Add(playerCards.Count, playerCards[0]);
                playerCards.Remove(0);
                player = true;
                txt_ryou2.Text = "" + playerCards.Count;
                txt_rother2.Text = "" + cpuCards.Count;
                MessageBox.Show(playerCards.Count + " - " + cpuCards.Count, "You Win", MessageBoxButton.OK);
                text_1.Text = "Your Turn: Pick a Stat";
                showNext();

            }
            else
            {
                cpuCards.Add(cpuCards.Count, playerCards[0]);
                playerCards.Remove(0);
                cpuCards.Add(cpuCards.Count, cpuCards[0]);
                cpuCards.Remove(0);
                player = false;
                txt_ryou2.Text = "" + playerCards.Count;
                txt_rother2.Text = "" + cpuCards.Count;
                MessageBox.Show(playerCards.Count + " - " + cpuCards.Count, "You Lose", MessageBoxButton.OK);
                text_1.Text = "CPU's Turn";
                showNext();
            }

        }

        //Tap Proccess that checks the user card value against the CPU
        private void Stat_5(object sender, System.Windows.Input.GestureEventArgs e)
        {
            // The fifth stat row maps to engine capacity; this handler tests only playing before
            // running the comparison.
            if (playing)
            {
                checkEngineCap();
            }
            else if (!player)
            {
                MessageBox.Show("It's the CPUs' turn");
            }
        }

        //CheckRPM Proccess that Amends the players stack after the loss/win of every round and informs the user of a win loss.
        private void checkRPM()
        {
            // Compares rpm; a strictly higher value wins for the player and ties go to the CPU,
            // with the same stack moves as the other checks.
            if (playerCards[0].rpm > cpuCards[0].rpm)
            {
                playerCards.Add(playerCards.Count, cpuCards[0]);
                cpuCards.Remove(0);
                playerCards.Add(playerCards.Count, playerCards[0]);
                playerCards.Remove(0);
                player = true;
                txt_ryou2.Text = "" + playerCards.Count;
                txt_rother2.Text = "" + cpuCards.Count;
                MessageBox.Show(playerCards.Count + " - " + cpuCards.Count, "You Win", MessageBoxButton.OK);
                text_1.Text = "Your Turn: Pick a Stat";
                showNext();

            }
            else
            {
                cpuCards.Add(cpuCards.Count, playerCards[0]);
                playerCards.Remove(0);
                cpuCards.Add(cpuCards.Count, cpuCards[0]);
                cpuCards.Remove(0);
                player = false;
                txt_ryou2.Text = "" + playerCards.Count;
                txt_rother2.Text = "" + cpuCards.Count;
                MessageBox.Show(playerCards.Count + " - " + cpuCards.Count, "You Lose", MessageBoxButton.OK);
                text_1.Text = "CPU's Turn";
                showNext();
            }

        }

        //Tap Proccess that checks the user card value against the CPU
        private void Stat_6(object sender, System.Windows.Input.GestureEventArgs e)
        {
            // The sixth stat row maps to rpm; this handler also tests only playing.
            if (playing)
            {
                checkRPM();
            }
            else if (!player)
            {
                MessageBox.Show("It's the CPUs' turn");
            }
        }

        private void btn1_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            // Opens the SP_Again page with a relative URI.
            this.NavigationService.Navigate(new Uri("/SP_Again.xaml", UriKind.Relative));
        }

        private void btn2_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            // Leaves this page along the back stack; OnNavigatedTo has already removed the page
            // that opened it.
            this.NavigationService.GoBack();
        }

        //Remove the previous page from the back stack
        protected override void OnNavigatedTo(System.Windows.Navigation.NavigationEventArgs e)
        {
            // The previous page is removed when this page is opened, so GoBack here lands on the
            // page before it. Coming back to this page removes nothing more.
            if (e.NavigationMode == System.Windows.Navigation.NavigationMode.New)
            {
                // RemoveBackEntry drops the most recent back-stack entry, which is the page that
                // navigated here.
                NavigationService.RemoveBackEntry();
            }

            // The base override is still called so the page's normal navigation handling runs.
            base.OnNavigatedTo(e);
        }

        // GOTO Main Menu after it has been tapped.
        private void MenuItem1_Click(object sender, EventArgs e)
        {
            // Goes back the same way btn2 does.
            NavigationService.GoBack();
        }
    }
}
