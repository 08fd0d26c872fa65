/*
 * Game rules for upgrades and the message box, as part of Game1. It works out how many dead bugs a
 * level allows from the difficulty and player count. It fills UpgradeMenuList with one entry per
 * upgrade, then reprices and enables those entries for a given player. SetupUpgradeMenu must run
 * before UpdateUpgradeMenuForPlayer, which only walks entries already in the list. The rest lays
 * out the centred message box rectangles and tests whether a player's bug is punching.
 */
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace BugZapper
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Integer division makes the limit rise in steps. On EASY at level 7 it is 5 + 7/3 = 7,
        /// and on HARDEST levels 1 to 10 give 0. A difficulty outside the four cases leaves the
        /// limit at 0.
        /// </summary>
        public int GetDeadBugLimit(int level)
        {
            int iLimit = 0;

            switch (gameOptions.gameDifficulty)
            {
                case Options.DIFFICULTY.EASY: iLimit = 5 + (level / 3); break;
                case Options.DIFFICULTY.MEDIUM: iLimit = 3 + (level / 4); break;
                case Options.DIFFICULTY.HARD: iLimit = 1 + (level / 5); break;
                case Options.DIFFICULTY.HARDEST: iLimit = (level / 11); break;
            }

            //Penalty added for each addition player past 2
            if (playerList.Count == 3)
            {
                // Division truncates, so an EASY level 7 limit of 7 becomes 3 with three players
                // and 2 with four. Other player counts keep the full limit.
                iLimit = iLimit / 2;
            }
            else if (playerList.Count == 4)
            {
                iLimit = iLimit / 3;
            }

            return iLimit;

        }

        public void SetupUpgradeMenu()
        {
            // Each entry starts with an empty subtitle, which UpdateUpgradeMenuForPlayer fills
            // with the level text. Entries are appended in this order, and the call never clears
            // the list first.
            UpgradeMenu menu =
                new UpgradeMenu
                (
                    umenuSize,
                    string.Empty,
                    10,
                    "Upgrade the size of",
                    "your bug to increase",
                    "your punching power.",
                    "Go big or Buzz home!"
                );

            UpgradeMenuList.Add(menu);

            menu =
                new UpgradeMenu
                (
                    umenuSpeed,
                    string.Empty,
                    10,
                    "Upgrade your speed",
                    "to save more bugs."
                );

            UpgradeMenuList.Add(menu);

            menu =
                new UpgradeMenu
                (umenuThrow,
                string.Empty,
                10,
                "Upgrade throwing",
                "strength to lift bigger",
                "bugs and knock down",
                "more bugs per throw.");

            UpgradeMenuList.Add(menu);

            menu =
                new UpgradeMenu
                (umenuZapResist,
                string.Empty,
                10,
                "Decrease the Zapper's",
                "effect on you.");

            UpgradeMenuList.Add(menu);

            menu =
                new UpgradeMenu
                (umenuStunGas,
                string.Empty,
                20,
                "Stun Gas will slow",
                "bugs down so you",
                "can save other bugs.");

            UpgradeMenuList.Add(menu);

            menu =
                new UpgradeMenu
                (umenuDashPunch,
                string.Empty,
                30,
                "Dash punch attack",
                "will clean up large",
                "groups of bugs",
                "in one shot!");

            UpgradeMenuList.Add(menu);

            menu =
                new UpgradeMenu
                (umenuPellet,
                string.Empty,
                35,
                "Knock bugs out from",
                "afar with the",
                "Pellets upgrade!");

            UpgradeMenuList.Add(menu);

            menu =
                new UpgradeMenu
                (umenuBlast,
                string.Empty,
                40,
                "Clear the screen",
                "with a Bug Blast!");

            UpgradeMenuList.Add(menu);
        }

        public void UpdateUpgradeMenuForPlayer(Player player)
        {
            // iUpgradeLevel is declared outside the loop, so an entry whose title matches none of
            // the branches below reuses the previous entry's level.
            int iUpgradeLevel = 0;

            // Every entry starts available and is then turned off only by the max-level or
            // affordability checks below, so each refresh fully recomputes availability.
            foreach (UpgradeMenu upmenu in UpgradeMenuList)
            {
                upmenu.IsAvailable = true;

                if (upmenu.Title == umenuSize)
                {
                    iUpgradeLevel = player.SizeLevel;
                }
                else if (upmenu.Title == umenuSpeed)
                {
                    iUpgradeLevel = player.SpeedLevel;
                }
                else if (upmenu.Title == umenuThrow)
                {
                    iUpgradeLevel = player.ThrowLevel;
                }
                else if (upmenu.Title == umenuZapResist)
                {
                    iUpgradeLevel = player.ZapResistLevel;
                }
                else if (upmenu.Title == umenuStunGas)
                {
                    iUpgradeLevel = player.StunGasLevel;
                }
                else if (upmenu.Title == umenuDashPunch)
                {
                    iUpgradeLevel = player.DashPunchLevel;
                }
                else if (upmenu.Title == umenuPellet)
                {
                    iUpgradeLevel = player.PelletLevel;
                }
                else if (upmenu.Title == umenuBlast)
                {
                    iUpgradeLevel = player.BlastWaveLevel;
                }

                // The first Speed or Zap Resist level costs a flat 4. After that Speed costs 15
                // per level held, so it costs 30 at level 2.
                if ((upmenu.Title == umenuSpeed || upmenu.Title == umenuZapResist) && iUpgradeLevel == 0)
                {
                    upmenu.Cost = 4;
                }
                else
                {
                    // The player-count surcharge only raises the per-level step of the four later
                    // upgrades. With four players and Stun Gas at level 2, the cost is 25 + 2 *
                    // (20 + 10) = 85.
                    int extra = 0;

                    if (playerList.Count == 3)
                        extra = 5;
                    else if (playerList.Count == 4)
                        extra = 10;

                    // Base upgrades ignore player count. Size at level 0 costs 5 and at level 2
                    // costs 35, and Zap Resist at level 2 costs 5 + 20 = 25.
                    if (upmenu.Title == umenuSize)
                        upmenu.Cost = 5 + (iUpgradeLevel * 15);

                    else if (upmenu.Title == umenuSpeed)
                        upmenu.Cost = (iUpgradeLevel * 15);

                    else if (upmenu.Title == umenuThrow)
                        upmenu.Cost = 5 + (iUpgradeLevel * 15);

                    else if (upmenu.Title == umenuZapResist)
                        upmenu.Cost = 5 + (iUpgradeLevel * 10);

                    else if (upmenu.Title == umenuStunGas)
                        upmenu.Cost = 25 + (iUpgradeLevel * (20 + extra));

                    else if (upmenu.Title == umenuDashPunch)
                        upmenu.Cost = 35 + (iUpgradeLevel * (20 + extra));

                    else if (upmenu.Title == umenuPellet)
                        upmenu.Cost = 40 + (iUpgradeLevel * (20 + extra));

                    else if (upmenu.Title == umenuBlast)
                        upmenu.Cost = 45 + (iUpgradeLevel * (25 + extra));
                }


                // Levels 0 to 5 advertise the next level, 1 to 6. At level 6 or above the entry is
                // marked complete, priced beyond reach and disabled regardless of points.
                if (iUpgradeLevel < 6)
                {
                    upmenu.Subtitle = "Level " + (iUpgradeLevel + 1);
                }
                else
                {
                    upmenu.Subtitle = "Fully Upgraded";
                    upmenu.Cost = 999999;
                    upmenu.IsAvailable = false;
                }

                // This affordability test runs last, so it can only disable an entry, never
                // re-enable a maxed one.
                if (upmenu.Cost > player.UpgradePoints)
                    upmenu.IsAvailable = false;
            }
        }

        public void SetDefaultMsgBox()
        {
            // The box is half the screen in each dimension and centred. A 1280x720 screen gives a
            // 640x360 box at (320, 180).
            rectMsgBox = new Rectangle(0, 0, rectScreen.Width / 2, rectScreen.Height / 2);
            rectMsgBox.X = (rectScreen.Width / 2) - (rectMsgBox.Width / 2);
            rectMsgBox.Y = (rectScreen.Height / 2) - (rectMsgBox.Height / 2);

            // The dialog rectangle is reset to empty whenever the default box is restored.
            rectDialog = new Rectangle(0, 0, 0, 0);
            // The title strip is one font line plus two borders tall and starts that far above the
            // box minus one border. Its bottom edge therefore overlaps the box's top by
            // menuBorderSize.
            rectTitleMsgBox = new Rectangle(rectMsgBox.X, rectMsgBox.Y - MenuFontLine - menuBorderSize, rectMsgBox.Width, MenuFontLine + menuBorderSize * 2);
        }

        public bool IsPunching(Player player)
        {
            // A bug counts as punching during the dash-punch animation or whenever the A button is
            // down, whichever comes first.
            return player.Bug.animation == ANIMATION.DASH_PUNCH || player.xc.bPressedA;
        }
    }
}
