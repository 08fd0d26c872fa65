/*
 * Describes one short-lived visual effect, such as floating text or an animated sprite, as plain
 * state: screen position, velocity, a source rectangle in a shared sprite sheet, a drawing size, a
 * hitbox offset and animation timing. The two typed constructors fill the common fields and then
 * call EffectSetup, which replaces some of those values with the sheet row, frame count, frame
 * timing and hitbox for the chosen effect type. Sizes come from Game1.textureX, stretched by
 * Game1.scale horizontally and Game1.Yscale vertically. CollisionBox combines Position with the
 * BoundingBox offset to give the hitbox in screen pixels.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace BugZapper
{
    /// <summary>
    /// Has no update or draw logic; code outside this class moves, ages and draws an effect through
    /// these public properties.
    /// </summary>
    public class Effect
    {
        public Vector2 Position { get; set; } // position on screen in pixels.
        public Vector2 Speed { get; set; } // velocity of object, pixels/second.
        public Rectangle TextureSource { get; set; } // section from master source image for objects texture.
        public Vector2 TextureSize { get; set; } // drawing size for object.
        /// <summary>
        /// Holds an offset and size relative to Position, not absolute coordinates; CollisionBox
        /// adds Position. A zero-size box is kept by types EffectSetup has no branch for and by
        /// UI_ARROW, so their hitbox is empty.
        /// </summary>
        public Rectangle BoundingBox { get; set; } // Hitbox for collisions.
        public String Text { get; set; } // Text to render.
        public SpriteFont Font { get; set; } // Font to use with Text.
        public int AliveTime { get; set; } // Time effect will be alive.
        public Color Color { get; set; }
        public Game1.EFFECT effectType { get; set; }
        public float scale { get; set; } // Factor for scaling drawing size.
        public SpriteEffects SpriteFX { get; set; } // Flipped textures
        public int PlayerNumber { get; set; } // 1, or 2 or 0 for either.
        public int Frames { get; set; } // number of frames in animation.
        public int animationSpeed { get; set; } // millisecs per frame.
        public int animationCount { get; set; } // milliseconds waiting.
        public int animationFrame { get; set; } // animation frame count

        /// <summary>
        /// Yields a plain white TEXT effect with empty text; it does not call EffectSetup, so
        /// animationSpeed stays 0.
        /// </summary>
        public Effect()
        {
            Position = new Vector2(0, 0);
            Speed = new Vector2(0, 0);
            // Defaults to the top-left cell of the sheet, two textureX units square; EffectSetup
            // replaces it for sprite types.
            TextureSource = new Rectangle(0, 0, Game1.textureX * 2, Game1.textureX * 2);
            TextureSize = StandardTextureSize();
            BoundingBox = new Rectangle(0, 0, 0, 0);
            AliveTime = 0;
            Text = String.Empty;
            Font = Game1.SmallMenuFont;
            Color = Color.White;
            scale = 1f;
            effectType = Game1.EFFECT.TEXT;
            PlayerNumber = 0;
            Frames = 1;
            SpriteFX = SpriteEffects.None;
        }

        /// <summary>
        /// EffectSetup runs last, so its per-type source, size and hitbox override the defaults
        /// assigned above; only types without a branch keep them.
        /// </summary>
        public Effect(Game1.EFFECT effectType, Vector2 Position, Vector2 Speed, String Text, int AliveTime, Color Color, int PlayerNumber = 0, SpriteEffects fx = SpriteEffects.None)
        {
            this.effectType = effectType;
            this.Position = Position;
            this.Speed = Speed;
            TextureSource = new Rectangle(0, 0, Game1.textureX * 2, Game1.textureX * 2);
            TextureSize = StandardTextureSize();
            BoundingBox = new Rectangle(0, 0, 0, 0);
            this.Text = Text;
            Font = Game1.SmallMenuFont;
            this.AliveTime = AliveTime;
            this.Color = Color;
            this.PlayerNumber = PlayerNumber;
            Frames = 1;
            SpriteFX = fx;
            EffectSetup();
        }

        /// <summary>
        /// Takes an explicit drawing size, which EffectSetup keeps for PELLET, LIGHTNING_SHORT,
        /// SMOKE, PUNCH and CLOUD but replaces for BLAST, LIGHTNING and UI_ARROW.
        /// </summary>
        public Effect(Game1.EFFECT effectType, Vector2 Position, Vector2 Speed, Vector2 TextureSize, 
            String Text, int AliveTime, Color Color, int PlayerNumber = 0, SpriteEffects fx = SpriteEffects.None)
        {
            this.effectType = effectType;
            this.Position = Position;
            this.Speed = Speed;
            TextureSource = new Rectangle(0, 0, Game1.textureX * 2, Game1.textureX * 2);
            this.TextureSize = TextureSize;
            BoundingBox = new Rectangle(0, 0, 0, 0);
            this.Text = Text;
            this.AliveTime = AliveTime;
            this.Color = Color;
            this.PlayerNumber = PlayerNumber;
            Frames = 1;
            SpriteFX = fx;
            EffectSetup();
        }

        /// <summary>
        /// Gives two textureX units per side, stretched by the horizontal and vertical scale
        /// factors; with textureX 16, scale 1.5 and Yscale 1.25 the result is (48, 40).
        /// </summary>
        public static Vector2 StandardTextureSize()
        {
            return new Vector2(Game1.textureX * 2 * Game1.scale, Game1.textureX * 2 * Game1.Yscale);
        }

        /// <summary>
        /// Branches on effectType; any type without a branch, TEXT included, keeps the
        /// constructor's values and Frames 1. Source rows sit at different even multiples of
        /// textureX down the sheet, so each branch reads its own band.
        /// </summary>
        public void EffectSetup()
        {
            if (effectType == Game1.EFFECT.PELLET)
            {
                Frames = 1;
                animationSpeed = 2000;
                animationCount = 0;
                animationFrame = 0;
                TextureSource = new Rectangle(0, Game1.textureX * 4, Game1.textureX * 2, Game1.textureX * 2);
                // With textureX 16 and both scales 1, the hitbox is offset (12, 12) and 8 by 8,
                // the middle quarter of the 32-pixel sprite.
                BoundingBox = new Rectangle((int)((Game1.textureX * 3 / 4) * Game1.scale), (int)((Game1.textureX * 3 / 4) * Game1.Yscale), (int)((Game1.textureX / 2) * Game1.scale), (int)((Game1.textureX / 2) * Game1.Yscale));
            } else if (effectType == Game1.EFFECT.BLAST)
            {// 1x1 animation
                Frames = 1;
                animationSpeed = 2000;
                animationCount = 0;
                animationFrame = 0;
                TextureSource = new Rectangle(0, Game1.textureX * 6, Game1.textureX * 4, Game1.textureX * 4);
                // Uses a cell twice as large as the standard one; with textureX 16 and unit scale
                // the sprite is 64 pixels and the box starts 4 pixels in and is 56 wide, leaving a
                // 4-pixel margin on each side.
                TextureSize = new Vector2(Game1.textureX * 4 * Game1.scale, Game1.textureX * 4 * Game1.Yscale);
                BoundingBox = new Rectangle((int)((Game1.textureX / 4) * Game1.scale), (int)((Game1.textureX / 4) * Game1.Yscale),
                    (int)((Game1.textureX * 7 / 2) * Game1.scale), (int)((Game1.textureX * 7 / 2) * Game1.Yscale));
            } else if (effectType == Game1.EFFECT.LIGHTNING)
            {// 2x2 animation
                Frames = 2;
                animationSpeed = 200;
                animationCount = 0;
                animationFrame = 0;
                TextureSource = new Rectangle(0, Game1.textureX * 10, Game1.textureX * 4, Game1.textureX * 2);
                // Makes the drawing twice as wide as tall, matching the 4 by 2 textureX source
                // rectangle.
                TextureSize = new Vector2(Game1.textureX * 4 * Game1.scale, Game1.textureX * 2 * Game1.Yscale);
                // SMOKE, PUNCH, CLOUD and both lightning types share this box; with textureX 16
                // and unit scale it is offset (6, 8) and 20 by 16.
                BoundingBox = new Rectangle((int)((Game1.textureX * 3 / 8) * Game1.scale), (int)((Game1.textureX / 2) * Game1.Yscale),
                    (int)((Game1.textureX * 5 / 4) * Game1.scale), (int)((Game1.textureX) * Game1.Yscale));
            } else if (effectType == Game1.EFFECT.LIGHTNING_SHORT)
            {// 2x2 animation
                Frames = 2;
                animationSpeed = 200;
                animationCount = 0;
                animationFrame = 0;
                TextureSource = new Rectangle(0, Game1.textureX * 12, Game1.textureX * 2, Game1.textureX * 2);
                BoundingBox = new Rectangle((int)((Game1.textureX * 3 / 8) * Game1.scale), (int)((Game1.textureX / 2) * Game1.Yscale),
                    (int)((Game1.textureX * 5 / 4) * Game1.scale), (int)((Game1.textureX) * Game1.Yscale));
            }
            else if (effectType == Game1.EFFECT.SMOKE)
            {// 3x1 animation
                Frames = 3;
                animationSpeed = 200;
                animationCount = 0;
                animationFrame = 0;
                TextureSource = new Rectangle(0, Game1.textureX * 14, Game1.textureX * 2, Game1.textureX * 2);
                BoundingBox = new Rectangle((int)((Game1.textureX * 3 / 8) * Game1.scale), (int)((Game1.textureX / 2) * Game1.Yscale),
                    (int)((Game1.textureX * 5 / 4) * Game1.scale), (int)((Game1.textureX) * Game1.Yscale));
            }
            else if (effectType == Game1.EFFECT.PUNCH)
            {
                Frames = 2;
                animationSpeed = 80;
                animationCount = 0;
                animationFrame = 0;
                TextureSource = new Rectangle(0, Game1.textureX * 16, Game1.textureX * 2, Game1.textureX * 2);
                BoundingBox = new Rectangle((int)((Game1.textureX * 3 / 8) * Game1.scale), (int)((Game1.textureX / 2) * Game1.Yscale),
                    (int)((Game1.textureX * 5 / 4) * Game1.scale), (int)((Game1.textureX) * Game1.Yscale));
            }
            else if (effectType == Game1.EFFECT.UI_ARROW)
            {// 1x1 animation
                Frames = 1;
                animationSpeed = 800;
                animationCount = 0;
                animationFrame = 0;
                TextureSource = new Rectangle(0, Game1.textureX * 18, Game1.textureX * 2, Game1.textureX * 2);
                // Scales both axes by Game1.scale, so the arrow stays square whatever Yscale is;
                // no BoundingBox is set, so its hitbox stays empty.
                TextureSize = new Vector2((Game1.textureX * 3 / 5) * Game1.scale, (Game1.textureX * 3/5) * Game1.scale);
            }  
            else if (effectType == Game1.EFFECT.CLOUD)
            {// 4x1 animation
                Frames = 4;
                animationSpeed = 1175;
                animationCount = 0;
                animationFrame = 0;
                TextureSource = new Rectangle(0, Game1.textureX * 20, Game1.textureX * 2, Game1.textureX * 2);
                BoundingBox = new Rectangle((int)((Game1.textureX * 3 / 8) * Game1.scale), (int)((Game1.textureX / 2) * Game1.Yscale),
                    (int)((Game1.textureX * 5 / 4) * Game1.scale), (int)((Game1.textureX) * Game1.Yscale));
            }
        }

        /// <summary>
        /// Recomputed on each read: Position is added to the BoundingBox offset and cast to int,
        /// which truncates toward zero. With Position (100.7, 50) and the PELLET box above, it
        /// returns (112, 62, 8, 8).
        /// </summary>
        public Rectangle CollisionBox
        {
            get
            {
                return new Rectangle(
                    (int)(Position.X + BoundingBox.X), (int)(Position.Y + BoundingBox.Y), BoundingBox.Width, BoundingBox.Height);
            }
        }
    }
}
