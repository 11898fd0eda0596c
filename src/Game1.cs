/*
 * Moves a walker around the screen with the arrow keys and leaves a trail of footprints. Each
 * Update passes the keyboard to Walk, which moves the position and every 16 pixels appends a
 * FootStep to footSteps. Every print is then updated, and those no longer Alive are removed. Draw
 * clears the screen and draws each print with one shared texture.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Fantasy
{
    public class Game1 : Game
    {
        private GraphicsDeviceManager graphics;
        private SpriteBatch spriteBatch;
        private Texture2D footStepTexture;

        internal List<FootStep> footSteps = new List<FootStep>();

        // Up, Down, Left and Right: the directions 0–3 that FootStep turns by.
        private static readonly Vector2[] moves = { new Vector2(0, -2), new Vector2(0, 2), new Vector2(-2, 0), new Vector2(2, 0) };
        private Vector2 position;
        private byte direction;
        /// <summary>
        /// Foot used by the next print, 0 or 1; the first print uses foot 0.
        /// </summary>
        private byte currentFoot;
        /// <summary>
        /// Pixels walked since the last print: it climbs 2, 4, …, 16 and then resets, so the
        /// equality test below is always reached.
        /// </summary>
        private int distance;

        public Game1()
        {
            graphics = new GraphicsDeviceManager(this);
        }

        protected override void LoadContent()
        {
            spriteBatch = new SpriteBatch(GraphicsDevice);
            position = GraphicsDevice.Viewport.Bounds.Center.ToVector2();

            // The footprint art is missing: a blank placeholder with both feet side by side.
            Color[] white = new Color[90 * 14];
            // SetData needs exactly width × height colours, here 90 × 14 = 1260.
            Array.Fill(white, Color.White);
            footStepTexture = new Texture2D(GraphicsDevice, 90, 14);
            footStepTexture.SetData(white);
        }

        protected override void Update(GameTime gameTime)
        {
            // Walk runs before the print updates, so a print laid this frame is also updated this
            // frame.
            Walk(Keyboard.GetState());

            foreach (FootStep footStep in footSteps)
                footStep.Update();
            // Removal waits until after the loop, because changing a List during foreach throws.
            footSteps.RemoveAll(footStep => !footStep.Alive);

            base.Update(gameTime);
        }

        internal void Walk(KeyboardState keys)
        {
            // Up wins over Down, Down over Left, and Left over Right. With no arrow held, nothing
            // moves and distance keeps its value.
            if (keys.IsKeyDown(Keys.Up))
                direction = 0;
            else if (keys.IsKeyDown(Keys.Down))
                direction = 1;
            else if (keys.IsKeyDown(Keys.Left))
                direction = 2;
            else if (keys.IsKeyDown(Keys.Right))
                direction = 3;
            else
                return;

            position += moves[direction];
            distance += 2;

            // Every 16 pixels walked a print is left, feet alternating.
            if (distance == 16)
            {
                distance = 0;
                // The print is placed at the position after this move.
                footSteps.Add(new FootStep(direction, currentFoot, position));
                // 1 − 0 = 1 and 1 − 1 = 0, so the feet alternate.
                currentFoot = (byte)(1 - currentFoot);
            }
        }

        protected override void Draw(GameTime gameTime)
        {
            GraphicsDevice.Clear(Color.CornflowerBlue);

            spriteBatch.Begin();
            foreach (FootStep footStep in footSteps)
                footStep.Draw(spriteBatch, footStepTexture);
            spriteBatch.End();

            base.Draw(gameTime);
        }
    }
}
