/*
 * A footprint that fades out. The constructor takes a direction code from 0 to 3 and a foot index,
 * and picks a pixel offset and rotation from them. Each Update call lowers the opacity until the
 * step reports itself dead through Alive. Draw renders the step only while it is alive.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Fantasy
{
    class FootStep
    {
        private float alpha;
        private bool alive = true;

        private float rotation;
        private Vector2 origin;
        private Vector2 position;

        private byte currentFoot;

        private int xOffset = 0;
        private int yOffset = 0;

        public FootStep(byte entityDirection, byte curFoot, Vector2 pos)
        {
            position = pos;

            // A direction outside 0–3 leaves both offsets at 0 and rotation at 0.
            if (entityDirection == 0)
            {
                setOffsets(9, 17, 2, 2, curFoot);
                rotation = MathHelper.ToRadians(270);
            }
            else if (entityDirection == 1)
            {
                setOffsets(8, 16, 24, 24, curFoot);
                rotation = MathHelper.ToRadians(90);
            }
            else if (entityDirection == 2)
            {
                setOffsets(2, 2, 12, 20, curFoot);
                rotation = MathHelper.ToRadians(180);
            }
            else if (entityDirection == 3)
            {
                setOffsets(24, 24, 12, 20, curFoot);
                rotation = MathHelper.ToRadians(0);
            }

            // Starting at 0.4 and dropping 0.003 per Update, alpha reaches zero or below after
            // about 134 calls, and the call after that marks the step dead.
            alpha = 0.4f;
            currentFoot = curFoot;
        }

        private void setOffsets(sbyte x1, sbyte x2, sbyte y1, sbyte y2, byte curFoot)
        {
            // A foot value of 0 takes the first pair; any other value takes the second.
            if (curFoot == 0)
            {
                xOffset = x1;
                yOffset = y1;
            }
            else
            {
                xOffset = x2;
                yOffset = y2;
            }

        }

        public void Update()
        {
            Fade();
        }

        private void Fade()
        {
            if (alpha > 0)
                alpha -= 0.003f;
            else
                alive = false;
        }

        public void Draw(SpriteBatch spriteBatch, Texture2D texture)
        {
            if (alive)
            {
                origin = new Vector2(texture.Width / 2, texture.Height / 2);

                // The foot index picks a 45-pixel-wide cell of the strip, so foot 1 reads x 45 to
                // 89. That cell is squeezed into a 14x4 rectangle and tinted by alpha.
                spriteBatch.Draw(texture, new Rectangle((int)position.X + xOffset, (int)position.Y + yOffset, 14, 4),
                new Rectangle(45 * currentFoot, 0, 45, 14), Color.White * alpha, rotation, origin, SpriteEffects.None, 1f);
            }
                    }

        public bool Alive
        {
            get { return alive; }
        }

    }
}
