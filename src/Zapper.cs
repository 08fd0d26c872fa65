/*
 * Describes one zapper on screen: its position, a per-type hit box and texture sizes, a kill
 * counter and a frame-based animation clock. The four-argument constructor fills in the
 * type-specific geometry, CollisionBox turns the hit box into world coordinates by adding
 * Position, and UpdateAnimation advances animationFrame as elapsed time is fed in.
 */
namespace BugZapper
{
    using Microsoft.Xna.Framework;

    public class Zapper
    {
        public static int ZapperAnimationSpeed = 1000;

        private Vector2 speed;
        private Vector2 position;
        private Game1.ZAPPERS zapperType;
        private int _animationSpeed;
        private int _animationFrame;
        private int _animationCount;
        private int frames;

        private Vector2 textureSize;
        private Vector2 textureSource;
        /// <summary>
        /// Stored relative to Position, not in world coordinates; see CollisionBox.
        /// </summary>
        private Rectangle boundingBox;
        private int bugKills;

        public Vector2 Speed
        {
            get { return speed; }
            set { speed = value; }
        }

        public Vector2 Position
        {
            get { return position; }
            set { position = value; }
        }

        public Game1.ZAPPERS ZapperType
        {
            get { return zapperType; }
            set { zapperType = value; }
        }

        public int animationSpeed
        {
            get { return _animationSpeed; }
            set { _animationSpeed = value; }
        }

        public int animationFrame
        {
            get { return _animationFrame; }
            set { _animationFrame = value; }
        }

        public int animationCount
        {
            get { return _animationCount; }
            set { _animationCount = value; }
        }

        public int Frames
        {
            get { return frames; }
            set { frames = value; }
        }

        public Vector2 TextureSize
        {
            get { return textureSize; }
            set { textureSize = value; }
        }

        public Vector2 TextureSource
        {
            get { return textureSource; }
            set { textureSource = value; }
        }

        public Rectangle BoundingBox
        {
            get { return boundingBox; }
            set { boundingBox = value; }
        }

        public int BugKills
        {
            get { return bugKills; }
            set { bugKills = value; }
        }

        /// <summary>
        /// Recomputed on each read, with the sum truncated to int: Position (100, 50) and
        /// BoundingBox (8, 42, 84, 253) give (108, 92, 84, 253).
        /// </summary>
        public Rectangle CollisionBox
        {
            get { return new Rectangle((int)(Position.X + BoundingBox.X), (int)(Position.Y + BoundingBox.Y), BoundingBox.Width, BoundingBox.Height); }
        }

        public Zapper()
        {
            BugKills = 0;
        }

        public Zapper(Vector2 position, Game1.ZAPPERS zapper, int animationSpeed, int animationFrame)
        {
            Position = position;
            ZapperType = zapper;
            this.animationSpeed = animationSpeed;
            this.animationFrame = animationFrame;
            animationCount = 0;
            // Frames defaults to 1, which NORMAL3 and any type without a branch below keep; those
            // other types also keep zeroed box and texture sizes.
            Frames = 1;
            BugKills = 0;

            if (zapperType == Game1.ZAPPERS.NORMAL)
            {
                Frames = 4;
                BoundingBox = new Rectangle((int)(Game1.textureX * Game1.scale), (int)(Game1.textureX * 8 / 12 * Game1.Yscale), (int)(Game1.textureX * 2 * Game1.scale), (int)(Game1.textureX * 34 / 12 * Game1.Yscale));
                TextureSize = new Vector2((int)((Game1.textureX * 4) * Game1.scale), (int)((Game1.textureX * 4) * Game1.Yscale));
                TextureSource = new Vector2(256, 256);
            }
            else if (zapperType == Game1.ZAPPERS.MEDIUM)
            {
                Frames = 4;
                // MEDIUM uses fixed pixel sizes that are not multiplied by Game1.scale or
                // Game1.Yscale.
                BoundingBox = new Rectangle(2 * 4, 42, 21 * 4, 253);
                TextureSize = new Vector2(101, 85 * 4);
                TextureSource = new Vector2(101, 85 * 4);
            }
            else if (zapperType == Game1.ZAPPERS.NORMAL3)
            {
                // 0.65 shrinks both the hit box and the drawn size, while TextureSource stays at
                // the unscaled 228 by 410.
                float scale = 0.65f;
                BoundingBox = new Rectangle((int)(12f * Game1.scale * scale), (int)(90f * Game1.Yscale * scale), (int)(204f * Game1.scale * scale), (int)(258f * Game1.Yscale * scale));
                TextureSize = new Vector2((int)((12 * 19) * Game1.scale), (int)(410 * Game1.Yscale)) * scale;
                TextureSource = new Vector2(12 * 19, 410);
            }
        }

        /// <summary>
        /// Adds time to a counter and advances one frame once the counter passes animationSpeed,
        /// resetting it to 0 and dropping any excess: with animationSpeed 100 and time 16, the
        /// seventh call reaches 112 and moves the frame. The frame wraps to 0 on reaching Frames,
        /// so a starting frame below Frames stays in 0 to Frames - 1.
        /// </summary>
        public void UpdateAnimation(int time)
        {
            animationCount += time;
            if (animationCount > animationSpeed)
            {
                animationCount = 0;
                animationFrame += 1;
                if (animationFrame == Frames)
                    animationFrame = 0;
            }
        }
    }
}
