/*
 * Stateless helpers for drawing and layout: a random colour picker driven by Game1.randomizer, a
 * screen rectangle with a 10% margin, a point-in-rectangle test, a minutes-and-seconds formatter,
 * in-place mirroring of rectangle lists and a position that centres text on a rectangle.
 */
namespace BugZapper
{
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.GamerServices;
    using Microsoft.Xna.Framework.Graphics;
    using System;
    using System.Collections.Generic;
    using System.Text;

    public static class Utils
    {
        /// <summary>
        /// When bRandomAlpha is set, the Alpha argument is ignored. bPrimary picks one of seven
        /// fixed hues at a single intensity; otherwise each channel is drawn on its own. bDark wins
        /// over bLight when both are true.
        /// </summary>
        public static Color GetRandomColor(bool bPrimary, bool bRandomAlpha, int Alpha, bool bDark, bool bLight)
        {
            int red = 0, green = 0, blue = 0, alpha = 0;

            if (bRandomAlpha)
                alpha = (int)(Game1.randomizer.NextDouble() * 255f);
            else
                alpha = Alpha;

            if (bPrimary)
            {
                // For a draw d in [0,1), d * 7 + 1 lies in [1, 8) and truncates to 1 through 7,
                // one per branch below; d = 0.5 gives 4.5, so hue 4.
                int iColor = (int)(Game1.randomizer.NextDouble() * 7 + 1);

                // 220 is the default intensity; dark drops it to 50 and light raises it to 255.
                int value = 220;
                if (bDark)
                    value = 50;
                else if (bLight)
                    value = 255;

                if (iColor == 1)  //Red
                {
                    red = value;
                    green = 0;
                    blue = 0;
                }
                else if (iColor == 2)  //Blue
                {
                    red = 0;
                    green = 0;
                    blue = value;
                }
                else if (iColor == 3)  //Green
                {
                    red = 0;
                    green = value;
                    blue = 0;
                }
                else if (iColor == 4)  //Purple
                {
                    red = value;
                    green = 0;
                    blue = value;
                }
                else if (iColor == 5)  //Orange
                {
                    red = value;
                    green = value;
                    blue = 0;
                }
                else if (iColor == 6)  //Yellowish Green
                {
                    red = 0;
                    green = value;
                    blue = value;
                }
                else if (iColor == 7)  //White
                {
                    red = value;
                    green = value;
                    blue = value;
                }
            }
            else
            {
                // Dark channels fall in 0 to 49 and light ones in 205 to 254, so the two ranges
                // never overlap; the plain case spans 0 to 254.
                if (bDark)
                {
                    red = (int)(Game1.randomizer.NextDouble() * 50);
                    green = (int)(Game1.randomizer.NextDouble() * 50);
                    blue = (int)(Game1.randomizer.NextDouble() * 50);
                }
                else if (bLight)
                {
                    red = 205 + (int)(Game1.randomizer.NextDouble() * 50);
                    green = 205 + (int)(Game1.randomizer.NextDouble() * 50);
                    blue = 205 + (int)(Game1.randomizer.NextDouble() * 50);
                }
                else
                {
                    red = (int)(Game1.randomizer.NextDouble() * 255);
                    green = (int)(Game1.randomizer.NextDouble() * 255);
                    blue = (int)(Game1.randomizer.NextDouble() * 255);
                }
            }

            return new Color(red, green, blue, alpha);
        }

        /// <summary>
        /// Insets the viewport by 10% on each side and keeps the middle 80%: a 1280 by 720 viewport
        /// gives (128, 72, 1024, 576).
        /// </summary>
        public static Rectangle GetTileSafeRect(GraphicsDeviceManager graphics)
        {
            return new Rectangle((int)(graphics.GraphicsDevice.Viewport.Width * 0.1f), (int)(graphics.GraphicsDevice.Viewport.Height * 0.1f), (int)(graphics.GraphicsDevice.Viewport.Width * 0.8f), (int)(graphics.GraphicsDevice.Viewport.Height * 0.8f));
        }

        /// <summary>
        /// Wraps the point in a 1 by 1 rectangle after truncating to int, so (10.9, 5.2) is tested
        /// as pixel (10, 5).
        /// </summary>
        public static bool VectorIntersectsRect(Vector2 vector, Rectangle rect)
        {
            return rect.Intersects(new Rectangle((int)vector.X, (int)vector.Y, 1, 1));
        }

        /// <summary>
        /// The seconds are zero-padded to two digits and whole minutes go in front: 5 seconds gives
        /// ":05", and 65 seconds gives "1:05".
        /// </summary>
        public static string TimeToString(TimeSpan time)
        {
            StringBuilder timeString = new StringBuilder();

            if (time.Seconds < 10)
                timeString.Insert(0, ":0" + time.Seconds);
            else
                timeString.Insert(0, ":" + time.Seconds);
            // TotalMinutes includes hours, so one hour five minutes gives "65:00", with no
            // separate hours field.
            if (time.TotalMinutes >= 1)
                timeString.Insert(0, (int)time.TotalMinutes);

            return timeString.ToString();
        }

        /// <summary>
        /// Mirrors each rectangle in place and returns the same list object: with FlipX and width
        /// 100, X = 10 with Width = 20 becomes X = 70. Without FlipX, Y is mirrored the same way
        /// using iHeight.
        /// </summary>
        public static List<Rectangle> FlipRectangles(List<Rectangle> rectList, int iWidth, int iHeight, bool FlipX)
        {
            for (int i = rectList.Count - 1; i > -1; i--)
            {
                if (FlipX)
                    rectList[i] = new Rectangle((iWidth - rectList[i].Width) - rectList[i].X, rectList[i].Y, rectList[i].Width, rectList[i].Height);
                else
                    rectList[i] = new Rectangle(rectList[i].X, (iHeight - rectList[i].Height) - rectList[i].Y, rectList[i].Width, rectList[i].Height);
            }

            return rectList;
        }

        public static Vector2 CenteredTextOnRect(SpriteFont font, Rectangle rect, string text)
        {
            // Subtracts half the measured text size from the rectangle's centre and truncates: a
            // 50 by 20 string in (0, 0, 200, 100) lands at (75, 40).
            return new Vector2((int)((rect.X + (rect.Width / 2)) - font.MeasureString(text).X / 2), (int)((rect.Y + (rect.Height / 2)) - font.MeasureString(text).Y / 2));
        }
    }
}
