using System;
using System.Collections.Generic;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BugZapper.Tests
{
    /// <summary>
    /// Runs the real Game1 as Program does, with player one's stand-in pad, one frame at a time:
    /// the platform's event pump, then Update and Draw with a fixed 60 fps game time.
    /// </summary>
    public sealed class GameHarness : IDisposable
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
        public readonly Game1 Game = new Game1();
        public readonly VirtualGamePad Pad;
        readonly object platform;
        readonly GameTime time = new GameTime();

        public GameHarness()
        {
            // A disposed game shuts OpenAL down for the whole process; start it again for this one.
            FieldInfo sound = typeof(SoundEffect).GetField("_systemState", Any);
            sound.SetValue(null, Enum.ToObject(sound.FieldType, 0));
            typeof(SoundEffect).GetMethod("Initialize", Any).Invoke(null, null);
            Pad = new VirtualGamePad(Game, Keys.Space);
            Game.Components.Add(Pad);
            platform = typeof(Game).GetField("Platform", Any).GetValue(Game);
            Game.RunOneFrame();
            Frames(2);
        }

        public void Frames(int count)
        {
            for (int i = 0; i < count; i++)
            {
                platform.GetType().GetMethod("SdlRunLoop", Any).Invoke(platform, null);
                TimeSpan step = TimeSpan.FromTicks(TimeSpan.TicksPerSecond / 60);
                time.ElapsedGameTime = step;
                time.TotalGameTime += step;
                typeof(Game).GetMethod("DoUpdate", Any).Invoke(Game, new object[] { time });
                // Drawing is slow on a software display, so only the last frame of a call is drawn.
                if (i == count - 1)
                    typeof(Game).GetMethod("DoDraw", Any).Invoke(Game, new object[] { time });
            }
        }

        public void Seconds(double seconds) { Frames((int)(seconds * 60)); }

        /// <summary>Presses and releases a button of the given pad (player one's by default).</summary>
        public void Press(Buttons button, VirtualGamePad pad = null)
        {
            (pad ?? Pad).SetButton(button, true);
            Frames(2);
            (pad ?? Pad).SetButton(button, false);
            Frames(2);
        }

        /// <summary>Draws the current frame and reads it back.</summary>
        public Color[] Screen()
        {
            typeof(Game1).GetMethod("Draw", Any).Invoke(Game, new object[] { time });
            Color[] pixels = new Color[1280 * 720];
            Game.GraphicsDevice.GetBackBufferData(pixels);
            return pixels;
        }

        /// <summary>Ends the round as if its time ran out with every bug dealt with.</summary>
        public void WinRound()
        {
            Set("tsMapTime", TimeSpan.Zero);
            Bugs.Clear();
            Get<Stack<LevelMove>>("levelMoveStack").Clear();
            Set("currentMove", null);
        }

        /// <summary>Waits out the message box's input delay, then answers it with A.</summary>
        public void Dismiss()
        {
            Seconds(1.1);
            Press(Buttons.A);
        }

        /// <summary>Presses and releases a key, as the platform's key events do.</summary>
        public void Key(Keys key)
        {
            HoldKey(key, true);
            Frames(1);
            HoldKey(key, false);
            Frames(1);
        }

        public void HoldKey(Keys key, bool down)
        {
            List<Keys> keys = (List<Keys>)platform.GetType().GetField("_keys", Any).GetValue(platform);
            if (down) keys.Add(key); else keys.Remove(key);
        }

        /// <summary>Attaches another pad and lets the platform see it.</summary>
        public VirtualGamePad AttachPad()
        {
            VirtualGamePad pad = new VirtualGamePad(Game);
            Frames(2);
            return pad;
        }

        public T Get<T>(string name)
        {
            FieldInfo field = typeof(Game1).GetField(name, Any);
            return (T)(field != null ? field.GetValue(Game) : typeof(Game1).GetProperty(name, Any).GetValue(Game));
        }

        public void Set(string name, object value) { typeof(Game1).GetField(name, Any).SetValue(Game, value); }

        public object Call(string name, params object[] args)
        {
            return typeof(Game1).GetMethod(name, Any).Invoke(Game, args);
        }

        /// <summary>The game has asked to quit.</summary>
        public bool Exiting { get { return (bool)typeof(Game).GetField("_shouldExit", Any).GetValue(Game); } }

        public Game1.GAMEMODES Mode { get { return Get<Game1.GAMEMODES>("gamemode"); } }
        public List<Player> Players { get { return Get<List<Player>>("playerList"); } }
        public List<Bug> Bugs { get { return Get<List<Bug>>("bugList"); } }
        public bool MsgBoxOn { get { return Get<bool>("IsMsgBoxOn"); } }
        public Game1.MSGBOX MsgBox { get { return Get<Game1.MSGBOX>("MessageBox"); } }
        public List<string> Menu { get { return Get<List<string>>("menuList"); } }
        public string MenuItem { get { return (string)Call("GetMenuString", Get<int>("iMenuSelection")); } }

        /// <summary>From the title: player one presses Start and reaches the main menu.</summary>
        public void ToMenu()
        {
            Press(Buttons.Start);
            Assert.Equal(Game1.GAMEMODES.MENU, Mode);
        }

        /// <summary>Moves the menu cursor down to the named item and selects it.</summary>
        public void Choose(string item)
        {
            for (int i = 0; i < 10 && MenuItem != item; i++)
                Press(Buttons.DPadDown);
            Assert.Equal(item, MenuItem);
            Press(Buttons.A);
        }

        /// <summary>New Game, Play on the join screen, skip the story: round 1 with its tutorial.</summary>
        public void ToRound1()
        {
            ToMenu();
            Choose("New Game");
            Assert.Equal(Game1.GAMEMODES.JOINGAME, Mode);
            Press(Buttons.A);
            Assert.Equal(Game1.GAMEMODES.INTROSTORY, Mode);
            Press(Buttons.Y);
            Frames(5);
            Assert.Equal(Game1.GAMEMODES.GAME, Mode);
        }

        /// <summary>Round 1 in play with its tutorial answered; quiet leaves no bugs in it or to come.</summary>
        public static GameHarness InRound1(bool quiet = false)
        {
            GameHarness h = new GameHarness();
            h.ToRound1();
            h.Dismiss();
            Assert.False(h.MsgBoxOn);
            if (quiet)
            {
                h.Bugs.Clear();
                h.Get<Stack<LevelMove>>("levelMoveStack").Clear();
                h.Set("currentMove", null);
            }
            return h;
        }

        /// <summary>From round 1: the round is won and the results screen shows.</summary>
        public void ToResults()
        {
            Dismiss();
            WinRound();
            Seconds(1.5);
            Dismiss();
            Assert.Equal(Game1.GAMEMODES.LEVELDONE, Mode);
        }

        public void Dispose()
        {
            Game.Dispose();
            // Its sounds went with its OpenAL context: drop them from MonoGame's shared pool, or
            // the next game's pool update would free sources that now belong to that game.
            Type pool = typeof(SoundEffect).Assembly.GetType("Microsoft.Xna.Framework.Audio.SoundEffectInstancePool");
            foreach (string list in new[] { "_playingInstances", "_pooledInstances" })
                ((System.Collections.IList)pool.GetField(list, Any).GetValue(null)).Clear();
        }
    }
}
