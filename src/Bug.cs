/*
 * Models one on-screen bug, or the player's hero, inside a 1920×1080 reference playfield that is
 * scaled to the screen. Each bug holds its position, velocity, hit points, animation counters,
 * sprite-sheet region and collision boxes. BugSetup turns the BugType into a source rectangle,
 * collision boxes and speed and hit-point tuning, then scales them by the screen factors
 * Game1.scale and Game1.Yscale and by the bug's own Scale. GetNewRandomBug places a new bug on a
 * chosen edge, builds it through the full constructor and aims it with UpdateSpeed. Callers then
 * use TargetReached, CollisionBox and UpdateBugBob, and must call InitializeRotation and
 * DoneRotating as a pair.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;

namespace BugZapper
{
    public class Bug
    {
        /// <summary>
        /// Frame interval that GetNewRandomBug gives new bugs and that ResetAnimation restores; the
        /// parameterless constructor uses 100 instead.
        /// </summary>
        public const int defAnimationSpeed = 50;

        //Init the private variables
        private Vector2 _position;
        private Vector2 _speed;
        /// <summary>
        /// BugSetup derives this from the type and then copies the result into _originalHitPoints,
        /// so the starting value is kept separately.
        /// </summary>
        private int _hitPoints;
        private int _originalHitPoints;
        private bool _isPlayer;
        private Game1.DIRECTION _direction;
        private Game1.BUGS _bugType;
        private Game1.POSITIONS _originalPosition;
        private Color _color;
        private Vector2 _target;
        /// <summary>
        /// Region of the shared sprite sheet in unscaled texture pixels, chosen by BugSetup's type
        /// branches.
        /// </summary>
        private Rectangle _textureSource;
        /// <summary>
        /// After BugSetup this is the drawn size in screen pixels: the source size times Scale and
        /// the per-axis screen factors.
        /// </summary>
        private Vector2 _textureSize;
        /// <summary>
        /// Collision boxes relative to the bug's top-left, laid out for a right-facing sprite;
        /// BugSetup stores them already scaled to screen pixels, and CollisionBox offsets or
        /// mirrors them.
        /// </summary>
        private List<Rectangle> _boundingBoxList;
        private int _playerTag;
        private int _bugRicochets;
        private int _animationSpeed;
        private int _animationCount;
        private int _animationFrame;
        private int _animationSequence;
        private int _animationCountdown;
        private int _frames;
        private int _specialFrame;
        /// <summary>
        /// Per-bug size multiplier applied on top of the screen factors; fly and dragonfly setup
        /// can lower it to 3/4 of its value.
        /// </summary>
        private float _scale;
        private float _rotation;
        /// <summary>
        /// Rotation pivot in unscaled source pixels; it is zero except between InitializeRotation
        /// and DoneRotating.
        /// </summary>
        private Vector2 _drawOrigin;
        /// <summary>
        /// Multiplier on base speed, set per type by BugSetup and applied both when BugSetup scales
        /// Speed and in UpdateSpeed.
        /// </summary>
        private float _speedFactor;
        /// <summary>
        /// Set to 0.01 by the constructors; only the hero, mosquito and fly branches of BugSetup
        /// change it.
        /// </summary>
        private float _retargetPct;
        private Game1.ANIMATION _animation;
        private Effect _effect = null;
        /// <summary>
        /// Vertical bob amount that UpdateBugBob adds to Position.Y; it ramps by _yBobAddition and
        /// turns around at _YbobMax, whose sign flips each time.
        /// </summary>
        private float _positionYBob;
        private float _yBobAddition;
        private float _YbobMax;

        //The public properties of the variables above
        public Vector2 Position { get { return _position; } set { _position = value; } }
        public Vector2 Speed { get { return _speed; } set { _speed = value; } }
        public int HitPoints { get { return _hitPoints; } set { _hitPoints = value; } }
        public int OriginalHitPoints { get { return _originalHitPoints; } set { _originalHitPoints = value; } }
        public bool IsPlayer { get { return _isPlayer; } set { _isPlayer = value; } }
        public Game1.DIRECTION Direction { get { return _direction; } set { _direction = value; } }
        public Game1.BUGS BugType { get { return _bugType; } set { _bugType = value; } }
        public Game1.POSITIONS OriginalPosition { get { return _originalPosition; } set { _originalPosition = value; } }
        public Color Color { get { return _color; } set { _color = value; } }
        public Vector2 Target { get { return _target; } set { _target = value; } }
        public Rectangle TextureSource { get { return _textureSource; } set { _textureSource = value; } }
        public Vector2 TextureSize { get { return _textureSize; } set { _textureSize = value; } }
        public List<Rectangle> BoundingBoxList { get { return _boundingBoxList; } set { _boundingBoxList = value; } }
        public int PlayerTag { get { return _playerTag; } set { _playerTag = value; } }
        public int BugRicochets { get { return _bugRicochets; } set { _bugRicochets = value; } }
        public int animationSpeed { get { return _animationSpeed; } set { _animationSpeed = value; } }
        public int animationCount { get { return _animationCount; } set { _animationCount = value; } }
        public int animationFrame { get { return _animationFrame; } set { _animationFrame = value; } }
        public int animationSequence { get { return _animationSequence; } set { _animationSequence = value; } }
        public int animationCountdown { get { return _animationCountdown; } set { _animationCountdown = value; } }
        public int Frames { get { return _frames; } set { _frames = value; } }
        public int SpecialFrame { get { return _specialFrame; } set { _specialFrame = value; } }
        public float Scale { get { return _scale; } set { _scale = value; } }
        public float Rotation { get { return _rotation; } set { _rotation = value; } }
        public Vector2 DrawOrigin { get { return _drawOrigin; } set { _drawOrigin = value; } }
        public float SpeedFactor { get { return _speedFactor; } set { _speedFactor = value; } }
        public float RetargetPct { get { return _retargetPct; } set { _retargetPct = value; } }
        public Game1.ANIMATION animation { get { return _animation; } set { _animation = value; } }
        public Effect Effect { get { return _effect; } set { _effect = value; } }
        public float PositionYBob { get { return _positionYBob; } set { _positionYBob = value; } }
        public float YBobAddition { get { return _yBobAddition; } set { _yBobAddition = value; } }
        public float YbobMax { get { return _YbobMax; } set { _YbobMax = value; } }

        //begin constructor methods
        public Bug()
        {
            // BugSetup is not called here, so BoundingBoxList stays null and TextureSize zero; a
            // caller must set BugType and call BugSetup before reading CollisionBox, which would
            // otherwise throw on the null list.
            animationCountdown = 0;
            this.SpecialFrame = 0;
            this.animationSpeed = 100;
            this.animationCount = 0;
            this.animationSequence = 0;
            this.Color = Color.White;
            this.Scale = 1.0f;
            this.Rotation = 0.0f;
            this.DrawOrigin = new Vector2(0.0f, 0.0f);
            this.SpeedFactor = 1.0f;
            this.RetargetPct = 0.01f;
            this.HitPoints = 1;
            this.OriginalHitPoints = 1;
            this.PlayerTag = -1;
            this.BugRicochets = 0;
            // NextDouble gives [0,1); times 200 and truncated that is 0–199, and integer division
            // by 100 gives 0 or 1, so the bob starts at -1 or 0 (e.g. 0.73 → 146 → 1 → 0).
            this.PositionYBob = ((int)(Game1.randomizer.NextDouble() * 200) / 100) - 1;
            this.YBobAddition = 0.2f;
            this.YbobMax = 1;
        }

        /// <summary>
        /// All the assignments run before BugSetup because it reads BugType, Scale and Speed to
        /// build the layout.
        /// </summary>
        public Bug(Vector2 position, Vector2 speed, bool bIsPlayer, 
            Game1.DIRECTION direction, Game1.BUGS bugType, Color Color, Vector2 target,
            int drawOrder, int animationSpeed, int animationFrame, float bugScale)
        {

            this.Position = position;
            this.Speed = speed;
            this.IsPlayer = bIsPlayer;
            this.Direction = direction;
            this.BugType = bugType;
            this.Color = Color;
            this.Target = target;

            this.animationSpeed = animationSpeed;
            this.animationFrame = animationFrame;
            this.animationCountdown = 0;
            this.animationCount = 0;
            this.animationSequence = 0;
            // Every bug built through this constructor is given two animation frames.
            this.Frames = 2;
            this.SpecialFrame = 0;

            this.Scale = bugScale;
            this.Rotation = 0.0f;
            this.DrawOrigin = new Vector2(0.0f, 0.0f);
            this.SpeedFactor = 1.0f;
            this.RetargetPct = 0.01f;
            this.HitPoints = 1;
            this.OriginalHitPoints = 1;
            this.PlayerTag = -1;
            this.BugRicochets = 0;
            // Default spawn edge; GetNewRandomBug overwrites it with the edge it actually used.
            this.OriginalPosition = Game1.POSITIONS.BOTTOM;
            PositionYBob = ((int)(Game1.randomizer.NextDouble() * 200) / 100) - 1;
            YBobAddition = 0.2f;
            YbobMax = 1;
            // Passing true lets flies and dragonflies take their 3/4 shrink; this is the only call
            // to BugSetup in the class.
            BugSetup(true);
        }

        /// <summary>
        /// Rebuilds the per-type layout each call with a fresh box list, tier hit points and
        /// tuning. The tiers compare BUGS values with &lt;=, so they depend on declaration order:
        /// up to BEE gives 1, up to BEETLE2 gives 3, up to FIREFLY3 gives 5, and later values keep
        /// the current count. Speed is multiplied by SpeedFactor and the screen factors, and
        /// TextureSize by Scale, on every call, so repeated calls compound them. If no branch
        /// matches, the box list stays empty and TextureSource keeps its previous value.
        /// </summary>
        public void BugSetup(bool bSetScale)
        {
            // Boxes are written in unscaled textureX units. After the branches each box is scaled
            // first by the screen factors and then by Scale, truncating to int both times, e.g. X
            // 48 with scale 0.5 and Scale 0.75 becomes 24 and then 18.
            Rectangle boundingBox = new Rectangle(0, 0, 1, 1);
            //Create the boundring boxes for the bugs
            BoundingBoxList = new List<Rectangle>();

            //Assigns proper texture size, bounding box, speed, etc..
            //for each bug type

            int i;

            // Figure out the base BugType Hit Points value
            if (BugType <= Game1.BUGS.BEE)
                HitPoints = 1;
            else if (BugType <= Game1.BUGS.BEETLE2)
                HitPoints = 3;
            else if (BugType <= Game1.BUGS.FIREFLY3)
                HitPoints = 5;

            // The hero's source region is 3 textureX units wide and 2 high at the sheet origin;
            // its SpeedFactor 2.0 and RetargetPct 0.5 are the largest values any branch assigns.
            if (BugType == Game1.BUGS.HERO)
            {
                //Calc the texture sizes
                TextureSource = new Rectangle(0, 0, Game1.textureX * 3, Game1.textureX * 2);
                TextureSize = new Vector2(Game1.textureX * 3, Game1.textureX * 2);

                //This is the bug body collision with bugzapper
                boundingBox = new Rectangle(Game1.textureX * 3 / 2, 
                    Game1.textureX * 3 / 8, 
                    Game1.textureX, 
                    Game1.textureX);
                BoundingBoxList.Add(boundingBox);

                //The feet
                boundingBox = new Rectangle(Game1.textureX * 5 / 8,
                    Game1.textureX * 3 / 4,
                    Game1.textureX * 2 / 3,
                    Game1.textureX * 9 / 8);
                BoundingBoxList.Add(boundingBox);

                //In Hand
                boundingBox = new Rectangle(Game1.textureX * 31 / 24,
                    Game1.textureX * 3 / 4,
                    Game1.textureX / 4,
                    Game1.textureX / 2);
                BoundingBoxList.Add(boundingBox);

                // Game's very hard to win without some practice, so reduce this!
                boundingBox = new Rectangle((int)(Game1.textureX * 1.50), Game1.textureX * 7 / 12,
                    (int)(Game1.textureX * 1.75), Game1.textureX * 11 / 12);
                BoundingBoxList.Add(boundingBox);

                // Slowing down target making things much easier for beginners!
                RetargetPct = 0.5f;

                SpeedFactor = 2.0f;
            }
            else if (BugType == Game1.BUGS.MOSQUITO
                || BugType == Game1.BUGS.MOSQUITO2
                || BugType == Game1.BUGS.MOSQUITO3)
            {
                // Each family uses one column of the sheet with its three variants stacked 18
                // textureX units apart (0, 18 and 36 here); every family below follows the same
                // 18-unit spacing.
                if (BugType == Game1.BUGS.MOSQUITO)
                    TextureSource = new Rectangle(0, 0, Game1.textureX * 2, Game1.textureX * 2);
                else if (BugType == Game1.BUGS.MOSQUITO2)
                    TextureSource = new Rectangle(0, Game1.textureX * 18, Game1.textureX * 2, Game1.textureX * 2);
                else if (BugType == Game1.BUGS.MOSQUITO3)
                    TextureSource = new Rectangle(0, Game1.textureX * 36, Game1.textureX * 2, Game1.textureX * 2);
                TextureSize = new Vector2(Game1.textureX * 2, Game1.textureX * 2);

                boundingBox = new Rectangle(Game1.textureX, Game1.textureX * 3 / 8,
                    Game1.textureX, Game1.textureX);
                BoundingBoxList.Add(boundingBox);

                boundingBox = new Rectangle(Game1.textureX / 8, Game1.textureX * 3 / 4,
                    Game1.textureX * 2 / 3, Game1.textureX * 9 / 8);
                BoundingBoxList.Add(boundingBox);

                RetargetPct = 0.25f;
                SpeedFactor = 1.75f;
            }
            else if (BugType == Game1.BUGS.FLY || BugType == Game1.BUGS.FLY3
                || BugType == Game1.BUGS.FLY2)
            {
                // For flies the row at 20 units belongs to FLY3 and the row at 38 to FLY2; bees
                // below place BEE3 and BEE2 the same way.
                if (BugType == Game1.BUGS.FLY)
                    TextureSource = new Rectangle(0, Game1.textureX * 2, Game1.textureX * 2, Game1.textureX * 2);
                else if (BugType == Game1.BUGS.FLY3)
                    TextureSource = new Rectangle(0, Game1.textureX * 20, Game1.textureX * 2, Game1.textureX * 2);
                else if (BugType == Game1.BUGS.FLY2)
                    TextureSource = new Rectangle(0, Game1.textureX * 38, Game1.textureX * 2, Game1.textureX * 2);
                TextureSize = new Vector2(Game1.textureX * 2, Game1.textureX * 2);

                boundingBox = new Rectangle(Game1.textureX / 4, Game1.textureX * 5 / 12,
                    Game1.textureX * 14 / 8, Game1.textureX * 60 / 40);
                BoundingBoxList.Add(boundingBox);

                RetargetPct = 0.05f;
                SpeedFactor = 1.5f;
                // bSetScale controls the shrink so setup can be rerun without shrinking again;
                // with Scale 1.0 it becomes 0.75, and the box and TextureSize scaling below use
                // the new value.
                if (bSetScale)
                    this.Scale = Scale * 3 / 4;
            }
            else if (BugType == Game1.BUGS.DRAGONFLY || BugType == Game1.BUGS.DRAGONFLY2
                || BugType == Game1.BUGS.DRAGONFLY3)
            {
                if (BugType == Game1.BUGS.DRAGONFLY)
                    TextureSource = new Rectangle(0, Game1.textureX * 4, Game1.textureX * 4, Game1.textureX * 2);
                else if (BugType == Game1.BUGS.DRAGONFLY2)
                    TextureSource = new Rectangle(0, Game1.textureX * 22, Game1.textureX * 4, Game1.textureX * 2);
                else if (BugType == Game1.BUGS.DRAGONFLY3)
                    TextureSource = new Rectangle(0, Game1.textureX * 40, Game1.textureX * 4, Game1.textureX * 2);
                TextureSize = new Vector2(Game1.textureX * 4, Game1.textureX * 2);

                boundingBox = new Rectangle(0, Game1.textureX * 4 / 3,
                    Game1.textureX * 2, Game1.textureX * 2 / 3);
                BoundingBoxList.Add(boundingBox);

                boundingBox = new Rectangle(Game1.textureX * 7 / 4, Game1.textureX * 4 / 5,
                    Game1.textureX * 3 / 2, Game1.textureX * 5 / 6);
                BoundingBoxList.Add(boundingBox);

                boundingBox = new Rectangle(Game1.textureX * 3, Game1.textureX / 3,
                    Game1.textureX, Game1.textureX * 6 / 5);
                BoundingBoxList.Add(boundingBox);

                SpeedFactor = 0.85f;
                // Doubles the tier value set at the top of the method, e.g. a 3-point tier becomes
                // 6; OriginalHitPoints picks up the result at the end.
                this.HitPoints = this.HitPoints * 2;

                if (bSetScale)
                    this.Scale = Scale * 3 / 4;
            }
            else if (BugType == Game1.BUGS.BEE || BugType == Game1.BUGS.BEE3
                || BugType == Game1.BUGS.BEE2)
            {
                if (BugType == Game1.BUGS.BEE)
                    TextureSource = new Rectangle(0, Game1.textureX * 6, Game1.textureX * 2, Game1.textureX * 3);
                else if (BugType == Game1.BUGS.BEE3)
                    TextureSource = new Rectangle(0, Game1.textureX * 24, Game1.textureX * 2, Game1.textureX * 3);
                else if (BugType == Game1.BUGS.BEE2)
                    TextureSource = new Rectangle(0, Game1.textureX * 42, Game1.textureX * 2, Game1.textureX * 3);

                boundingBox = new Rectangle(Game1.textureX / 2, Game1.textureX * 19 / 10,
                    Game1.textureX * 4 / 5, Game1.textureX * 11 / 10);
                BoundingBoxList.Add(boundingBox);

                boundingBox = new Rectangle(Game1.textureX * 5 / 6, Game1.textureX * 2 / 5,
                    Game1.textureX, Game1.textureX * 3 / 2);
                BoundingBoxList.Add(boundingBox);

                boundingBox = new Rectangle(Game1.textureX * 4 / 6, Game1.textureX * 14 / 10,
                    Game1.textureX / 4, Game1.textureX / 2);
                BoundingBoxList.Add(boundingBox);

                // TextureSize is set after the boxes here, which changes nothing because both are
                // scaled only after the branch.
                TextureSize = new Vector2(Game1.textureX * 2, Game1.textureX * 3);

                // Buff up the Bee's HitPoints!
                this.HitPoints = this.HitPoints * 2;
            }
            else if (BugType == Game1.BUGS.MOTH || BugType == Game1.BUGS.MOTH2
                || BugType == Game1.BUGS.MOTH3)
            {
                if (BugType == Game1.BUGS.MOTH)
                    TextureSource = new Rectangle(0, Game1.textureX * 9, Game1.textureX * 2, Game1.textureX * 3);
                else if (BugType == Game1.BUGS.MOTH2)
                    TextureSource = new Rectangle(0, Game1.textureX * 27, Game1.textureX * 2, Game1.textureX * 3);
                else if (BugType == Game1.BUGS.MOTH3)
                    TextureSource = new Rectangle(0, Game1.textureX * 45, Game1.textureX * 2, Game1.textureX * 3);

                boundingBox = new Rectangle(Game1.textureX * 2 / 16, Game1.textureX * 3 / 16,
                    Game1.textureX * 28 / 16, Game1.textureX * 21 / 16);
                BoundingBoxList.Add(boundingBox);

                boundingBox = new Rectangle(0, Game1.textureX * 3 / 2,
                    Game1.textureX * 3 / 2, Game1.textureX / 2);
                BoundingBoxList.Add(boundingBox);

                boundingBox = new Rectangle(Game1.textureX * 2 / 5, Game1.textureX * 2,
                    Game1.textureX * 3 / 5, Game1.textureX / 2);
                BoundingBoxList.Add(boundingBox);

                boundingBox = new Rectangle(Game1.textureX / 8, Game1.textureX * 19 / 8,
                    Game1.textureX / 2, Game1.textureX / 2);
                BoundingBoxList.Add(boundingBox);

                TextureSize = new Vector2(Game1.textureX * 2, Game1.textureX * 3);

                // Buff up the Moth's HitPoints!
                this.HitPoints = this.HitPoints * 3;
                // 0.75 is the lowest SpeedFactor any branch assigns.
                this.SpeedFactor = 0.75f;
            }
            else if (BugType == Game1.BUGS.BEETLE || BugType == Game1.BUGS.BEETLE2
                || BugType == Game1.BUGS.BEETLE3)
            {
                // Beetles, most ladybugs and fireflies set neither SpeedFactor nor RetargetPct, so
                // they keep the bug's current values (1.0 and 0.01 from the constructor).
                if (BugType == Game1.BUGS.BEETLE)
                    TextureSource = new Rectangle(0, Game1.textureX * 12, Game1.textureX * 2, Game1.textureX * 2);
                else if (BugType == Game1.BUGS.BEETLE2)
                    TextureSource = new Rectangle(0, Game1.textureX * 30, Game1.textureX * 2, Game1.textureX * 2);
                else if (BugType == Game1.BUGS.BEETLE3)
                    TextureSource = new Rectangle(0, Game1.textureX * 48, Game1.textureX * 2, Game1.textureX * 2);
                TextureSize = new Vector2(Game1.textureX * 2, Game1.textureX * 2);

                boundingBox = new Rectangle(0, Game1.textureX * 5 / 6,
                    Game1.textureX * 2, Game1.textureX * 2 / 3);
                BoundingBoxList.Add(boundingBox);

                boundingBox = new Rectangle(0, Game1.textureX * 3 / 2,
                    Game1.textureX * 5 / 6, Game1.textureX / 2);
                BoundingBoxList.Add(boundingBox);

                boundingBox = new Rectangle(Game1.textureX * 4 / 3, Game1.textureX * 7 / 12,
                    Game1.textureX * 2 / 3, Game1.textureX / 4);
                BoundingBoxList.Add(boundingBox);
            }
            else if (BugType == Game1.BUGS.LADYBUG || BugType == Game1.BUGS.LADYBUG2
                || BugType == Game1.BUGS.LADYBUG3)
            {
                if (BugType == Game1.BUGS.LADYBUG)
                    TextureSource = new Rectangle(0, Game1.textureX * 14, Game1.textureX * 2, Game1.textureX * 2);
                else if (BugType == Game1.BUGS.LADYBUG2)
                    TextureSource = new Rectangle(0, Game1.textureX * 32, Game1.textureX * 2, Game1.textureX * 2);
                else if (BugType == Game1.BUGS.LADYBUG3)
                    TextureSource = new Rectangle(0, Game1.textureX * 50, Game1.textureX * 2, Game1.textureX * 2);
                TextureSize = new Vector2(Game1.textureX * 2, Game1.textureX * 2);

                boundingBox = new Rectangle(0, Game1.textureX,
                    Game1.textureX * 2, Game1.textureX);
                BoundingBoxList.Add(boundingBox);

                boundingBox = new Rectangle(Game1.textureX / 2, 0,
                    Game1.textureX, Game1.textureX);
                BoundingBoxList.Add(boundingBox);
                // Only the third ladybug variant is slowed; the other two keep the current
                // SpeedFactor.
                if (BugType == Game1.BUGS.LADYBUG3)
                    SpeedFactor = 0.95f;
            }
            else if (BugType == Game1.BUGS.FIREFLY || BugType == Game1.BUGS.FIREFLY2
                || BugType == Game1.BUGS.FIREFLY3)
            {
                if (BugType == Game1.BUGS.FIREFLY)
                    TextureSource = new Rectangle(0, Game1.textureX * 16, Game1.textureX * 2, Game1.textureX * 2);
                else if (BugType == Game1.BUGS.FIREFLY2)
                    TextureSource = new Rectangle(0, Game1.textureX * 34, Game1.textureX * 2, Game1.textureX * 2);
                else if (BugType == Game1.BUGS.FIREFLY3)
                    TextureSource = new Rectangle(0, Game1.textureX * 52, Game1.textureX * 2, Game1.textureX * 2);
                TextureSize = new Vector2(Game1.textureX * 2, Game1.textureX * 2);

                boundingBox = new Rectangle(0, Game1.textureX,
                    Game1.textureX * 2, Game1.textureX * 5 / 6);
                BoundingBoxList.Add(boundingBox);

                boundingBox = new Rectangle(Game1.textureX / 6, Game1.textureX / 4,
                    Game1.textureX * 6 / 4, Game1.textureX);
                BoundingBoxList.Add(boundingBox);
            }

            // Excellent! So we can change a bug's projected speed, now.
            Speed = new Vector2(this.Speed.X * this.SpeedFactor * Game1.scale,
                this.Speed.Y * this.SpeedFactor * Game1.Yscale);

            //Calc the new proper texture size and bounding box size
            for (i = BoundingBoxList.Count - 1; i > -1; i--)
            {
                // Adjust the 'Box' (to scale rectangle)
                BoundingBoxList[i] = new Rectangle(
                        (int)(BoundingBoxList[i].X * Game1.scale),
                        (int)(BoundingBoxList[i].Y * Game1.Yscale),
                        (int)(BoundingBoxList[i].Width * Game1.scale),
                        (int)(BoundingBoxList[i].Height * Game1.Yscale));

                // Adjust the 'Scale' (by changing the rectangle parameters)
                BoundingBoxList[i] = new Rectangle(
                    (int)(BoundingBoxList[i].X * Scale),
                    (int)(BoundingBoxList[i].Y * Scale),
                    (int)(BoundingBoxList[i].Width * Scale),
                    (int)(BoundingBoxList[i].Height * Scale));
            }

            // Recorded after every type multiplier, so it equals the final starting hit points.
            OriginalHitPoints = HitPoints;

            // Final drawn size in screen pixels, e.g. a 2×3 bee with textureX 64, Scale 0.75 and
            // both screen factors 0.5 gives 48×72.
            TextureSize = new Vector2(TextureSize.X * Scale * Game1.scale, TextureSize.Y * Scale * Game1.Yscale);
        }

        //end constructor methods

        public void InitializeRotation()
        {
            // Centres the origin on the body region in source pixels: TextureBodySizeSrc is
            // multiplied by Scale, so dividing by Scale undoes it. For a hero source 192 wide at
            // Scale 1 the body X is 32 and its width 128, giving 64 + 32 = 96, the middle of 192.
            DrawOrigin = new Vector2((float)(TextureBodySizeSrc.Width / 2
                        + TextureBodySizeSrc.X), TextureBodySizeSrc.Height / 2 + TextureBodySizeSrc.Y) / this.Scale;
            // Shifts by half the screen-space TextureSize so the sprite, drawn around the new
            // origin, stays where it was; DoneRotating subtracts the same amount, so TextureSize
            // must not change in between.
            Position += RotationOffset;
        }

        /// <summary>
        /// Restores the top-left origin, undoes InitializeRotation's shift and clears the angle;
        /// call it once for each InitializeRotation.
        /// </summary>
        public void DoneRotating()
        {
            DrawOrigin = new Vector2(0.0f, 0.0f);
            Position -= RotationOffset;
            Rotation = 0.0f;
        }

        /// <summary>
        /// Returns the animation counters to their idle state at speed defAnimationSpeed;
        /// SpecialFrame is kept unless ResetSpecialFrame is true.
        /// </summary>
        public void ResetAnimation(bool ResetSpecialFrame)
        {
            // Reset Animation to a non-flying, non-throwing, standard state.
            this.animation = Game1.ANIMATION.STANDARD;
            this.animationCount = 0;
            this.animationCountdown = 0;
            this.animationFrame = 0;
            this.animationSequence = 0;
            this.animationSpeed = defAnimationSpeed;
            if(ResetSpecialFrame)
                SpecialFrame = 0;
        }

        /// <summary>
        /// Half of TextureSize in screen pixels: the distance between a top-left origin and a
        /// centred one.
        /// </summary>
        public Vector2 RotationOffset
        {
            get
            {
                return TextureSize / 2;
            }
        }

        /// <summary>
        /// Screen-pixel body region: for the hero only the middle two thirds of the width, starting
        /// one sixth in; for other types the whole source region. Width / 6 and Width * 2 / 3 are
        /// integer operations done before the float factors, e.g. width 190 gives 31 and 126.
        /// </summary>
        public Rectangle TextureBodySize
        {
            get
            {
                if (BugType == Game1.BUGS.HERO)
                {
                    return new Rectangle((int)(TextureSource.Width / 6 * Game1.scale * Scale), 0,
                        (int)(TextureSource.Width * 2 / 3 * Game1.scale * Scale), (int)(TextureSource.Height * Game1.Yscale * Scale));
                }
                else
                    return new Rectangle(0, 0,
                        (int)(TextureSource.Width * Game1.scale * Scale), (int)(TextureSource.Height * Game1.Yscale * Scale));
            }
        }

        /// <summary>
        /// The bug's whole drawn rectangle on screen, with Position and TextureSize truncated to
        /// int; TargetReached tests against it.
        /// </summary>
        public Rectangle BugRect
        {
            get { return new Rectangle((int)Position.X, (int)Position.Y, (int)TextureSize.X, (int)TextureSize.Y); }
        }

        /// <summary>
        /// Same body region as TextureBodySize but multiplied only by Scale and not by the screen
        /// factors; InitializeRotation divides Scale back out.
        /// </summary>
        public Rectangle TextureBodySizeSrc
        {
            get
            {
                if (BugType == Game1.BUGS.HERO)
                {
                    return new Rectangle((int)(TextureSource.Width / 6 * Scale), 0,
                        (int)(TextureSource.Width * 2 / 3 * Scale), (int)(TextureSource.Height * Scale));
                }
                else
                    return new Rectangle(0, 0,
                        (int)(TextureSource.Width * Scale), (int)(TextureSource.Height * Scale));
            }
        }

        /// <summary>
        /// Collision rectangles in screen coordinates, built anew on each read. Stored boxes are
        /// used as they are when the bug moves right or faces RIGHT; otherwise each box is mirrored
        /// within TextureSize, e.g. TextureSize.X 100 with a box at X 10 and width 30 gives X 60.
        /// The loop runs from the last box to the first, so the returned order is reversed.
        /// </summary>
        public List<Rectangle> CollisionBox
        {
            get
            {
                List<Rectangle> retList = new List<Rectangle>(BoundingBoxList.Count);
                Rectangle boundingBox;
                int i;

                for (i = BoundingBoxList.Count - 1; i > -1; i--)
                {
                    // Positive X speed wins, so a bug moving right is unmirrored whatever its
                    // Direction; zero X speed with any Direction other than RIGHT mirrors.
                    if ((Speed.X > 0) || (Direction == Game1.DIRECTION.RIGHT))
                    {
                        retList.Add(new Rectangle((int)(Position.X + BoundingBoxList[i].X),
                            (int)(Position.Y + BoundingBoxList[i].Y),
                            BoundingBoxList[i].Width,
                            BoundingBoxList[i].Height));
                    }
                    else
                    {
                        boundingBox = new Rectangle((int)(TextureSize.X - BoundingBoxList[i].Width - BoundingBoxList[i].X),
                            BoundingBoxList[i].Y, BoundingBoxList[i].Width, BoundingBoxList[i].Height);
                        retList.Add(new Rectangle((int)(Position.X + boundingBox.X), (int)(Position.Y + boundingBox.Y),
                            boundingBox.Width,
                            boundingBox.Height));
                    }
                }//end for

                return retList;
            }
        }

        /// <summary>
        /// True only when position, speed, type and target all match exactly as floats; no other
        /// field is compared, and a null argument throws.
        /// </summary>
        public bool IsSameBug(Bug compareBug)
        {
            return (this.Position == compareBug.Position) && (this.Speed == compareBug.Speed) &&
                (this.BugType == compareBug.BugType) && (this.Target == compareBug.Target);
        }

        //Assign the correct x and y direction for the bug so it travels towards the target 
        //based on the original position (x, y)
        public void UpdateSpeed()
        {
            Vector2 nSpeed;
            float mX, mY;


            // Aims from the bug's centre, not its top-left, using the screen-space TextureSize.
            mX = Target.X - (Position.X + TextureSize.X / 2);
            mY = Target.Y - (Position.Y + TextureSize.Y / 2);

            nSpeed = new Vector2(mX, mY);
            // Normalizing keeps only the direction, so the distance to the target does not change
            // the speed.
            nSpeed.Normalize();

            // Magnitude is fMaxBugSpeed × SpeedFactor, and then each axis takes its screen factor,
            // e.g. direction (0.6, 0.8), fMaxBugSpeed 5, factor 1.5, scale 1 and Yscale 0.5 give
            // (4.5, 3.0).
            nSpeed = new Vector2(nSpeed.X * Game1.fMaxBugSpeed * SpeedFactor * Game1.scale,
                nSpeed.Y * Game1.fMaxBugSpeed * SpeedFactor * Game1.Yscale);
            Speed = nSpeed;
        }

        /// <summary>
        /// Makes a random non-hero bug at a random top-edge point aimed at position, then moves it
        /// onto position; Speed still points from that top-edge point toward position because it
        /// was computed before the move.
        /// </summary>
        public static Bug GetNewRandomBug(Vector2 position, float bugScale)
        {
            Bug bug = GetNewRandomBug(Game1.BUGS.NONE, Game1.POSITIONS.TOP, position, bugScale);
            bug.Position = position;
            return bug;
        }

        /// <summary>
        /// Places a bug at a random point in the requested edge region of the 1920×1080 reference
        /// area, scaled to the screen, and aims it at target. A position value that no branch
        /// handles keeps the random point chosen first.
        /// </summary>
        public static Bug GetNewRandomBug(Game1.BUGS bugType,
            Game1.POSITIONS position, Vector2 target, float bugScale)
        {
            double edgeRoll;
            Vector2 zeroSpeed;
            Vector2 bugPos;
            Color tempColor;
            Bug retBug;


            // Drawn once before the branches so each corner spawn can pick between its two edges
            // with one roll.
            edgeRoll = Game1.randomizer.NextDouble();
            zeroSpeed = new Vector2(0, 0);
            // Fallback spawn anywhere on screen, replaced by whichever branch below matches.
            bugPos = new Vector2((float)(Game1.randomizer.NextDouble() * 1920.0 * Game1.scale),
                (float)(Game1.randomizer.NextDouble() * 1080.0 * Game1.scale));

            if (bugType == Game1.BUGS.NONE)
            {
                // Rolls an integer 0–25, casts it to BUGS and rolls again while it lands on HERO
                // or NONE, so a random request never yields the hero.
                while (bugType == Game1.BUGS.HERO || bugType == Game1.BUGS.NONE)
                    bugType = (Game1.BUGS)(int)(Game1.randomizer.NextDouble() * 26);
            }

            tempColor = Color.White;

            if (position == Game1.POSITIONS.BOTTOM)
            {
                // On the bottom edge, anywhere along the width.
                bugPos.X = (float)(Game1.randomizer.NextDouble() * 1920.0 * Game1.scale);
                bugPos.Y = (int)(1080 * Game1.Yscale);
            }
            else if (position == Game1.POSITIONS.BOTTOM_CENTER)
            {
                // Middle fifth of the width, from 40% to 60%; at scale 1 that is 768 up to 1152.
                bugPos.X = (int)((1920.0 * .4f + Game1.randomizer.NextDouble() * 1920.0 * .2f) * Game1.scale);
                bugPos.Y = (int)(1080 * Game1.Yscale);
            }
            else if (position == Game1.POSITIONS.LOWER_LEFT)
            {
                // edgeRoll picks between the left edge, in the lower quarter of the height, and
                // the bottom edge, in the left quarter of the width.
                if (edgeRoll <= 0.5)
                {
                    bugPos.X = 0;
                    bugPos.Y = (int)(Game1.randomizer.NextDouble() * 1080.0 * Game1.Yscale * 0.25 + 1080 * Game1.Yscale * 0.75f);
                }
                else
                {
                    bugPos.X = (int)(Game1.randomizer.NextDouble() * 1920.0 * Game1.scale * 0.25);
                    bugPos.Y = (int)(1080 * Game1.Yscale);
                }
            }
            else if (position == Game1.POSITIONS.LOWER_RIGHT)
            {
                // Mirror of LOWER_LEFT: either the right edge in the lowest quarter of the height,
                // or the bottom edge in the rightmost quarter of the width.
                if (edgeRoll <= 0.5)
                {
                    bugPos.X = (int)(1920 * Game1.scale);
                    bugPos.Y = (int)(Game1.randomizer.NextDouble() * 1080.0 * Game1.Yscale * 0.25 + 1080 * Game1.Yscale * 0.75f);
                }
                else
                {
                    bugPos.X = (int)(Game1.randomizer.NextDouble() * 1920.0 * Game1.scale * 0.25 + 1920 * Game1.scale * 0.75f);
                    bugPos.Y = (int)(1080 * Game1.Yscale);
                }
            }
            else if (position == Game1.POSITIONS.RIGHT)
            {
                // Right edge, in the middle fifth of the height (432 to 648 before Yscale).
                bugPos.X = (int)(1920 * Game1.scale);
                bugPos.Y = (int)((1080.0 * .4f + Game1.randomizer.NextDouble() * 1080.0 * .2f) * Game1.Yscale);
            }
            else if (position == Game1.POSITIONS.LEFT)
            {
                // Left edge, in the same vertical band as RIGHT.
                bugPos.X = 0;
                bugPos.Y = (int)((1080.0 * .4f + Game1.randomizer.NextDouble() * 1080.0 * .2f) * Game1.Yscale);
            }
            else if (position == Game1.POSITIONS.TOP)
            {
                bugPos.X = (int)(Game1.randomizer.NextDouble() * 1920.0 * Game1.scale);
                bugPos.Y = 0;
            }
            else if (position == Game1.POSITIONS.TOP_CENTER)
            {
                bugPos.X = (int)((1920.0 * .4f + Game1.randomizer.NextDouble() * 1920.0 * .2f) * Game1.scale);
                bugPos.Y = 0;
            }
            else if (position == Game1.POSITIONS.UPPER_LEFT)
            {
                // Either the left edge in the top quarter of the height, or the top edge in the
                // leftmost quarter of the width.
                if (edgeRoll <= 0.5)
                {
                    bugPos.X = 0;
                    bugPos.Y = (int)(Game1.randomizer.NextDouble() * 1080.0 * Game1.Yscale * 0.25);
                }
                else
                {
                    bugPos.X = (int)(Game1.randomizer.NextDouble() * 1920.0 * Game1.scale * 0.25);
                    bugPos.Y = 0;
                }
            }
            else if (position == Game1.POSITIONS.UPPER_RIGHT)
            {
                // Either the right edge in the top quarter of the height, or the top edge in the
                // rightmost quarter of the width (1440 to 1920 before scale).
                if (edgeRoll <= 0.5)
                {
                    bugPos.X = (int)(1920 * Game1.scale);
                    bugPos.Y = (int)(Game1.randomizer.NextDouble() * 1080.0 * Game1.Yscale * 0.25);
                }
                else
                {
                    bugPos.X = (int)(Game1.randomizer.NextDouble() * 1920.0 * Game1.scale * 0.25) + 
                        1920 * Game1.scale * 0.75f;
                    bugPos.Y = 0;
                }
            }

            // Starts with zero speed, so BugSetup's speed scaling has no effect; UpdateSpeed below
            // sets the real velocity toward target.
            retBug = new Bug(bugPos, zeroSpeed, false, Game1.DIRECTION.NONE, bugType, tempColor, target,
                0, defAnimationSpeed, 0, bugScale);
            // Records the edge actually requested, replacing the constructor's BOTTOM default.
            retBug.OriginalPosition = position;
            retBug.UpdateSpeed();

            return retBug;
        }

        /// <summary>
        /// Overrides the type-derived hit points and SpeedFactor after creation. Speed was already
        /// computed with the old factor, so the new SpeedFactor only takes effect at the next
        /// UpdateSpeed.
        /// </summary>
        public static Bug GetNewRandomBug(Game1.BUGS bugType,
            Game1.POSITIONS position, Vector2 target, float bugScale, int HitPoints, float SpeedFactor)
        {
            Bug bug = GetNewRandomBug(bugType, position, target, bugScale);
            bug.HitPoints = HitPoints;
            bug.OriginalHitPoints = HitPoints;
            bug.SpeedFactor = SpeedFactor;
            return bug;
        }

        /// <summary>
        /// Keeps the type's SpeedFactor; the given value replaces the tier and type multipliers for
        /// both the current and original hit points.
        /// </summary>
        public static Bug GetNewRandomBug(Game1.BUGS bugType,
            Game1.POSITIONS position, Vector2 target, float bugScale, int HitPoints)
        {
            Bug bug = GetNewRandomBug(bugType, position, target, bugScale);
            bug.HitPoints = HitPoints;
            bug.OriginalHitPoints = HitPoints;
            return bug;
        }

        /// <summary>
        /// True once the drawn rectangle overlaps a 6×6 square centred on Target; the bug's own
        /// centre does not have to reach it.
        /// </summary>
        public bool TargetReached()
        {
            return this.BugRect.Intersects(new Rectangle((int)(Target.X - 3), (int)(Target.Y - 3), 6, 6));
        }

        /// <summary>
        /// Applies the bob only in ordinary moving states; bugs that are thrown, stunned, held,
        /// dead, hit, in victory or zapped are left alone.
        /// </summary>
        public void UpdateBugBob()
        {
            if(animation != Game1.ANIMATION.THROWN && animation != Game1.ANIMATION.STUNNED && 
                animation != Game1.ANIMATION.HELD && animation != Game1.ANIMATION.DEAD &&
                animation != Game1.ANIMATION.BUG_HIT && animation != Game1.ANIMATION.VICTORY &&
                animation != Game1.ANIMATION.ZAPPED)
            {
                // PositionYBob acts as a vertical velocity: it steps by YBobAddition (0.2 by
                // default) and is added to Position.Y on each call, so the bug eases up and down
                // instead of jumping between offsets.
                PositionYBob += YBobAddition;
                Position = new Vector2(Position.X, Position.Y + PositionYBob);
                // While rising, once PositionYBob passes YbobMax (1 at first) both signs flip, so
                // it then falls until it drops below -1, then flips again; from a start of -1 or 0
                // it swings between just beyond -1 and just beyond 1.
                if (YBobAddition > 0)
                {
                    if (PositionYBob > YbobMax)
                    {
                        YBobAddition *= -1;
                        YbobMax *= -1;
                    }
                }
                else if (PositionYBob < YbobMax)
                {
                    YBobAddition *= -1;
                    YbobMax *= -1;
                }

            }
        }
    }
}
